/*
 * Gathers helpers used to fill the result lists. GetIconIndex keeps shared static lists of
 * extensions and type names, parallel to a caller-owned ImageList that holds the folder icon at
 * index 0. The file-size and FILETIME helpers turn raw find data into the text the sort comparers
 * parse.
 */
using System; using System.IO; using System.Drawing; using System.Collections; using System.Runtime.InteropServices; using System.Windows.Forms;
namespace Speed_Search_Cs
{
	public class InfosFichier
	{
		/// <summary>
		/// Parallel lists: entry i of each belongs to the same extension, and its image sits at
		/// index i+1 of the ImageList.
		/// </summary>
		private static ArrayList ListExtension = new ArrayList();
		private static ArrayList ListType = new ArrayList();

		/// <summary>
		/// Folders always get image 0. For files, the first use of ".txt" queries the shell, adds
		/// its icon and returns 1. Any later ".TXT" is lowercased, found at entry 0, and also
		/// returns 1. The same ImageList must be passed every time.
		/// </summary>
		public static int GetIconIndex(string Nom,out string TypeFichier,bool EstDossier,ImageList small)
		{
			int ind;
			if(EstDossier)
			{
				TypeFichier = Translations.GetText(Translations.DOSSIER);
				return 0;
			}
			else
			{
				int x = Nom.LastIndexOf(".");
				if(x != (-1))
					Nom = Nom.Substring(x).ToLower();
				else
					Nom = "";
				ind = ListExtension.IndexOf(Nom);
				if(ind != (-1))
				{
					TypeFichier = ListType[ind].ToString();
					return ind+1;
				}
				SHFILEINFO FI = new SHFILEINFO();
				// Only the extension is passed as the name, so the type name and icon describe the
				// extension, not one particular file.
				IntPtr h = Win32.SHGetFileInfo(Nom,(uint)0,ref FI, (uint)Marshal.SizeOf(FI),
					(uint)0x511);

				TypeFichier = FI.szTypeName;
				Icon IcSmall = System.Drawing.Icon.FromHandle(FI.hIcon);
				small.Images.Add(IcSmall);
				ListExtension.Add(Nom);
				ListType.Add(TypeFichier);
				return ListExtension.Count;
			}
		}

		public static string ExecRep()
		{
			string str = Application.ExecutablePath;
			// Returns the executable's folder without the trailing separator.
			return str.Substring(0,str.LastIndexOf(Path.DirectorySeparatorChar));
		}

		public static string CreeRepertoire(string Rep)
		{
			if(!Directory.Exists(Rep))
				Directory.CreateDirectory(Rep);
			return Rep;
		}

		public static long GetTailleFich(string Nom)
		{
			FileInfo FI = new FileInfo(Nom);
			return FI.Length;
		}

		/// <summary>
		/// The whole size of a found file, from its high and low words.
		/// </summary>
		public static long TailleFich(FindData ffd)
		{
			return ((long)(uint)ffd.nFileSizeHigh << 32) + (uint)ffd.nFileSizeLow;
		}
	
		public static string TailleToString(long Taille)
		{
			// Uses integer division by 1024, and anything below 1024 bytes, including 0, shows as
			// 1. For example, 2560 bytes gives 2.
			long T = Taille/1024;
			if(T == 0)
				T = 1;
			return T.ToString()+" "+ Translations.GetText(Translations.KO);
		}

		// ------------------------------ Dates --------------------------------------------------
		
		public static string FileTimeToString(FILETIME ft)
		{
			// Converts the FILETIME to local time, then pads day, month, hour and minute to two
			// digits. The result is exactly the layout DateItemComparer slices.
			FILETIME lft = new FILETIME();
			SystemTime date = new SystemTime();
			LibWrap.FileTimeToLocalFileTime(ref ft,ref lft);
			LibWrap.FileTimeToSystemTime(ref lft,ref date);
			string j = (date.Day < 10) ? "0" + date.Day : date.Day.ToString();
			string mo = (date.Month < 10) ? "0" + date.Month : date.Month.ToString();
			string h = (date.Hour < 10) ? "0" + date.Hour : date.Hour.ToString();
			string mi = (date.Minute < 10) ? "0" + date.Minute : date.Minute.ToString();
			return j + "/" + mo + "/" + date.Year + " " + h + ":" + mi;			
		}

		/// <summary>
		/// Hours are folded into minutes. For example, 1 h 2 min 5 s 30 ms gives "62 min 05 sec 30
		/// msec", while under a minute gives "5 sec 30 msec".
		/// </summary>
		public static string DateTimeToString2(TimeSpan DT)
		{
			string Res;
			int H = DT.Minutes+(DT.Hours*60);
			if(H != 0)
			{
				Res = H.ToString() + " min ";
				if(DT.Seconds < 10)
					Res += "0" + DT.Seconds.ToString() + " sec ";
				else
					Res += DT.Seconds.ToString() + " sec ";
			}
			else
				Res = DT.Seconds.ToString() + " sec ";
			
			Res += DT.Milliseconds.ToString() + " msec";
			return Res;
		}

		public static FILETIME DateTimeToFileTime(DateTime DT)
		{
			long hFileTime = DT.ToFileTime();
			// The int casts keep the high and low 32 bits of the 64-bit file time.
			return new FILETIME { dwHighDateTime = (int)(hFileTime >> 32), dwLowDateTime = (int)(hFileTime) };
		}

		public static DateTime FileTimeToDateTime(FILETIME ft)
		{
			// Going through uint stops a negative low or high word from sign-extending into the
			// 64-bit value.
			long tstHvol = (uint)ft.dwHighDateTime;
			tstHvol = tstHvol << 32;
			tstHvol = tstHvol + (uint)ft.dwLowDateTime;
			return DateTime.FromFileTime(tstHvol);
		}
		
		public static string GetDateFichString(string Nom)
		{
			FileInfo FI = new FileInfo(Nom);
			// Routes LastWriteTime through FILETIME so the text comes out in the same format as
			// dates from the search results.
			FILETIME FileDateTime = DateTimeToFileTime(FI.LastWriteTime);
			return FileTimeToString(FileDateTime);
		}



	}
}
