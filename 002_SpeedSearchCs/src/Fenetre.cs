using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Speed_Search_Cs
{
	/*	Codeur / Decodeur de la cle d'enregistrement du Speed Search.	*/
	public class Codeur
	{
		private static string EnleveTiret(string code)
		{
			string res="";
			for(int i=0; i<code.Length; i++)
			{
				if(code[i]!='-') res+=code[i];
			}
			return res;
		}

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
			nom=nom.ToUpper();
			
			for(i=0;i<len;i++)
			{
				if(nom[i]>='A' && nom[i]<='Z')
					nomConcat+=nom[i];
			}
				
			len=nomConcat.Length;
			
			// Reads the second char of the uppercased full name, not of the filtered letters. With
			// one letter or none, 44 selects entry 4.
			if(len>1) valechar=nom[1]; else valechar = 44;
			reverse = reverser[valechar%10];
			lenRev=reverse.Length;
			
			for(;offset<=20;offset++)
			{
				valechar=nomConcat[(offset%len)]-65;
				// The modulo keeps both values in 0..24, so each pair of chars added to nomTrim is
				// a letter from A to Y. 21 iterations give 42 chars.
				valechar=(reverse[(offset%lenRev)]+valechar)%25;
				Index = ((valechar+11)%25);
				valechar+=65;Index+=65;
				nomTrim+=Convert.ToChar(Index);
				nomTrim+=Convert.ToChar(valechar);
			}
			string segment="";
			offset=57;
			// Takes 16 chars from positions 57, 68, ... 222, each taken modulo 40. Example: the
			// first is nomTrim[17], and if its code is a multiple of 3 it becomes the digit 57%9+1
			// = 4.
			for(int j=0;j<16;j++)
			{
				char ch=nomTrim[offset%40];
				valechar = ch;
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
			// Dashes are ignored, so a key typed in groups still matches. Otherwise the comparison
			// is exact and case-sensitive.
			return (EnleveTiret(code)==CreerCode(nom));
		}
	}

	public class CompareDossier
	{
		ListView L;
		StatusBar S;
		private ImageList Small;
		private string RepDep1,RepDep2;
		private bool Stop=false;
		public Options Opt;

		private string TXTONLY1 = Translations.GetText(Translations.UNIQUEMENTDOSSIER)+" n°1",
			TXTONLY2 = Translations.GetText(Translations.UNIQUEMENTDOSSIER)+" n°2",
			TXTDIFF =Translations.GetText(Translations.FICHIERSDIFFERENTS),
			TXTEGAL = Translations.GetText(Translations.FICHIERSIDENTIQUES);

		public CompareDossier(ListView lv,StatusBar st,ImageList sm)
		{
			L=lv;
			S=st;
			Small=sm;

			Opt=new Options();
			Opt.InitDefaut();
			Opt.InitDefautAffichage();
		}

		private void Comparer(string Rep1,string Rep2)	// Appel recursif de la fonction de comparaison
		{
			FindData fd=new FindData();
			
			string s = Rep1+"*.*";
			IntPtr hFind = LibWrap.FindFirstFile(s,fd);
			// -1 is the invalid handle returned when nothing matches.
			if ((int)hFind != -1)
			{
				CompareFichier1_2(fd,Rep1,Rep2);
				while(LibWrap.FindNextFile(hFind,fd)!=(IntPtr)0 && !Stop)			
				{
					CompareFichier1_2(fd,Rep1,Rep2);
					// Keeps the form responsive and lets Arreter set Stop during the scan.
					Application.DoEvents();
				}
				LibWrap.FindClose(hFind);
			}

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
			if (ffd.fileName!=".." && ffd.fileName!=".")
			{
				string nomcomplet1=Rep1+ffd.fileName,
					nomcomplet2=Rep2+ffd.fileName;
				
				// 16 is the directory attribute bit.
				if ((ffd.fileAttributes&16)==16)	// Si fichier est un repertoire
				{
					if (!Directory.Exists(nomcomplet2))	// Si le repertoire n'existe pas dans l'autre
						AfficheResultat(ffd,Rep1,"",Opt.FICHONLY1,true);
					else                 // Sinon
					{
						if (Opt.OptionsRecherche[Opt.SOUSDOSS])
							Comparer(nomcomplet1+'\\',nomcomplet2+'\\'); // Comparaison des fichiers de ce repertoire
					}
				}
				else					// Sinon si fich
				{
					bool test=true;
					if (Opt.OptionsFiltre[Opt.EXTENSIONS])
					{
						test=Opt.TestExtension(ffd.fileName);  
						// With IncExc 1 and a non-empty list, the TestExtension result is
						// inverted.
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
							int taille2=InfosFichier.GetTailleFich(nomcomplet2);
							// Differing sizes mark the files as different without reading their
							// content.
							if (ffd.nFileSizeLow!=taille2)		// Si les 2 fichiers nont pas la meme taille
							{
								AfficheResultat(ffd,Rep1,Rep2,Opt.FICHDIFF,false);
							}
							else
							{
								if (FichierDifferent(nomcomplet1,nomcomplet2,ffd.nFileSizeLow))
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

		private bool FichierDifferent(string Nom1,string Nom2,int Taille) // Retourne true si contenu de nom1 // de nom2
		{
			bool test=false;
			
			// The same path is reported as not different without opening the file.
			if (Nom1!=Nom2)
			{
				FileStream f = new FileStream(Nom1,FileMode.Open,FileAccess.Read);
				BinaryReader reader1 = new BinaryReader(f);

				FileStream f2 = new FileStream(Nom2,FileMode.Open,FileAccess.Read);
				BinaryReader reader2 = new BinaryReader(f2);

				// Files under 1 MiB are compared in one block. Larger ones are read in 548576-byte
				// chunks, stopping at the first differing chunk. Example: 2,000,000 bytes gives 3
				// chunks (1,645,728 bytes), then a remainder of 354,272.
				if (Taille<1048576)	// 1Mo
				{
					test=CompareChaine(reader1,reader2,Taille);
				}
				else
				{
					int lenLect=548576;
					int Parcours=Taille/lenLect;
					for(int i=0;i<Parcours && !test && !Stop;i++)
					{
						test=CompareChaine(reader1,reader2,lenLect);
						Application.DoEvents();
					}
					if (!test)
						test=CompareChaine(reader1,reader2,Taille-(Parcours*lenLect));

				}
				reader1.Close();
				reader2.Close();
				f.Close();
				f2.Close();
			}
			return test;
		}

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

		private void AfficheResultat(FindData ffd,string Rep1,string Rep2,int st,bool EstDossier)
		{
			if (Opt.OptionsAffichage[st])
			{
				string fnew=ffd.fileName;
				string TypeFichier;
				int index = InfosFichier.GetIconIndex(fnew,out TypeFichier,EstDossier,Small);
				ListViewItem item=new ListViewItem(ffd.fileName,index);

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

		public void Demarrer(string Rep1,string Rep2)
		{
			/**** On efface les Donnees precedentes ****/

			L.Items.Clear();	// On efface la list


			// The list stays cleared and nothing is compared when both paths are the same string.
			if (Rep1==Rep2)	
				return;

			/**** On sassure davoir un repertoire avec un caractere de fin '\' ****/

			Stop=false;
			if (Rep1.Substring(Rep1.Length-1,1)!="\\")
				Rep1+="\\";
			if (Rep2.Substring(Rep2.Length-1,1)!="\\")
				Rep2+="\\";

			// Saved so displayed paths are relative to the start folders.
			RepDep1=Rep1;		// On les sauves pour ne pas prendre en compte les repertoires anterieurs (comme Rep1)
			RepDep2=Rep2;      // Sur la ligne affichage

			Comparer(RepDep1,RepDep2);
		}

		public void Arreter()
		{
			Stop=true;
		}

		public string MessageFin(DateTime d1,DateTime d2)
		{
			string Message;

			if (Stop)
				Message=Translations.GetText(Translations.RECHSTOPPEEUTILISATEUR)+" : ";
			else
				Message=Translations.GetText(Translations.RECHERCHETERMINEE)+" : ";
			
			Message+=L.Items.Count.ToString();
			// Zero uses the singular text as well.
			if (L.Items.Count <=1)
				Message+=" "+Translations.GetText(Translations.FICHIERTROUVE);
			else
				Message+=" "+Translations.GetText(Translations.FICHIERSTROUVES);

			Message+=" "+Translations.GetText(Translations.EN)+" "
				+InfosFichier.DateTimeToString2(d2-d1);
			return Message;
		}

		public short ItemStatut(int ind)		// Recupere le statut d'un Item (fich1,fich2,diff ou egal)
		{
			// Status is read back from the displayed text: "1" means only in folder 1, "2" only in
			// folder 2, "diff" differing, anything else identical. The order matters, and the
			// translated texts must keep these markers: only the two "only" texts may contain "1"
			// or "2", and only the differing text may contain "diff".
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

		private string ItemRepertoire(short st,string action)	// Recupere le repertoire de l'Item
		{
			if (st==Opt.FICHONLY1)
				return RepDep1;
			if (st==Opt.FICHONLY2)
				return RepDep2;

			// A differing or identical file exists in both folders, so the user picks one.
			// "cancel" is returned as a marker when the dialog is closed.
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

		private string ConstruitRepertoire(int ind,string  Rep) // Fusionne le repertoire et le chemin
		{
			string CheminRelatif=L.Items[ind].SubItems[1].Text;
			if (CheminRelatif==".")
				return Rep;
			// Reverses DefinitRepertoire. Example: "C:\A\" loses its last char, then gets "\B" and
			// "\" added, giving "C:\A\B\".
			return Rep.Substring(0,Rep.Length-1)+CheminRelatif+'\\';
			
		}

		public string NomComplet(int ind,string action)	// Retourne le nom complet en fonction du statut du fichier
		{
			short st=ItemStatut(ind);
			string Rep=ItemRepertoire(st,action);

			if (Rep=="cancel")
				return Rep;

			return ConstruitRepertoire(ind,Rep)+L.Items[ind].Text;
		}

		public string NomComplet(int ind,string action,ref int num,ref short st)
		{
			st=ItemStatut(ind);
			string Rep=ItemRepertoire(st,action);
			num=1;
			// num stays 1 unless folder 2 was chosen, and also on cancel.
			if (Rep==RepDep2)
				num=2;

			if (Rep=="cancel")
				return Rep;

			return ConstruitRepertoire(ind,Rep)+L.Items[ind].Text;
 
		}

		public string NomComplet(int ind,int rep)
		{

			if (rep==1)
				return ConstruitRepertoire(ind,RepDep1)+L.Items[ind].Text;

			return ConstruitRepertoire(ind,RepDep2)+L.Items[ind].Text;
		}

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
						// Deleting one copy of a file present in both leaves it only in the other
						// folder. Column 3 holds the folder-1 date and column 4 the folder-2 date,
						// so the deleted side's date is cleared.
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
		private const int EM_LINEINDEX  = 0xBB;
		private const int EM_LINEFROMCHAR = 0xC9;
		private FondTextBoxLib.FondTextBox REdit1,REdit2;
		private CompFichCalc cfc;
		
		private ArrayList Lines1=new ArrayList();	// Contient les lignes des fichiers avec les 
		private ArrayList Lines2=new ArrayList();	// caracteres '\r' et '\n' pour les string affichees
			                                        // dans les Richedits
		public ArrayList LigneReel1 = new ArrayList();	// Sert a savoir quelles lignes sont reellement 
		public ArrayList LigneReel2 = new ArrayList();	// dans le richedit (avec vrai '\n de fin donc) 
		
		public OptionsCF Opt;
		public bool REChangeLocked=false;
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

		private string FormateLigne(string ch)
		{
			int fin=0;

			if (ch.Length == 0)
				return "";

			// Strips a final "\n" or "\r\n". Leading and trailing whitespace is removed when
			// Recherche[0] or Recherche[1] is false, so it is ignored in the comparison.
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

		private void RecupereLignes(ArrayList Lines,ArrayList cfcLines,string Buff,int Taille)
		{
			int ind1=0;
			string ch;

			// Each line keeps its '\n' for display. Example: "a\r\nb" gives "a\r\n" and "b",
			// formatted as "a" and "b". An empty buffer gives no lines.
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
				RecupereLignes(Lines,cfcLines,System.Text.Encoding.Default.GetString(ch),(int)f.Length);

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
			
			InitBoolSelect();
		}

		private void AfficheResultat()
		{
			this.REChangeLocked=true;
			// Both panes get one line per step in every case, so pane line n matches in each.
			// Padding lines (status 2, LigneReel false) stand for lines the other file has and
			// this one lacks.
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

		public void Arreter()
		{
			cfc.Stop=true;
		}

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

		/// <summary>
		/// numftb is 1 or 2. Clearing the flags makes the next jump start from the caret.
		/// </summary>
		public void EteintBoolSelect(int numftb)
		{
			OnDebut[numftb-1]=false;
			OnFin[numftb-1]=false;
		}

		private int LineIndexRelatif(int num,ArrayList lreel) 
		// Retrouve le numero de la ligne 'relative' correspondant a la ligne 'reelle' num
		{
			// Maps a real line number to a pane line. It returns the pane line just after the
			// num-th real line, so padding lines before the next real line start the block.
			// Example: with [T,F,T,T] and num 1 it returns 1, the padding line.
			int j=0;
			int i=0;

			while(j<num)
			{
				if ((bool)lreel[i]==true) j++;
				i++;
			}

			return i;
		}

		private int LineIndexReel(int num,ArrayList lreel)
		{
			// Counts the real lines before pane line num. Example: with [T,F,T,T] and num 3 it
			// returns 2.
			int j=0;

			for(int i=0;i<num;i++)
			{
				if ((bool)lreel[i]==true) j++;
			}
			return j;

		}

		private int GetSelectedLine(FondTextBoxLib.FondTextBox ftb)
		{
			// EM_LINEFROMCHAR gives the pane line of the caret, which is then converted to a real
			// line number.
			int ch = Form1.SendMessage(ftb.Handle,EM_LINEFROMCHAR,ftb.SelectionStart,0);
			if (ftb==REdit1) return LineIndexReel(ch,LigneReel1);
			return LineIndexReel(ch,LigneReel2);

		}

		private void SetSelectedDiff(FondTextBoxLib.FondTextBox ftb,int numdiff)
		{
			DiffFich df=(DiffFich)cfc.Resultat[numdiff];
			int ind;
			if (ftb==REdit1)
				ind=LineIndexRelatif(df.IndexFich1,LigneReel1);
			else
				ind=LineIndexRelatif(df.IndexFich2,LigneReel2);


			// EM_LINEINDEX turns the pane line into a char offset, where an empty selection is
			// placed and scrolled to.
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

			// OnDebut starts the search before the first line. Blocks with index -1 and identical
			// blocks are skipped.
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
				// With no diff found ahead, OnFin makes LastDiff start from the end.
				OnFin[numftb-1]=true;
				MessageBox.Show(Translations.GetText(Translations.FINDOCUMENTATTEINTE));
			}
		}

		public void LastDiff(int numftb)
		{
			FondTextBoxLib.FondTextBox ftb;
			int ind;
			
			if (numftb==1)
				ftb=REdit1;
			else
				ftb=REdit2;

			// From the end, every block's start is below ind.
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
				OnDebut[numftb-1]=true;
				MessageBox.Show(Translations.GetText(Translations.DEBUTDOCUMENTATTEINT));
			}
		}
	}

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
		public void AjouteLength(int len) 
		{
			Length+=len;
		}
	}
}
namespace Speed_Search_Cs
{
	// PLACEHOLDER (compile only): replaced by the real main window.
	public class Form1 : System.Windows.Forms.Form
	{
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int SendMessage(System.IntPtr hWnd, int msg, int wParam, int lParam);
		public static void AjouteTexteCombo(System.Windows.Forms.ComboBox cb) { }
		[System.STAThread]
		static void Main() { System.Windows.Forms.Application.Run(new Form1()); }
	}
}
