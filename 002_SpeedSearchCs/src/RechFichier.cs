/*
 * Walks a folder tree through the Win32 find calls and lists each file or folder whose name
 * contains the searched text or, when that text holds '*', contains its pieces in order. Demarrer
 * lower-cases the text when case is ignored, splits it through InitialiseBatch and starts the
 * walk; CompareNom recurses into subfolders and NomEgal applies the name test and the extension,
 * size and date filters. Arreter sets a flag the listing loop checks between entries.
 */
using System;
using System.Windows.Forms;

using System.Collections;

namespace Speed_Search_Cs
{
	public class RechFichier
	{
		ListView		L;
		StatusBar		S;
		ImageList		Small;
		
		/// <summary>
		/// Set by Arreter; DoEvents in the listing loop lets it be set during a run.
		/// </summary>
		bool			Stop;
		public	Options		Opt;

		/// <summary>
		/// True when the searched text holds '*'; BatchDebut then says whether the first piece must
		/// begin the name, and ListBatch holds the non-empty pieces.
		/// </summary>
		bool			Batch;
		bool			BatchDebut;
		ArrayList		ListBatch = new ArrayList();
		
		public RechFichier(ListView lv,StatusBar st,ImageList sm)
		{
			L = lv;
			S = st;
			Small = sm;
			
			Opt = new Options();
			Opt.InitDefaut();
		}
		
		private void Rechercher(string Rep,string Nom)
		{
			FindData ffd = new FindData();

			S.Panels[0].Text = Translations.GetText(Translations.RECHERCHEDANS) + " " + Rep;

			string cRep = Rep + "*.*";
			
			IntPtr fHandle = LibWrap.FindFirstFile(cRep,ffd);

			// A folder that cannot be listed gives the invalid handle -1 and no entry.
			if(fHandle != (IntPtr)(-1))
			{
				CompareNom(ffd,Rep,Nom);

				while(LibWrap.FindNextFile( fHandle,ffd ) != IntPtr.Zero && !Stop)
				{
					CompareNom(ffd,Rep,Nom);
					Application.DoEvents();
				}

				LibWrap.FindClose(fHandle);
			}
		}
		
		/// <summary>
		/// Folders are name-tested and listed too, then searched when subfolders are on; hidden (2)
		/// and system (4) entries are skipped unless hidden files are allowed.
		/// </summary>
		private void CompareNom(FindData ffd,string Rep,string Nom)
		{
			if( ffd.fileName != ".." && ffd.fileName != "." )
			{
				if( Opt.OptionsRecherche[Opt.HIDDENFICH] ||
					(!Opt.OptionsRecherche[Opt.HIDDENFICH] && (ffd.fileAttributes & 2) != 2 && !((ffd.fileAttributes & 4) == 4 ))) 
				{
					if((ffd.fileAttributes & 16) == 16)
					{
						if(NomEgal(ffd,Nom,true))
						{
							AfficheResultat(ffd,Rep,true);
						}
						if(Opt.OptionsRecherche[Opt.SOUSDOSS])
						{
							Rechercher(Rep+ffd.fileName+"\\",Nom);
						}
					}
					else // Fichier
					{
						if(NomEgal(ffd,Nom,false))
						{
							AfficheResultat(ffd,Rep,false);
						}
					}
				}
			}
		}

		private void AfficheResultat(FindData ffd,string Rep,bool EstDossier)
		{
			string Ext;
			int		NumIcon;

			Ext = "";
			NumIcon = InfosFichier.GetIconIndex(ffd.fileName,out Ext,EstDossier,Small);
			
			ListViewItem	l = new ListViewItem(ffd.fileName,NumIcon);
			// Folder without its trailing backslash; NomComplet reads it back from sub-item 1.
			l.SubItems.Add(Rep.Substring(0,Rep.Length-1));
			
			if(EstDossier)
			{
				l.SubItems.Add("");
			}
			else
			{
				l.SubItems.Add(InfosFichier.TailleToString(InfosFichier.TailleFich(ffd)));
			}
			l.SubItems.Add(Ext);
			l.SubItems.Add(InfosFichier.FileTimeToString(ffd.lastWriteTime));
			L.Items.Add(l);
		}

		/// <summary>
		/// Checks that each piece occurs in ch after the end of the previous one, the first at
		/// index 0 when BatchDebut is set. Pieces "ab" and "cd" match "abxcdy": "ab" is the prefix,
		/// then "cd" is found from index 2. An empty ListBatch, as from "*", matches every name.
		/// </summary>
		private bool BatchCompare(string ch, string chbatch)
		{
			int Recherche = 0;
			bool Trouve = true;
			int IndicePartiel = 0;

			if(BatchDebut)
			{
				// Checked first, as IndexOf with a count past the end of ch throws.
				if( ch.Length < ListBatch[0].ToString().Length )
				{
					Trouve = false;
				}
				else
				{
					// The search covers only the first piece's length, so this is a prefix test.
					Trouve = ch.IndexOf(ListBatch[0].ToString(),0,ListBatch[0].ToString().Length) == 0 ? true : false;
				}

				IndicePartiel = 1;
				Recherche = ListBatch[0].ToString().Length;
			}

			if(Trouve)
			{
				for(int i = IndicePartiel;i < ListBatch.Count && Trouve != false;i++)
				{
					// Recherche is moved past the match found, so each piece needs an occurrence of
					// its own.
					Recherche = ch.IndexOf(ListBatch[i].ToString(),Recherche);
					if(Recherche == -1)
					{
						Trouve = false;
					}
					else
					{
						Recherche += ListBatch[i].ToString().Length;
					}
				}
			}

			return Trouve;
		}
		
		/// <summary>
		/// Filters in order: extension (inverted with IncExc 1 and a non-empty list), name, size
		/// for files only, then date.
		/// </summary>
		private bool NomEgal(FindData ffd,string Nom,bool EstDossier)
		{
			bool	Ok = true;

			if(Opt.OptionsFiltre[Opt.EXTENSIONS])
			{
				Ok = Opt.TestExtension(ffd.fileName);
				if(Opt.ListExtension.Count != 0 && Opt.IncExc == 1)
				{
					Ok = !Ok;
				}
			}

			if(Ok)
			{
				string NomComplet;
				
				if(Opt.OptionsRecherche[Opt.DIFFMAJMIN])
				{
					NomComplet = ffd.fileName;
				}
				else
				{
					NomComplet = ffd.fileName.ToLower();
				}

				if(Batch)
				{
					Ok = BatchCompare(NomComplet,Nom);
				}
				else
				{
					Ok = NomComplet.IndexOf(Nom) == -1 ? false : true;
				}
			}
			
			if(Ok)
			{
				if(!EstDossier && Opt.OptionsFiltre[Opt.TAILLE])
				{
					Ok = Opt.TestTaille(InfosFichier.TailleFich(ffd));
				}
				if(Ok && Opt.OptionsFiltre[Opt.DATEMODIF])
				{	                                   
					Ok = Opt.TestDate(ffd.lastWriteTime);
				}
			}

			return Ok;
		}

		/// <summary>
		/// Splits Nom at each '*': "ab*cd*" gives BatchDebut true and pieces "ab" and "cd", empty
		/// pieces from leading or doubled stars being dropped.
		/// </summary>
		private void InitialiseBatch(string Nom)
		{
			// Rechercher les * dans le nom et les mettre dans ListBatch
			int	i;
			string	s;

			ListBatch.Clear();
			
			i = Nom.IndexOf("*");

			Batch = i == -1 ? false : true;

			if(Batch)
			{
				BatchDebut = i == 0 ? false : true;
				
				int	j = 0;
				for(;i != -1;i = Nom.IndexOf("*",i+1) )
				{
					s = Nom.Substring(j,i-j);
					if(s != "")
					{
						ListBatch.Add(s);
					}
					j = i+1;
				}

				if( j < Nom.Length )
				{
					s = Nom.Substring(j,Nom.Length-j);
					if(s != "*")
					{						
						ListBatch.Add(s);
					}
				}
			}
		}

		public void Demarrer(string Rep,string Nom)
		{
			Stop = false;
			L.Items.Clear();
			
			if(!Opt.OptionsRecherche[Opt.DIFFMAJMIN])
			{
				// Lower-cased to match the names NomEgal lower-cases.
				Nom = Nom.ToLower();
			}

			InitialiseBatch(Nom);
			
			if(Rep.Substring(Rep.Length-1,1) != "\\")
			{
				Rep += "\\";
			}

			Rechercher(Rep,Nom);
		}

		public void Arreter()
		{
			Stop = true;
		}

		/// <summary>
		/// Stopped or finished, then the row count, singular for 0 or 1, and the time from d1 to
		/// d2.
		/// </summary>
		public string MessageFin(DateTime d1,DateTime d2)
		{
			string	s;
			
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
			return s;
		}

		/// <summary>
		/// Folder is sub-item 1 here, as this list has no match count column.
		/// </summary>
		public string NomComplet(int ind)
		{
			return L.Items[ind].SubItems[1].Text + '\\' + L.Items[ind].Text;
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
			NouvNom = L.Items[ind].SubItems[1].Text + '\\' + NouvNom;

			return MenuFichier.RenommerFichier(NomComplet(ind),NouvNom);
		}
	}
}
