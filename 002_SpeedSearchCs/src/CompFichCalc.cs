using System;
using System.Collections;
using System.Windows.Forms;

namespace Speed_Search_Cs
{
	/// <summary>
	/// Compares the formatted lines of two files. Identical runs come from a longest common
	/// subsequence of the lines; between two identical runs, the lines of file 1 and file 2 are
	/// paired as different as far as both have lines, the rest is only in one file (index -1 for
	/// the other). Resultat holds the DiffFich blocks in file order.
	/// </summary>
	public class CompFichCalc
	{
		public ArrayList Lines1 = new ArrayList();
		public ArrayList Lines2 = new ArrayList();
		public ArrayList Resultat = new ArrayList();
		public int NbDiff = 0;
		public bool Stop = false;

		public void Execute()
		{
			Resultat.Clear();
			NbDiff = 0;
			Stop = false;

			int n1 = Lines1.Count;
			int n2 = Lines2.Count;

			// The common start and end are identical whatever lies between them, so only the
			// middle goes through the longest common subsequence.
			int deb = 0;
			while (deb < n1 && deb < n2 && Lines1[deb].Equals(Lines2[deb]))
				deb++;
			int fin = 0;
			while (fin < n1-deb && fin < n2-deb && Lines1[n1-1-fin].Equals(Lines2[n2-1-fin]))
				fin++;

			int l1 = n1-deb-fin;
			int l2 = n2-deb-fin;

			// Lcs[i,j] is the length of the longest common subsequence of the middle lines from i
			// in file 1 and from j in file 2.
			int[,] Lcs = new int[l1+1,l2+1];
			for (int i = l1-1; i >= 0 && !Stop; i--)
			{
				for (int j = l2-1; j >= 0; j--)
				{
					if (Lines1[deb+i].Equals(Lines2[deb+j]))
						Lcs[i,j] = Lcs[i+1,j+1]+1;
					else
						Lcs[i,j] = Math.Max(Lcs[i+1,j],Lcs[i,j+1]);
				}
				// Lets Arreter set Stop during a long comparison.
				Application.DoEvents();
			}
			if (Stop)
				return;

			AjouteBloc(0,0,deb,DiffFich.CHIDENT);

			int i1 = 0, i2 = 0;
			int ecart1 = 0, ecart2 = 0;	// Debut des lignes differentes en cours
			while (i1 < l1 && i2 < l2)
			{
				if (Lines1[deb+i1].Equals(Lines2[deb+i2]))
				{
					AjouteEcart(deb+ecart1,i1-ecart1,deb+ecart2,i2-ecart2);
					AjouteBloc(deb+i1,deb+i2,1,DiffFich.CHIDENT);
					i1++;
					i2++;
					ecart1 = i1;
					ecart2 = i2;
				}
				else if (Lcs[i1+1,i2] >= Lcs[i1,i2+1])
					i1++;
				else
					i2++;
			}
			AjouteEcart(deb+ecart1,l1-ecart1,deb+ecart2,l2-ecart2);

			AjouteBloc(n1-fin,n2-fin,fin,DiffFich.CHIDENT);
		}

		/// <summary>
		/// Lines between two identical runs: paired as far as both files have lines, the rest
		/// only in the longer side.
		/// </summary>
		private void AjouteEcart(int ind1,int len1,int ind2,int len2)
		{
			int commun = Math.Min(len1,len2);

			AjouteBloc(ind1,ind2,commun,DiffFich.CHDIFF);
			AjouteBloc(ind1+commun,-1,len1-commun,DiffFich.CHONLY1);
			AjouteBloc(-1,ind2+commun,len2-commun,DiffFich.CHONLY2);
		}

		private void AjouteBloc(int ind1,int ind2,int len,int st)
		{
			if (len == 0)
				return;

			// Identical lines that follow each other make one block.
			if (st == DiffFich.CHIDENT && Resultat.Count != 0 && ((DiffFich)Resultat[Resultat.Count-1]).Statut == DiffFich.CHIDENT)
			{
				((DiffFich)Resultat[Resultat.Count-1]).AjouteLength(len);
				return;
			}

			Resultat.Add(new DiffFich(ind1,ind2,len,st));
			if (st != DiffFich.CHIDENT)
				NbDiff++;
		}
	}
}
