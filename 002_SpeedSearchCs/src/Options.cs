/*
 * Holds file-search settings and checks files against them: flag arrays indexed by the short
 * constants below, an extension list, a size threshold and a modification-date range. InitDefaut
 * must run before TestExtension, because ListExtension stays null until InitDefaut or
 * InitListExtension assigns it. InitListExtension parses user text and, only on success, replaces
 * the list and rebuilds ChExtension. OptionsCF is a separate two-flag holder.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;


namespace Speed_Search_Cs
{
	/// <summary>
	/// Description résumée de Options.
	/// </summary>
	public class Options
	{
		/// <summary>
		/// Sized 3, 5 and 4 by the constructor and indexed by the constant groups below.
		/// </summary>
		public bool[] OptionsFiltre;
		public bool[] OptionsRecherche;
		public bool[] OptionsAffichage;

		public enum IncExcVal {INCLURE, EXCLURE}; 
		public string ChExtension;
		public ArrayList ListExtension; // liste des extensions recherchées
		public int IncExc; // inclure ou exclure les extensions affichées dans "chExtension"

		public int Plus; // <= / >=
		public uint Taille;
		public int UniteTaille; // Mo, Ko ou octet

		public FILETIME DateModif1; // pour l'intervalle entre deux dates de modif.
		public FILETIME DateModif2;

		/// <summary>
		/// These index OptionsAffichage, the next group OptionsRecherche, then OptionsFiltre and
		/// finally UniteTaille values.
		/// </summary>
		public short FICHONLY1 = 0;
		public short FICHONLY2 = 1;
		public short FICHDIFF = 2;
		public short FICHEGAL = 3;

		public short SOUSDOSS = 0;
		public short DIFFMAJMIN = 1;
		public short BATCH = 2;
		public short CONFIRM = 3;
		public short HIDDENFICH = 4; // afficher les fichiers cachés

		public short EXTENSIONS = 0;
		public short TAILLE = 1;
		public short DATEMODIF = 2;

		public short UNITEMO = 0;
		public short UNITEKO= 1;
		public short UNITEOCT = 2;

		public Options()
		{
			OptionsFiltre = new bool[3];
			OptionsRecherche = new bool[5];
			OptionsAffichage = new bool[4];
			DateModif1 = new FILETIME();
			DateModif2 = new FILETIME();
		}

		public void InitDefaut()
		{
			// filtres
			OptionsFiltre[EXTENSIONS] = false;
			OptionsFiltre[TAILLE] = false;
			OptionsFiltre[DATEMODIF] = false;

			ChExtension = "";
			ListExtension = new ArrayList();
			IncExc = 0;

			// Plus 1 means the file size must be at least the threshold, 0 means at most.
			Plus = 1;
			Taille = 0;
			UniteTaille = UNITEMO;

			InitDatesModifs(System.DateTime.Today, System.DateTime.Today);

			// options de recherches
			OptionsRecherche[SOUSDOSS] = true;
			OptionsRecherche[DIFFMAJMIN] = false;
			OptionsRecherche[BATCH] = false;
			OptionsRecherche[HIDDENFICH] = false;
			OptionsRecherche[CONFIRM] = true;
		}

		public void InitDefautAffichage()
		{
			OptionsAffichage[FICHONLY1] = true;
			OptionsAffichage[FICHONLY2] = true;
			OptionsAffichage[FICHDIFF] = true;
			OptionsAffichage[FICHEGAL] = false;
		}

		/// <summary>
		/// Converts the threshold to bytes, so Taille 2 in Mo gives 2097152, and a 3000000-byte
		/// file passes when Plus is 1. Any other unit multiplies by 1, and a Plus other than 0 or 1
		/// always fails.
		/// </summary>
		public bool TestTaille(long TailleFich)
		{
			long coef;
			coef = Taille;
			if (UniteTaille == UNITEMO) // Mo
				coef *= 1048576; // 1024²

			else if (UniteTaille == UNITEKO) // Ko
				coef *= 1024;

			return ((Plus == 0 && TailleFich <= coef) || (Plus == 1 && TailleFich >= coef));
		}

		/// <summary>
		/// Drops the time parts so the range runs from midnight of d1 through 23:59:59.999 of d2.
		/// </summary>
		public void InitDatesModifs(DateTime d1, DateTime d2)
		{
			DateTime d = new DateTime(d1.Year, d1.Month, d1.Day, 0,0,0,0);
			DateModif1 = InfosFichier.DateTimeToFileTime(d);

			DateTime d_ = new DateTime(d2.Year, d2.Month, d2.Day, 23, 59, 59, 999);
			DateModif2 = InfosFichier.DateTimeToFileTime(d_);
		}

		/// <summary>
		/// Passes when the file time is neither before DateModif1 nor after DateModif2, so both
		/// ends are inclusive.
		/// </summary>
		public bool TestDate(FILETIME DateFich)
		{
			return (LibWrap.CompareFileTime(ref DateFich, ref DateModif1) != -1 &&
				LibWrap.CompareFileTime(ref DateFich, ref DateModif2) != 1);
		}

		/// <summary>
		/// An empty list accepts every name. Otherwise the text from the last dot, such as ".gz"
		/// for "a.tar.gz", must match a stored entry ignoring case, and a name without a dot fails.
		/// </summary>
		public bool TestExtension(string NomFich)
		{
			if (ListExtension.Count == 0)
				return true;

			bool ok = false;

			int pos = NomFich.LastIndexOf(".");
			if (pos != -1)
			{
				string ext = NomFich.Substring(pos).ToLower();

				for(int i = 0; i<ListExtension.Count && !ok; i++)
				{
					if (ListExtension[i].ToString().ToLower() == ext)
						ok = true;
				}
				
			}
			return ok;
		}

		static bool IsAlphaNumeric(string ch)
		{
			bool ok = true;
			for(int i = 0; i<ch.Length && ok != false; i++)
			{
				if (!char.IsLetterOrDigit(ch[i]))
					ok = false;
			}

			return ok;
		}

		/// <summary>
		/// Needs "*." followed by at least one letter or digit, so "*.txt" passes while "*." and
		/// "*.a b" fail.
		/// </summary>
		public static bool IsValidExtension(string ch)
		{
			if (ch.Length < 3)
				return false;

			if (ch.Substring(0, 2) != "*.")
				return false;

			return IsAlphaNumeric(ch.Substring(2, ch.Length-2));

		}

		private void InitChaineExtension()
		{
			ChExtension = "";

			if (ListExtension.Count != 0)
			{
				foreach(string ext in ListExtension)
				{
					// Stored entries already start with a dot, so ".txt" becomes "*.txt ; "; the
					// final three characters are then cut.
					ChExtension = ChExtension  + "*"+ext+" ; ";
				}
				ChExtension = ChExtension.Substring(0, ChExtension.Length-3);
			}
		}

		/// <summary>
		/// Accepts one pattern or a ';'-separated list, skipping empty pieces between separators. A
		/// lone invalid pattern without ';' is an error, and empty input clears the list. On error
		/// the current list is kept.
		/// </summary>
		public bool InitListExtension(string listext)
		{
			bool erreur = false;
			ArrayList ListExt = new ArrayList();
			listext = listext.Trim();
			
			if (listext != "")
			{
				if (Options.IsValidExtension(listext))
				{
					ListExt.Add(listext.Substring(1));	
				}
				else
				{
					int pto = listext.IndexOf(";", 0);
					if (pto == -1) // pas de ";" => pas valide
						erreur = true;
					else 
					{
						int depuis = 0;
						string s;

						for(; pto != -1 && !erreur; pto = listext.IndexOf(";", pto+1))
						{
							s = listext.Substring(depuis, pto-depuis).Trim();
							if (s != "")
							{
								if (!Options.IsValidExtension(s))
									erreur = true;
								else
									ListExt.Add(s.Substring(1));
							}


							depuis = pto+1;
						}
						// test si dernière extension est bonne
						if (!erreur && depuis < listext.Length)
						{
							// A final piece made only of spaces trims to "" and is rejected here.
							s = listext.Substring(depuis, listext.Length - depuis).Trim();
							if (!Options.IsValidExtension(s))	
								erreur = true;
							else
								ListExt.Add(s.Substring(1));

						}

					}
				}

			}

			if (!erreur)
			{
				ListExtension = ListExt;
				InitChaineExtension();
			}

			return !erreur;
		}

	}
	/// <summary>
	/// Options pour la copie de fichiers
	/// </summary>
	public class OptionsCF
	{
		public enum OptRecherche {ESPACEDEBUT, ESPACEFIN};
		/// <summary>
		/// Indexed by OptRecherche values cast to int.
		/// </summary>
		public bool[] Recherche = new bool[2];
		public void InitDefaut()
		{
			Recherche[(int)OptRecherche.ESPACEDEBUT] = false;
			Recherche[(int)OptRecherche.ESPACEFIN] = false;
		}

		public OptionsCF()
		{
		}

	}

}
