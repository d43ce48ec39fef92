/*
 * Carries out the context-menu actions on a found path. It opens the path with its associated
 * program (through xdg-open on Unix), shows the shell Properties dialog through ShellExecuteEx,
 * and deletes with undo allowed through SHFileOperation. It also renames or moves the path with
 * the .NET file APIs. The native structures are sequential classes, so each is passed by reference
 * and its cbSize is its marshalled size.
 */
using System; using System.IO; using System.Drawing; using System.Windows.Forms; using System.Diagnostics; using System.ComponentModel; using System.Runtime.InteropServices; 
namespace Speed_Search_Cs
{
	public class MenuFichier
	{
		[StructLayout(LayoutKind.Sequential)]
		public class SHELLEXECUTEINFO
		{
			public int cbSize;
			public int fMask;
			public int hwnd;
			public string lpVerb;
			public string lpFile;
			public string lpParameters;
			public string lpDirectory;
			public int nShow;
			public int hInstApp;
			public int lpIDList;
			public string lpClass;
			public int hkeyClass;
			public int dwHotKey;
			public int hIcon;
			public int hProcess; 
		}

		[DllImport("shell32.dll")]
		public static extern int ShellExecuteEx(SHELLEXECUTEINFO s);
		[DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
		public static extern Boolean ZeroMemory(SHELLEXECUTEINFO Destination, int Length);

		private const int SW_SHOW = 5;
		private const int SEE_MASK_INVOKEIDLIST = 12; 

		public static void OuvrirFichier(string NomFich)
		{
			Process Proc = new Process();
			Proc.StartInfo.FileName = NomFich;
			// Must run before Start, because it rewrites FileName and Arguments on Unix.
			OuvreAvecBureau(Proc.StartInfo);
			try
			{
				Proc.Start();
				// Close frees this Process object without waiting for or ending the started
				// program.
				Proc.Close();
			}
			catch (Win32Exception)
			{
				Win32Exception ex = new Win32Exception();
				MessageBox.Show(ex.Message, Translations.GetText(Translations.IMPOSSIBLEOUVRIRFICHIER), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch
			{
				MessageBox.Show(Translations.GetText(Translations.IMPOSSIBLEOUVRIRFICHIER),Translations.GetText(Translations.ERREUR),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Mono on Unix no longer hands a document or an address to the desktop's opener itself (it
		/// tries to run it), so the opener is named there.
		/// </summary>
		public static void OuvreAvecBureau(ProcessStartInfo Info)
		{
			if(Environment.OSVersion.Platform == PlatformID.Unix)
			{
				// The path is quoted so names containing spaces reach the opener as one argument,
				// and backslashes become forward slashes.
				Info.Arguments = "\"" + Info.FileName.Replace('\\','/') + "\"";
				Info.FileName = "xdg-open";
			}
		}

		public static void ProprietesFichier(string NomFich)
		{
			SHELLEXECUTEINFO sei = new SHELLEXECUTEINFO();
			// Zeroing comes first, so cbSize and the fields set next are not wiped.
			ZeroMemory(sei,Marshal.SizeOf(sei));		
			sei.cbSize = Marshal.SizeOf(sei);
			sei.fMask = SEE_MASK_INVOKEIDLIST;
			sei.lpFile = NomFich;
			sei.lpVerb = "properties"; 
			ShellExecuteEx(sei);
		}
		

		[DllImport("shell32.dll")]
		public static extern int SHFileOperation(SHFILEOPSTRUCT lpFileOp);
		[DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
		public static extern Boolean ZeroMemory(SHFILEOPSTRUCT Destination, int Length);

		private const int FO_DELETE = 3;
		private const int FOF_ALLOWUNDO = 0x40; 

		//Supprimer le fichier
		[StructLayout(LayoutKind.Sequential)]
		public class SHFILEOPSTRUCT
		{
			public int hwnd;
			public int wFunc;
			public string pFrom;
			public string pTo;
			public int fFlags;
			public Boolean fAnyOperationsAborted;
			public int hNameMappings;
			public string lpszProgressTitle;
		}

		public static Boolean SupprimerFichier(string NomFich)
		{
			// The folder-or-file test is read before deleting, because afterwards the path no
			// longer exists to inspect.
			Boolean Rep = ((File.GetAttributes(NomFich) & FileAttributes.Directory) == FileAttributes.Directory);
			SHFILEOPSTRUCT shf = new SHFILEOPSTRUCT();
			ZeroMemory(shf,Marshal.SizeOf(shf));
			// FOF_ALLOWUNDO lets the shell keep the deleted item restorable rather than erasing it
			// outright.
			shf.fFlags = FOF_ALLOWUNDO;
			shf.wFunc = FO_DELETE;
			// pFrom is a list of names ended by an empty name. The extra '\0' plus the
			// marshaller's terminator gives that double null.
			string s = NomFich + '\0';
			shf.pFrom = s;

			SHFileOperation(shf);
			// Success is judged by whether the path still exists, not by the value SHFileOperation
			// returns.
			if(Rep)
				return (!Directory.Exists(NomFich));
			else
				return (!File.Exists(NomFich));
		}

		/// <summary>
		/// Returns true once the move finishes. Any failure from Directory.Move or File.Move
		/// propagates to the caller as an exception.
		/// </summary>
		public static Boolean RenommerFichier(string NomSrc,string NomDest)
		{
			Boolean Res = true;
			if((File.GetAttributes(NomSrc) & FileAttributes.Directory) == FileAttributes.Directory)
			{
	
				Directory.Move(NomSrc,NomDest);
			}
			else
			{
				File.Move(NomSrc,NomDest);
			}

			return Res;
		}






	}
}
