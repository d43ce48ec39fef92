using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyncTextBoxLib
{
	/// <summary>
	/// RichTextBox that keeps a partner box at its own scroll position. The two boxes are meant
	/// to hold the same number of lines, so line n of one faces line n of the other.
	/// </summary>
	public class SyncTextBox : System.Windows.Forms.RichTextBox
	{
		public const int EM_GETSCROLLPOS = 0x04DD;
		public const int EM_SETSCROLLPOS = 0x04DE;
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref Point lParam);

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private SyncTextBox mPartenaire = null;
		// Set while this box moves its partner, so the partner's own scroll event does not come back.
		private bool mSynchro = false;

		public SyncTextBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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

		#region Propriétés
		public SyncTextBox Partenaire
		{
			set
			{
				mPartenaire = value;
			}
			get
			{
				return mPartenaire;
			}
		}
		#endregion

		protected override void OnVScroll(EventArgs e)
		{
			base.OnVScroll (e);
			SynchroPartenaire ();
		}

		protected override void OnHScroll(EventArgs e)
		{
			base.OnHScroll (e);
			SynchroPartenaire ();
		}

		/// <summary>
		/// Gives the partner this box's scroll position, in pixels.
		/// </summary>
		private void SynchroPartenaire ()
		{
			if (mPartenaire == null || mSynchro || mPartenaire.mSynchro)
				return;

			Point pt = new Point();
			SendMessage (Handle,EM_GETSCROLLPOS,0,ref pt);
			mSynchro = true;
			SendMessage (mPartenaire.Handle,EM_SETSCROLLPOS,0,ref pt);
			mSynchro = false;
			mPartenaire.Invalidate ();
		}
	}
}
