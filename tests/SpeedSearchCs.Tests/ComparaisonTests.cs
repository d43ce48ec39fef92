/*
 * Tests driven through the program's own classes: the folder comparison filling a list view, the
 * blocks of the line comparison, the two-pane file comparison with its options dialog and painted
 * band, and the column sort. Each test builds its files in a fresh temporary folder with
 * Outils.Dossier.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FondTextBoxLib;
using Xunit;

namespace Speed_Search_Cs.Tests
{
	public class ComparaisonTests
	{
		[Fact]
		public void ComparaisonDossiers_UniquesEtDifferents()
		{
			string rep1 = Outils.Dossier("egal.txt=x", "diff.txt=aa", "taille.txt=a", "seul1.txt=1", "sous/d.txt=a");
			// Against folder 1: egal.txt has the same text, diff.txt the same size and other
			// bytes, taille.txt another size, seul1 and seul2 are on one side only, and sous/d.txt
			// differs inside a subfolder.
			string rep2 = Outils.Dossier("egal.txt=x", "diff.txt=ab", "taille.txt=abc", "seul2.txt=2", "sous/d.txt=b");
			Outils o = new Outils();
			CompareDossier cd = new CompareDossier(o.Liste, o.Statut, o.Icones);

			cd.Demarrer(rep1, rep2);

			// Keyed by item text, which needs each name once; egal.txt is absent because equal
			// files are only listed once FICHEGAL is set below, and d.txt is listed without its
			// subfolder.
			var lignes = o.Liste.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.Index);
			Assert.Equal(new[] { "d.txt", "diff.txt", "seul1.txt", "seul2.txt", "taille.txt" }, lignes.Keys.OrderBy(s => s).ToArray());
			Assert.Equal(cd.Opt.FICHONLY1, cd.ItemStatut(lignes["seul1.txt"]));
			Assert.Equal(cd.Opt.FICHONLY2, cd.ItemStatut(lignes["seul2.txt"]));
			Assert.Equal(cd.Opt.FICHDIFF, cd.ItemStatut(lignes["diff.txt"]));
			Assert.Equal(cd.Opt.FICHDIFF, cd.ItemStatut(lignes["taille.txt"]));
			Assert.Equal("b", File.ReadAllText(cd.NomComplet(lignes["d.txt"], 2)));
			Assert.Equal("a", File.ReadAllText(cd.NomComplet(lignes["d.txt"], 1)));

			cd.Opt.OptionsAffichage[cd.Opt.FICHEGAL] = true;
			cd.Demarrer(rep1, rep2);
			Assert.Contains(o.Liste.Items.Cast<ListViewItem>(), i => i.Text == "egal.txt" && cd.ItemStatut(i.Index) == cd.Opt.FICHEGAL);

			// Files past 2 GB are compared by their whole size.
			using (FileStream f = File.Create(Path.Combine(rep1, "grand.iso")))
				f.SetLength(3L << 30);
			// 3 GiB against 7 GiB: both are past the int range and they differ by exactly 4 GiB,
			// so their low 32 bits are equal and only the whole size tells them apart.
			using (FileStream f = File.Create(Path.Combine(rep2, "grand.iso")))
				f.SetLength((3L << 30) + (4L << 30));
			cd.Demarrer(rep1, rep2);
			Assert.Contains(o.Liste.Items.Cast<ListViewItem>(), i => i.Text == "grand.iso" && cd.ItemStatut(i.Index) == cd.Opt.FICHDIFF);
		}

		static DiffFich[] Blocs(CompFichCalc c)
		{
			return c.Resultat.Cast<DiffFich>().ToArray();
		}

		[Fact]
		public void CalculDifferences_BlocsDansLOrdreDesFichiers()
		{
			CompFichCalc c = new CompFichCalc();
			c.Lines1.AddRange(new[] { "a", "b", "c", "d", "e", "f" });
			c.Lines2.AddRange(new[] { "a", "x", "c", "d", "y", "z", "f", "g" });

			// The common start is "a" and the common end is empty since f and g differ; the middle
			// b c d e f against x c d y z f g has c d f in common, so b pairs with x, e with y, z
			// and g stand alone in file 2, and four blocks are not identical.
			c.Execute();

			var attendu = new[] {
				new DiffFich(0, 0, 1, DiffFich.CHIDENT), new DiffFich(1, 1, 1, DiffFich.CHDIFF),
				new DiffFich(2, 2, 2, DiffFich.CHIDENT), new DiffFich(4, 4, 1, DiffFich.CHDIFF),
				new DiffFich(-1, 5, 1, DiffFich.CHONLY2), new DiffFich(5, 6, 1, DiffFich.CHIDENT),
				new DiffFich(-1, 7, 1, DiffFich.CHONLY2) };
			Assert.Equal(attendu.Select(d => new { d.IndexFich1, d.IndexFich2, d.Length, d.Statut }),
				Blocs(c).Select(d => new { d.IndexFich1, d.IndexFich2, d.Length, d.Statut }));
			Assert.Equal(4, c.NbDiff);

			// A line removed from file 2 and the same files once more: no stale result is kept.
			c.Lines1.Clear(); c.Lines2.Clear();
			c.Lines1.AddRange(new[] { "a", "b", "c" });
			c.Lines2.AddRange(new[] { "a", "c" });
			// Common start a and common end c leave b against nothing: the loop is not entered and
			// the gap becomes one block only in file 1.
			c.Execute();
			Assert.Equal(new[] { DiffFich.CHIDENT, DiffFich.CHONLY1, DiffFich.CHIDENT }, Blocs(c).Select(d => d.Statut));
			Assert.Equal(-1, Blocs(c)[1].IndexFich2);
			Assert.Equal(1, c.NbDiff);
		}

		class Volets : Form
		{
			public FondTextBox Volet1 = new FondTextBox(), Volet2 = new FondTextBox();
			public Volets()
			{
				Volet1.Partenaire = Volet2;
				Volet2.Partenaire = Volet1;
				Controls.Add(Volet1);
				Controls.Add(Volet2);
				CreateControl();
			}
		}

		[Fact]
		public void ComparaisonFichiers_LignesMarqueesEtDifferenceSuivante()
		{
			string rep = Outils.Dossier("1.txt=un\r\ndeux \r\ntrois\r\nquatre é\r\n", "2.txt=un\r\ndeux\r\nTROIS\r\nquatre é\r\ncinq\r\n");
			Volets v = new Volets();
			CompareFichier cf = new CompareFichier(v.Volet1, v.Volet2);

			cf.Demarrer(Path.Combine(rep, "1.txt"), Path.Combine(rep, "2.txt"));

			// "quatre é" is read from UTF-8 as the program reads it. The trailing space of "deux "
			// does not count by default; "cinq" is padded in pane 1.
			Assert.Equal(new[] { 0, 0, 1, 0, 2 }, v.Volet1.StatutLigne.Cast<int>());
			Assert.Equal(new[] { 0, 0, 1, 0, 1 }, v.Volet2.StatutLigne.Cast<int>());
			Assert.Contains(" 2 " + Translations.GetText(Translations.DIFFERENCESTROUVEES), cf.MessageFin(DateTime.Now, DateTime.Now));

			cf.NextDiff(1);
			Assert.Equal(v.Volet1.GetFirstCharIndexFromLine(2), v.Volet1.SelectionStart);
			cf.NextDiff(2);
			cf.NextDiff(2);
			Assert.Equal(v.Volet2.GetFirstCharIndexFromLine(4), v.Volet2.SelectionStart);

			// With this search option set, the trailing space of "deux " counts, so the second
			// line turns into a difference.
			cf.Opt.Recherche[1] = true;
			cf.Demarrer(Path.Combine(rep, "1.txt"), Path.Combine(rep, "2.txt"));
			Assert.Equal(new[] { 0, 1, 1, 0, 2 }, v.Volet1.StatutLigne.Cast<int>());

			// The options dialog's Default shows the defaults; Cancel keeps the options as they were.
			FormOptionsCF fo = new FormOptionsCF(cf.Opt);
			fo.Show();
			((Button)fo.Controls.Find("DefautBut", true)[0]).PerformClick();
			Assert.False(((CheckBox)fo.Controls.Find("ChBoxEspaceFin", true)[0]).Checked);
			fo.Close();
			Assert.True(cf.Opt.Recherche[1]);

			// Scrolled down a long file, the band is painted where the box draws the changed line.
			string[] l = Enumerable.Range(1, 200).Select(i => "ligne " + i).ToArray();
			// 200 lines with the 150th changed, in a 300 by 200 pane, so NextDiff has to scroll;
			// Refresh paints at once, and the pixel 150 right and 3 down from where the box draws
			// the selected line must be yellow, read from the screen.
			File.WriteAllLines(Path.Combine(rep, "3.txt"), l);
			l[149] = "autre";
			File.WriteAllLines(Path.Combine(rep, "4.txt"), l);
			v.Volet1.Size = new Size(300, 200);
			v.Show();
			cf.Demarrer(Path.Combine(rep, "3.txt"), Path.Combine(rep, "4.txt"));
			cf.NextDiff(1);
			v.Volet1.Refresh();
			Point p = v.Volet1.PointToScreen(v.Volet1.GetPositionFromCharIndex(v.Volet1.SelectionStart));
			using (Bitmap b = new Bitmap(1, 1))
			{
				using (Graphics g = Graphics.FromImage(b))
					g.CopyFromScreen(p.X + 150, p.Y + 3, 0, 0, new Size(1, 1));
				Assert.Equal(Color.Yellow.ToArgb(), b.GetPixel(0, 0).ToArgb());
			}
			v.Close();
		}

		[Fact]
		public void Tri_ColonnesTailleEtDate()
		{
			ListView l = new ListView();
			string[][] lignes = {
				new[] { "b", "d", "9 Ko", "t", "02/01/2024 10:00" },
				new[] { "a", "d", "12 Ko", "t", "31/12/2023 23:59" },
				new[] { "c", "d", "", "t", "02/01/2024 09:30" } };
			foreach (string[] s in lignes)
			{
				l.Columns.Add(s[0]);
				l.Items.Add(new ListViewItem(s));
			}
			l.Columns.Add("4");
			l.Columns.Add("5");
			GestTri tri = new GestTri();

			// Sizes sort as numbers with the empty one first, whereas as text "12 Ko" would come
			// before "9 Ko"; the same column a second time reverses the order.
			tri.Execute(tri.TRI_RF, l, 2);
			Assert.Equal(new[] { "c", "b", "a" }, l.Items.Cast<ListViewItem>().Select(i => i.Text));
			tri.Execute(tri.TRI_RF, l, 2);
			Assert.Equal(new[] { "a", "b", "c" }, l.Items.Cast<ListViewItem>().Select(i => i.Text));
			// Dates are read day first: the row from the earlier year comes first although its
			// text sorts last, then the two on the same day by time.
			tri.Execute(tri.TRI_RF, l, 4);
			Assert.Equal(new[] { "a", "c", "b" }, l.Items.Cast<ListViewItem>().Select(i => i.Text));
		}
	}
}
