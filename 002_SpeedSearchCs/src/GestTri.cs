/*
 * Sorts the file list views by a clicked column and marks that column's header with a sort arrow.
 * Execute picks the list from its TRI_* id (lists of 5, 6 and 5 columns) and assigns a comparer
 * that matches the column's content: text, size, integer or date. It then redraws the native
 * header through DessineHeaders and flips that column's direction flag. The constructor draws
 * three 13×13 bitmaps once: blank, ascending and descending. Their GDI handles are reused on every
 * click.
 */
using System; using System.Collections; using System.ComponentModel; using System.Drawing; using System.Runtime.InteropServices; using System.Windows.Forms;
namespace Speed_Search_Cs
{
	public class GestTri
	{
		/// <summary>
		/// Called with item ID 0 on the list view's handle to reach the list view's header child
		/// control.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern System.IntPtr GetDlgItem(System.IntPtr hDlg, int nIDDlgItem);
		/// <summary>
		/// HDITEM is a class, so it is marshalled as a pointer, which is what HDM_SETITEM expects
		/// in lParam.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern int SendMessage(System.IntPtr hWnd, uint Msg, uint wParam, HDITEM lparam);

		const int HDI_FORMAT = 0x4;
		const int HDI_BITMAP = 0x10;
		const int HDF_RIGHT = 0x0001;
		const int HDF_BITMAP = 0x2000;
		const int HDF_STRING = 0x4000;
		const int HDF_BITMAP_ON_RIGHT = 0x1000;
		const int HDM_FIRST = 0x1200;
		/// <summary>
		/// 0x1200 + 12 gives 0x120C.
		/// </summary>
		const int HDM_SETITEM = (HDM_FIRST + 12);

		/// <summary>
		/// Field order must match the native header item layout, because the header reads it by
		/// position. CharSet.Auto sets how pszText is marshalled.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public class HDITEM {
			public int mask;
			public int cxy;
			public string pszText;
			public int hbm;
			public int cchTextMax;
			public int fmt;
			public int lParam;
			public int iImage;
			public int iOrder;
		} 

		/// <summary>
		/// BmpVide is a blank square in the control colour. BmpAsc and BmpDesc are copies of it
		/// with an arrow drawn on.
		/// </summary>
		Bitmap BmpVide;
		Bitmap BmpAsc;
		Bitmap BmpDesc;
		// Their native handles, made once and handed to every header.
		int HbmVide;
		int HbmAsc;
		int HbmDesc;

		/// <summary>
		/// Values passed as NumLv to Execute to say which list view was clicked.
		/// </summary>
		public int TRI_RF = 0;
		public int TRI_RDF = 1;
		public int TRI_CD = 2;
	
		/// <summary>
		/// One flag per column. True means the next click on that column sorts ascending. The array
		/// lengths match the column counts that Execute and DessineHeaders use.
		/// </summary>
		bool[] TriRF = new bool[5];
		bool[] TriRDF = new bool[6];
		bool[] TriCD = new bool[5];

		/// <summary>
		/// All columns start ascending. The arrow bitmaps must exist before any Execute call,
		/// because DessineHeaders uses their handles.
		/// </summary>
		public GestTri()
		{
			int i;
			for(i = 0;i < 5;i++)
				TriRF[i] = true;
			for(i = 0;i < 6;i++)
				TriRDF[i] = true;
			for(i = 0;i < 5;i++)
				TriCD[i] = true;
			DessineFleches();
		}

		/// <summary>
		/// Assigning ListViewItemSorter makes the list view sort with the new comparer. For
		/// example, on the first click on column 2 of TRI_RF, TriRF[2] is true, so sizes sort
		/// ascending and the header shows the up arrow. The flag then becomes false, so the second
		/// click sorts descending.
		/// </summary>
		public void Execute(int NumLv,ListView L,int col)
		{
			int i;
			if(NumLv == TRI_RF)
			{
				switch(col){
					case 0:
					case 1:
					case 3:
						L.ListViewItemSorter = new StringItemComparer(col,TriRF[col]);
						break;
					case 2:
						L.ListViewItemSorter = new TailleItemComparer(col,TriRF[col]);
						break;
					case 4:
						L.ListViewItemSorter = new DateItemComparer(col,TriRF[col]);
						break;
				}
			
				// Every other column is reset to ascending, so moving to a new column always
				// starts ascending.
				for(i = 0;i < 5;i++)
					if(i != (col))
						TriRF[i] = true;
				// The header is drawn before the flag is flipped, so the arrow shows the direction
				// just applied, not the next one.
				DessineHeaders(TriRF[col],col,L,5);
				TriRF[col] = !TriRF[col];
				return;
			}

			if(NumLv == TRI_RDF)
			{
				switch(col){
					case 0:
					case 2:
					case 4:
						L.ListViewItemSorter = new StringItemComparer(col,TriRDF[col]);
						break;
					case 1:
						L.ListViewItemSorter = new IntItemComparer(col,TriRDF[col]);
						break;
					case 3:
						L.ListViewItemSorter = new TailleItemComparer(col,TriRDF[col]);
						break;
					case 5:
						L.ListViewItemSorter = new DateItemComparer(col,TriRDF[col]);
						break;
				}

				for(i = 0;i < 6;i++)
					if(i != (col))
						TriRDF[i] = true;
				DessineHeaders(TriRDF[col],col,L,6);
				TriRDF[col] = !TriRDF[col];
				return;
			}

			if(NumLv == TRI_CD)
			{
				switch(col){
					case 0:
					case 1:
					case 2:
						L.ListViewItemSorter = new StringItemComparer(col,TriCD[col]);
					break;
					case 3:
					case 4:
						L.ListViewItemSorter = new DateItemComparer(col,TriCD[col]);
					break;
				}

				for(i = 0;i < 5;i++)
					if(i != (col))
						TriCD[i] = true;
				DessineHeaders(TriCD[col],col,L,5);
				TriCD[col] = !TriCD[col];
			}
		}
		 

		/// <summary>
		/// Rewrites each of the NbCol header items. The column at ind gets the up or down arrow and
		/// every other column gets the blank bitmap, which clears any arrow left from an earlier
		/// sort.
		/// </summary>
		void DessineHeaders(bool asc,int ind,ListView L,int NbCol)
		{
			int i;
			// One HDITEM is reused across columns. It is safe because mask, fmt, pszText and hbm
			// are all set again on each pass.
			HDITEM hitem = new HDITEM();
 
			for(i = 0;i < NbCol;i++)
			{
				hitem.mask = HDI_BITMAP | HDI_FORMAT;
					
				// The column titled with the translated size label is right-aligned. Every other
				// column shows its bitmap to the right of its text.
				if(L.Columns[i].Text == Translations.GetText(Translations.TAILLE))
					hitem.fmt = (int) HDF_RIGHT | HDF_BITMAP | HDF_STRING;
				else
					hitem.fmt = (int) HDF_BITMAP | HDF_BITMAP_ON_RIGHT | HDF_STRING;

				hitem.pszText = L.Columns[i].Text;
				if(i != ind)
					hitem.hbm = HbmVide;
				else
					if(asc)
						hitem.hbm = HbmAsc;
					else
						hitem.hbm = HbmDesc;
				SendMessage(GetDlgItem(L.Handle,0),HDM_SETITEM,(uint)i,hitem);
			}
		}

	
		/// <summary>
		/// The triangles span x 2..10 and y 4..8. The ascending one has its apex at y 4, pointing
		/// up, and the descending one points down. The GDI handles are made last, after drawing, so
		/// they carry the arrows.
		/// </summary>
		void DessineFleches()
		{
			int i,j;
			BmpVide = new Bitmap(13,13);
			for(i = 0;i < BmpVide.Height;i++)
				for(j = 0;j < BmpVide.Width;j++)
					BmpVide.SetPixel(i,j,SystemColors.Control);

			// Starting from a copy of BmpVide gives each arrow bitmap the same control-colour
			// background.
			BmpAsc = new Bitmap(BmpVide,13,13);
			Graphics BmpG = Graphics.FromImage(BmpAsc);
			int Centre = 2;

			Brush brushEllipse = new SolidBrush(Color.FromArgb(172,168,153));
			Pen penEllipse = new Pen(Color.FromArgb(172,168,153));

			Point[] S = new Point[4] {new Point(Centre,8),new Point(Centre+4,4),
										 new Point(Centre+8,8),new Point(Centre,8)}; 
			BmpG.DrawPolygon(penEllipse,S);
			BmpG.FillPolygon(brushEllipse,S);
			BmpG.Dispose();

			BmpDesc = new Bitmap(BmpVide,13,13);
			BmpG = Graphics.FromImage(BmpDesc);
			Point[] S2 = new Point[4] {new Point(Centre,4),new Point(Centre+4,8),
										  new Point(Centre+8,4),new Point(Centre,4)}; 
			BmpG.DrawPolygon(penEllipse,S2);
			BmpG.FillPolygon(brushEllipse,S2);
			BmpG.Dispose();
			penEllipse.Dispose();
			brushEllipse.Dispose();

			HbmVide = (int) BmpVide.GetHbitmap();
			HbmAsc = (int) BmpAsc.GetHbitmap();
			HbmDesc = (int) BmpDesc.GetHbitmap();
		}
	}

	/// <summary>
	/// Compares the column's sub-item text with string.Compare. The result is multiplied by sens,
	/// which is +1 for ascending and -1 for descending, to reverse the order.
	/// </summary>
	internal class StringItemComparer: IComparer
	{
		private int col;
		private int sens;
		public StringItemComparer(int column,bool asc)
		{
			col = column;
			if(asc)
				sens = 1;
			else
				sens = -1;
		}

		public int Compare(Object x,Object y)
		{
			// Renvoie <0 si x < y
			// 0 si x = y
			// >0 si x > y
			
			ListViewItem s1 = (ListViewItem) x;
			ListViewItem s2 = (ListViewItem) y;
			return string.Compare(s1.SubItems[col].Text,s2.SubItems[col].Text)*sens;
		}


	}


	/// <summary>
	/// Sorts size text as numbers. Empty text sorts before any size when ascending, and identical
	/// text compares equal.
	/// </summary>
	internal class TailleItemComparer: IComparer
	{
		private int col;
		private int sens;
		public TailleItemComparer(int column,bool asc)
		{
			col = column;
			if(asc)
				sens = 1;
			else
				sens = -1;
		}

		public int Compare(Object x,Object y)
		{
			int ret;
			ListViewItem s1 = (ListViewItem) x;
			ListViewItem s2 = (ListViewItem) y;
			string str1 = s1.SubItems[col].Text;
			string str2 = s2.SubItems[col].Text;
			if(str1 == str2)
				ret = 0;
			else
				if((str1 == "")&&(str2 != ""))
					ret = -1;
				else
					if((str1 != "")&&(str2 == ""))
						ret = 1;
					else
					{
						// Drops the last three characters before parsing. A value such as "1500
						// KB" becomes 1500. Distinct texts with the same number fall to the else
						// branch and give 1.
						int nb1 = Convert.ToInt32(str1.Substring(0,str1.Length-3));
						int nb2 = Convert.ToInt32(str2.Substring(0,str2.Length-3));
						if(nb1 < nb2)
							ret = -1;
						else
							ret = 1;
					}
			return ret*sens;
		}
	}

	/// <summary>
	/// Expects the fixed dd/MM/yyyy HH:mm text made by FileTimeToString. A "-" sorts before any
	/// date when ascending.
	/// </summary>
	internal class DateItemComparer: IComparer
	{
		private int col;
		private int sens;
		public DateItemComparer(int column,bool asc)
		{
			col = column;
			if(asc)
				sens = 1;
			else
				sens = -1;
		}

		public int Compare(Object x,Object y)	//31/12/1999 23:59
		{
			int ret;
			ListViewItem s1 = (ListViewItem) x;
			ListViewItem s2 = (ListViewItem) y;
			string str1 = s1.SubItems[col].Text;
			string str2 = s2.SubItems[col].Text;
			if(str1 == str2)
				ret = 0;
			else
				if((str1 != "-")&&(str2 == "-"))
					ret = 1;
				else
					if((str1 == "-")&&(str2 != "-"))
						ret = -1;
					else
					{
						// Compares the fixed-position pieces in order: year, month, day, hour,
						// then minute. Each later piece is checked only when all earlier ones are
						// equal. Because every piece is zero-padded to a fixed width, comparing
						// them as text gives chronological order.
						ret = string.Compare(str1.Substring(6,4),str2.Substring(6,4));
						if(ret == 0)
						{
							ret = string.Compare(str1.Substring(3,2),str2.Substring(3,2));
							if(ret == 0)
							{
								ret = string.Compare(str1.Substring(0,2),str2.Substring(0,2));
								if(ret == 0)
								{
									ret = string.Compare(str1.Substring(11,2),str2.Substring(11,2));
									if(ret == 0)
										ret = string.Compare(str1.Substring(14,2),str2.Substring(14,2));
								}
							}
						}
					}
			return ret*sens;
		}
	}

	/// <summary>
	/// Parses the whole sub-item text as an integer. Equal numbers give 0, otherwise ±sens.
	/// </summary>
	internal class IntItemComparer: IComparer
	{
		private int col;
		private int sens;
		public IntItemComparer(int column,bool asc)
		{
			col = column;
			if(asc)
				sens = 1;
			else
				sens = -1;
		}

		public int Compare(Object x,Object y)
		{
			ListViewItem s1 = (ListViewItem) x;
			ListViewItem s2 = (ListViewItem) y;
			int nb1 = Convert.ToInt32(s1.SubItems[col].Text);
			int nb2 = Convert.ToInt32(s2.SubItems[col].Text);
			if(nb1 < nb2)
				return -1*sens;
			else
				if(nb1 > nb2)
					return sens;
				else
					return 0;
		}


	}
}
