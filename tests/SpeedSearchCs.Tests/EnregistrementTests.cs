/*
 * Tests of the trial and registration values kept under the user's registry key, of the
 * preset-name dialog, of the extension chooser reading preset files from the config folder, and of
 * the order form's printing and total. The registry tests delete the key first so that no
 * first-use date or registered flag is left from an earlier run.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Speed_Search_Cs.Tests
{
	public class EnregistrementTests
	{
		/// <summary>
		/// The key InfosUtil uses; its own constant is private.
		/// </summary>
		const string CLE = "Software\\Speed_Search_Cs";

		[Fact]
		public void Evaluation_TrenteJoursPuisTerminee()
		{
			Registry.CurrentUser.DeleteSubKeyTree(CLE, false);

			Assert.Equal(30, InfosUtil.JoursRestants());
			// The first call stores today and the second reads that date back: still 30.
			Assert.Equal(30, InfosUtil.JoursRestants());
			Assert.False(InfosUtil.Enreg);

			// The test's own store: the first use moved 31 days back.
			using (RegistryKey k = Registry.CurrentUser.OpenSubKey(CLE, true))
				k.SetValue("PremiereUtilisation", DateTime.Today.AddDays(-31).Ticks.ToString());
			// 30 - 31 = -1, clamped to 0.
			Assert.Equal(0, InfosUtil.JoursRestants());
			Assert.False(InfosUtil.Enreg);
		}

		[Fact]
		public void Enregistrement_CodeFauxRefusePuisRetenu()
		{
			Registry.CurrentUser.DeleteSubKeyTree(CLE, false);

			Assert.False(Codeur.VerifieCode("Jean Dupont", "ABCD1234-EFGH5678"));
			Assert.False(Codeur.VerifieCode("Jean Dupont", ""));
			// Refused codes register nothing.
			Assert.False(InfosUtil.Enreg);

			InfosUtil.Enregistre();
			Assert.True(InfosUtil.Enreg);
		}

		[Fact]
		public void SauveConfig_FichierDansLeDossierConfig()
		{
			string config = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config");
			// The ticks give a name of letters then digits, never used before, so it passes the
			// checks and no replacement is asked.
			FormSauveConfig f = new FormSauveConfig("Sources" + DateTime.Now.Ticks);
			f.Show();
			f.AcceptButton.PerformClick();

			Assert.Equal(DialogResult.OK, f.DialogResult);
			Assert.False(f.ExisteDeja);
			Assert.True(Directory.Exists(config));
			// NomFich is built with backslashes, while Path.Combine joins with '/' here.
			Assert.Equal(Path.Combine(config, f.NomConfig + ".dat"), f.NomFich.Replace('\\', '/'));
			f.Close();
		}

		[Fact]
		public void ChoixExtension_ListeParDefautPreselectionEtChaine()
		{
			string config = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "config");
			string nom = "Test" + DateTime.Now.Ticks;
			// BinaryWriter writes each string with a length prefix.
			Directory.CreateDirectory(config);
			// A preset in the chooser's own format: marker, name, count, then (extension, ticked).
			using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(config, nom + ".dat"))))
			{
				w.Write("EXTCFG"); w.Write(nom); w.Write(3);
				w.Write("*.txt"); w.Write(true);
				w.Write("*.log"); w.Write(false);
				w.Write("*.md"); w.Write(true);
			}
			// The same preset cut inside its second extension, and an empty file: neither keeps the
			// chooser from opening.
			using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(config, "coupe" + nom + ".dat"))))
			{
				w.Write("EXTCFG"); w.Write("coupe" + nom); w.Write(3);
				w.Write("*.txt"); w.Write(true);
				// A length prefix of 5 followed by a single character: reading this string runs
				// past the end of the file.
				w.Write((byte)5); w.Write('*');
			}
			File.WriteAllBytes(Path.Combine(config, "vide" + nom + ".dat"), new byte[0]);
			FormChoixExtension f = new FormChoixExtension(new Outils().Icones);
			f.Show();
			ListView liste = (ListView)f.Controls.Find("listView1", true)[0];
			ComboBox combo = (ComboBox)f.Controls.Find("comboBox1", true)[0];
			Assert.Contains(liste.Items.Cast<ListViewItem>(), i => i.Text == "*.txt");

			combo.SelectedIndex = combo.Items.IndexOf(nom);
			Assert.Equal(3, liste.Items.Count);
			// Only ticked extensions go into Chaine, joined by " ; ": *.log was written false.
			f.AcceptButton.PerformClick();
			Assert.Equal("*.txt ; *.md", f.Chaine);
			// A damaged preset (cut short) gives what could be read.
			combo.SelectedIndex = combo.Items.IndexOf("coupe" + nom);
			Assert.Equal(new[] { "*.txt" }, liste.Items.Cast<ListViewItem>().Select(i => i.Text));
			f.Close();
			foreach (string n in new[] { nom, "coupe" + nom, "vide" + nom })
				File.Delete(Path.Combine(config, n + ".dat"));
		}

		[Fact]
		public void BonCommande_ImprimeEtTotalPourDeuxCodes()
		{
			FormBonCommande f = new FormBonCommande();
			f.Show();
			foreach (string nom in new[] { "tbxNom", "tbxPrenom", "tbxEmail", "tbxAdresse", "tbxCP", "tbxVille", "tbxPays" })
				f.Controls.Find(nom, true)[0].Text = "x";
			((NumericUpDown)f.Controls.Find("numericUpDown1", true)[0]).Value = 2;
			// A print controller of the test's own: nothing goes to the printer (Mono's page settings
			// still need one installed: build.sh sets up CUPS' PDF printer).
			PrintDocument doc = (PrintDocument)typeof(FormBonCommande).GetField("printDocument1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
			// PreviewPrintController renders the pages in memory; the EndPrint handler setting the
			// flag shows that the print ran through.
			doc.PrintController = new PreviewPrintController();
			bool imprime = false;
			doc.EndPrint += (s, e) => imprime = true;

			((Button)f.Controls.Find("butImprimer", true)[0]).PerformClick();

			Assert.True(imprime);
			Assert.Equal(DialogResult.OK, f.DialogResult);
			// "… 2  x  12.90  =  25.80 Euros": the total is twice the unit price.
			string[] prix = f.Controls.Find("lblReglement", true)[0].Text.Split(new[] { "  x  ", "  =  ", " Euros" }, StringSplitOptions.None);
			// Splitting on the three separators gives the quantity part, the unit price and the
			// total, so prix[1] and prix[2] are compared to two decimals.
			Assert.Equal(2 * double.Parse(prix[1]), double.Parse(prix[2]), 2);
			f.Close();
		}
	}
}
