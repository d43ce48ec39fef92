/*
 * Platform-invoke declarations for listing files with FindFirstFile, FindNextFile and FindClose,
 * for comparing and converting their FILETIME stamps, and for asking the shell for a file's icon
 * and type name. The classes and structs are filled by the native calls, so their fields keep the
 * native order under sequential layout. CharSet.Auto on both the layouts and the functions keeps
 * their strings of the same width.
 */
using System;
using System.Runtime.InteropServices;

namespace Speed_Search_Cs
{
	/// <summary>
	/// WIN32_FIND_DATA, filled by FindFirstFile and FindNextFile.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
	public class FindData
	{
		public int fileAttributes;
		public FILETIME creationTime;
		public FILETIME lastAccessTime;
		public FILETIME lastWriteTime;
		/// <summary>
		/// The size is High × 2^32 + Low with Low taken as unsigned: a 3 GiB file has High 0 and a
		/// Low that this int field holds as -1073741824.
		/// </summary>
		public int nFileSizeHigh;
		public int nFileSizeLow;
		public int dwReserved0;
		public int dwReserved1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
		public string fileName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=14)]
		public string alternateFileName;
	}

	/// <summary>
	/// SYSTEMTIME, filled by FileTimeToSystemTime.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SystemTime
	{
		public ushort Year;
		public ushort Month;
		public ushort DayOfWeek;
		public ushort Day;
		public ushort Hour;
		public ushort Minute;
		public ushort Second;
		public ushort Milliseconds;
	}

	public class LibWrap
	{
		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		public static extern IntPtr FindFirstFile(string fileName, [In, Out] FindData findFileData);
		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		public static extern IntPtr FindNextFile(IntPtr hFindFile, [In, Out] FindData findFileData);
		[DllImport("kernel32.dll")]
		public static extern bool FindClose(IntPtr hFindFile);
		[DllImport("kernel32.dll")]
		public static extern int CompareFileTime(ref FILETIME lpFileTime1, ref FILETIME lpFileTime2);
		[DllImport("kernel32.dll")]
		public static extern bool FileTimeToLocalFileTime(ref FILETIME lpFileTime, ref FILETIME lpLocalFileTime);
		[DllImport("kernel32.dll")]
		public static extern bool FileTimeToSystemTime(ref FILETIME lpFileTime, ref SystemTime lpSystemTime);
	}

	/// <summary>
	/// SHFILEINFO, filled by SHGetFileInfo.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
	public struct SHFILEINFO
	{
		public IntPtr hIcon;
		public int iIcon;
		public uint dwAttributes;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string szTypeName;
	}

	public class Win32
	{
		[DllImport("shell32.dll", CharSet=CharSet.Auto)]
		public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
	}
}
