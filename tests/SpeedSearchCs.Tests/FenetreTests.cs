/*
 * Tests of the main window's tabs, title and language menu, and of opening a document through the
 * desktop opener.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Speed_Search_Cs.Tests
{
	public class FenetreTests
	{
		[Fact]
		public void Demarrage_QuatreOngletsEtLangue()
		{
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Speed_Search_Cs", false);
			Form1 f = new Form1();
			TabControl onglets = f.Controls.OfType<TabControl>().Single();

			Assert.Equal(4, onglets.TabPages.Count);
			// The key was just deleted, so the trial starts at 30 days.
			Assert.EndsWith("30 " + Translations.GetText(Translations.JOURSRESTANTS), f.Text);

			// Options > Français, then English again.
			MenuItem options = f.Menu.MenuItems[1];
			options.MenuItems[1].PerformClick();
			Assert.Equal("Recherche de fichiers", onglets.TabPages[0].Text);
			Assert.True(options.MenuItems[1].Checked);
			options.MenuItems[2].PerformClick();
			Assert.Equal("Search for files", onglets.TabPages[0].Text);
			f.Dispose();
		}

		[Fact]
		public void Ouvrir_PasseParLOuvreurDuBureau()
		{
			// An opener of the test's own, first on the PATH, notes what it was asked to open.
			string bin = Outils.Dossier("xdg-open=#!/bin/sh\necho \"$1\" > \"$(dirname \"$0\")/ouvert\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
			string chemin = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", bin + ":" + chemin);
			try
			{
				MenuFichier.OuvrirFichier(bin + "\\doc.txt");
				// The opener runs as its own process: up to 50 waits of 100 ms.
				for (int i = 0; i < 50 && !File.Exists(Path.Combine(bin, "ouvert")); i++)
					System.Threading.Thread.Sleep(100);
				// The backslash given to OuvrirFichier arrives as '/', and echo adds the newline.
				Assert.Equal(bin + "/doc.txt\n", File.ReadAllText(Path.Combine(bin, "ouvert")));
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", chemin);
			}
		}
	}
}
