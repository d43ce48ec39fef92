/*
 * Dialog with three choices: order, enter a registration code, or close. Ordering opens
 * FormChoixPaiement modally and leaves this dialog open. Entering a code opens FormCode and closes
 * this dialog only if InfosUtil.Enreg is true afterwards. Closing returns OK through butFermer's
 * DialogResult, and the Enter key does the same through AcceptButton.
 */
namespace Speed_Search_Cs
{
	using System;
  using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FormDepasse : System.Windows.Forms.Form
	{
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button butCommander;
    private System.Windows.Forms.Button butCode;
    private System.Windows.Forms.Button butFermer;
		private System.ComponentModel.Container components = null;

		public FormDepasse()
		{
			InitializeComponent();
      this.Text = Translations.GetText(Translations.VERSIONEVALUATION);
      label1.Text = Translations.GetText(Translations.EVALUATIONTERMINEE);
      label2.Text = Translations.GetText(Translations.CLIQUEZCOMMANDER);
      butCommander.Text = Translations.GetText(Translations.COMMANDER);
      butCode.Text = Translations.GetText(Translations.ENTRERMONCODE);
      butFermer.Text = Translations.GetText(Translations.FERMER);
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.butCommander = new System.Windows.Forms.Button();
			this.butCode = new System.Windows.Forms.Button();
			this.butFermer = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 40);
			this.label1.TabIndex = 3;
			this.label1.Text = "text";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(16, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(320, 40);
			this.label2.TabIndex = 4;
			this.label2.Text = "text";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// butCommander
			// 
			this.butCommander.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCommander.Location = new System.Drawing.Point(16, 120);
			this.butCommander.Name = "butCommander";
			this.butCommander.Size = new System.Drawing.Size(96, 23);
			this.butCommander.TabIndex = 0;
			this.butCommander.Text = "Commander";
			this.butCommander.Click += new System.EventHandler(this.butCommander_Click);
			// 
			// butCode
			// 
			this.butCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCode.Location = new System.Drawing.Point(120, 120);
			this.butCode.Name = "butCode";
			this.butCode.Size = new System.Drawing.Size(96, 23);
			this.butCode.TabIndex = 1;
			this.butCode.Text = "Entrer mon code";
			this.butCode.Click += new System.EventHandler(this.butCode_Click);
			// 
			// butFermer
			// 
			this.butFermer.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butFermer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butFermer.Location = new System.Drawing.Point(224, 120);
			this.butFermer.Name = "butFermer";
			this.butFermer.Size = new System.Drawing.Size(96, 23);
			this.butFermer.TabIndex = 2;
			this.butFermer.Text = "Fermer";
			// 
			// FormDepasse
			// 
			this.AcceptButton = this.butFermer;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 151);
			this.Controls.Add(this.butFermer);
			this.Controls.Add(this.butCode);
			this.Controls.Add(this.butCommander);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDepasse";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Version d\'évaluation";
			this.ResumeLayout(false);

		}
		#endregion

    private void butCode_Click(object sender, System.EventArgs e)
    {
      FormCode F = new FormCode();
      F.ShowDialog();
      // The registration flag decides whether to close, not FormCode's dialog result, because
      // FormCode also returns OK after rejecting a code.
      if (InfosUtil.Enreg)
        Close();
    }

    private void butCommander_Click(object sender, System.EventArgs e)
    {
      FormChoixPaiement F = new FormChoixPaiement();
      F.ShowDialog();
    }
	}
}
