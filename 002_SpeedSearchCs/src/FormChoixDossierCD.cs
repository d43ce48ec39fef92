/*
 * Asks which of two folders an action applies to. The caller's action text becomes the title and,
 * followed by the file name, the prompt. The choice comes back through NumDoss.
 */
namespace Speed_Search_Cs
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

   public class FormChoixDossierCD : System.Windows.Forms.Form
   {
      /// <summary>
      /// Starts at 1, matching the first radio button, which is checked by default; Cancel leaves
      /// it unchanged.
      /// </summary>
      public int NumDoss=1;
 
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Button OKBut;
      private System.Windows.Forms.Button AnnulerBut;
      private System.Windows.Forms.RadioButton RadioDoss1;
      private System.Windows.Forms.RadioButton RadioDoss2;
       
		private System.ComponentModel.Container components = null;
		public FormChoixDossierCD(string action, string nomfich)
		{
			InitializeComponent();
            RadioDoss1.Text = Translations.GetText(Translations.DUDOSSIER)+" N°1";
            RadioDoss2.Text = Translations.GetText(Translations.DUDOSSIER)+ " N°2";
            AnnulerBut.Text = Translations.GetText(Translations.CANCEL);
            Text = action;
            label1.Text = action+" "+nomfich;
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
            this.RadioDoss1 = new System.Windows.Forms.RadioButton();
            this.RadioDoss2 = new System.Windows.Forms.RadioButton();
            this.OKBut = new System.Windows.Forms.Button();
            this.AnnulerBut = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // RadioDoss1
            // 
            this.RadioDoss1.Checked = true;
            this.RadioDoss1.Location = new System.Drawing.Point(16, 32);
            this.RadioDoss1.Name = "RadioDoss1";
            this.RadioDoss1.Size = new System.Drawing.Size(144, 24);
            this.RadioDoss1.TabIndex = 1;
            this.RadioDoss1.TabStop = true;
            this.RadioDoss1.Text = "du dossier N°1";
            // 
            // RadioDoss2
            // 
            this.RadioDoss2.Location = new System.Drawing.Point(16, 56);
            this.RadioDoss2.Name = "RadioDoss2";
            this.RadioDoss2.Size = new System.Drawing.Size(144, 24);
            this.RadioDoss2.TabIndex = 2;
            this.RadioDoss2.Text = "du dossier N°2";
            // 
            // OKBut
            // 
            this.OKBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKBut.Location = new System.Drawing.Point(192, 88);
            this.OKBut.Name = "OKBut";
            this.OKBut.TabIndex = 3;
            this.OKBut.Text = "OK";
            this.OKBut.Click += new System.EventHandler(this.OKBut_Click);
            // 
            // AnnulerBut
            // 
            this.AnnulerBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AnnulerBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.AnnulerBut.Location = new System.Drawing.Point(104, 88);
            this.AnnulerBut.Name = "AnnulerBut";
            this.AnnulerBut.TabIndex = 4;
            this.AnnulerBut.Text = "Annuler";
            // 
            // FormChoixDossierCD
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(370, 120);
            this.Controls.Add(this.AnnulerBut);
            this.Controls.Add(this.OKBut);
            this.Controls.Add(this.RadioDoss2);
            this.Controls.Add(this.RadioDoss1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormChoixDossierCD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormChoixDossierCD";
            this.ResumeLayout(false);
		}
		#endregion

        private void OKBut_Click(object sender, System.EventArgs e)
        {
            // OK closes the dialog through its DialogResult. This handler only moves the answer to
            // 2 when the second button is checked, so it never sets 1 back.
            if (RadioDoss2.Checked)
                NumDoss=2;
        }
   }
}
