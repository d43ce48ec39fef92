using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The program's classes share static state (language, icon list) and Windows Forms controls.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Speed_Search_Cs.Tests
{
	/// <summary>
	/// What the main window hands to the searching classes: a result list, a status bar with one
	/// panel and the small icon list; and a fresh folder of files for each test.
	/// </summary>
	public class Outils
	{
		public ListView Liste = new ListView();
		public StatusBar Statut = new StatusBar();
		public ImageList Icones = new ImageList();

		public Outils()
		{
			Statut.Panels.Add(new StatusBarPanel());
			Icones.Images.Add(new System.Drawing.Bitmap(16,16));
			Liste.SmallImageList = Icones;
		}

		public static string Dossier(params string[] fichiers)
		{
			string rep = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(rep);
			// Each entry is "name=content", the name may hold a subfolder.
			foreach (string f in fichiers)
			{
				int egal = f.IndexOf('=');
				string nom = Path.Combine(rep, f.Substring(0, egal));
				Directory.CreateDirectory(Path.GetDirectoryName(nom));
				File.WriteAllText(nom, f.Substring(egal + 1));
			}
			return rep;
		}
	}
}
