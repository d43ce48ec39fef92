/*
 * Walks a folder tree through the Win32 find calls, reads each file that passes the option filters
 * in blocks, and records the byte offsets where a text occurs, listing each hit file in the
 * ListView. Offsets found for the current file collect in Positions and are copied into a per-file
 * record in Resultat, so that after the walk ExecuteAction can replace, erase or insert text in
 * each hit file, either in place or through a temporary copy. Demarrer must start each run: it
 * sets the texts and the action and resets the results, while Arreter sets a flag the loops check
 * between entries and blocks.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Drawing;
using System.Collections;

namespace Speed_Search_Cs
{
	public class RechDansFichier
	{
		public	Options		Opt;
		
		private	ListView		L;
		private	StatusBar		S;
		private	ImageList		Small;
		
		/// <summary>
		/// Set by Arreter and read by the directory and block loops; the Application.DoEvents calls
		/// in those loops let the click that sets it be handled during a run.
		/// </summary>
		private bool			Stop;
		
		/// <summary>
		/// Record of one hit file kept in Resultat: its path, the low 32 bits of its size, and its
		/// own copy of the match offsets.
		/// </summary>
		struct ResultRecherche
		{
			public	string	NomFich;
			public	int		Taille;
			public	ArrayList	Positions;
		}
		
		/// <summary>
		/// Offsets of matches in the file being read; cleared by LireFichier for each file and
		/// filled by ChercheChaine.
		/// </summary>
		private	ArrayList	Positions = new ArrayList();
		/// <summary>
		/// One ResultRecherche per hit file of the run, cleared by Demarrer and worked through by
		/// ExecuteAction.
		/// </summary>
		private ArrayList	Resultat = new ArrayList();
		
		/// <summary>
		/// Number of characters of TextRech matched at the very end of the last block; non-zero
		/// means the next block must begin with the rest of the text.
		/// </summary>
		private	int		ChNonFini;

		/// <summary>
		/// Search lines joined with CRLF, lower-cased when case is ignored.
		/// </summary>
		private	string	TextRech;
		/// <summary>
		/// Text written in place of, before or after each match; empty for search and erase.
		/// </summary>
		private	string	TextRepl;

		private	int		NbModif;

		/// <summary>
		/// Action codes; they also index the rows of the Pos tables in RemplaceChaines and
		/// RemplaceChainesOptim.
		/// </summary>
		public	short	RECHERCHE = 0;
		public	short	REMPLACE = 1;
		public	short	EFFACE = 2;
		public	short	INSEREAVANT = 3;
		public	short	INSEREAPRES = 4;

		/// <summary>
		/// Column indexes into those Pos tables, each column counting multiples of the search text
		/// length.
		/// </summary>
		public	short	StartOffset = 0;
		public	short	CUR = 1;
		public	short	EndOffset = 2;

		public	int		Action = 0;
		
		public RechDansFichier(ListView lv,StatusBar st,ImageList sm)
		{
			L = lv;
			S = st;
			Small = sm;
			
			Opt = new Options();
			Opt.InitDefaut();
		}
		
		/// <summary>
		/// Lower-cases the first Taille bytes in place, each taken as one character, so a
		/// case-blind search compares them with the lower-cased TextRech.
		/// </summary>
		private void ConvertMinuscule(byte[] Buff,int Taille)
		{
			for(int i = 0;i < Taille;i++)
            {
				if( Char.IsLetter(Convert.ToChar(Buff[i])) ) 
				{
					Buff[i] = Convert.ToByte(Char.ToLower(Convert.ToChar(Buff[i])));
				}
            }
		}

		/// <summary>
		/// Rep must end with a backslash; entries go to TraiteFichier as they are listed, and
		/// subfolders come back here recursively.
		/// </summary>
		private void ChercheFichiers(string Rep)
		{
			FindData ffd = new FindData();

			string cRep = Rep + "*.*";
			IntPtr fHandle = LibWrap.FindFirstFile(cRep,ffd);

			// A folder that cannot be listed gives the invalid handle -1 and no entry.
			if(fHandle != (IntPtr)(-1))
			{
				TraiteFichier(ffd,Rep);

				while(LibWrap.FindNextFile( fHandle,ffd ) != IntPtr.Zero && !Stop)
				{
					TraiteFichier(ffd,Rep);
					Application.DoEvents();
				}

				LibWrap.FindClose(fHandle);
			}
		}
		
		/// <summary>
		/// Skips the . and .. entries, and hidden (attribute 2) and system (4) entries unless
		/// hidden files are allowed; folders (16) are entered only when subfolders are on, and a
		/// file is read only after passing the size, date and extension filters in turn.
		/// </summary>
		private void TraiteFichier(FindData ffd,string Rep)
		{
			if( ffd.fileName != ".." && ffd.fileName != "." )
			{
				if( Opt.OptionsRecherche[Opt.HIDDENFICH] ||
					(!Opt.OptionsRecherche[Opt.HIDDENFICH] && (ffd.fileAttributes & 2) != 2 && !((ffd.fileAttributes & 4) == 4 ))) 

				{
					if((ffd.fileAttributes & 16) == 16)
					{
						if(Opt.OptionsRecherche[Opt.SOUSDOSS])
						{
							ChercheFichiers(Rep+ffd.fileName+"\\");
						}
					}
					else // Fichier
					{
						bool	Ok = true;
						int		Nbr;
						
						if(Opt.OptionsFiltre[Opt.TAILLE])
						{
							Ok = Opt.TestTaille(InfosFichier.TailleFich(ffd));
						}

						if(Ok && Opt.OptionsFiltre[Opt.DATEMODIF])
						{
							Ok = Opt.TestDate(ffd.lastWriteTime);
						}

						if(Ok && Opt.OptionsFiltre[Opt.EXTENSIONS])
						{
							Ok = Opt.TestExtension(ffd.fileName);
							// With a non-empty list and IncExc 1 the extension test is inverted,
							// so files passing TestExtension are dropped.
							if(Opt.ListExtension.Count != 0 && Opt.IncExc == 1)
							{
								Ok = !Ok;
							}
						}

						if(Ok)
						{
							S.Panels[0].Text = Rep + ffd.fileName;

							Nbr = LireFichier(Rep+ffd.fileName,ffd.nFileSizeLow);
							if(Nbr != 0)
							{
								// Le fichier contient le texte recherché
								// Afficher le résultat sur la ListView:
								AfficheResultat(ffd,Nbr,Rep);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Counts matches of Ch in the first Taille bytes, adding each absolute offset (PosDep plus
		/// index) to Positions. A match cut by the block end is carried in ChNonFini: with Ch
		/// "abcd" and a 1000-byte block ending in "ab", ChNonFini becomes 2; the next call at
		/// PosDep 1000 checks "cd" in its first two bytes, records 998, then scans on from byte 2.
		/// </summary>
		private int ChercheChaine(byte[] Buff,int Taille,string Ch,int PosDep)
		{
			int	i;
			int j;
			int	NbrTrouve = 0;
			bool	ChPasTrouvee = false;
			int		DepBoucle = 0;

			if(ChNonFini != 0) // La chaine recherchée est coupé en deux
			{				  // On teste la suite
				// Stops at the first mismatch, at the end of this block, or once the rest of Ch is
				// checked; DepBoucle counts the bytes looked at.
				for(j = DepBoucle;!ChPasTrouvee && j < Taille && j+ChNonFini < Ch.Length;j++)
				{
					if(Buff[j] != Ch[j+ChNonFini])
					{
						ChPasTrouvee = true;
					}
					DepBoucle++;
				}

				if(!ChPasTrouvee && DepBoucle+ChNonFini == Ch.Length) 
				{ // Chaine est bien la recherchée
					Positions.Add(PosDep-ChNonFini);
					NbrTrouve++;
				}
				else
				{
					// The continuation failed: this buffer is scanned from its first byte.
					DepBoucle = 0;
				}
				ChNonFini = 0;
			}

			for(i = DepBoucle;i < Taille;i++)
			{
				if(Buff[i] == Ch[0])
				{
					ChPasTrouvee = false;
					
					for(j = 1;!ChPasTrouvee && j < Ch.Length && i+j < Taille;j++)
					{
						if(Buff[i+j] != Ch[j])
						{
							ChPasTrouvee = true;
						}
					}

					if(!ChPasTrouvee)
					{
						// The match reached the block end before Ch was complete, so j characters
						// are kept for the next call instead of recording it; a one-character Ch
						// is always recorded here.
						if(i+j == Taille && j < Ch.Length)
						{
							ChNonFini = j;
						}
						else
						{
							Positions.Add(PosDep+i);
							NbrTrouve++;
							// The scan goes on after the match, so matches never overlap: the
							// replacement copies the gaps between them.
							i += Ch.Length-1;
						}
					}
				}
			}
		
			return NbrTrouve;
		}

		/// <summary>
		/// Reads Taille bytes from the reader's current position, lower-cases them when case is
		/// ignored and returns ChercheChaine's count, PosDep being the block's offset in the file;
		/// any exception gives 0 for the block.
		/// </summary>
		private int CompteChaine(BinaryReader r,int Taille,int PosDep)
		{
			int NbrTrouve = 0;
			try
			{
				// Lecture du Buffer (a size past 2 GB, negative here, throws and gives no match)
				byte[] Buff = new byte[Taille];
				r.Read(Buff,0,Taille);
			
				if(!Opt.OptionsRecherche[Opt.DIFFMAJMIN])
				{
					ConvertMinuscule(Buff,Taille);
				}
				NbrTrouve = ChercheChaine(Buff,Taille,TextRech,PosDep);

			}
			catch
			{
			}
			return NbrTrouve;
		}

		/// <summary>
		/// Scans one file: under 1048576 bytes in a single block, otherwise in blocks of 548576
		/// bytes plus one last block for the rest. For 2000000 bytes that is 3 blocks at offsets 0,
		/// 548576 and 1097152, then 354272 bytes at 1645728. Returns the total count of matches.
		/// </summary>
		private int LireFichier(string NomFich,int Taille)
		{
			int	nbr = 0;
			int	Reste;
			int	DebBuff;
			int	NbrBoucle;
			int i;

			ChNonFini = 0; // Quand chaine trouvee est aus limite du buffer

			Positions.Clear();
			
			FileStream infile;
			try
			{
				infile = new FileStream(NomFich, FileMode.Open, FileAccess.Read);
			}
			catch
			{
				// A file that cannot be opened (locked, no read right) is skipped, as CompteChaine
				// skips a block it cannot read.
				return 0;
			}
			BinaryReader r = new BinaryReader(infile);

			if(Taille < 1048576) // 1Mo
			{
				nbr = CompteChaine(r,Taille,0);
			}
			else
			{
				Reste = 548576; 

				NbrBoucle = Taille/Reste;

				DebBuff = 0;

				for(i = 0;i < NbrBoucle && !Stop;i++)
				{
					nbr = nbr + CompteChaine(r,Reste,DebBuff);
					DebBuff = DebBuff + Reste;
					Application.DoEvents();
				}

				nbr += CompteChaine(r,Taille-(NbrBoucle*Reste),NbrBoucle*Reste);
				
			}

			r.Close();
			infile.Close();

			return nbr;
		}

		/// <summary>
		/// Positions is cleared for the next file, so the record gets its own copy of the offsets.
		/// </summary>
		private void AjouteResultat(FindData ffd,string Rep)
		{
			int		i;
			ResultRecherche	tmp;

			tmp = new ResultRecherche();

			tmp.NomFich = Rep + ffd.fileName;
			tmp.Taille = ffd.nFileSizeLow;
			tmp.Positions = new ArrayList();

			for(i = 0;i < Positions.Count;i++)
			{
				tmp.Positions.Add(Positions[i]);
			}

			Resultat.Add(tmp);
		}

		/// <summary>
		/// Saves the offsets through AjouteResultat, then adds a row holding name with icon, match
		/// count, folder without its trailing backslash, size, type and date.
		/// </summary>
		private void AfficheResultat(FindData ffd,int nbtrouve,string Rep)
		{
			string	Ext;
			int		NumIcon;
			string	Size;

			// ajouter aux positions du fichier pour remplacer la chaine:
			AjouteResultat(ffd,Rep);

			// Afficher le résultat sur la ListView:
			Ext = "";
			NumIcon = InfosFichier.GetIconIndex(ffd.fileName,out Ext,false,Small);
			
			ListViewItem	l = new ListViewItem(ffd.fileName,NumIcon);
			l.SubItems.Add(nbtrouve.ToString());
			l.SubItems.Add(Rep.Substring(0,Rep.Length-1));
			
			Size = InfosFichier.TailleToString(InfosFichier.TailleFich(ffd));
			l.SubItems.Add(Size);
			l.SubItems.Add(Ext);
			l.SubItems.Add(InfosFichier.FileTimeToString(ffd.lastWriteTime));

			L.Items.Add(l);

		}

		/// <summary>
		/// Joins the lines with CRLF and drops the last CRLF: "a" and "b" give "a\r\nb". Callers
		/// pass a non-empty array, as Substring would otherwise get a negative length.
		/// </summary>
		private string AjouteSautLigne(string[] sl)
		{
			int i;
			string	s;

			s = "";
			for(i = 0;i < sl.Length;i++)
			{
				s += sl[i] + "\r\n";
			}

			return s.Substring(0,s.Length-2);
		}


		/// <summary>
		/// Applies Action to each record of Resultat and counts changed files in NbModif. With
		/// confirmation on, a dialog asks per file: Yes changes this and all later files without
		/// asking, OK this file only, No ends the loop, any other answer skips the file. Without
		/// confirmation ret stays OK and every file is changed.
		/// </summary>
		private void ExecuteAction()
		{
			int		i;
			bool	t;
			DialogResult	ret;
			FormConfirmModif	frm;
			
			ret = DialogResult.OK;
			
			NbModif = 0;
			for(i = 0;i < Resultat.Count;i++)
			{
				if(ret == DialogResult.No) // Miniater modif en cours
				{
					break;
				}

				if(Opt.OptionsRecherche[Opt.CONFIRM] && ret != DialogResult.Yes)
				{
					// Confirmer
					frm = new FormConfirmModif(((ResultRecherche)Resultat[i]).NomFich,((ResultRecherche)Resultat[i]).Positions.Count);
					ret = frm.ShowDialog();
				}

				if(ret == DialogResult.Yes || ret == DialogResult.OK)
				{
					// Effectuer l'action:
					if((Action == REMPLACE && (TextRech.Length == TextRepl.Length || (TextRepl.Length > TextRech.Length && ((ResultRecherche)Resultat[i]).Positions.Count == 1))) ||
						((Action == INSEREAVANT || Action == INSEREAPRES) && (TextRepl.Length > TextRech.Length && ((ResultRecherche)Resultat[i]).Positions.Count == 1) ))
					{
						t = RemplaceChainesOptim((ResultRecherche)Resultat[i]);
					}
					else
					{
						t = RemplaceChaines((ResultRecherche)Resultat[i]);
					}
					if(t)
					{
						NbModif++;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the file into temp.tmp in the program folder, copying each gap and writing
		/// TextRepl, then copies it over the original and deletes it. Example: replacing "ab" at 3
		/// and 10 in a 15-byte file copies bytes 0 to 2, the new text, bytes 5 to 9, the new text,
		/// then the 3-byte tail from 12. Returns false with a message when the copy over the
		/// original fails.
		/// </summary>
		private bool RemplaceChaines(ResultRecherche rch)
		{
			int	i;
			int	PosDebBuff;
			int	Taille;
			int LgTextRech = TextRech.Length;

			// Rows follow the Action codes. Insertion after starts by copying past the first
			// match, replace and erase skip each match, and the tail begins after the last match
			// for replace, erase and insertion after.
			int[,]	Pos = new int[,] { { 0,  0, 0 },
			                           { 0,  1, 1 },
									   { 0,  1, 1 },
									   { 0,  0, 0 },
									   { 1,  0, 1 } };

			// Créer un fichier temporaire
			string	tmpFich;
			
			tmpFich = InfosFichier.ExecRep() + "\\temp.tmp";


			FileStream tmp = new FileStream(tmpFich, FileMode.Create);
			BinaryWriter w = new BinaryWriter(tmp);

			FileStream infile = new FileStream(rch.NomFich, FileMode.Open, FileAccess.Read);
			BinaryReader r = new BinaryReader(infile);
			
			// Creer la copie avec la modif:
			PosDebBuff = (int)(rch.Positions[0]) + LgTextRech * Pos[Action,StartOffset];
			
			for(i = 0;i < rch.Positions.Count;i++)
			{
				if(i != 0)
				{
					// Gap since the end of the previous match, or since its start when the match
					// is kept (CUR 0).
					PosDebBuff = (int)(rch.Positions[i]) - ((int)(rch.Positions[i-1])+LgTextRech*Pos[Action,CUR]);
				}
				// Matches never overlap (ChercheChaine goes on after each), so the gap is never
				// negative.
				byte[]	Buff = new byte[PosDebBuff];
				
				// Recopier au début au fichier du buffer du texte avant la chaine recherchée:
				r.Read(Buff,0,PosDebBuff);
				w.Write(Buff,0,PosDebBuff);

				// Recopier la chaine:
				w.Write(TextRepl.ToCharArray(),0,TextRepl.Length);
				
				//Avancer lre de la longueur de la chaine recherchée
				infile.Position += LgTextRech * Pos[Action,CUR];
			}

			// Recopier la fin du fichier a la suite:
			Taille = rch.Taille - ((int)(rch.Positions[(rch.Positions.Count-1)])+(LgTextRech*Pos[Action,EndOffset]));
			byte[]	Buffer = new byte[Taille];

			// Recopier au début du fichier du buffer du texte avant la chaine recherchée:
			r.Read(Buffer,0,Taille);
			w.Write(Buffer);

			r.Close();
			infile.Close();

			w.Close();
			tmp.Close();

			// Prendre des infos sur le fichier originel :
			FileInfo	tmpinfo = new FileInfo(tmpFich);
			
			bool	Rep = true;

			// Ecrire le fichier temporaire à la place de l'original
			try
			{
				tmpinfo.CopyTo(rch.NomFich,true);
			}
			catch
			{
				Rep = false;
				MessageBox.Show(Translations.GetText(Translations.LEFICHIER) + " " + rch.NomFich + " " + Translations.GetText(Translations.PROTEGEECRITUREDEJAUTILISE),Translations.GetText(Translations.IMPOSSIBLEMODIFIER),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

			tmpinfo.Delete();

			return Rep;
		}

		/// <summary>
		/// Edits the file in place; ExecuteAction sends text of another length here only with a
		/// single match. The bytes after the write point are first moved so they follow the new
		/// text: replacing "ab" by "xyz" at 3 in a 10-byte file moves bytes 5 to 9 to 6 to 10, then
		/// writes "xyz" at 3.
		/// </summary>
		private bool RemplaceChainesOptim(ResultRecherche rch)
		{
			int LgTextRech = TextRech.Length;

			// Same layout as in RemplaceChaines; CUR here is the extra shift of the moved tail,
			// used only by insertion after.
			int[,]	Pos = new int[,] { { 0,  0, 0 },
			                           { 0,  0, 1 },
									   { 0,  0, 1 },
									   { 0,  0, 0 },
									   { 1,  1, 1 } };

			bool	Rep = true;
			FileStream infile = null;
			
			try
			{

				infile = new FileStream(rch.NomFich, FileMode.Open, FileAccess.ReadWrite);
				BinaryWriter w = new BinaryWriter(infile);
				BinaryReader r = new BinaryReader(infile);
			
				foreach (int Pos1 in rch.Positions)
				{
					// SI la chaine de remplacement est plus grande il faut decaler
					// le bout de chaine apres à droite
					if(TextRech.Length != TextRepl.Length)
					{
						int	Taille = rch.Taille - (Pos1+LgTextRech*Pos[Action,EndOffset]);
						byte[]	Buffer = new byte[Taille];

						infile.Position = Pos1 + LgTextRech * Pos[Action,EndOffset];
						r.Read(Buffer,0,Taille);
						infile.Position = Pos1 + TextRepl.Length + LgTextRech *Pos[Action,CUR];
						w.Write(Buffer,0,Taille);
					}

					// Written after the tail has moved, so the tail was read before these bytes
					// changed.
					infile.Position = Pos1 + LgTextRech * Pos[Action,StartOffset];
					w.Write(TextRepl.ToCharArray(),0,TextRepl.Length);
				}

				r.Close();
				w.Close();
				infile.Close();

			}
			catch
			{
				Rep = false;
				if(infile != null)
					infile.Close();
				MessageBox.Show(Translations.GetText(Translations.LEFICHIER) + " " + rch.NomFich + " " + Translations.GetText(Translations.PROTEGEECRITUREDEJAUTILISE),Translations.GetText(Translations.IMPOSSIBLEMODIFIER),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			
			return Rep;
		}
		
		/// <summary>
		/// Clears the list and results, then does nothing more for an empty folder or no search
		/// lines. The folder gets a trailing backslash, and after the walk ExecuteAction runs when
		/// some file matched and the action is not a plain search.
		/// </summary>
		public void Demarrer(string Rep,string[] LinesRech,string[] LinesRepl,int act)
		{
			L.Items.Clear();
			Resultat.Clear();

			if(Rep != "" && LinesRech.Length != 0)
			{
				Action = act;

				Stop = false;

				if(Rep[Rep.Length-1] != '\\')
				{
					Rep += "\\";
				}

				TextRech = AjouteSautLigne(LinesRech);
				if(!Opt.OptionsRecherche[Opt.DIFFMAJMIN])
				{
					// Matches the buffers CompteChaine lower-cases.
					TextRech = TextRech.ToLower();
				}

				if(act != RECHERCHE && act != EFFACE && LinesRepl.Length != 0)
				{
					TextRepl = AjouteSautLigne(LinesRepl);
				}
				else
				{
					TextRepl = "";
				}

				ChercheFichiers(Rep);

				if(L.Items.Count != 0 && Action != RECHERCHE) // Effectuer l'action choisie:
				{
					ExecuteAction();
				}
			}
		}

		public void Arreter()
		{
			Stop = true;
		}

		/// <summary>
		/// For a search, says whether it stopped or finished, with the file count and the time from
		/// d1 to d2; otherwise gives the number of files changed. Counts of 0 or 1 take the
		/// singular word.
		/// </summary>
		public string MessageFin(DateTime d1,DateTime d2)
		{
			string	s;
			
			if(Action == RECHERCHE)
			{
				if(Stop)
				{
					s = Translations.GetText(Translations.RECHSTOPPEEUTILISATEUR) + " : ";
				}
				else
				{
					s = Translations.GetText(Translations.RECHERCHETERMINEE) + " : ";
				}
				
				s += L.Items.Count.ToString();

				if(L.Items.Count <= 1)
				{
					s += " " + Translations.GetText(Translations.FICHIERTROUVE);
				}
				else
				{
					s += " " + Translations.GetText(Translations.FICHIERSTROUVES);
				}
				s += " " + Translations.GetText(Translations.EN) + " " + InfosFichier.DateTimeToString2(d2-d1);
			}
			else
			{
				s = Translations.GetText(Translations.MODIFICATIONSTERMINEES) + " : " + NbModif.ToString();
				if(NbModif <= 1)
				{
					s += " " + Translations.GetText(Translations.FICHIERMODIFIE);
				}
				else
				{
					s += " " + Translations.GetText(Translations.FICHIERSMODIFIES);
				}
			}

			return s;
		}

		/// <summary>
		/// Rebuilds the path from the folder column (sub-item 2, after the match count) and the
		/// name.
		/// </summary>
		public string NomComplet(int ind)
		{
			return L.Items[ind].SubItems[2].Text + '\\' + L.Items[ind].Text;
		}

		public void OuvrirSelected()
		{
			if(L.SelectedItems.Count != 0)
			{	
				MenuFichier.OuvrirFichier(NomComplet(L.SelectedItems[0].Index));
			}
		}

		public void ProprSelected()
		{
			if(L.SelectedItems.Count != 0)
			{	
				MenuFichier.ProprietesFichier(NomComplet(L.SelectedItems[0].Index));
			}
		}

		public void SupprSelected()
		{
			if(L.SelectedItems.Count != 0)
			{	
				if(MenuFichier.SupprimerFichier(NomComplet(L.SelectedItems[0].Index)))
				{
					// The row goes only when the delete reports success.
					L.SelectedItems[0].Remove();
				}
			}
		}

		public bool RenameSelected(int ind,string NouvNom)
		{
			// Keeps the file in its folder; only the name changes.
			NouvNom = L.Items[ind].SubItems[2].Text + '\\' + NouvNom;

			return MenuFichier.RenommerFichier(NomComplet(ind),NouvNom);
		}
	}
}
