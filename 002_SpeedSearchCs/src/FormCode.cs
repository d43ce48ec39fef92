/*
 * Registration dialog where the user types a name and a code. butValider_Click checks that both
 * fields are non-empty and asks Codeur.VerifieCode whether the code matches the name. On success
 * it calls InfosUtil.Enregistre before congratulating the user. Cancel needs no handler:
 * CancelButton and the button's own DialogResult close the dialog with Cancel on Escape or click.
 */
namespace Speed_Search_Cs
{
	using System;
  using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FormCode : System.Windows.Forms.Form
	{
    private System.Windows.Forms.Button butAnnuler;
    private System.Windows.Forms.Button butValider;
    private System.Windows.Forms.TextBox txbNom;
    private System.Windows.Forms.TextBox txbCode;
    private System.Windows.Forms.Label labelNom;
    private System.Windows.Forms.Label labelCode;
		private System.ComponentModel.Container components = null;

		public FormCode()
		{
			InitializeComponent();
			this.Text = Translations.GetText(Translations.ENREGISTREMENTLOGICIEL);
      labelNom.Text = Translations.GetText(Translations.NOMPRENOM);
      labelCode.Text = Translations.GetText(Translations.CODEENREGISTREMENT);
      butAnnuler.Text = Translations.GetText(Translations.CANCEL);
      butValider.Text = Translations.GetText(Translations.VALIDER);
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
			this.txbNom = new System.Windows.Forms.TextBox();
			this.txbCode = new System.Windows.Forms.TextBox();
			this.labelNom = new System.Windows.Forms.Label();
			this.labelCode = new System.Windows.Forms.Label();
			this.butAnnuler = new System.Windows.Forms.Button();
			this.butValider = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txbNom
			// 
			this.txbNom.Location = new System.Drawing.Point(16, 24);
			this.txbNom.Name = "txbNom";
			this.txbNom.Size = new System.Drawing.Size(264, 20);
			this.txbNom.TabIndex = 0;
			this.txbNom.Text = "";
			// 
			// txbCode
			// 
			this.txbCode.Location = new System.Drawing.Point(16, 72);
			this.txbCode.Name = "txbCode";
			this.txbCode.Size = new System.Drawing.Size(144, 20);
			this.txbCode.TabIndex = 1;
			this.txbCode.Text = "";
			// 
			// labelNom
			// 
			this.labelNom.Location = new System.Drawing.Point(16, 8);
			this.labelNom.Name = "labelNom";
			this.labelNom.Size = new System.Drawing.Size(100, 16);
			this.labelNom.TabIndex = 4;
			this.labelNom.Text = "Nom prénom";
			// 
			// labelCode
			// 
			this.labelCode.Location = new System.Drawing.Point(16, 56);
			this.labelCode.Name = "labelCode";
			this.labelCode.Size = new System.Drawing.Size(152, 16);
			this.labelCode.TabIndex = 5;
			this.labelCode.Text = "Code d\'enregistrement";
			// 
			// butAnnuler
			// 
			this.butAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butAnnuler.Location = new System.Drawing.Point(64, 112);
			this.butAnnuler.Name = "butAnnuler";
			this.butAnnuler.TabIndex = 2;
			this.butAnnuler.Text = "Annuler";
			// 
			// butValider
			// 
			this.butValider.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butValider.Location = new System.Drawing.Point(152, 112);
			this.butValider.Name = "butValider";
			this.butValider.TabIndex = 3;
			this.butValider.Text = "Valider";
			this.butValider.Click += new System.EventHandler(this.butValider_Click);
			// 
			// FormCode
			// 
			this.AcceptButton = this.butValider;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butAnnuler;
			this.ClientSize = new System.Drawing.Size(296, 143);
			this.Controls.Add(this.butValider);
			this.Controls.Add(this.butAnnuler);
			this.Controls.Add(this.labelCode);
			this.Controls.Add(this.labelNom);
			this.Controls.Add(this.txbCode);
			this.Controls.Add(this.txbNom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Enregistrement du logiciel";
			this.ResumeLayout(false);

		}
		#endregion

    private void butValider_Click(object sender, System.EventArgs e)
    {
      // Both empty checks return before DialogResult is set, so the dialog stays open for
      // correction. A name or code made only of spaces passes them.
      if (txbNom.Text == "")
      {
        MessageBox.Show(Translations.GetText(Translations.ENTRERNOMPRENOM), Translations.GetText(Translations.ERREUR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      if (txbCode.Text == "")
      {
        MessageBox.Show(Translations.GetText(Translations.ENTRERCODE), Translations.GetText(Translations.ERREUR), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      // DialogResult is set before verification, so the modal dialog closes with OK once this
      // handler returns, whether or not the code verifies. FormDepasse judges success by
      // InfosUtil.Enreg rather than by this result.
      this.DialogResult = DialogResult.OK;
      if (!Codeur.VerifieCode(txbNom.Text, txbCode.Text))
      {
        MessageBox.Show(Translations.GetText(Translations.MAUVAISCODE), Translations.GetText(Translations.ERREUR), MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // Reached only when VerifieCode returns true; the registration is recorded before the
      // success message is shown.
      InfosUtil.Enregistre();
      MessageBox.Show(Translations.GetText(Translations.CODECORRECT), Translations.GetText(Translations.FELICITATIONS), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
	}
}
