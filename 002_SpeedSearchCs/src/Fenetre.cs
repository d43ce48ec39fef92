/*
 * Compares two folders or two text files and hosts both comparisons, with file search and
 * search-and-replace, in a four-tab main window, plus a check of a registration code against a
 * name. CompareDossier walks both folder trees with FindFirstFile/FindNextFile, classifies each
 * entry as only in folder 1, only in folder 2, different or identical, and adds one ListView row
 * per enabled class; later actions rebuild full paths from that row's text. CompareFichier splits
 * both files into lines, lets CompFichCalc produce DiffFich blocks, and fills two side-by-side
 * panes, padding with blank lines so both stay aligned, while keeping maps from displayed lines to
 * file lines for diff navigation. Form1 runs each engine synchronously from a Start button;
 * Application.DoEvents inside the engines lets a second click on that button reach Arreter. Codeur
 * derives a 16-character code from a name, and VerifieCode compares an entered code with it.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Speed_Search_Cs
{
	/*	Codeur / Decodeur de la cle d'enregistrement du Speed Search.	*/
	public class Codeur
	{
		/// <summary>
		/// Removes every '-' so that a code typed with group separators compares equal to the
		/// unseparated output of CreerCode.
		/// </summary>
		private static string EnleveTiret(string code)
		{
			string res="";
			for(int i=0; i<code.Length; i++)
			{
				if(code[i]!='-') res+=code[i];
			}
			return res;
		}

		/// <summary>
		/// Builds the code in two passes: the name's letters are mixed with one of the ten strings
		/// in reverser into a 42-character intermediate, then 16 characters are picked from it at a
		/// stride of 11 and some are turned into digits. Upper-casing first makes the result
		/// independent of letter case. Callers must pass a name with at least one letter A–Z,
		/// because the letters-only length is used as a modulus below.
		/// </summary>
		public static string CreerCode(string nom)
		{
			string[] reverser={
				"KUJSGRFSL","SKJNCBVX","PAMAKAHATADS","PLKHCOINN",
				"CJEJENBGLL","MLIOPJUILS","SYSYGVJHGF","FSDFCBVAERT",
				"MUOJHGFD","DKMRLOPJU"};
			string nomTrim,nomConcat;
			int len,offset,valechar,Index,lenRev,i;
			string reverse;
				
			nomConcat="";
			nomTrim="";
			len=nom.Length;
			offset=0;
			// Upper-casing here means the second character read below also comes from the
			// upper-cased raw name.
			nom=nom.ToUpper();
			
			for(i=0;i<len;i++)
			{
				if(nom[i]>='A' && nom[i]<='Z')
					nomConcat+=nom[i];
			}
				
			len=nomConcat.Length;
			
			// The reverser row is chosen by the second character of the raw upper-cased name, not
			// of the letters-only string, so a space or digit in that position still counts; with
			// fewer than two letters the value 44 gives row 44 % 10 = 4.
			if(len>1) valechar=nom[1]; else valechar = 44;
			reverse = reverser[valechar%10];
			lenRev=reverse.Length;
			
			// 21 passes (offset 0 to 20) each append two letters, giving 42 characters. The name
			// letter gives 0–25, the cycled table character's code is added, and % 25 keeps 0–24;
			// Index is that value shifted by 11 modulo 25. Adding 65 maps both to 'A'–'Y', so 'Z'
			// never appears in the intermediate.
			for(;offset<=20;offset++)
			{
				valechar=nomConcat[(offset%len)]-65;
				valechar=(reverse[(offset%lenRev)]+valechar)%25;
				Index = ((valechar+11)%25);
				valechar+=65;Index+=65;
				nomTrim+=Convert.ToChar(Index);
				nomTrim+=Convert.ToChar(valechar);
			}
			string segment="";
			// offset starts at 57 and grows by 11, and % 40 means only the first 40 of the 42
			// characters can be picked; the first positions read are 17, 28, 39 and 10.
			offset=57;
			for(int j=0;j<16;j++)
			{
				char ch=nomTrim[offset%40];
				valechar = ch;
				// A character whose code is a multiple of 3 becomes the digit offset % 9 + 1,
				// always 1 to 9.
				if((valechar%3)==0)
				{
					segment+=Convert.ToString(offset%9+1);
				}
				else if(ch!='O' && ch!='I')
				{
					segment+=ch;
				}
				else
				{
					segment+=Convert.ToString((((offset-2)%9)+1));
				}
				offset+=11;
			}
			return segment;
		}

		public static bool VerifieCode(string nom,string code)
		{
			// The comparison is exact and case-sensitive after dashes are removed; CreerCode only
			// outputs upper-case letters and digits, so the entered code must be in upper case to
			// match.
			return (EnleveTiret(code)==CreerCode(nom));
		}
	}

	public class CompareDossier
	{
		/// <summary>
		/// Receives one row per reported entry; its column texts are the only record of results and
		/// are read back by ItemStatut and ConstruitRepertoire.
		/// </summary>
		ListView L;
		StatusBar S;
		private ImageList Small;
		/// <summary>
		/// The two root folders, each ending in '\', set by Demarrer; relative paths shown in the
		/// list are cut from them and full paths are rebuilt from them, so they must stay unchanged
		/// while rows remain.
		/// </summary>
		private string RepDep1,RepDep2;
		/// <summary>
		/// Set by Arreter during a run and read by the enumeration loops and by the chunked file
		/// comparison; Demarrer resets it, and MessageFin uses it to say whether the run was
		/// stopped.
		/// </summary>
		private bool Stop=false;
		public Options Opt;

		/// <summary>
		/// These labels are read once, when the object is built; Form1 does not rebuild this object
		/// on a language change, so rows keep the language in force at startup. ItemStatut finds
		/// the status again by searching these texts for "1", "2" or "diff".
		/// </summary>
		private string TXTONLY1 = Translations.GetText(Translations.UNIQUEMENTDOSSIER)+" n°1",
			TXTONLY2 = Translations.GetText(Translations.UNIQUEMENTDOSSIER)+" n°2",
			TXTDIFF =Translations.GetText(Translations.FICHIERSDIFFERENTS),
			TXTEGAL = Translations.GetText(Translations.FICHIERSIDENTIQUES);

		/// <summary>
		/// Options come from their defaults for both search and display; Form1 passes this same Opt
		/// object to the options dialog.
		/// </summary>
		public CompareDossier(ListView lv,StatusBar st,ImageList sm)
		{
			L=lv;
			S=st;
			Small=sm;

			Opt=new Options();
			Opt.InitDefaut();
			Opt.InitDefautAffichage();
		}

		/// <summary>
		/// Runs two passes: the first lists Rep1 and classifies each entry against Rep2, recursing
		/// into sub-folders present in both, and the second lists Rep2 only to report what Rep1
		/// lacks, so an entry present in both is reported once. Both folders must end in '\'
		/// because the pattern and names are appended directly. One FindData buffer serves both
		/// passes and is overwritten on each call.
		/// </summary>
		private void Comparer(string Rep1,string Rep2)	// Appel recursif de la fonction de comparaison
		{
			FindData fd=new FindData();
			
			string s = Rep1+"*.*";
			IntPtr hFind = LibWrap.FindFirstFile(s,fd);
			// -1 is the invalid handle returned when the folder cannot be listed; that side is
			// then skipped. The first entry comes from FindFirstFile itself, so it is handled
			// before the loop.
			if ((int)hFind != -1)
			{
				CompareFichier1_2(fd,Rep1,Rep2);
				// FindNextFile returns zero at the end of the listing; testing Stop here ends the
				// scan after the current entry, and DoEvents is what lets the Stop click be
				// processed during the run.
				while(LibWrap.FindNextFile(hFind,fd)!=(IntPtr)0 && !Stop)			
				{
					CompareFichier1_2(fd,Rep1,Rep2);
					Application.DoEvents();
				}
				LibWrap.FindClose(hFind);
			}

			// With Stop already set, this pass still handles its first entry before the loop test
			// ends it.
			s=Rep2+"*.*";
			hFind=LibWrap.FindFirstFile(s,fd);
			if((int) hFind!=-1)
			{
				CompareFichier2_1(fd,Rep1,Rep2);
				while(LibWrap.FindNextFile(hFind,fd)!=(IntPtr)0 && !Stop)
				{
					CompareFichier2_1(fd,Rep1,Rep2);
					Application.DoEvents();
				}
				LibWrap.FindClose(hFind);
			}
		}

		// Comparaison des elements de Rep1 avec les elements de Rep2

		private void CompareFichier1_2(FindData ffd,string Rep1,string Rep2)
		{
			// The "." and ".." entries are skipped, which keeps the recursion from going back up
			// the tree.
			if (ffd.fileName!=".." && ffd.fileName!=".")
			{
				string nomcomplet1=Rep1+ffd.fileName,
					nomcomplet2=Rep2+ffd.fileName;
				
				// Bit 16 (0x10) is the Win32 directory attribute.
				if ((ffd.fileAttributes&16)==16)	// Si fichier est un repertoire
				{
					// A folder that exists only in Rep1 is reported as one row and is not entered,
					// so its contents are not listed.
					if (!Directory.Exists(nomcomplet2))	// Si le repertoire n'existe pas dans l'autre
						AfficheResultat(ffd,Rep1,"",Opt.FICHONLY1,true);
					else                 // Sinon
					{
						// Common sub-folders are only descended when the SOUSDOSS search option is
						// set; the added '\' keeps Comparer's path rule.
						if (Opt.OptionsRecherche[Opt.SOUSDOSS])
							Comparer(nomcomplet1+'\\',nomcomplet2+'\\'); // Comparaison des fichiers de ce repertoire
					}
				}
				else					// Sinon si fich
				{
					// The filter result is inverted only when the extension list is not empty and
					// IncExc is 1; with the filter off, every file is compared.
					bool test=true;
					if (Opt.OptionsFiltre[Opt.EXTENSIONS])
					{
						test=Opt.TestExtension(ffd.fileName);  
						if (Opt.ListExtension.Count!=0 && Opt.IncExc==1)
							test=!test;
					}
					if (test)
					{
						if (!File.Exists(nomcomplet2))	// Si le fichier nest pas dans l'autre rep
						{
							AfficheResultat(ffd,Rep1,"",Opt.FICHONLY1,false);
						}
						else
						{
							// Sizes are compared first, so content is only read for files of equal
							// size; file 1's size comes from the find data, file 2's from a
							// separate lookup.
							long taille2=InfosFichier.GetTailleFich(nomcomplet2);
							if (InfosFichier.TailleFich(ffd)!=taille2)		// Si les 2 fichiers nont pas la meme taille
							{
								AfficheResultat(ffd,Rep1,Rep2,Opt.FICHDIFF,false);
							}
							else
							{
								// taille2 serves as the length of both files here, since the sizes
								// were just found equal.
								if (FichierDifferent(nomcomplet1,nomcomplet2,taille2))
								{
									AfficheResultat(ffd,Rep1,Rep2,Opt.FICHDIFF,false);	// Si fichiers sont differents
								}
								else
								{
									AfficheResultat(ffd,Rep1,Rep2,Opt.FICHEGAL,false);// Si meme nom,meme taille et contenu egaux
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only reports entries of Rep2 that are missing from Rep1; it never recurses, since common
		/// sub-folders are already descended by the first pass. The same extension filter is
		/// applied, so a filtered file is not reported from either side.
		/// </summary>
		private void CompareFichier2_1(FindData ffd,string Rep1,string Rep2)		// Comp2.1
		{
			if (ffd.fileName!=".." && ffd.fileName!=".")
			{
				if ((ffd.fileAttributes&16)==16)	// Si fichier est un repertoire
				{
					if (!Directory.Exists(Rep1+ffd.fileName))	// Si le repertoire nest pas non plus ds Rep1
						AfficheResultat(ffd,"",Rep2,Opt.FICHONLY2,true);
				}
				else							// Si Fichier
				{
					bool test=true;
					if (Opt.OptionsFiltre[Opt.EXTENSIONS])
					{
						test=Opt.TestExtension(ffd.fileName);
						if (Opt.ListExtension.Count!=0 && Opt.IncExc==1)
							test=!test;
					}
					if (test)
					{
						if (!File.Exists(Rep1+ffd.fileName))	// Si ce fichier nest pas ds Rep1
						{
							AfficheResultat(ffd,"",Rep2,Opt.FICHONLY2,false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true at the first differing chunk, and false without reading when both names are
		/// the same path. Files under 1048576 bytes are read in one chunk; larger ones in chunks of
		/// 548576 bytes and then the remainder. Example: 2,000,000 bytes gives Parcours = 3 chunks
		/// (1,645,728 bytes) and a final read of 354,272 bytes.
		/// </summary>
		private bool FichierDifferent(string Nom1,string Nom2,long Taille) // Retourne true si contenu de nom1 // de nom2
		{
			bool test=false;
			
			if (Nom1!=Nom2)
			{
				FileStream f = null, f2 = null;
				try
				{
					f = new FileStream(Nom1,FileMode.Open,FileAccess.Read);
					f2 = new FileStream(Nom2,FileMode.Open,FileAccess.Read);
				}
				catch
				{
					// A file that cannot be read (locked, no read right) cannot be shown identical:
					// the pair is reported as different and the scan goes on.
					if (f!=null)
						f.Close();
					return true;
				}
				// Both readers and both streams are closed after the comparison; the early return
				// above happens before any reader exists.
				BinaryReader reader1 = new BinaryReader(f);
				BinaryReader reader2 = new BinaryReader(f2);

				if (Taille<1048576)	// 1Mo
				{
					test=CompareChaine(reader1,reader2,(int)Taille);
				}
				else
				{
					int lenLect=548576;
					long Parcours=Taille/lenLect;
					// DoEvents between chunks keeps the window responsive and lets Stop end the
					// loop.
					for(long i=0;i<Parcours && !test && !Stop;i++)
					{
						test=CompareChaine(reader1,reader2,lenLect);
						Application.DoEvents();
					}
					if (!test)
						test=CompareChaine(reader1,reader2,(int)(Taille-(Parcours*lenLect)));

				}
				reader1.Close();
				reader2.Close();
				f.Close();
				f2.Close();
			}
			return test;
		}

		/// <summary>
		/// Reads Taille bytes from each reader into new buffers and returns true at the first
		/// unequal byte; with Taille 0 it returns false.
		/// </summary>
		private bool CompareChaine(BinaryReader r1,BinaryReader r2,int Taille)
		{
			byte[] ch1=new byte[Taille];
			byte[] ch2=new byte[Taille];

			r1.Read(ch1,0,Taille);
			r2.Read(ch2,0,Taille);
			bool test=false;
			
			for(int i=0;i<Taille && !test;i++)
			{
				if (ch1[i]!=ch2[i])
					test=true;
			}
			return test;
		}

		/// <summary>
		/// Gives the folder text shown in the list, relative to the root of the matching side: "."
		/// for the root itself, otherwise the path with the root removed but its last '\' kept in
		/// front and Rep's trailing '\' dropped. Example: root "C:\A\" (5 chars) and Rep
		/// "C:\A\B\C\" (9 chars) give Substring(4, 4) = "\B\C".
		/// </summary>
		private string DefinitRepertoire(string Rep,bool EstDossierN1)
		{
			if (EstDossierN1)
			{
				if (Rep==RepDep1)
					return ".";
				return Rep.Substring(RepDep1.Length-1,Rep.Length-RepDep1.Length);

			}
			else
			{
				if (Rep==RepDep2)
					return ".";
				return Rep.Substring(RepDep2.Length-1,Rep.Length-RepDep2.Length);
			}

		}

		/// <summary>
		/// Adds a row only when display of status st is enabled. Columns are: name, relative
		/// folder, status text, date in folder 1, date in folder 2, with "-" for the side that
		/// lacks the entry. For rows present in both, the folder-2 date is read from disk, since
		/// the find data only describes the folder-1 file.
		/// </summary>
		private void AfficheResultat(FindData ffd,string Rep1,string Rep2,int st,bool EstDossier)
		{
			if (Opt.OptionsAffichage[st])
			{
				string fnew=ffd.fileName;
				string TypeFichier;
				int index = InfosFichier.GetIconIndex(fnew,out TypeFichier,EstDossier,Small);
				ListViewItem item=new ListViewItem(ffd.fileName,index);

				// Only-in-1 and the two shared statuses take their relative folder from Rep1, and
				// only-in-2 from Rep2, matching what ConstruitRepertoire expects later.
				if (st==Opt.FICHONLY1)
				{
					item.SubItems.Add(DefinitRepertoire(Rep1,true));
					item.SubItems.Add(TXTONLY1);
					item.SubItems.Add(InfosFichier.FileTimeToString(ffd.lastWriteTime));
					item.SubItems.Add("-");

				}
				else if (st==Opt.FICHONLY2)
				{
					item.SubItems.Add(DefinitRepertoire(Rep2,false));
					item.SubItems.Add(TXTONLY2);
					item.SubItems.Add("-");
					item.SubItems.Add(InfosFichier.FileTimeToString(ffd.lastWriteTime));
				}
				else if (st==Opt.FICHDIFF)
				{
					item.SubItems.Add(DefinitRepertoire(Rep1,true));
					item.SubItems.Add(TXTDIFF);
					item.SubItems.Add(InfosFichier.FileTimeToString(ffd.lastWriteTime));
					item.SubItems.Add(InfosFichier.GetDateFichString(Rep2+ffd.fileName));
				}

				else if (st==Opt.FICHEGAL)
				{
					item.SubItems.Add(DefinitRepertoire(Rep1,true));
					item.SubItems.Add(TXTEGAL);
					item.SubItems.Add(InfosFichier.FileTimeToString(ffd.lastWriteTime));
					item.SubItems.Add(InfosFichier.GetDateFichString(Rep2+ffd.fileName));
				}
				L.Items.Add(item);
			}
		}

		/// <summary>
		/// Clears the list before anything else, so two equal paths leave it empty. The equality
		/// test compares the strings as given, before any '\' is added.
		/// </summary>
		public void Demarrer(string Rep1,string Rep2)
		{
			/**** On efface les Donnees precedentes ****/

			L.Items.Clear();	// On efface la list


			if (Rep1==Rep2)	
				return;

			/**** On sassure davoir un repertoire avec un caractere de fin '\' ****/

			Stop=false;
			// A trailing '\' is needed by Comparer's path building and by the offsets in
			// DefinitRepertoire and ConstruitRepertoire.
			if (Rep1.Substring(Rep1.Length-1,1)!="\\")
				Rep1+="\\";
			if (Rep2.Substring(Rep2.Length-1,1)!="\\")
				Rep2+="\\";

			RepDep1=Rep1;		// On les sauves pour ne pas prendre en compte les repertoires anterieurs (comme Rep1)
			RepDep2=Rep2;      // Sur la ligne affichage

			Comparer(RepDep1,RepDep2);
		}

		public void Arreter()
		{
			Stop=true;
		}

		/// <summary>
		/// The count is the number of rows in the list; zero or one takes the singular word, and
		/// the duration is d2 - d1.
		/// </summary>
		public string MessageFin(DateTime d1,DateTime d2)
		{
			string Message;

			if (Stop)
				Message=Translations.GetText(Translations.RECHSTOPPEEUTILISATEUR)+" : ";
			else
				Message=Translations.GetText(Translations.RECHERCHETERMINEE)+" : ";
			
			Message+=L.Items.Count.ToString();
			if (L.Items.Count <=1)
				Message+=" "+Translations.GetText(Translations.FICHIERTROUVE);
			else
				Message+=" "+Translations.GetText(Translations.FICHIERSTROUVES);

			Message+=" "+Translations.GetText(Translations.EN)+" "
				+InfosFichier.DateTimeToString2(d2-d1);
			return Message;
		}

		/// <summary>
		/// The status is read back from the text of column 2, tested in this order: "1", then "2",
		/// then "diff", else identical. SupprSelected rewrites that text, so the status of a row
		/// follows deletions.
		/// </summary>
		public short ItemStatut(int ind)		// Recupere le statut d'un Item (fich1,fich2,diff ou egal)
		{
			string s=L.Items[ind].SubItems[2].Text;

			if (s.IndexOf("1")!=-1)
				return Opt.FICHONLY1;
			if (s.IndexOf("2")!=-1)
				return Opt.FICHONLY2;
			if (s.IndexOf("diff")!=-1)
				return Opt.FICHDIFF;
			else
				return Opt.FICHEGAL;
		}

		/// <summary>
		/// Rows present in one folder only map straight to that root; for the other rows the user
		/// picks a folder in a dialog titled with the action and the selected row's name. The
		/// string "cancel" is returned when the dialog is dismissed, and every caller tests for it.
		/// </summary>
		private string ItemRepertoire(short st,string action)	// Recupere le repertoire de l'Item
		{
			if (st==Opt.FICHONLY1)
				return RepDep1;
			if (st==Opt.FICHONLY2)
				return RepDep2;

			FormChoixDossierCD fcd = new FormChoixDossierCD(action,L.SelectedItems[0].Text);
			if (fcd.ShowDialog()==DialogResult.OK)
			{
				if (fcd.NumDoss==1)
					return RepDep1;
				else
					return RepDep2;
			}
			else return "cancel";
		}

		/// <summary>
		/// Rebuilds the absolute folder of a row from a root and the relative text of column 1: "."
		/// gives the root itself, otherwise the root loses its trailing '\' and gets the relative
		/// text plus '\'. Example: "C:\A\" with "\B\C" gives "C:\A\B\C\", so the result always ends
		/// in '\'.
		/// </summary>
		private string ConstruitRepertoire(int ind,string  Rep) // Fusionne le repertoire et le chemin
		{
			string CheminRelatif=L.Items[ind].SubItems[1].Text;
			if (CheminRelatif==".")
				return Rep;
			return Rep.Substring(0,Rep.Length-1)+CheminRelatif+'\\';
			
		}

		/// <summary>
		/// Full path of the row's file, with the folder chosen by status or by the user, or
		/// "cancel".
		/// </summary>
		public string NomComplet(int ind,string action)	// Retourne le nom complet en fonction du statut du fichier
		{
			short st=ItemStatut(ind);
			string Rep=ItemRepertoire(st,action);

			if (Rep=="cancel")
				return Rep;

			return ConstruitRepertoire(ind,Rep)+L.Items[ind].Text;
		}

		/// <summary>
		/// Same as the overload above, but also hands back the status and which root was used (2
		/// only when the folder equals RepDep2, otherwise 1), for SupprSelected.
		/// </summary>
		public string NomComplet(int ind,string action,ref int num,ref short st)
		{
			st=ItemStatut(ind);
			string Rep=ItemRepertoire(st,action);
			num=1;
			if (Rep==RepDep2)
				num=2;

			if (Rep=="cancel")
				return Rep;

			return ConstruitRepertoire(ind,Rep)+L.Items[ind].Text;
 
		}

		/// <summary>
		/// Asks nothing: rep 1 builds the path under RepDep1 and any other value under RepDep2;
		/// used to open both copies of a shared row in the file comparison.
		/// </summary>
		public string NomComplet(int ind,int rep)
		{

			if (rep==1)
				return ConstruitRepertoire(ind,RepDep1)+L.Items[ind].Text;

			return ConstruitRepertoire(ind,RepDep2)+L.Items[ind].Text;
		}

		/// <summary>
		/// Acts on the first selected row only, and does nothing when the folder choice is
		/// cancelled.
		/// </summary>
		public void OuvrirSelected()
		{
			if (L.SelectedItems.Count!=0)
			{
				string nomf=this.NomComplet(L.SelectedItems[0].Index,Translations.GetText(Translations.OUVRIRFICHIER));
				if (nomf!="cancel")
					MenuFichier.OuvrirFichier(nomf);

			}
		}
		public void ProprSelected()
		{
			if (L.SelectedItems.Count!=0)
			{
				string nomf=this.NomComplet(L.SelectedItems[0].Index,Translations.GetText(Translations.AFFICHERPROPRIETES));
				if (nomf!="cancel")
					MenuFichier.ProprietesFichier(nomf);
			}
		}
		/// <summary>
		/// After a successful delete, a row that existed in one folder is removed. A row that
		/// existed in both stays and is relabelled: deleting the folder-1 copy makes it only-in-2
		/// and blanks the folder-1 date (column 3), and the reverse blanks column 4, so ItemStatut
		/// keeps matching the disk.
		/// </summary>
		public void SupprSelected()
		{
			if (L.SelectedItems.Count!=0)
			{
				int num=0;
				short st=0;
				string NomFich=this.NomComplet(L.SelectedItems[0].Index,Translations.GetText(Translations.SUPPRIMERFICHIER),ref num,ref st);
				if (NomFich!="cancel")
				{
					bool reussi=MenuFichier.SupprimerFichier(NomFich);
					if (reussi)
					{
						if (st==Opt.FICHONLY1 || st==Opt.FICHONLY2)
							L.SelectedItems[0].Remove();
						else
						{
							if (num==1)
							{
								L.SelectedItems[0].SubItems[2].Text=TXTONLY2;
								L.SelectedItems[0].SubItems[3].Text="-";
							}
							else
							{
								L.SelectedItems[0].SubItems[2].Text=TXTONLY1;
								L.SelectedItems[0].SubItems[4].Text="-";
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Called after a label edit with the new name; returns false when the folder choice is
		/// cancelled, otherwise the result of MenuFichier.RenommerFichier on the old and new paths
		/// in the same folder.
		/// </summary>
		public bool RenameSelected(int ind,string NouvNom)
		{
			short st=ItemStatut(ind);
			string Rep=ItemRepertoire(st,Translations.GetText(Translations.RENOMMERFICHIER));
			if (Rep=="cancel")
				return false;

			Rep=ConstruitRepertoire(ind,Rep);

			return MenuFichier.RenommerFichier(Rep+'\\'+L.Items[ind].Text,Rep+'\\'+NouvNom);
		}

		
	}

	/* CompareFichier */

	public class CompareFichier
	{
		/// <summary>
		/// Win32 edit-control messages: EM_LINEINDEX gives the character index where a line starts,
		/// EM_LINEFROMCHAR the line holding a character index.
		/// </summary>
		private const int EM_LINEINDEX  = 0xBB;
		private const int EM_LINEFROMCHAR = 0xC9;
		private FondTextBoxLib.FondTextBox REdit1,REdit2;
		private CompFichCalc cfc;
		
		/// <summary>
		/// Raw lines with their line endings, shown as they are in the panes; cfc.Lines1/Lines2
		/// hold the same lines at the same indexes, formatted for comparison.
		/// </summary>
		private ArrayList Lines1=new ArrayList();	// Contient les lignes des fichiers avec les 
		private ArrayList Lines2=new ArrayList();	// caracteres '\r' et '\n' pour les string affichees
			                                        // dans les Richedits
		public ArrayList LigneReel1 = new ArrayList();	// Sert a savoir quelles lignes sont reellement 
		public ArrayList LigneReel2 = new ArrayList();	// dans le richedit (avec vrai '\n de fin donc) 
		
		public OptionsCF Opt;
		/// <summary>
		/// True while this class writes to the panes, so that Form1's selection handler does not
		/// treat those changes as user moves.
		/// </summary>
		public bool REChangeLocked=false;
		/// <summary>
		/// Per pane, index 0 for pane 1: OnDebut makes NextDiff search from before the first line
		/// and OnFin makes LastDiff search from after the last; a user caret move clears both.
		/// </summary>
		private bool[] OnDebut = new bool[2];
		private bool[] OnFin   = new bool[2];

		public CompareFichier(FondTextBoxLib.FondTextBox re1,FondTextBoxLib.FondTextBox re2)
		{
			REdit1=re1;
			REdit2=re2;
			cfc = new CompFichCalc();
			Opt = new OptionsCF();
			Opt.InitDefaut();
		}

		private void ClearREdits()
		{
			REChangeLocked = true;
			REdit1.Clear();
			REdit2.Clear();
			REChangeLocked = false;
		}

		/// <summary>
		/// Drops one trailing "\n" or "\r\n" (a lone '\r' is kept), then trims leading white space
		/// unless Recherche[0] is set and trailing white space unless Recherche[1] is set. Example:
		/// "  ab \r\n" with both off gives "ab".
		/// </summary>
		private string FormateLigne(string ch)
		{
			int fin=0;

			if (ch.Length == 0)
				return "";

			if (ch[ch.Length-1]=='\n')	// Si la ligne se termine par un \n
			{
				fin = 1;
				if (ch.Length>1 && ch[ch.Length-2]=='\r') // Si la ligne se termine par \r\n
					fin++;
			}

			ch = ch.Substring(0,ch.Length-fin);
			
			if (!Opt.Recherche[0])
				ch = ch.TrimStart(null);
			if (!Opt.Recherche[1])
				ch = ch.TrimEnd(null);

			return ch;
		}

		/// <summary>
		/// Cuts Buff after each '\n', keeping it in the piece; a last piece without '\n' is kept
		/// too, and an empty buffer gives no lines. Both lists grow in step, so one index addresses
		/// a line in both. Example: "a\nb" gives "a\n" and "b".
		/// </summary>
		private void RecupereLignes(ArrayList Lines,ArrayList cfcLines,string Buff,int Taille)
		{
			int ind1=0;
			string ch;

			for(int i=0;i<Taille;i++)
			{
				if (Buff[i]=='\n')
				{
					ch = Buff.Substring(ind1,i-ind1+1);
					Lines.Add(ch);				
					cfcLines.Add(FormateLigne(ch));
					ind1=i+1;
				}
			}
			if (ind1<Taille)
			{
				ch = Buff.Substring(ind1,Taille-ind1);
				Lines.Add(ch);
				cfcLines.Add(FormateLigne(ch));
			}
		}

		/// <summary>
		/// Reads the whole file and decodes it with Encoding.Default, the system ANSI code page on
		/// the .NET Framework. Any failure shows a warning and returns false.
		/// </summary>
		private bool LitFichier(string NomFich,ArrayList Lines,ArrayList cfcLines)
		{
			byte[] ch;
			bool Ok=true;

			try
			{
				FileStream f = new FileStream(NomFich,FileMode.Open,FileAccess.Read);
				BinaryReader reader1 = new BinaryReader(f);

				ch = new byte[f.Length];

				reader1.Read(ch,0,(int)f.Length);
				string Texte=System.Text.Encoding.Default.GetString(ch);
				RecupereLignes(Lines,cfcLines,Texte,Texte.Length);

				reader1.Close();
				f.Close();
			}
			catch
			{
				Ok=false;
				MessageBox.Show(Translations.GetText(Translations.IMPOSSIBLELIREFICHIER)+" "+
					NomFich,Translations.GetText(Translations.RECHERCHEIMPOSSIBLE),
					MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			return Ok;
		}

		/// <summary>
		/// Every list, both panes and the line maps are cleared first, so a failed read leaves
		/// empty panes rather than the previous result.
		/// </summary>
		public void Demarrer(string Fich1,string Fich2)
		{
			/**** On efface les Donnees precedentes ****/

			Lines1.Clear();
			Lines2.Clear();
			cfc.Lines1.Clear();
			cfc.Lines2.Clear();

			ClearREdits();
			LigneReel1.Clear();	
			LigneReel2.Clear();
			REdit1.StatutLigne.Clear();
			REdit2.StatutLigne.Clear();

			/**** On charge les lignes des deux fichiers ****/

			if ( LitFichier(Fich1,this.Lines1,cfc.Lines1) && LitFichier(Fich2,this.Lines2,cfc.Lines2) )
			{
				cfc.Execute();
				this.AfficheResultat();
			}
			
			// Runs even after a failed read, so navigation always starts from the top of both
			// panes.
			InitBoolSelect();
		}

		/// <summary>
		/// Walks the result blocks in order and appends one displayed line per block line to each
		/// pane, so both panes keep the same line count and stay aligned. StatutLigne gets 0 for
		/// identical, 1 for changed or present lines and 2 for padding; LigneReel records which
		/// lines are padding.
		/// </summary>
		private void AfficheResultat()
		{
			this.REChangeLocked=true;
			foreach(DiffFich d in cfc.Resultat)
			{
				switch(d.Statut)
				{
					case DiffFich.CHIDENT:
						for (int i = 0;i<d.Length;i++)
						{
							REdit1.AppendText(Lines1[d.IndexFich1+i].ToString());
							REdit1.StatutLigne.Add(0);

							LigneReel1.Add(true);
							
							REdit2.AppendText(Lines2[d.IndexFich2+i].ToString());
							REdit2.StatutLigne.Add(0);

							LigneReel2.Add(true);
						}
						break;
					
					// A changed block uses d.Length for both files, so it pairs the same number of
					// lines on each side.
					case DiffFich.CHDIFF:
						for(int i=0;i<d.Length;i++)
						{
							REdit1.AppendText(Lines1[d.IndexFich1+i].ToString());
							REdit1.StatutLigne.Add(1);
							LigneReel1.Add(true);

							REdit2.AppendText(Lines2[d.IndexFich2+i].ToString());
							REdit2.StatutLigne.Add(1);
							LigneReel2.Add(true);
						}
						break;

					// A line only in file 1 gets an empty "\n" line in pane 2, marked as padding
					// so it does not count as a file-2 line.
					case DiffFich.CHONLY1:
						for(int i=0;i<d.Length;i++)
						{
							REdit1.AppendText(Lines1[d.IndexFich1+i].ToString());
							REdit1.StatutLigne.Add(1);
							LigneReel1.Add(true);

							REdit2.AppendText("\n");
							REdit2.StatutLigne.Add(2);
							LigneReel2.Add(false);
						}
						break;

					case DiffFich.CHONLY2:
						for(int i=0;i<d.Length;i++)
						{
							REdit1.AppendText("\n");
							REdit1.StatutLigne.Add(2);
							LigneReel1.Add(false);

							REdit2.AppendText(Lines2[d.IndexFich2+i].ToString());
							REdit2.StatutLigne.Add(1);
							LigneReel2.Add(true);
						}
						break;
				}
			}
			REChangeLocked=false;
		}

		/// <summary>
		/// Only sets the flag on cfc; MessageFin reads the same flag to choose its wording.
		/// </summary>
		public void Arreter()
		{
			cfc.Stop=true;
		}

		/// <summary>
		/// Same wording as the folder comparison, but counts cfc.NbDiff instead of list rows.
		/// </summary>
		public string MessageFin(DateTime d1,DateTime d2)
		{
			string Message;

			if (cfc.Stop)
				Message=Translations.GetText(Translations.RECHSTOPPEEUTILISATEUR)+" : ";
			else
				Message=Translations.GetText(Translations.RECHERCHETERMINEE)+" : ";
			
			Message+=cfc.NbDiff.ToString();
			if (cfc.NbDiff <=1)
				Message+=" "+Translations.GetText(Translations.DIFFERENCETROUVEE);
			else
				Message+=" "+Translations.GetText(Translations.DIFFERENCESTROUVEES);

			Message+=" "+Translations.GetText(Translations.EN)+" "
				+InfosFichier.DateTimeToString2(d2-d1);
			return Message;
		}

		public void InitBoolSelect()
		{
			OnDebut[0]=true;
			OnDebut[1]=true;

			OnFin[0]=false;
			OnFin[1]=false;
		}

		public void EteintBoolSelect(int numftb)
		{
			OnDebut[numftb-1]=false;
			OnFin[numftb-1]=false;
		}

		/// <summary>
		/// Turns a file line number into a displayed line: walks the map until num real lines are
		/// passed and returns the index just after the last one, which lands before any padding
		/// that precedes the next real line. Example: map T,F,T,F,T and num 2 give 3.
		/// </summary>
		private int LineIndexRelatif(int num,ArrayList lreel) 
		// Retrouve le numero de la ligne 'relative' correspondant a la ligne 'reelle' num
		{
			int j=0;
			int i=0;

			while(j<num)
			{
				if ((bool)lreel[i]==true) j++;
				i++;
			}

			return i;
		}

		/// <summary>
		/// Counts real lines before displayed line num, so a padding line maps to the number of the
		/// next real line. Example: map T,F,T and num 2 give 1.
		/// </summary>
		private int LineIndexReel(int num,ArrayList lreel)
		{
			int j=0;

			for(int i=0;i<num;i++)
			{
				if ((bool)lreel[i]==true) j++;
			}
			return j;

		}

		private int GetSelectedLine(FondTextBoxLib.FondTextBox ftb)
		{
			// With WordWrap off, the line from EM_LINEFROMCHAR is a displayed text line, converted
			// here to a file line number.
			int ch = Form1.SendMessage(ftb.Handle,EM_LINEFROMCHAR,ftb.SelectionStart,0);
			if (ftb==REdit1) return LineIndexReel(ch,LigneReel1);
			return LineIndexReel(ch,LigneReel2);

		}

		/// <summary>
		/// Places the caret, with no selection, at the start of the displayed line where the block
		/// begins in this pane, then focuses and scrolls to it.
		/// </summary>
		private void SetSelectedDiff(FondTextBoxLib.FondTextBox ftb,int numdiff)
		{
			DiffFich df=(DiffFich)cfc.Resultat[numdiff];
			int ind;
			if (ftb==REdit1)
				ind=LineIndexRelatif(df.IndexFich1,LigneReel1);
			else
				ind=LineIndexRelatif(df.IndexFich2,LigneReel2);


			ftb.Select(Form1.SendMessage(ftb.Handle,EM_LINEINDEX,ind,0),0);
			ftb.Focus();
			ftb.ScrollToCaret();
		}

		public void NextDiff(int numftb)
		{
			FondTextBoxLib.FondTextBox ftb;
			int ind;

			if (numftb == 1)
				ftb = REdit1;
			else
				ftb = REdit2;

			if (OnDebut[numftb-1])
				ind=-1;
			else
				ind = this.GetSelectedLine(ftb);

			bool trouve=false;
			int retind=0;
			int ind2;

			for(int i=0;i<cfc.Resultat.Count && !trouve;i++)
			{
				DiffFich df=(DiffFich)cfc.Resultat[i];
				if (numftb==1)
					ind2=df.IndexFich1;
				else
					ind2=df.IndexFich2;

				if (ind2!=-1 && ind2>ind && df.Statut!=DiffFich.CHIDENT)
				{
					retind=i;
					trouve=true;
				}
			}
			OnDebut[numftb-1]=false;

			if (trouve)
			{
				this.SetSelectedDiff(ftb,retind);
			}

			else
			{
				// Nothing found: OnFin makes the next LastDiff start from beyond the last line.
				OnFin[numftb-1]=true;
				MessageBox.Show(Translations.GetText(Translations.FINDOCUMENTATTEINTE));
			}
		}

		/// <summary>
		/// Mirror of NextDiff, searching backwards for a block that starts before the caret's file
		/// line; with OnFin set the start is the pane's line count, so the last block qualifies.
		/// </summary>
		public void LastDiff(int numftb)
		{
			FondTextBoxLib.FondTextBox ftb;
			int ind;
			
			if (numftb==1)
				ftb=REdit1;
			else
				ftb=REdit2;

			if (OnFin[numftb-1])
				ind = ftb.Lines.Length;
			else
				ind = GetSelectedLine(ftb);

			bool trouve=false;
			int retind=0;
			int ind2;

			for(int i=cfc.Resultat.Count-1;i>=0 && !trouve;i--)
			{
				DiffFich df=(DiffFich)cfc.Resultat[i];
				if (numftb==1)
					ind2=df.IndexFich1;
				else
					ind2=df.IndexFich2;

				if (ind2!=-1 && ind2<ind && df.Statut!=DiffFich.CHIDENT)
				{
					retind=i;
					trouve = true;
				}
			}
			OnFin[numftb-1]=false;

			if (trouve)
			{
				this.SetSelectedDiff(ftb,retind);
			}

			else
			{
				// Nothing found: OnDebut makes the next NextDiff start from before the first line.
				OnDebut[numftb-1]=true;
				MessageBox.Show(Translations.GetText(Translations.DEBUTDOCUMENTATTEINT));
			}
		}
	}

	/// <summary>
	/// One run of consecutive lines sharing a status: its starting line in each file and its line
	/// count. Navigation skips a block whose start index for a pane is -1.
	/// </summary>
	public class DiffFich
	{
		/* Diff Status */
		public const int CHIDENT = 0;
		public const int CHDIFF	 = 1;
		public const int CHONLY1 = 2;
		public const int CHONLY2 = 3;

		public int IndexFich1,IndexFich2,Length;
		public int Statut;

		public DiffFich(int ind1,int ind2,int len,int st)
		{
			IndexFich1=ind1;
			IndexFich2=ind2;
			Length=len;
			Statut=st;
		}
		/// <summary>
		/// Grows the block by len lines, keeping its starts and status.
		/// </summary>
		public void AjouteLength(int len) 
		{
			Length+=len;
		}
	}
}
namespace Speed_Search_Cs
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Fenetre principale : recherche de fichiers, recherche/remplacement dans les fichiers,
	/// comparaison de dossiers et comparaison de fichiers, un onglet chacun.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 SendMessage, used by CompareFichier to send the edit-control line messages to the
		/// panes.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		#region Variables

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFichier;
		private System.Windows.Forms.MenuItem menuQuitter;
		private System.Windows.Forms.MenuItem menuOptions;
		private System.Windows.Forms.MenuItem menuOptionsOnglet;
		private System.Windows.Forms.MenuItem menuFrancais;
		private System.Windows.Forms.MenuItem menuAnglais;
		private System.Windows.Forms.MenuItem menuAide;
		private System.Windows.Forms.MenuItem menuAideAide;
		private System.Windows.Forms.MenuItem menuCommander;
		private System.Windows.Forms.MenuItem menuEntrerCode;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageRF;
		private System.Windows.Forms.TabPage tabPageRDF;
		private System.Windows.Forms.TabPage tabPageCD;
		private System.Windows.Forms.TabPage tabPageCF;

		// Onglet 1 : recherche de fichiers
		private System.Windows.Forms.Label labelNomFichRF;
		private System.Windows.Forms.ComboBox comboNomFichRF;
		private System.Windows.Forms.Label labelDossierRF;
		private System.Windows.Forms.ComboBox comboDossierRF;
		private System.Windows.Forms.Button butParcourirRF;
		private System.Windows.Forms.Button butDemarrerRF;
		private System.Windows.Forms.ListView listViewRF;
		private System.Windows.Forms.ColumnHeader colNomRF;
		private System.Windows.Forms.ColumnHeader colDossierRF;
		private System.Windows.Forms.ColumnHeader colTailleRF;
		private System.Windows.Forms.ColumnHeader colTypeRF;
		private System.Windows.Forms.ColumnHeader colModifRF;
		private System.Windows.Forms.ContextMenu contextMenuRF;
		private System.Windows.Forms.MenuItem menuOuvrirRF;
		private System.Windows.Forms.MenuItem menuSupprimerRF;
		private System.Windows.Forms.MenuItem menuRenommerRF;
		private System.Windows.Forms.MenuItem menuProprietesRF;

		// Onglet 2 : recherche/remplacement dans les fichiers
		private System.Windows.Forms.Label labelTexteRech;
		private System.Windows.Forms.TextBox textRech;
		private System.Windows.Forms.Label labelTexteRempl;
		private System.Windows.Forms.TextBox textRempl;
		private System.Windows.Forms.GroupBox groupAction;
		private System.Windows.Forms.RadioButton radioRechercher;
		private System.Windows.Forms.RadioButton radioRemplacer;
		private System.Windows.Forms.RadioButton radioEffacer;
		private System.Windows.Forms.RadioButton radioInsererAvant;
		private System.Windows.Forms.RadioButton radioInsererApres;
		private System.Windows.Forms.Label labelDossierRDF;
		private System.Windows.Forms.ComboBox comboDossierRDF;
		private System.Windows.Forms.Button butParcourirRDF;
		private System.Windows.Forms.Button butDemarrerRDF;
		private System.Windows.Forms.ListView listViewRDF;
		private System.Windows.Forms.ColumnHeader colNomRDF;
		private System.Windows.Forms.ColumnHeader colTrouveRDF;
		private System.Windows.Forms.ColumnHeader colDossierRDF;
		private System.Windows.Forms.ColumnHeader colTailleRDF;
		private System.Windows.Forms.ColumnHeader colTypeRDF;
		private System.Windows.Forms.ColumnHeader colModifRDF;
		private System.Windows.Forms.ContextMenu contextMenuRDF;
		private System.Windows.Forms.MenuItem menuOuvrirRDF;
		private System.Windows.Forms.MenuItem menuSupprimerRDF;
		private System.Windows.Forms.MenuItem menuRenommerRDF;
		private System.Windows.Forms.MenuItem menuProprietesRDF;

		// Onglet 3 : comparaison de dossiers
		private System.Windows.Forms.Label labelDossier1;
		private System.Windows.Forms.ComboBox comboDossier1;
		private System.Windows.Forms.Button butParcourir1;
		private System.Windows.Forms.Label labelDossier2;
		private System.Windows.Forms.ComboBox comboDossier2;
		private System.Windows.Forms.Button butParcourir2;
		private System.Windows.Forms.Button butDemarrerCD;
		private System.Windows.Forms.ListView listViewCD;
		private System.Windows.Forms.ColumnHeader colNomCD;
		private System.Windows.Forms.ColumnHeader colDossierCD;
		private System.Windows.Forms.ColumnHeader colComparaisonCD;
		private System.Windows.Forms.ColumnHeader colDate1CD;
		private System.Windows.Forms.ColumnHeader colDate2CD;
		private System.Windows.Forms.ContextMenu contextMenuCD;
		private System.Windows.Forms.MenuItem menuOuvrirCD;
		private System.Windows.Forms.MenuItem menuSupprimerCD;
		private System.Windows.Forms.MenuItem menuRenommerCD;
		private System.Windows.Forms.MenuItem menuProprietesCD;
		private System.Windows.Forms.MenuItem menuComparerCD;

		// Onglet 4 : comparaison de fichiers
		private System.Windows.Forms.Label labelFichier1;
		private System.Windows.Forms.ComboBox comboFichier1;
		private System.Windows.Forms.Button butParcourirF1;
		private System.Windows.Forms.Label labelFichier2;
		private System.Windows.Forms.ComboBox comboFichier2;
		private System.Windows.Forms.Button butParcourirF2;
		private System.Windows.Forms.Button butDemarrerCF;
		private System.Windows.Forms.Button butDiffPrec;
		private System.Windows.Forms.Button butDiffSuiv;
		private System.Windows.Forms.Panel panelFtb;
		private FondTextBoxLib.FondTextBox fondTextBox1;
		private FondTextBoxLib.FondTextBox fondTextBox2;

		private System.ComponentModel.IContainer components;

		private GestTri gestTri;
		private RechFichier rechFichier;
		private RechDansFichier rechDansFichier;
		private CompareDossier compareDossier;
		private CompareFichier compareFichier;

		private FormChoixExtension fChoixExt;
		private FormOptionsRF fOptionsRF;
		private FormOptionsRF fOptionsRDF;
		private FormOptionsCD fOptionsCD;
		private FormOptionsCF fOptionsCF;

		/// <summary>
		/// Set when a pane gets focus; the two diff buttons navigate in that pane.
		/// </summary>
		private int NumFtb = 1;		// Volet (1 ou 2) qui a eu le focus en dernier
		/// <summary>
		/// While a run is in progress, the tab's Start button acts as Stop. The run is synchronous,
		/// so a second click only reaches the handler through the DoEvents calls inside the
		/// engines.
		/// </summary>
		private bool EnCoursRF = false;
		private bool EnCoursRDF = false;
		private bool EnCoursCD = false;
		private bool EnCoursCF = false;

		#endregion Fin Variables

		#region Constructeur et Destructeur

		/// <summary>
		/// The engines are built after InitializeComponent because they take its controls, and
		/// CreeDialogues comes after them because the dialogs receive the engines' Opt objects.
		/// </summary>
		public Form1()
		{
			InitializeComponent();

			// Image 0 : icone de dossier (pas de fichier image : une image vide la remplace)
			imageList1.Images.Add(new Bitmap(16, 16));

			gestTri = new GestTri();
			rechFichier = new RechFichier(listViewRF, statusBar1, imageList1);
			rechDansFichier = new RechDansFichier(listViewRDF, statusBar1, imageList1);
			compareDossier = new CompareDossier(listViewCD, statusBar1, imageList1);
			compareFichier = new CompareFichier(fondTextBox1, fondTextBox2);

			CreeDialogues();
			AppliqueTextes();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)	if(components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#endregion Fin Constructeur et Destructeur

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFichier = new System.Windows.Forms.MenuItem();
			this.menuQuitter = new System.Windows.Forms.MenuItem();
			this.menuOptions = new System.Windows.Forms.MenuItem();
			this.menuOptionsOnglet = new System.Windows.Forms.MenuItem();
			this.menuFrancais = new System.Windows.Forms.MenuItem();
			this.menuAnglais = new System.Windows.Forms.MenuItem();
			this.menuAide = new System.Windows.Forms.MenuItem();
			this.menuAideAide = new System.Windows.Forms.MenuItem();
			this.menuCommander = new System.Windows.Forms.MenuItem();
			this.menuEntrerCode = new System.Windows.Forms.MenuItem();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageRF = new System.Windows.Forms.TabPage();
			this.labelNomFichRF = new System.Windows.Forms.Label();
			this.comboNomFichRF = new System.Windows.Forms.ComboBox();
			this.labelDossierRF = new System.Windows.Forms.Label();
			this.comboDossierRF = new System.Windows.Forms.ComboBox();
			this.butParcourirRF = new System.Windows.Forms.Button();
			this.butDemarrerRF = new System.Windows.Forms.Button();
			this.listViewRF = new System.Windows.Forms.ListView();
			this.colNomRF = new System.Windows.Forms.ColumnHeader();
			this.colDossierRF = new System.Windows.Forms.ColumnHeader();
			this.colTailleRF = new System.Windows.Forms.ColumnHeader();
			this.colTypeRF = new System.Windows.Forms.ColumnHeader();
			this.colModifRF = new System.Windows.Forms.ColumnHeader();
			this.contextMenuRF = new System.Windows.Forms.ContextMenu();
			this.menuOuvrirRF = new System.Windows.Forms.MenuItem();
			this.menuSupprimerRF = new System.Windows.Forms.MenuItem();
			this.menuRenommerRF = new System.Windows.Forms.MenuItem();
			this.menuProprietesRF = new System.Windows.Forms.MenuItem();
			this.tabPageRDF = new System.Windows.Forms.TabPage();
			this.labelTexteRech = new System.Windows.Forms.Label();
			this.textRech = new System.Windows.Forms.TextBox();
			this.labelTexteRempl = new System.Windows.Forms.Label();
			this.textRempl = new System.Windows.Forms.TextBox();
			this.groupAction = new System.Windows.Forms.GroupBox();
			this.radioRechercher = new System.Windows.Forms.RadioButton();
			this.radioRemplacer = new System.Windows.Forms.RadioButton();
			this.radioEffacer = new System.Windows.Forms.RadioButton();
			this.radioInsererAvant = new System.Windows.Forms.RadioButton();
			this.radioInsererApres = new System.Windows.Forms.RadioButton();
			this.labelDossierRDF = new System.Windows.Forms.Label();
			this.comboDossierRDF = new System.Windows.Forms.ComboBox();
			this.butParcourirRDF = new System.Windows.Forms.Button();
			this.butDemarrerRDF = new System.Windows.Forms.Button();
			this.listViewRDF = new System.Windows.Forms.ListView();
			this.colNomRDF = new System.Windows.Forms.ColumnHeader();
			this.colTrouveRDF = new System.Windows.Forms.ColumnHeader();
			this.colDossierRDF = new System.Windows.Forms.ColumnHeader();
			this.colTailleRDF = new System.Windows.Forms.ColumnHeader();
			this.colTypeRDF = new System.Windows.Forms.ColumnHeader();
			this.colModifRDF = new System.Windows.Forms.ColumnHeader();
			this.contextMenuRDF = new System.Windows.Forms.ContextMenu();
			this.menuOuvrirRDF = new System.Windows.Forms.MenuItem();
			this.menuSupprimerRDF = new System.Windows.Forms.MenuItem();
			this.menuRenommerRDF = new System.Windows.Forms.MenuItem();
			this.menuProprietesRDF = new System.Windows.Forms.MenuItem();
			this.tabPageCD = new System.Windows.Forms.TabPage();
			this.labelDossier1 = new System.Windows.Forms.Label();
			this.comboDossier1 = new System.Windows.Forms.ComboBox();
			this.butParcourir1 = new System.Windows.Forms.Button();
			this.labelDossier2 = new System.Windows.Forms.Label();
			this.comboDossier2 = new System.Windows.Forms.ComboBox();
			this.butParcourir2 = new System.Windows.Forms.Button();
			this.butDemarrerCD = new System.Windows.Forms.Button();
			this.listViewCD = new System.Windows.Forms.ListView();
			this.colNomCD = new System.Windows.Forms.ColumnHeader();
			this.colDossierCD = new System.Windows.Forms.ColumnHeader();
			this.colComparaisonCD = new System.Windows.Forms.ColumnHeader();
			this.colDate1CD = new System.Windows.Forms.ColumnHeader();
			this.colDate2CD = new System.Windows.Forms.ColumnHeader();
			this.contextMenuCD = new System.Windows.Forms.ContextMenu();
			this.menuOuvrirCD = new System.Windows.Forms.MenuItem();
			this.menuSupprimerCD = new System.Windows.Forms.MenuItem();
			this.menuRenommerCD = new System.Windows.Forms.MenuItem();
			this.menuProprietesCD = new System.Windows.Forms.MenuItem();
			this.menuComparerCD = new System.Windows.Forms.MenuItem();
			this.tabPageCF = new System.Windows.Forms.TabPage();
			this.labelFichier1 = new System.Windows.Forms.Label();
			this.comboFichier1 = new System.Windows.Forms.ComboBox();
			this.butParcourirF1 = new System.Windows.Forms.Button();
			this.labelFichier2 = new System.Windows.Forms.Label();
			this.comboFichier2 = new System.Windows.Forms.ComboBox();
			this.butParcourirF2 = new System.Windows.Forms.Button();
			this.butDemarrerCF = new System.Windows.Forms.Button();
			this.butDiffPrec = new System.Windows.Forms.Button();
			this.butDiffSuiv = new System.Windows.Forms.Button();
			this.panelFtb = new System.Windows.Forms.Panel();
			this.fondTextBox1 = new FondTextBoxLib.FondTextBox();
			this.fondTextBox2 = new FondTextBoxLib.FondTextBox();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPageRF.SuspendLayout();
			this.tabPageRDF.SuspendLayout();
			this.groupAction.SuspendLayout();
			this.tabPageCD.SuspendLayout();
			this.tabPageCF.SuspendLayout();
			this.panelFtb.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuFichier,
																					  this.menuOptions,
																					  this.menuAide});
			// 
			// menuFichier
			// 
			this.menuFichier.Index = 0;
			this.menuFichier.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuQuitter});
			// 
			// menuQuitter
			// 
			this.menuQuitter.Index = 0;
			this.menuQuitter.Click += new System.EventHandler(this.menuQuitter_Click);
			// 
			// menuOptions
			// 
			this.menuOptions.Index = 1;
			this.menuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuOptionsOnglet,
																						this.menuFrancais,
																						this.menuAnglais});
			// 
			// menuOptionsOnglet
			// 
			this.menuOptionsOnglet.Index = 0;
			this.menuOptionsOnglet.Click += new System.EventHandler(this.menuOptionsOnglet_Click);
			// 
			// menuFrancais
			// 
			this.menuFrancais.Index = 1;
			this.menuFrancais.RadioCheck = true;
			this.menuFrancais.Text = "Français";
			this.menuFrancais.Click += new System.EventHandler(this.menuLangue_Click);
			// 
			// menuAnglais
			// 
			this.menuAnglais.Index = 2;
			this.menuAnglais.RadioCheck = true;
			this.menuAnglais.Text = "English";
			this.menuAnglais.Click += new System.EventHandler(this.menuLangue_Click);
			// 
			// menuAide
			// 
			this.menuAide.Index = 2;
			this.menuAide.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuAideAide,
																					 this.menuCommander,
																					 this.menuEntrerCode});
			// 
			// menuAideAide
			// 
			this.menuAideAide.Index = 0;
			this.menuAideAide.Click += new System.EventHandler(this.menuAideAide_Click);
			// 
			// menuCommander
			// 
			this.menuCommander.Index = 1;
			this.menuCommander.Click += new System.EventHandler(this.menuCommander_Click);
			// 
			// menuEntrerCode
			// 
			this.menuEntrerCode.Index = 2;
			this.menuEntrerCode.Click += new System.EventHandler(this.menuEntrerCode_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 518);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(760, 22);
			this.statusBar1.TabIndex = 1;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Width = 744;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageRF);
			this.tabControl1.Controls.Add(this.tabPageRDF);
			this.tabControl1.Controls.Add(this.tabPageCD);
			this.tabControl1.Controls.Add(this.tabPageCF);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(760, 518);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPageRF
			// 
			this.tabPageRF.Controls.Add(this.listViewRF);
			this.tabPageRF.Controls.Add(this.butDemarrerRF);
			this.tabPageRF.Controls.Add(this.butParcourirRF);
			this.tabPageRF.Controls.Add(this.comboDossierRF);
			this.tabPageRF.Controls.Add(this.labelDossierRF);
			this.tabPageRF.Controls.Add(this.comboNomFichRF);
			this.tabPageRF.Controls.Add(this.labelNomFichRF);
			this.tabPageRF.Location = new System.Drawing.Point(4, 22);
			this.tabPageRF.Name = "tabPageRF";
			this.tabPageRF.Size = new System.Drawing.Size(752, 492);
			this.tabPageRF.TabIndex = 0;
			// 
			// labelNomFichRF
			// 
			this.labelNomFichRF.Location = new System.Drawing.Point(8, 8);
			this.labelNomFichRF.Name = "labelNomFichRF";
			this.labelNomFichRF.Size = new System.Drawing.Size(480, 16);
			this.labelNomFichRF.TabIndex = 0;
			// 
			// comboNomFichRF
			// 
			this.comboNomFichRF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboNomFichRF.Location = new System.Drawing.Point(8, 24);
			this.comboNomFichRF.Name = "comboNomFichRF";
			this.comboNomFichRF.Size = new System.Drawing.Size(480, 21);
			this.comboNomFichRF.TabIndex = 1;
			// 
			// labelDossierRF
			// 
			this.labelDossierRF.Location = new System.Drawing.Point(8, 56);
			this.labelDossierRF.Name = "labelDossierRF";
			this.labelDossierRF.Size = new System.Drawing.Size(480, 16);
			this.labelDossierRF.TabIndex = 2;
			// 
			// comboDossierRF
			// 
			this.comboDossierRF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboDossierRF.Location = new System.Drawing.Point(8, 72);
			this.comboDossierRF.Name = "comboDossierRF";
			this.comboDossierRF.Size = new System.Drawing.Size(480, 21);
			this.comboDossierRF.TabIndex = 3;
			// 
			// butParcourirRF
			// 
			this.butParcourirRF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butParcourirRF.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butParcourirRF.Location = new System.Drawing.Point(496, 71);
			this.butParcourirRF.Name = "butParcourirRF";
			this.butParcourirRF.Size = new System.Drawing.Size(88, 23);
			this.butParcourirRF.TabIndex = 4;
			this.butParcourirRF.Click += new System.EventHandler(this.butParcourirRF_Click);
			// 
			// butDemarrerRF
			// 
			this.butDemarrerRF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butDemarrerRF.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butDemarrerRF.Location = new System.Drawing.Point(656, 71);
			this.butDemarrerRF.Name = "butDemarrerRF";
			this.butDemarrerRF.Size = new System.Drawing.Size(88, 23);
			this.butDemarrerRF.TabIndex = 5;
			this.butDemarrerRF.Click += new System.EventHandler(this.butDemarrerRF_Click);
			// 
			// listViewRF
			// 
			this.listViewRF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewRF.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.colNomRF,
																						 this.colDossierRF,
																						 this.colTailleRF,
																						 this.colTypeRF,
																						 this.colModifRF});
			this.listViewRF.ContextMenu = this.contextMenuRF;
			this.listViewRF.FullRowSelect = true;
			this.listViewRF.HideSelection = false;
			this.listViewRF.LabelEdit = true;
			this.listViewRF.Location = new System.Drawing.Point(8, 104);
			this.listViewRF.Name = "listViewRF";
			this.listViewRF.Size = new System.Drawing.Size(736, 380);
			this.listViewRF.SmallImageList = this.imageList1;
			this.listViewRF.TabIndex = 6;
			this.listViewRF.View = System.Windows.Forms.View.Details;
			this.listViewRF.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewRF_ColumnClick);
			this.listViewRF.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewRF_AfterLabelEdit);
			// 
			// colNomRF
			// 
			this.colNomRF.Width = 180;
			// 
			// colDossierRF
			// 
			this.colDossierRF.Width = 250;
			// 
			// colTailleRF
			// 
			this.colTailleRF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colTailleRF.Width = 80;
			// 
			// colTypeRF
			// 
			this.colTypeRF.Width = 100;
			// 
			// colModifRF
			// 
			this.colModifRF.Width = 110;
			// 
			// contextMenuRF
			// 
			this.contextMenuRF.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuOuvrirRF,
																						  this.menuSupprimerRF,
																						  this.menuRenommerRF,
																						  this.menuProprietesRF});
			// 
			// menuOuvrirRF
			// 
			this.menuOuvrirRF.Index = 0;
			this.menuOuvrirRF.Click += new System.EventHandler(this.menuOuvrirRF_Click);
			// 
			// menuSupprimerRF
			// 
			this.menuSupprimerRF.Index = 1;
			this.menuSupprimerRF.Click += new System.EventHandler(this.menuSupprimerRF_Click);
			// 
			// menuRenommerRF
			// 
			this.menuRenommerRF.Index = 2;
			this.menuRenommerRF.Click += new System.EventHandler(this.menuRenommerRF_Click);
			// 
			// menuProprietesRF
			// 
			this.menuProprietesRF.Index = 3;
			this.menuProprietesRF.Click += new System.EventHandler(this.menuProprietesRF_Click);
			// 
			// tabPageRDF
			// 
			this.tabPageRDF.Controls.Add(this.listViewRDF);
			this.tabPageRDF.Controls.Add(this.butDemarrerRDF);
			this.tabPageRDF.Controls.Add(this.butParcourirRDF);
			this.tabPageRDF.Controls.Add(this.comboDossierRDF);
			this.tabPageRDF.Controls.Add(this.labelDossierRDF);
			this.tabPageRDF.Controls.Add(this.groupAction);
			this.tabPageRDF.Controls.Add(this.textRempl);
			this.tabPageRDF.Controls.Add(this.labelTexteRempl);
			this.tabPageRDF.Controls.Add(this.textRech);
			this.tabPageRDF.Controls.Add(this.labelTexteRech);
			this.tabPageRDF.Location = new System.Drawing.Point(4, 22);
			this.tabPageRDF.Name = "tabPageRDF";
			this.tabPageRDF.Size = new System.Drawing.Size(752, 492);
			this.tabPageRDF.TabIndex = 1;
			// 
			// labelTexteRech
			// 
			this.labelTexteRech.Location = new System.Drawing.Point(8, 8);
			this.labelTexteRech.Name = "labelTexteRech";
			this.labelTexteRech.Size = new System.Drawing.Size(480, 16);
			this.labelTexteRech.TabIndex = 0;
			// 
			// textRech
			// 
			this.textRech.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textRech.Location = new System.Drawing.Point(8, 24);
			this.textRech.Multiline = true;
			this.textRech.Name = "textRech";
			this.textRech.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textRech.Size = new System.Drawing.Size(480, 48);
			this.textRech.TabIndex = 1;
			this.textRech.Text = "";
			// 
			// labelTexteRempl
			// 
			this.labelTexteRempl.Location = new System.Drawing.Point(8, 80);
			this.labelTexteRempl.Name = "labelTexteRempl";
			this.labelTexteRempl.Size = new System.Drawing.Size(480, 16);
			this.labelTexteRempl.TabIndex = 2;
			// 
			// textRempl
			// 
			this.textRempl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textRempl.Location = new System.Drawing.Point(8, 96);
			this.textRempl.Multiline = true;
			this.textRempl.Name = "textRempl";
			this.textRempl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textRempl.Size = new System.Drawing.Size(480, 48);
			this.textRempl.TabIndex = 3;
			this.textRempl.Text = "";
			// 
			// groupAction
			// 
			this.groupAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupAction.Controls.Add(this.radioInsererApres);
			this.groupAction.Controls.Add(this.radioInsererAvant);
			this.groupAction.Controls.Add(this.radioEffacer);
			this.groupAction.Controls.Add(this.radioRemplacer);
			this.groupAction.Controls.Add(this.radioRechercher);
			this.groupAction.Location = new System.Drawing.Point(496, 8);
			this.groupAction.Name = "groupAction";
			this.groupAction.Size = new System.Drawing.Size(248, 136);
			this.groupAction.TabIndex = 4;
			this.groupAction.TabStop = false;
			// 
			// radioRechercher
			// 
			this.radioRechercher.Checked = true;
			this.radioRechercher.Location = new System.Drawing.Point(12, 20);
			this.radioRechercher.Name = "radioRechercher";
			this.radioRechercher.Size = new System.Drawing.Size(224, 20);
			this.radioRechercher.TabIndex = 0;
			this.radioRechercher.TabStop = true;
			// 
			// radioRemplacer
			// 
			this.radioRemplacer.Location = new System.Drawing.Point(12, 42);
			this.radioRemplacer.Name = "radioRemplacer";
			this.radioRemplacer.Size = new System.Drawing.Size(224, 20);
			this.radioRemplacer.TabIndex = 1;
			// 
			// radioEffacer
			// 
			this.radioEffacer.Location = new System.Drawing.Point(12, 64);
			this.radioEffacer.Name = "radioEffacer";
			this.radioEffacer.Size = new System.Drawing.Size(224, 20);
			this.radioEffacer.TabIndex = 2;
			// 
			// radioInsererAvant
			// 
			this.radioInsererAvant.Location = new System.Drawing.Point(12, 86);
			this.radioInsererAvant.Name = "radioInsererAvant";
			this.radioInsererAvant.Size = new System.Drawing.Size(224, 20);
			this.radioInsererAvant.TabIndex = 3;
			// 
			// radioInsererApres
			// 
			this.radioInsererApres.Location = new System.Drawing.Point(12, 108);
			this.radioInsererApres.Name = "radioInsererApres";
			this.radioInsererApres.Size = new System.Drawing.Size(224, 20);
			this.radioInsererApres.TabIndex = 4;
			// 
			// labelDossierRDF
			// 
			this.labelDossierRDF.Location = new System.Drawing.Point(8, 152);
			this.labelDossierRDF.Name = "labelDossierRDF";
			this.labelDossierRDF.Size = new System.Drawing.Size(480, 16);
			this.labelDossierRDF.TabIndex = 5;
			// 
			// comboDossierRDF
			// 
			this.comboDossierRDF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboDossierRDF.Location = new System.Drawing.Point(8, 168);
			this.comboDossierRDF.Name = "comboDossierRDF";
			this.comboDossierRDF.Size = new System.Drawing.Size(480, 21);
			this.comboDossierRDF.TabIndex = 6;
			// 
			// butParcourirRDF
			// 
			this.butParcourirRDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butParcourirRDF.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butParcourirRDF.Location = new System.Drawing.Point(496, 167);
			this.butParcourirRDF.Name = "butParcourirRDF";
			this.butParcourirRDF.Size = new System.Drawing.Size(88, 23);
			this.butParcourirRDF.TabIndex = 7;
			this.butParcourirRDF.Click += new System.EventHandler(this.butParcourirRDF_Click);
			// 
			// butDemarrerRDF
			// 
			this.butDemarrerRDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butDemarrerRDF.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butDemarrerRDF.Location = new System.Drawing.Point(656, 167);
			this.butDemarrerRDF.Name = "butDemarrerRDF";
			this.butDemarrerRDF.Size = new System.Drawing.Size(88, 23);
			this.butDemarrerRDF.TabIndex = 8;
			this.butDemarrerRDF.Click += new System.EventHandler(this.butDemarrerRDF_Click);
			// 
			// listViewRDF
			// 
			this.listViewRDF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewRDF.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.colNomRDF,
																						  this.colTrouveRDF,
																						  this.colDossierRDF,
																						  this.colTailleRDF,
																						  this.colTypeRDF,
																						  this.colModifRDF});
			this.listViewRDF.ContextMenu = this.contextMenuRDF;
			this.listViewRDF.FullRowSelect = true;
			this.listViewRDF.HideSelection = false;
			this.listViewRDF.LabelEdit = true;
			this.listViewRDF.Location = new System.Drawing.Point(8, 200);
			this.listViewRDF.Name = "listViewRDF";
			this.listViewRDF.Size = new System.Drawing.Size(736, 284);
			this.listViewRDF.SmallImageList = this.imageList1;
			this.listViewRDF.TabIndex = 9;
			this.listViewRDF.View = System.Windows.Forms.View.Details;
			this.listViewRDF.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewRDF_ColumnClick);
			this.listViewRDF.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewRDF_AfterLabelEdit);
			// 
			// colNomRDF
			// 
			this.colNomRDF.Width = 170;
			// 
			// colTrouveRDF
			// 
			this.colTrouveRDF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colTrouveRDF.Width = 60;
			// 
			// colDossierRDF
			// 
			this.colDossierRDF.Width = 210;
			// 
			// colTailleRDF
			// 
			this.colTailleRDF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colTailleRDF.Width = 70;
			// 
			// colTypeRDF
			// 
			this.colTypeRDF.Width = 90;
			// 
			// colModifRDF
			// 
			this.colModifRDF.Width = 110;
			// 
			// contextMenuRDF
			// 
			this.contextMenuRDF.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuOuvrirRDF,
																						   this.menuSupprimerRDF,
																						   this.menuRenommerRDF,
																						   this.menuProprietesRDF});
			// 
			// menuOuvrirRDF
			// 
			this.menuOuvrirRDF.Index = 0;
			this.menuOuvrirRDF.Click += new System.EventHandler(this.menuOuvrirRDF_Click);
			// 
			// menuSupprimerRDF
			// 
			this.menuSupprimerRDF.Index = 1;
			this.menuSupprimerRDF.Click += new System.EventHandler(this.menuSupprimerRDF_Click);
			// 
			// menuRenommerRDF
			// 
			this.menuRenommerRDF.Index = 2;
			this.menuRenommerRDF.Click += new System.EventHandler(this.menuRenommerRDF_Click);
			// 
			// menuProprietesRDF
			// 
			this.menuProprietesRDF.Index = 3;
			this.menuProprietesRDF.Click += new System.EventHandler(this.menuProprietesRDF_Click);
			// 
			// tabPageCD
			// 
			this.tabPageCD.Controls.Add(this.listViewCD);
			this.tabPageCD.Controls.Add(this.butDemarrerCD);
			this.tabPageCD.Controls.Add(this.butParcourir2);
			this.tabPageCD.Controls.Add(this.comboDossier2);
			this.tabPageCD.Controls.Add(this.labelDossier2);
			this.tabPageCD.Controls.Add(this.butParcourir1);
			this.tabPageCD.Controls.Add(this.comboDossier1);
			this.tabPageCD.Controls.Add(this.labelDossier1);
			this.tabPageCD.Location = new System.Drawing.Point(4, 22);
			this.tabPageCD.Name = "tabPageCD";
			this.tabPageCD.Size = new System.Drawing.Size(752, 492);
			this.tabPageCD.TabIndex = 2;
			// 
			// labelDossier1
			// 
			this.labelDossier1.Location = new System.Drawing.Point(8, 8);
			this.labelDossier1.Name = "labelDossier1";
			this.labelDossier1.Size = new System.Drawing.Size(480, 16);
			this.labelDossier1.TabIndex = 0;
			// 
			// comboDossier1
			// 
			this.comboDossier1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboDossier1.Location = new System.Drawing.Point(8, 24);
			this.comboDossier1.Name = "comboDossier1";
			this.comboDossier1.Size = new System.Drawing.Size(480, 21);
			this.comboDossier1.TabIndex = 1;
			// 
			// butParcourir1
			// 
			this.butParcourir1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butParcourir1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butParcourir1.Location = new System.Drawing.Point(496, 23);
			this.butParcourir1.Name = "butParcourir1";
			this.butParcourir1.Size = new System.Drawing.Size(88, 23);
			this.butParcourir1.TabIndex = 2;
			this.butParcourir1.Click += new System.EventHandler(this.butParcourir1_Click);
			// 
			// labelDossier2
			// 
			this.labelDossier2.Location = new System.Drawing.Point(8, 56);
			this.labelDossier2.Name = "labelDossier2";
			this.labelDossier2.Size = new System.Drawing.Size(480, 16);
			this.labelDossier2.TabIndex = 3;
			// 
			// comboDossier2
			// 
			this.comboDossier2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboDossier2.Location = new System.Drawing.Point(8, 72);
			this.comboDossier2.Name = "comboDossier2";
			this.comboDossier2.Size = new System.Drawing.Size(480, 21);
			this.comboDossier2.TabIndex = 4;
			// 
			// butParcourir2
			// 
			this.butParcourir2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butParcourir2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butParcourir2.Location = new System.Drawing.Point(496, 71);
			this.butParcourir2.Name = "butParcourir2";
			this.butParcourir2.Size = new System.Drawing.Size(88, 23);
			this.butParcourir2.TabIndex = 5;
			this.butParcourir2.Click += new System.EventHandler(this.butParcourir2_Click);
			// 
			// butDemarrerCD
			// 
			this.butDemarrerCD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butDemarrerCD.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butDemarrerCD.Location = new System.Drawing.Point(656, 71);
			this.butDemarrerCD.Name = "butDemarrerCD";
			this.butDemarrerCD.Size = new System.Drawing.Size(88, 23);
			this.butDemarrerCD.TabIndex = 6;
			this.butDemarrerCD.Click += new System.EventHandler(this.butDemarrerCD_Click);
			// 
			// listViewCD
			// 
			this.listViewCD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewCD.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.colNomCD,
																						 this.colDossierCD,
																						 this.colComparaisonCD,
																						 this.colDate1CD,
																						 this.colDate2CD});
			this.listViewCD.ContextMenu = this.contextMenuCD;
			this.listViewCD.FullRowSelect = true;
			this.listViewCD.HideSelection = false;
			this.listViewCD.LabelEdit = true;
			this.listViewCD.Location = new System.Drawing.Point(8, 104);
			this.listViewCD.Name = "listViewCD";
			this.listViewCD.Size = new System.Drawing.Size(736, 380);
			this.listViewCD.SmallImageList = this.imageList1;
			this.listViewCD.TabIndex = 7;
			this.listViewCD.View = System.Windows.Forms.View.Details;
			this.listViewCD.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewCD_ColumnClick);
			this.listViewCD.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewCD_AfterLabelEdit);
			// 
			// colNomCD
			// 
			this.colNomCD.Width = 180;
			// 
			// colDossierCD
			// 
			this.colDossierCD.Width = 180;
			// 
			// colComparaisonCD
			// 
			this.colComparaisonCD.Width = 160;
			// 
			// colDate1CD
			// 
			this.colDate1CD.Width = 105;
			// 
			// colDate2CD
			// 
			this.colDate2CD.Width = 105;
			// 
			// contextMenuCD
			// 
			this.contextMenuCD.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuOuvrirCD,
																						  this.menuSupprimerCD,
																						  this.menuRenommerCD,
																						  this.menuProprietesCD,
																						  this.menuComparerCD});
			this.contextMenuCD.Popup += new System.EventHandler(this.contextMenuCD_Popup);
			// 
			// menuOuvrirCD
			// 
			this.menuOuvrirCD.Index = 0;
			this.menuOuvrirCD.Click += new System.EventHandler(this.menuOuvrirCD_Click);
			// 
			// menuSupprimerCD
			// 
			this.menuSupprimerCD.Index = 1;
			this.menuSupprimerCD.Click += new System.EventHandler(this.menuSupprimerCD_Click);
			// 
			// menuRenommerCD
			// 
			this.menuRenommerCD.Index = 2;
			this.menuRenommerCD.Click += new System.EventHandler(this.menuRenommerCD_Click);
			// 
			// menuProprietesCD
			// 
			this.menuProprietesCD.Index = 3;
			this.menuProprietesCD.Click += new System.EventHandler(this.menuProprietesCD_Click);
			// 
			// menuComparerCD
			// 
			this.menuComparerCD.Index = 4;
			this.menuComparerCD.Click += new System.EventHandler(this.menuComparerCD_Click);
			// 
			// tabPageCF
			// 
			this.tabPageCF.Controls.Add(this.panelFtb);
			this.tabPageCF.Controls.Add(this.butDiffSuiv);
			this.tabPageCF.Controls.Add(this.butDiffPrec);
			this.tabPageCF.Controls.Add(this.butDemarrerCF);
			this.tabPageCF.Controls.Add(this.butParcourirF2);
			this.tabPageCF.Controls.Add(this.comboFichier2);
			this.tabPageCF.Controls.Add(this.labelFichier2);
			this.tabPageCF.Controls.Add(this.butParcourirF1);
			this.tabPageCF.Controls.Add(this.comboFichier1);
			this.tabPageCF.Controls.Add(this.labelFichier1);
			this.tabPageCF.Location = new System.Drawing.Point(4, 22);
			this.tabPageCF.Name = "tabPageCF";
			this.tabPageCF.Size = new System.Drawing.Size(752, 492);
			this.tabPageCF.TabIndex = 3;
			// 
			// labelFichier1
			// 
			this.labelFichier1.Location = new System.Drawing.Point(8, 8);
			this.labelFichier1.Name = "labelFichier1";
			this.labelFichier1.Size = new System.Drawing.Size(400, 16);
			this.labelFichier1.TabIndex = 0;
			// 
			// comboFichier1
			// 
			this.comboFichier1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboFichier1.Location = new System.Drawing.Point(8, 24);
			this.comboFichier1.Name = "comboFichier1";
			this.comboFichier1.Size = new System.Drawing.Size(400, 21);
			this.comboFichier1.TabIndex = 1;
			// 
			// butParcourirF1
			// 
			this.butParcourirF1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butParcourirF1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butParcourirF1.Location = new System.Drawing.Point(416, 23);
			this.butParcourirF1.Name = "butParcourirF1";
			this.butParcourirF1.Size = new System.Drawing.Size(80, 23);
			this.butParcourirF1.TabIndex = 2;
			this.butParcourirF1.Click += new System.EventHandler(this.butParcourirF1_Click);
			// 
			// labelFichier2
			// 
			this.labelFichier2.Location = new System.Drawing.Point(8, 56);
			this.labelFichier2.Name = "labelFichier2";
			this.labelFichier2.Size = new System.Drawing.Size(400, 16);
			this.labelFichier2.TabIndex = 3;
			// 
			// comboFichier2
			// 
			this.comboFichier2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboFichier2.Location = new System.Drawing.Point(8, 72);
			this.comboFichier2.Name = "comboFichier2";
			this.comboFichier2.Size = new System.Drawing.Size(400, 21);
			this.comboFichier2.TabIndex = 4;
			// 
			// butParcourirF2
			// 
			this.butParcourirF2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butParcourirF2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butParcourirF2.Location = new System.Drawing.Point(416, 71);
			this.butParcourirF2.Name = "butParcourirF2";
			this.butParcourirF2.Size = new System.Drawing.Size(80, 23);
			this.butParcourirF2.TabIndex = 5;
			this.butParcourirF2.Click += new System.EventHandler(this.butParcourirF2_Click);
			// 
			// butDemarrerCF
			// 
			this.butDemarrerCF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butDemarrerCF.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butDemarrerCF.Location = new System.Drawing.Point(504, 71);
			this.butDemarrerCF.Name = "butDemarrerCF";
			this.butDemarrerCF.Size = new System.Drawing.Size(88, 23);
			this.butDemarrerCF.TabIndex = 6;
			this.butDemarrerCF.Click += new System.EventHandler(this.butDemarrerCF_Click);
			// 
			// butDiffPrec
			// 
			this.butDiffPrec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butDiffPrec.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butDiffPrec.Location = new System.Drawing.Point(600, 23);
			this.butDiffPrec.Name = "butDiffPrec";
			this.butDiffPrec.Size = new System.Drawing.Size(144, 23);
			this.butDiffPrec.TabIndex = 7;
			this.butDiffPrec.Click += new System.EventHandler(this.butDiffPrec_Click);
			// 
			// butDiffSuiv
			// 
			this.butDiffSuiv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butDiffSuiv.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butDiffSuiv.Location = new System.Drawing.Point(600, 71);
			this.butDiffSuiv.Name = "butDiffSuiv";
			this.butDiffSuiv.Size = new System.Drawing.Size(144, 23);
			this.butDiffSuiv.TabIndex = 8;
			this.butDiffSuiv.Click += new System.EventHandler(this.butDiffSuiv_Click);
			// 
			// panelFtb
			// 
			this.panelFtb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelFtb.Controls.Add(this.fondTextBox2);
			this.panelFtb.Controls.Add(this.fondTextBox1);
			this.panelFtb.Location = new System.Drawing.Point(8, 104);
			this.panelFtb.Name = "panelFtb";
			this.panelFtb.Size = new System.Drawing.Size(736, 380);
			this.panelFtb.TabIndex = 9;
			this.panelFtb.Resize += new System.EventHandler(this.panelFtb_Resize);
			// 
			// fondTextBox1
			// 
			this.fondTextBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.fondTextBox1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fondTextBox1.Location = new System.Drawing.Point(0, 0);
			this.fondTextBox1.Name = "fondTextBox1";
			this.fondTextBox1.Partenaire = this.fondTextBox2;
			this.fondTextBox1.ReadOnly = true;
			this.fondTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Both;
			this.fondTextBox1.Size = new System.Drawing.Size(368, 380);
			this.fondTextBox1.TabIndex = 0;
			this.fondTextBox1.Text = "";
			this.fondTextBox1.WordWrap = false;
			this.fondTextBox1.Enter += new System.EventHandler(this.fondTextBox_Enter);
			this.fondTextBox1.SelectionChanged += new System.EventHandler(this.fondTextBox_SelectionChanged);
			// 
			// fondTextBox2
			// 
			this.fondTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fondTextBox2.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fondTextBox2.Location = new System.Drawing.Point(368, 0);
			this.fondTextBox2.Name = "fondTextBox2";
			this.fondTextBox2.Partenaire = this.fondTextBox1;
			this.fondTextBox2.ReadOnly = true;
			this.fondTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Both;
			this.fondTextBox2.Size = new System.Drawing.Size(368, 380);
			this.fondTextBox2.TabIndex = 1;
			this.fondTextBox2.Text = "";
			this.fondTextBox2.WordWrap = false;
			this.fondTextBox2.Enter += new System.EventHandler(this.fondTextBox_Enter);
			this.fondTextBox2.SelectionChanged += new System.EventHandler(this.fondTextBox_SelectionChanged);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(760, 540);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusBar1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageRF.ResumeLayout(false);
			this.tabPageRDF.ResumeLayout(false);
			this.groupAction.ResumeLayout(false);
			this.tabPageCD.ResumeLayout(false);
			this.tabPageCF.ResumeLayout(false);
			this.panelFtb.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Point d'entrée

		[STAThread]
		static void Main()
		{
			// Fin de la periode d'evaluation : le programme ne s'ouvre que si l'utilisateur
			// s'enregistre depuis FormDepasse.
			if(!InfosUtil.Enreg && InfosUtil.JoursRestants() == 0)
			{
				// Registration is checked again after the dialog closes; still unregistered means
				// the program ends without opening the main window.
				new FormDepasse().ShowDialog();
				if(!InfosUtil.Enreg)
					return;
			}
			Application.Run(new Form1());
		}

		#endregion

		#region Fonctions

		/// <summary>
		/// Met le texte du combo dans sa liste deroulante, une seule fois (historique).
		/// </summary>
		public static void AjouteTexteCombo(ComboBox cb)
		{
			// Empty text is never stored, and Contains is exact, so a path differing only in case
			// becomes a separate entry.
			if(cb.Text != "" && !cb.Items.Contains(cb.Text))
				cb.Items.Add(cb.Text);
		}

		/// <summary>
		/// Les dialogues d'options et le choix d'extensions sont crees une fois, et de nouveau
		/// quand la langue change pour qu'ils lisent les nouveaux textes.
		/// </summary>
		private void CreeDialogues()
		{
			// Each run rebuilds every dialog, but the Opt objects stay those of the engines, so
			// settings survive a language change.
			fChoixExt = new FormChoixExtension(imageList1);
			fOptionsRF = new FormOptionsRF(FormOptionsRF.TypeSearch.RF, rechFichier.Opt, fChoixExt);
			fOptionsRDF = new FormOptionsRF(FormOptionsRF.TypeSearch.RDF, rechDansFichier.Opt, fChoixExt);
			fOptionsCD = new FormOptionsCD(compareDossier.Opt, fChoixExt);
			fOptionsCF = new FormOptionsCF(compareFichier.Opt);
		}

		private void AfficheTitre()
		{
			this.Text = Application.ProductName;
			if(!InfosUtil.Enreg)
			{
				// The singular word is used only when exactly one day is left.
				int Jours = InfosUtil.JoursRestants();
				this.Text += " - " + Translations.GetText(Translations.VERSIONEVALUATION) + " - " + Jours.ToString() + " "
					+ Translations.GetText(Jours == 1 ? Translations.JOURRESTANT : Translations.JOURSRESTANTS);
			}
		}

		/// <summary>
		/// Tous les textes de la fenetre, dans la langue courante.
		/// </summary>
		private void AppliqueTextes()
		{
			// Can run at any time, including during a run through DoEvents, so each Start label
			// follows its EnCours flag instead of always showing the start text.
			AfficheTitre();

			menuFichier.Text = Translations.GetText(Translations.FICHIER);
			menuQuitter.Text = Translations.GetText(Translations.QUITTER);
			menuOptions.Text = Translations.GetText(Translations.OPTIONS);
			menuOptionsOnglet.Text = Translations.GetText(Translations.OPTIONS) + "...";
			menuFrancais.Checked = (Translations.CurLangue() == Translations.FRANCAIS);
			menuAnglais.Checked = (Translations.CurLangue() == Translations.ANGLAIS);
			menuAide.Text = Translations.GetText(Translations.AIDE);
			menuAideAide.Text = Translations.GetText(Translations.AIDE);
			menuCommander.Text = Translations.GetText(Translations.COMMANDER);
			menuEntrerCode.Text = Translations.GetText(Translations.ENTRERMONCODE);

			folderBrowserDialog1.Description = Translations.GetText(Translations.VEUILLEZSELECTIONNERDOSSIER);
			openFileDialog1.Filter = Translations.GetText(Translations.TOUSLESFICHIERS) + " (*.*)|*.*";

			tabPageRF.Text = Translations.GetText(Translations.RECHERCHEFICHIERS);
			tabPageRDF.Text = Translations.GetText(Translations.RECHERCHEDANSFICHIERS);
			tabPageCD.Text = Translations.GetText(Translations.COMPARAISONDOSSIERS);
			tabPageCF.Text = Translations.GetText(Translations.COMPARAISONFICHIERS);

			// Onglet 1
			labelNomFichRF.Text = Translations.GetText(Translations.NOMFICHIERARECHERCHER);
			labelDossierRF.Text = Translations.GetText(Translations.DOSSIERRECHERCHE);
			butParcourirRF.Text = Translations.GetText(Translations.PARCOURIR);
			butDemarrerRF.Text = Translations.GetText(EnCoursRF ? Translations.ARRETER : Translations.DEMARRER);
			colNomRF.Text = Translations.GetText(Translations.NOMFICHIER);
			colDossierRF.Text = Translations.GetText(Translations.DANSLEDOSSIER);
			colTailleRF.Text = Translations.GetText(Translations.TAILLE);
			colTypeRF.Text = Translations.GetText(Translations.TYPE);
			colModifRF.Text = Translations.GetText(Translations.MODIFIELE);
			menuOuvrirRF.Text = Translations.GetText(Translations.OUVRIR);
			menuSupprimerRF.Text = Translations.GetText(Translations.SUPPRIMER);
			menuRenommerRF.Text = Translations.GetText(Translations.RENOMMER);
			menuProprietesRF.Text = Translations.GetText(Translations.PROPRIETES);

			// Onglet 2
			labelTexteRech.Text = Translations.GetText(Translations.TEXTEARECHERCHER);
			labelTexteRempl.Text = Translations.GetText(Translations.REMPLACERINSERERTEXTE);
			groupAction.Text = Translations.GetText(Translations.ACTION);
			radioRechercher.Text = Translations.GetText(Translations.RECHERCHER);
			radioRemplacer.Text = Translations.GetText(Translations.REMPLACER);
			radioEffacer.Text = Translations.GetText(Translations.EFFACER);
			radioInsererAvant.Text = Translations.GetText(Translations.INSERERAVANT);
			radioInsererApres.Text = Translations.GetText(Translations.INSERERAPRES);
			labelDossierRDF.Text = Translations.GetText(Translations.DOSSIERRECHERCHE);
			butParcourirRDF.Text = Translations.GetText(Translations.PARCOURIR);
			butDemarrerRDF.Text = Translations.GetText(EnCoursRDF ? Translations.ARRETER : Translations.DEMARRER);
			colNomRDF.Text = Translations.GetText(Translations.NOMFICHIER);
			colTrouveRDF.Text = Translations.GetText(Translations.TROUVE);
			colDossierRDF.Text = Translations.GetText(Translations.DANSLEDOSSIER);
			colTailleRDF.Text = Translations.GetText(Translations.TAILLE);
			colTypeRDF.Text = Translations.GetText(Translations.TYPE);
			colModifRDF.Text = Translations.GetText(Translations.MODIFIELE);
			menuOuvrirRDF.Text = Translations.GetText(Translations.OUVRIR);
			menuSupprimerRDF.Text = Translations.GetText(Translations.SUPPRIMER);
			menuRenommerRDF.Text = Translations.GetText(Translations.RENOMMER);
			menuProprietesRDF.Text = Translations.GetText(Translations.PROPRIETES);

			// Onglet 3
			labelDossier1.Text = Translations.GetText(Translations.REPERTOIRE) + " N°1";
			labelDossier2.Text = Translations.GetText(Translations.REPERTOIRE) + " N°2";
			butParcourir1.Text = Translations.GetText(Translations.PARCOURIR);
			butParcourir2.Text = Translations.GetText(Translations.PARCOURIR);
			butDemarrerCD.Text = Translations.GetText(EnCoursCD ? Translations.ARRETER : Translations.DEMARRER);
			colNomCD.Text = Translations.GetText(Translations.NOMFICHIER);
			colDossierCD.Text = Translations.GetText(Translations.DANSLEDOSSIER);
			colComparaisonCD.Text = Translations.GetText(Translations.COMPARAISON);
			colDate1CD.Text = Translations.GetText(Translations.DATEDOSSIER) + " N°1";
			colDate2CD.Text = Translations.GetText(Translations.DATEDOSSIER) + " N°2";
			menuOuvrirCD.Text = Translations.GetText(Translations.OUVRIR);
			menuSupprimerCD.Text = Translations.GetText(Translations.SUPPRIMER);
			menuRenommerCD.Text = Translations.GetText(Translations.RENOMMER);
			menuProprietesCD.Text = Translations.GetText(Translations.PROPRIETES);
			menuComparerCD.Text = Translations.GetText(Translations.COMPARER);

			// Onglet 4
			labelFichier1.Text = Translations.GetText(Translations.FICHIER) + " N°1";
			labelFichier2.Text = Translations.GetText(Translations.FICHIER) + " N°2";
			butParcourirF1.Text = Translations.GetText(Translations.PARCOURIR);
			butParcourirF2.Text = Translations.GetText(Translations.PARCOURIR);
			butDemarrerCF.Text = Translations.GetText(EnCoursCF ? Translations.ARRETER : Translations.DEMARRER);
			butDiffPrec.Text = Translations.GetText(Translations.DIFFERENCEPRECEDENTE);
			butDiffSuiv.Text = Translations.GetText(Translations.DIFFERENCESUIVANTE);
		}

		private static void Avertit(string Message, int Titre)
		{
			// Message is already translated text, while Titre is a translation key looked up here.
			MessageBox.Show(Message, Translations.GetText(Titre), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Dossier de recherche des onglets 1 et 2.
		/// </summary>
		private bool DossierRechercheValide(string Dossier)
		{
			// An empty path and a missing folder each show their own warning and return false.
			if(Dossier == "")
				Avertit(Translations.GetText(Translations.VOUSSELECTIONNERREPERTOIRE), Translations.RECHERCHEIMPOSSIBLE);
			else if(!Directory.Exists(Dossier))
				Avertit(Translations.GetText(Translations.DOSSIERNEXISTEPAS), Translations.RECHERCHEIMPOSSIBLE);
			else
				return true;
			return false;
		}

		/// <summary>
		/// Dossier (onglet 3) ou fichier (onglet 4) numero Num.
		/// </summary>
		private bool CheminValide(string Chemin, bool EstDossier, string Num)
		{
			// Num is appended to the messages so that the user knows which of the two fields is
			// wrong.
			if(Chemin == "")
				Avertit(Translations.GetText(EstDossier ? Translations.PASSELECTIONNERDOSSIER : Translations.PASSELECTIONNERFICHIER)
					+ " " + Num + ".", Translations.RECHERCHEIMPOSSIBLE);
			else if(EstDossier ? !Directory.Exists(Chemin) : !File.Exists(Chemin))
				Avertit(Translations.GetText(EstDossier ? Translations.LEDOSSIER : Translations.LEFICHIER) + " " + Chemin + " "
					+ Translations.GetText(Translations.NEXISTEPAS), Translations.RECHERCHEIMPOSSIBLE);
			else
				return true;
			return false;
		}

		/// <summary>
		/// Renomme le fichier de la ligne editee ; l'edition est annulee quand le renommage echoue
		/// (MenuFichier.RenommerFichier signale l'echec par une exception).
		/// </summary>
		private static void RenommeItem(LabelEditEventArgs e, Func<int, string, bool> RenameSelected)
		{
			// e.Label is null when the edit ends with no change, and then nothing happens. A false
			// return or an exception from the rename cancels the edit, so the list keeps the old
			// name.
			if(e.Label != null)
			{
				try
				{
					e.CancelEdit = !RenameSelected(e.Item, e.Label);
				}
				catch
				{
					e.CancelEdit = true;
				}
			}
		}

		private void ChoisitDossier(ComboBox cb)
		{
			// The combo text only changes when the dialog ends with OK.
			if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				cb.Text = folderBrowserDialog1.SelectedPath;
		}

		private void ChoisitFichier(ComboBox cb)
		{
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
				cb.Text = openFileDialog1.FileName;
		}

		#endregion Fin Fonctions

		#region Evenements

		// ----- Menus -----

		private void menuQuitter_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void menuOptionsOnglet_Click(object sender, System.EventArgs e)
		{
			// The cases follow the order in which the tabs are added to tabControl1.
			switch(tabControl1.SelectedIndex)
			{
				case 0: fOptionsRF.ShowDialog(); break;
				case 1: fOptionsRDF.ShowDialog(); break;
				case 2: fOptionsCD.ShowDialog(); break;
				case 3: fOptionsCF.ShowDialog(); break;
			}
		}

		private void menuLangue_Click(object sender, System.EventArgs e)
		{
			// Any sender other than menuFrancais selects English. Texts are applied before the
			// dialogs are rebuilt.
			Translations.ChangeLangue(sender == menuFrancais ? Translations.FRANCAIS : Translations.ANGLAIS);
			AppliqueTextes();
			CreeDialogues();
		}

		private void menuAideAide_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, "SpeedSearch.chm");
		}

		private void menuCommander_Click(object sender, System.EventArgs e)
		{
			new FormChoixPaiement().ShowDialog();
		}

		private void menuEntrerCode_Click(object sender, System.EventArgs e)
		{
			new FormCode().ShowDialog();
			// The title is rebuilt after the code dialog so the evaluation notice goes away once
			// registration is recorded.
			AfficheTitre();
		}

		// ----- Onglet 1 : recherche de fichiers -----

		private void butParcourirRF_Click(object sender, System.EventArgs e)
		{
			ChoisitDossier(comboDossierRF);
		}

		private void butDemarrerRF_Click(object sender, System.EventArgs e)
		{
			if(EnCoursRF)
			{
				rechFichier.Arreter();
				return;
			}
			if(comboNomFichRF.Text == "")
			{
				Avertit(Translations.GetText(Translations.VOUSENTRERNOMFICHIER), Translations.RECHERCHEIMPOSSIBLE);
				return;
			}
			if(!DossierRechercheValide(comboDossierRF.Text))
				return;
			AjouteTexteCombo(comboNomFichRF);
			AjouteTexteCombo(comboDossierRF);

			// Demarrer only returns when the search ends or is stopped, so d1 and d2 bracket the
			// whole run.
			EnCoursRF = true;
			butDemarrerRF.Text = Translations.GetText(Translations.ARRETER);
			DateTime d1 = DateTime.Now;
			rechFichier.Demarrer(comboDossierRF.Text, comboNomFichRF.Text);
			DateTime d2 = DateTime.Now;
			statusBar1.Panels[0].Text = rechFichier.MessageFin(d1, d2);
			EnCoursRF = false;
			butDemarrerRF.Text = Translations.GetText(Translations.DEMARRER);
		}

		private void listViewRF_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			gestTri.Execute(gestTri.TRI_RF, listViewRF, e.Column);
		}

		private void listViewRF_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			RenommeItem(e, rechFichier.RenameSelected);
		}

		private void menuOuvrirRF_Click(object sender, System.EventArgs e)
		{
			rechFichier.OuvrirSelected();
		}

		private void menuSupprimerRF_Click(object sender, System.EventArgs e)
		{
			rechFichier.SupprSelected();
		}

		private void menuRenommerRF_Click(object sender, System.EventArgs e)
		{
			// BeginEdit opens the label editor; the rename itself happens in the AfterLabelEdit
			// handler.
			if(listViewRF.SelectedItems.Count != 0)
				listViewRF.SelectedItems[0].BeginEdit();
		}

		private void menuProprietesRF_Click(object sender, System.EventArgs e)
		{
			rechFichier.ProprSelected();
		}

		// ----- Onglet 2 : recherche/remplacement dans les fichiers -----

		private void butParcourirRDF_Click(object sender, System.EventArgs e)
		{
			ChoisitDossier(comboDossierRDF);
		}

		private void butDemarrerRDF_Click(object sender, System.EventArgs e)
		{
			if(EnCoursRDF)
			{
				rechDansFichier.Arreter();
				return;
			}

			// Searching is the default action; the first checked radio button in this order
			// overrides it.
			int Action = rechDansFichier.RECHERCHE;
			if(radioRemplacer.Checked)
				Action = rechDansFichier.REMPLACE;
			else if(radioEffacer.Checked)
				Action = rechDansFichier.EFFACE;
			else if(radioInsererAvant.Checked)
				Action = rechDansFichier.INSEREAVANT;
			else if(radioInsererApres.Checked)
				Action = rechDansFichier.INSEREAPRES;

			if(textRech.Text == "")
			{
				Avertit(Translations.GetText(Translations.VOUSENTRERTEXTERECH), Translations.RECHERCHEIMPOSSIBLE);
				return;
			}
			// Only the two insert actions require a non-empty second text.
			if((Action == rechDansFichier.INSEREAVANT || Action == rechDansFichier.INSEREAPRES) && textRempl.Text == "")
			{
				Avertit(Translations.GetText(Translations.VOUSENTRERTEXTEINSERER), Translations.INSERTIONIMPOSSIBLE);
				return;
			}
			if(!DossierRechercheValide(comboDossierRDF.Text))
				return;
			AjouteTexteCombo(comboDossierRDF);

			EnCoursRDF = true;
			butDemarrerRDF.Text = Translations.GetText(Translations.ARRETER);
			DateTime d1 = DateTime.Now;
			// The text boxes are multi-line, so search and replacement texts are passed as line
			// arrays.
			rechDansFichier.Demarrer(comboDossierRDF.Text, textRech.Lines, textRempl.Lines, Action);
			DateTime d2 = DateTime.Now;
			statusBar1.Panels[0].Text = rechDansFichier.MessageFin(d1, d2);
			EnCoursRDF = false;
			butDemarrerRDF.Text = Translations.GetText(Translations.DEMARRER);
		}

		private void listViewRDF_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			gestTri.Execute(gestTri.TRI_RDF, listViewRDF, e.Column);
		}

		private void listViewRDF_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			RenommeItem(e, rechDansFichier.RenameSelected);
		}

		private void menuOuvrirRDF_Click(object sender, System.EventArgs e)
		{
			rechDansFichier.OuvrirSelected();
		}

		private void menuSupprimerRDF_Click(object sender, System.EventArgs e)
		{
			rechDansFichier.SupprSelected();
		}

		private void menuRenommerRDF_Click(object sender, System.EventArgs e)
		{
			if(listViewRDF.SelectedItems.Count != 0)
				listViewRDF.SelectedItems[0].BeginEdit();
		}

		private void menuProprietesRDF_Click(object sender, System.EventArgs e)
		{
			rechDansFichier.ProprSelected();
		}

		// ----- Onglet 3 : comparaison de dossiers -----

		private void butParcourir1_Click(object sender, System.EventArgs e)
		{
			ChoisitDossier(comboDossier1);
		}

		private void butParcourir2_Click(object sender, System.EventArgs e)
		{
			ChoisitDossier(comboDossier2);
		}

		private void butDemarrerCD_Click(object sender, System.EventArgs e)
		{
			if(EnCoursCD)
			{
				compareDossier.Arreter();
				return;
			}
			// The || stops at the first invalid folder, so only one warning is shown.
			if(!CheminValide(comboDossier1.Text, true, "N°1") || !CheminValide(comboDossier2.Text, true, "N°2"))
				return;
			// Exact text comparison, the same guard CompareDossier.Demarrer applies before adding
			// any '\'.
			if(comboDossier1.Text == comboDossier2.Text)
			{
				Avertit(Translations.GetText(Translations.DOSSIERSIDENTIQUES), Translations.RECHERCHEIMPOSSIBLE);
				return;
			}
			AjouteTexteCombo(comboDossier1);
			AjouteTexteCombo(comboDossier2);

			EnCoursCD = true;
			butDemarrerCD.Text = Translations.GetText(Translations.ARRETER);
			DateTime d1 = DateTime.Now;
			compareDossier.Demarrer(comboDossier1.Text, comboDossier2.Text);
			DateTime d2 = DateTime.Now;
			statusBar1.Panels[0].Text = compareDossier.MessageFin(d1, d2);
			EnCoursCD = false;
			butDemarrerCD.Text = Translations.GetText(Translations.DEMARRER);
		}

		private void listViewCD_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			gestTri.Execute(gestTri.TRI_CD, listViewCD, e.Column);
		}

		private void listViewCD_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			RenommeItem(e, compareDossier.RenameSelected);
		}

		private void contextMenuCD_Popup(object sender, System.EventArgs e)
		{
			// Comparer : seulement pour un fichier present dans les deux dossiers
			menuComparerCD.Enabled = false;
			if(listViewCD.SelectedItems.Count != 0)
			{
				short st = compareDossier.ItemStatut(listViewCD.SelectedItems[0].Index);
				menuComparerCD.Enabled = (st == compareDossier.Opt.FICHDIFF || st == compareDossier.Opt.FICHEGAL);
			}
		}

		private void menuOuvrirCD_Click(object sender, System.EventArgs e)
		{
			compareDossier.OuvrirSelected();
		}

		private void menuSupprimerCD_Click(object sender, System.EventArgs e)
		{
			compareDossier.SupprSelected();
		}

		private void menuRenommerCD_Click(object sender, System.EventArgs e)
		{
			if(listViewCD.SelectedItems.Count != 0)
				listViewCD.SelectedItems[0].BeginEdit();
		}

		private void menuProprietesCD_Click(object sender, System.EventArgs e)
		{
			compareDossier.ProprSelected();
		}

		private void menuComparerCD_Click(object sender, System.EventArgs e)
		{
			int ind = listViewCD.SelectedItems[0].Index;
			// The explicit-folder overload asks nothing, since the row exists on both sides.
			comboFichier1.Text = compareDossier.NomComplet(ind, 1);
			comboFichier2.Text = compareDossier.NomComplet(ind, 2);
			tabControl1.SelectedTab = tabPageCF;
			// Calls the Start handler directly, so the paths are validated as for a click; if a
			// file comparison is already running, this call stops it instead.
			butDemarrerCF_Click(sender, e);
		}

		// ----- Onglet 4 : comparaison de fichiers -----

		private void butParcourirF1_Click(object sender, System.EventArgs e)
		{
			ChoisitFichier(comboFichier1);
		}

		private void butParcourirF2_Click(object sender, System.EventArgs e)
		{
			ChoisitFichier(comboFichier2);
		}

		private void butDemarrerCF_Click(object sender, System.EventArgs e)
		{
			if(EnCoursCF)
			{
				compareFichier.Arreter();
				return;
			}
			if(!CheminValide(comboFichier1.Text, false, "N°1") || !CheminValide(comboFichier2.Text, false, "N°2"))
				return;
			AjouteTexteCombo(comboFichier1);
			AjouteTexteCombo(comboFichier2);

			EnCoursCF = true;
			butDemarrerCF.Text = Translations.GetText(Translations.ARRETER);
			DateTime d1 = DateTime.Now;
			compareFichier.Demarrer(comboFichier1.Text, comboFichier2.Text);
			DateTime d2 = DateTime.Now;
			statusBar1.Panels[0].Text = compareFichier.MessageFin(d1, d2);
			EnCoursCF = false;
			butDemarrerCF.Text = Translations.GetText(Translations.DEMARRER);
		}

		private void butDiffPrec_Click(object sender, System.EventArgs e)
		{
			// Navigation uses the pane that last had focus, pane 1 by default.
			compareFichier.LastDiff(NumFtb);
		}

		private void butDiffSuiv_Click(object sender, System.EventArgs e)
		{
			compareFichier.NextDiff(NumFtb);
		}

		private void fondTextBox_Enter(object sender, System.EventArgs e)
		{
			NumFtb = (sender == fondTextBox1) ? 1 : 2;
		}

		private void fondTextBox_SelectionChanged(object sender, System.EventArgs e)
		{
			// Changes made by the engine itself are ignored; a user caret move clears that pane's
			// start and end flags, so the next search starts from the caret.
			if(!compareFichier.REChangeLocked)
				compareFichier.EteintBoolSelect((sender == fondTextBox1) ? 1 : 2);
		}

		private void panelFtb_Resize(object sender, System.EventArgs e)
		{
			// Les deux volets se partagent la largeur
			fondTextBox1.Width = panelFtb.ClientSize.Width / 2;
		}

		#endregion Fin Evenements
	}
}
