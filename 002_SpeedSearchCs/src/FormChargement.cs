/*
 * Shows a small fixed, topmost tool window centred on screen, with one label filling it; once the
 * designer setup has run, the label's text is replaced by the translated loading-extensions
 * message.
 */
namespace Speed_Search_Cs
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

   public class FormChargement : System.Windows.Forms.Form
   {
      private System.Windows.Forms.Label label1;
	   /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormChargement()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
           // Set after InitializeComponent, which otherwise leaves the designer's French text in
           // the label.
           label1.Text = Translations.GetText(Translations.CHARGEEXTENSIONSENCOURS);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "Chargement des extensions en cours ...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormChargement
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(226, 34);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChargement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);

		}
		#endregion
   }
}
