/*
 * Paints per-line backgrounds over the text box after each normal paint, chosen from a list of
 * status codes with one entry per line. WndProc lets the base class paint first and then calls
 * DessineLignes. DessineLignes uses the scroll offset and line pitch to find which list entries
 * are visible. It fills empty lines with a solid colour and passes background lines to
 * DessineLigneFond.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using SyncTextBoxLib;

namespace FondTextBoxLib
{
	public class FondTextBox : SyncTextBoxLib.SyncTextBox
	{
		public const int WM_PAINT        = 0x000F;
		public const int LIGNENORMAL     = 0;
		public const int LIGNEFOND       = 1;
		public const int LIGNEVIDE       = 2;
		private const int SRCCOPY		         = 0xCC0020; // dest = source
		private const int SRCAND		         = 0x8800C6; // dest = source AND dest
		[DllImport("gdi32.dll")]
		private static extern int BitBlt(IntPtr hDestDC, int x,int y,int nWidth,int nHeight,IntPtr hSrcDC,int xSrc,int ySrc,int dwRop);

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Each entry must be a boxed int, because DessineLignes unboxes it with a cast. Entry n
		/// belongs to text line n. LIGNEFOND entries get mErrLineColor, LIGNEVIDE entries get
		/// mVideLineColor, and any other value is left as painted.
		/// </summary>
		private System.Collections.ArrayList mStatutLigne = null;
		private System.Drawing.Color mErrLineColor = Color.Yellow;
		private System.Drawing.Color mVideLineColor = Color.Yellow;

		public FondTextBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			mStatutLigne = new System.Collections.ArrayList();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void WndProc(ref Message m)
		{
			// The base paint runs first so the overlay lands on top of the text; drawn the other
			// way round, the text paint would cover it.
			base.WndProc (ref m);
			
			if (m.Msg == WM_PAINT && StatutLigne != null)
			{
				DessineLignes ();
			}
		}

		#region Propriétés
		public ArrayList StatutLigne
		{
			set
			{
				mStatutLigne = value;
			}
			get 
			{
				return mStatutLigne;
			}
		}
		public Color ErrLineColor
		{
			set
			{
				mErrLineColor = value;
			}
			get
			{
				return mErrLineColor;
			}
		}

		public Color VideLineColor
		{
			set
			{
				mVideLineColor = value;
			}
			get
			{
				return mVideLineColor;
			}
		}

		#endregion
		
		private void DessineLignes ()
		{
			Graphics gr = CreateGraphics ();

			Point pt = new Point();
			SendMessage (Handle,EM_GETSCROLLPOS,0 ,ref pt);
			gr.DrawRectangle(System.Drawing.Pens.White,0,0,this.ClientRectangle.Width -1,this.ClientRectangle.Height);
			// The line pitch is read from where the box draws its first two lines; with fewer than
			// two lines, the font height plus one pixel, as Windows' RichEdit draws them.
			int debut2 = GetFirstCharIndexFromLine (1);
			int Lignehaut = debut2 > 0 ? GetPositionFromCharIndex (debut2).Y - GetPositionFromCharIndex (0).Y : Font.Height + 1;
			int nbrpasplein = pt.Y / Lignehaut;
			int nbrpoint = pt.Y - (nbrpasplein * Lignehaut);
			// The loop runs to totpoint inclusive so that a partly shown bottom line is also
			// drawn. It stops early when the status list ends.
			int totpoint = this.ClientRectangle.Height / Lignehaut;

			SolidBrush brosh = new SolidBrush (mErrLineColor);
			SolidBrush brvide = new SolidBrush (mVideLineColor);
			for (int i =0;i <= totpoint && (nbrpasplein + i) < mStatutLigne.Count;++i)
			{
				if ((int)mStatutLigne[nbrpasplein + i] == LIGNEVIDE )
				{
					gr.FillRectangle(brvide,1,i * Lignehaut - nbrpoint +1,this.ClientRectangle.Width -1,Lignehaut);
				}
				else if ((int)mStatutLigne[nbrpasplein + i] == LIGNEFOND)
				{
					DessineLigneFond(gr,brosh,1,i * Lignehaut - nbrpoint +1,this.ClientRectangle.Width -1,Lignehaut);
				}
			}
			gr.Dispose ();
			brosh.Dispose ();
			brvide.Dispose ();
		}
		
		/// <summary>
		/// Copies the target rectangle into a bitmap, fills the rectangle with the brush, then ANDs
		/// the saved pixels back. White background takes the brush colour while dark text stays
		/// dark.
		/// </summary>
		private void DessineLigneFond (Graphics g,SolidBrush br,int x,int y,int width,int height)
		{
			Bitmap bmo = new Bitmap (width,height);
			Graphics gr = Graphics.FromImage (bmo);
			IntPtr hdcMem = gr.GetHdc();
			IntPtr hdcSrc = g.GetHdc();
			int i = BitBlt(hdcMem,0,0,width,height,hdcSrc,x,y,SRCCOPY);
			// The HDC has to be released before FillRectangle, because GDI+ cannot draw through a
			// Graphics whose HDC is held.
			g.ReleaseHdc (hdcSrc);

			g.FillRectangle (br,1,y,width,height);

			hdcSrc = g.GetHdc();
			i = BitBlt(hdcSrc,x,y,width,height,hdcMem,0,0,SRCAND);

			g.ReleaseHdc (hdcSrc);
			gr.ReleaseHdc (hdcMem);
			gr.Dispose();
			bmo.Dispose();
		}
	}
}
