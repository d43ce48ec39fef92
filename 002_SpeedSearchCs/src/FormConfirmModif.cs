/*
 * Confirmation dialog that states how many matches were found in one file and asks whether to
 * modify it. Four answers are encoded as DialogResult values on the buttons: OK for yes, Yes for
 * yes to all, Cancel for no, No for no to all. The caller passes the file name and count to the
 * constructor, which stores them. The Load handler builds the message, so the text is only filled
 * when the form is shown.
 */
namespace Speed_Search_Cs
{
	using System;
  using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FormConfirmModif : System.Windows.Forms.Form
	{
    private System.Windows.Forms.Button OuiBut;
    private System.Windows.Forms.Button OuiTousBut;
    private System.Windows.Forms.Button NonBut;
    private System.Windows.Forms.Button NonTousBut;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.ComponentModel.Container components = null;
    private String NomFichier;
    private int NbTrouve;

    public FormConfirmModif(String nf, int nb)
    {
      InitializeComponent();
      this.Text = Translations.GetText(Translations.CONFIRMATION);
      OuiBut.Text = Translations.GetText(Translations.OUI);
      OuiTousBut.Text = Translations.GetText(Translations.OUIPOURTOUS);
      NonBut.Text = Translations.GetText(Translations.NON);
      NonTousBut.Text = Translations.GetText(Translations.NONPOURTOUS);
      NomFichier = nf;
      NbTrouve = nb;
    }
		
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

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			 System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormConfirmModif));
			 this.OuiBut = new System.Windows.Forms.Button();
			 this.OuiTousBut = new System.Windows.Forms.Button();
			 this.NonBut = new System.Windows.Forms.Button();
			 this.NonTousBut = new System.Windows.Forms.Button();
			 this.label1 = new System.Windows.Forms.Label();
			 this.pictureBox1 = new System.Windows.Forms.PictureBox();
			 this.SuspendLayout();
			 // 
			 // OuiBut
			 // 
       this.OuiBut.DialogResult = System.Windows.Forms.DialogResult.OK;
			 this.OuiBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			 this.OuiBut.Location = new System.Drawing.Point(24, 104);
			 this.OuiBut.Name = "OuiBut";
			 this.OuiBut.Size = new System.Drawing.Size(88, 23);
			 this.OuiBut.TabIndex = 0;
			 this.OuiBut.Text = "Oui";
			 // 
			 // OuiTousBut
			 // 
       this.OuiTousBut.DialogResult = System.Windows.Forms.DialogResult.Yes;
			 this.OuiTousBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			 this.OuiTousBut.Location = new System.Drawing.Point(120, 104);
			 this.OuiTousBut.Name = "OuiTousBut";
			 this.OuiTousBut.Size = new System.Drawing.Size(88, 23);
			 this.OuiTousBut.TabIndex = 1;
			 this.OuiTousBut.Text = "Oui pour tous";
			 // 
			 // NonBut
			 // 
       this.NonBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			 this.NonBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			 this.NonBut.Location = new System.Drawing.Point(216, 104);
			 this.NonBut.Name = "NonBut";
			 this.NonBut.Size = new System.Drawing.Size(88, 23);
			 this.NonBut.TabIndex = 2;
			 this.NonBut.Text = "Non";
			 // 
			 // NonTousBut
			 // 
       this.NonTousBut.DialogResult = System.Windows.Forms.DialogResult.No;
			 this.NonTousBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			 this.NonTousBut.Location = new System.Drawing.Point(312, 104);
			 this.NonTousBut.Name = "NonTousBut";
			 this.NonTousBut.Size = new System.Drawing.Size(88, 23);
			 this.NonTousBut.TabIndex = 3;
			 this.NonTousBut.Text = "Non pour tous";
			 // 
			 // label1
			 // 
			 this.label1.Location = new System.Drawing.Point(56, 16);
			 this.label1.Name = "label1";
			 this.label1.Size = new System.Drawing.Size(360, 80);
			 this.label1.TabIndex = 4;
			 this.label1.Text = "label1";
			 // 
			 // pictureBox1
			 // 
			 this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			 this.pictureBox1.Location = new System.Drawing.Point(16, 16);
			 this.pictureBox1.Name = "pictureBox1";
			 this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			 this.pictureBox1.TabIndex = 5;
			 this.pictureBox1.TabStop = false;
			 // 
			 // FormConfirmModif
			 // 
			 this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			 this.ClientSize = new System.Drawing.Size(424, 134);
			 this.Controls.Add(this.pictureBox1);
			 this.Controls.Add(this.label1);
			 this.Controls.Add(this.NonTousBut);
			 this.Controls.Add(this.NonBut);
			 this.Controls.Add(this.OuiTousBut);
			 this.Controls.Add(this.OuiBut);
			 this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			 this.MaximizeBox = false;
			 this.MinimizeBox = false;
			 this.Name = "FormConfirmModif";
			 this.ShowInTaskbar = false;
			 this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			 this.Text = "Confirmation";
			 this.Load += new System.EventHandler(this.FormConfirmModif_Load);
			 this.ResumeLayout(false);

		}
		#endregion

    private void FormConfirmModif_Load(object sender, System.EventArgs e)
    {
      String pluriel;
      // Only exactly 1 takes the singular text; 0 and every other count use the plural. For a
      // count of 3 the label reads "3", the plural text, the in-file text and " :", then the file
      // name on its own line, a blank line, and the question.
      if (NbTrouve == 1)
        pluriel = " " + Translations.GetText(Translations.OCCURENCETROUVEE);
      else
        pluriel = " " + Translations.GetText(Translations.OCCURENCESTROUVEES);
      label1.Text = NbTrouve + pluriel + " " + Translations.GetText(Translations.DANSLEFICHIER) + " :" + '\n' + NomFichier + "\n\n" + Translations.GetText(Translations.VOULEZVOUSMODIFIER);
    }
	}
}
