/*
 * Tests of the file search and of the search inside files, run on fresh temporary folders,
 * checking the listed names and columns and, for replacements, the new contents of the files, plus
 * the confirmation dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Speed_Search_Cs.Tests
{
	public class RechercheTests
	{
		/// <summary>
		/// Sorted so the order in which the search lists files does not matter.
		/// </summary>
		static string[] Noms(ListView l)
		{
			return l.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray();
		}

		[Fact]
		public void RechercheFichiers_JokerSousDossiersEtColonnes()
		{
			string rep = Outils.Dossier("alpha.txt=abc", "beta.log=x", "sous/alpine.TXT=y", ".cache=z");
			Outils o = new Outils();
			RechFichier rf = new RechFichier(o.Liste, o.Statut, o.Icones);

			// The pattern matches whatever the case and reaches the subfolder; beta.log and .cache
			// are not listed.
			rf.Demarrer(rep, "AL*p");

			Assert.Equal(new[] { "alpha.txt", "alpine.TXT" }, Noms(o.Liste));
			ListViewItem it = o.Liste.Items.Cast<ListViewItem>().First(i => i.Text == "alpha.txt");
			Assert.Equal(rep, it.SubItems[1].Text);
			// A 3-byte file shows as 1 Ko.
			Assert.Equal("1 " + Translations.GetText(Translations.KO), it.SubItems[2].Text);
			Assert.Equal(File.GetLastWriteTime(Path.Combine(rep, "alpha.txt")).ToString("dd/MM/yyyy HH:mm"), it.SubItems[4].Text);
			Assert.StartsWith(Translations.GetText(Translations.RECHERCHETERMINEE) + " : 2", rf.MessageFin(DateTime.Now, DateTime.Now));
		}

		[Fact]
		public void RechercheFichiers_FiltresExtensionEtCaches()
		{
			string rep = Outils.Dossier("a.txt=1", "b.log=2", "sous/c.TXT=3", ".d.txt=4");
			Outils o = new Outils();
			RechFichier rf = new RechFichier(o.Liste, o.Statut, o.Icones);
			rf.Opt.OptionsFiltre[rf.Opt.EXTENSIONS] = true;
			// The list uses the " ; " separator of the chooser's Chaine; c.TXT matches *.txt
			// whatever the case, and .d.txt, hidden, is left out.
			Assert.True(rf.Opt.InitListExtension("*.txt ; *.md"));

			rf.Demarrer(rep, "");
			Assert.Equal(new[] { "a.txt", "c.TXT" }, Noms(o.Liste));

			// Excluding the list and taking hidden files keeps b.log and the folder sous, while
			// .d.txt and the two other .txt files go.
			rf.Opt.IncExc = 1;
			rf.Opt.OptionsRecherche[rf.Opt.HIDDENFICH] = true;
			rf.Demarrer(rep, "");
			Assert.Equal(new[] { "b.log", "sous" }, Noms(o.Liste));
		}

		/// <summary>
		/// Each case replaces, deletes, or puts the text before or after every "hello" whatever its
		/// case, keeping the found text's case for insertions; b.txt has no match and stays
		/// unlisted and unchanged.
		/// </summary>
		[Theory]
		[InlineData(1, "bye", "bye world bye!")]
		[InlineData(1, "howdy", "howdy world howdy!")]
		[InlineData(2, "", " world !")]
		[InlineData(3, "<", "<hello world <HELLO!")]
		[InlineData(4, ">", "hello> world HELLO>!")]
		public void RechercheDansFichiers_ActionsModifientLesFichiers(int action, string texte, string attendu)
		{
			string rep = Outils.Dossier("a.txt=hello world HELLO!", "b.txt=rien");
			Outils o = new Outils();
			RechDansFichier rdf = new RechDansFichier(o.Liste, o.Statut, o.Icones);
			// No confirmation dialog for each file.
			rdf.Opt.OptionsRecherche[rdf.Opt.CONFIRM] = false;

			rdf.Demarrer(rep, new[] { "hello" }, new[] { texte }, action);

			Assert.Equal(new[] { "a.txt" }, Noms(o.Liste));
			Assert.Equal("2", o.Liste.Items[0].SubItems[1].Text);
			Assert.Equal(attendu, File.ReadAllText(Path.Combine(rep, "a.txt")));
			Assert.Equal("rien", File.ReadAllText(Path.Combine(rep, "b.txt")));
		}

		[Fact]
		public void RechercheFichiers_DossierIllisibleEtFichierDePlusDe4Go()
		{
			string rep = Outils.Dossier();
			using (FileStream f = File.Create(Path.Combine(rep, "grand.iso")))
				f.SetLength((4L << 30) + (1 << 20));
			Outils o = new Outils();
			RechFichier rf = new RechFichier(o.Liste, o.Statut, o.Icones);

			rf.Demarrer(rep, "grand");
			// (4 GiB + 1 MiB) / 1024 = 4194304 + 1024 = 4195328 Ko, so the high 32 bits of the
			// size are counted.
			Assert.Equal("4195328 " + Translations.GetText(Translations.KO), o.Liste.Items[0].SubItems[2].Text);

			// A folder that cannot be listed gives no entry.
			rf.Demarrer(Path.Combine(rep, "absent"), "");
			Assert.Empty(o.Liste.Items);
		}

		[Fact]
		public void RechercheDansFichiers_OccurrencesQuiSeChevauchentFichiersVerrouilleEtDe3Go()
		{
			string rep = Outils.Dossier("a.txt=aaaaa!", "verrou.txt=aa");
			using (FileStream f = File.Create(Path.Combine(rep, "grand.iso")))
				f.SetLength(3L << 30);
			Outils o = new Outils();
			RechDansFichier rdf = new RechDansFichier(o.Liste, o.Statut, o.Icones);
			rdf.Opt.OptionsRecherche[rdf.Opt.CONFIRM] = false;

			// A file locked by another program, or past 2 GB, is passed over; the others are still
			// searched.
			using (new FileStream(Path.Combine(rep, "verrou.txt"), FileMode.Open, FileAccess.Read, FileShare.None))
				rdf.Demarrer(rep, new[] { "aa" }, new[] { "b" }, rdf.REMPLACE);

			// aaaaa holds aa at 0, 1, 2 and 3, but the count is 2 and the text becomes bba!: each
			// match resumes after the previous one.
			Assert.Equal(new[] { "a.txt" }, Noms(o.Liste));
			Assert.Equal("2", o.Liste.Items[0].SubItems[1].Text);
			Assert.Equal("bba!", File.ReadAllText(Path.Combine(rep, "a.txt")));
		}

		[Fact]
		public void RechercheDansFichiers_TexteCoupeEntreDeuxBlocs()
		{
			// Past 1 MiB a file is read in blocks of 548576 bytes: a match astride two blocks counts.
			char[] contenu = new string('.', 1100000).ToCharArray();
			"cible".CopyTo(0, contenu, 548574, 5);
			"cible".CopyTo(0, contenu, 10, 5);
			// "cible" at 548574 leaves "ci" in the first block and "ble" in the second; with the
			// one at 10 the count must be 2.
			string rep = Outils.Dossier("grand.txt=" + new string(contenu));
			Outils o = new Outils();
			RechDansFichier rdf = new RechDansFichier(o.Liste, o.Statut, o.Icones);

			rdf.Demarrer(rep, new[] { "cible" }, new string[0], rdf.RECHERCHE);

			Assert.Equal("2", o.Liste.Items[0].SubItems[1].Text);
			Assert.Equal(new[] { "grand.txt" }, Noms(o.Liste));
		}

		[Fact]
		public void ConfirmationModif_ImageEtMessage()
		{
			FormConfirmModif f = new FormConfirmModif("/tmp/a.txt", 3);
			f.Show();

			Label texte = f.Controls.OfType<Label>().Single();
			Assert.StartsWith("3 " + Translations.GetText(Translations.OCCURENCESTROUVEES), texte.Text);
			Assert.Contains("\n/tmp/a.txt\n\n", texte.Text);
			// The message holds the count, then the path on its own line; the picture is 32 pixels
			// wide.
			Assert.Equal(32, f.Controls.OfType<PictureBox>().Single().Image.Width);
			f.Close();
		}
	}
}
