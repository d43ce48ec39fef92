/*
 * Dialog offering two ways to order. The first button passes a web address through
 * MenuFichier.OuvreAvecBureau and starts it as a process. The second opens FormBonCommande
 * modally; when that form returns OK, this dialog hides, shows the e-mail address the order form
 * collected, and closes. The constructor replaces the title and every designer caption with
 * Translations.GetText lookups, so the designer texts are only seen in the designer. The cancel
 * button simply closes the form.
 */
namespace Speed_Search_Cs
{
	using System;
  using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FormChoixPaiement : System.Windows.Forms.Form
	{
    private System.Windows.Forms.Button butPayCB;
    private System.Windows.Forms.Button butPayCheque;
    private System.Windows.Forms.Button butFermer;
    private System.Windows.Forms.Label labelCarteBancaire;
    private System.Windows.Forms.Label labelReception24;
    private System.Windows.Forms.Label labelAutreMode;
    private System.Windows.Forms.Label labelReception5J;
    private System.Windows.Forms.Label labelInfosCB;
    private System.Windows.Forms.Label labelInfosCheque;
		private System.ComponentModel.Container components = null;

		public FormChoixPaiement()
		{
			// InitializeComponent must run first, because the captions below are assigned to
			// controls it creates. Calling it afterwards would reset them to the designer texts.
			InitializeComponent();
			this.Text = Translations.GetText(Translations.COMMANDER);
      labelCarteBancaire.Text = Translations.GetText(Translations.PAIEMENTCBLIGNE);
      labelReception24.Text = Translations.GetText(Translations.RECEPTIONCODE24H);
      labelInfosCB.Text = Translations.GetText(Translations.INFOSPAIEMENTCB);
      butPayCB.Text = Translations.GetText(Translations.PAGECOMMANDEINTERNET);
      labelAutreMode.Text = Translations.GetText(Translations.AUTRESPAIEMENTS);
      labelReception5J.Text = Translations.GetText(Translations.RECEPTIONCODE5J);
      labelInfosCheque.Text = Translations.GetText(Translations.INFOSPAIEMENTCHEQUE);
      butPayCheque.Text = Translations.GetText(Translations.AFFICHERBONCOMMANDE);
      butFermer.Text = Translations.GetText(Translations.CANCEL);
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
      this.labelCarteBancaire = new System.Windows.Forms.Label();
      this.labelReception24 = new System.Windows.Forms.Label();
      this.labelInfosCB = new System.Windows.Forms.Label();
      this.butPayCB = new System.Windows.Forms.Button();
      this.labelAutreMode = new System.Windows.Forms.Label();
      this.labelReception5J = new System.Windows.Forms.Label();
      this.labelInfosCheque = new System.Windows.Forms.Label();
      this.butPayCheque = new System.Windows.Forms.Button();
      this.butFermer = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // labelCarteBancaire
      // 
      this.labelCarteBancaire.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelCarteBancaire.ForeColor = System.Drawing.Color.Red;
      this.labelCarteBancaire.Location = new System.Drawing.Point(16, 16);
      this.labelCarteBancaire.Name = "labelCarteBancaire";
      this.labelCarteBancaire.Size = new System.Drawing.Size(360, 16);
      this.labelCarteBancaire.TabIndex = 3;
      this.labelCarteBancaire.Text = "Paiement par Carte Bancaire en ligne";
      // 
      // labelReception24
      // 
      this.labelReception24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelReception24.Location = new System.Drawing.Point(16, 40);
      this.labelReception24.Name = "labelReception24";
      this.labelReception24.Size = new System.Drawing.Size(352, 23);
      this.labelReception24.TabIndex = 4;
      this.labelReception24.Text = "Réception de votre code par e-mail dans les 24 h";
      // 
      // labelInfosCB
      // 
      this.labelInfosCB.Location = new System.Drawing.Point(16, 64);
      this.labelInfosCB.Name = "labelInfosCB";
      this.labelInfosCB.Size = new System.Drawing.Size(368, 32);
      this.labelInfosCB.TabIndex = 5;
      this.labelInfosCB.Text = "Le paiement de votre licence s\'effectue directement et immédiatement par carte ban" +
        "caire sur le serveur 100% sécurisé de PayPal.";
      // 
      // butPayCB
      // 
      this.butPayCB.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.butPayCB.Location = new System.Drawing.Point(40, 104);
      this.butPayCB.Name = "butPayCB";
      this.butPayCB.Size = new System.Drawing.Size(320, 23);
      this.butPayCB.TabIndex = 0;
      this.butPayCB.Text = "Cliquez ici pour accéder à la page de commande sur Internet";
      this.butPayCB.Click += new System.EventHandler(this.butPayCB_Click);
      // 
      // labelAutreMode
      // 
      this.labelAutreMode.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelAutreMode.ForeColor = System.Drawing.Color.Red;
      this.labelAutreMode.Location = new System.Drawing.Point(16, 152);
      this.labelAutreMode.Name = "labelAutreMode";
      this.labelAutreMode.Size = new System.Drawing.Size(344, 16);
      this.labelAutreMode.TabIndex = 6;
      this.labelAutreMode.Text = "Autres modes de paiement";
      // 
      // labelReception5J
      // 
      this.labelReception5J.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelReception5J.Location = new System.Drawing.Point(16, 176);
      this.labelReception5J.Name = "labelReception5J";
      this.labelReception5J.Size = new System.Drawing.Size(336, 16);
      this.labelReception5J.TabIndex = 7;
      this.labelReception5J.Text = "Réception de votre code par e-mail dans les 5-7 jours";
      // 
      // labelInfosCheque
      // 
      this.labelInfosCheque.Location = new System.Drawing.Point(16, 200);
      this.labelInfosCheque.Name = "labelInfosCheque";
      this.labelInfosCheque.Size = new System.Drawing.Size(360, 24);
      this.labelInfosCheque.TabIndex = 8;
      this.labelInfosCheque.Text = "Le paiement de votre licence s\'effectue par courrier postal.";
      // 
      // butPayCheque
      // 
      this.butPayCheque.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.butPayCheque.Location = new System.Drawing.Point(48, 232);
      this.butPayCheque.Name = "butPayCheque";
      this.butPayCheque.Size = new System.Drawing.Size(320, 23);
      this.butPayCheque.TabIndex = 1;
      this.butPayCheque.Text = "Cliquez ici pour afficher le bon de commande";
      this.butPayCheque.Click += new System.EventHandler(this.butPayCheque_Click);
      // 
      // butFermer
      // 
      this.butFermer.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.butFermer.Location = new System.Drawing.Point(160, 272);
      this.butFermer.Name = "butFermer";
      this.butFermer.TabIndex = 2;
      this.butFermer.Text = "Annuler";
      this.butFermer.Click += new System.EventHandler(this.butFermer_Click);
      // 
      // FormChoixPaiement
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(402, 311);
      this.Controls.Add(this.butFermer);
      this.Controls.Add(this.butPayCheque);
      this.Controls.Add(this.labelInfosCheque);
      this.Controls.Add(this.labelReception5J);
      this.Controls.Add(this.labelAutreMode);
      this.Controls.Add(this.butPayCB);
      this.Controls.Add(this.labelInfosCB);
      this.Controls.Add(this.labelReception24);
      this.Controls.Add(this.labelCarteBancaire);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormChoixPaiement";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Commander";
      this.ResumeLayout(false);

    }
		#endregion

    private void butFermer_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    private void butPayCB_Click(object sender, System.EventArgs e)
    {
      System.Diagnostics.Process P = new System.Diagnostics.Process();
      P.StartInfo.FileName = "http://www.shop.example/commander.php";
      // StartInfo goes through MenuFichier.OuvreAvecBureau before Start, so whatever that call
      // sets applies to this launch.
      MenuFichier.OuvreAvecBureau(P.StartInfo);
      // Any exception from Start, such as no program registered for the address, becomes an error
      // box, and the form stays open.
      try
      {
        P.Start();
        // Close releases only this Process object's resources; the launched program keeps running.
        P.Close();
      }
      catch
      {
        MessageBox.Show(Translations.GetText(Translations.IMPOSSIBLETROUVERPROGRAMME), Translations.GetText(Translations.ERREUR), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void butPayCheque_Click(object sender, System.EventArgs e)
    {
      FormBonCommande F = new FormBonCommande();
      F.ShowDialog();
      // Only an OK result from the order form ends this dialog; any other result leaves it open so
      // the user can choose again.
      if (F.DialogResult == DialogResult.OK)
      {
        // Hiding first keeps this dialog from sitting behind the confirmation box. F.Email is
        // still readable here, because ShowDialog closes the order form without disposing it.
        Hide();
        MessageBox.Show(Translations.GetText(Translations.RECEVREZVOTRECODE) + " :\n" + F.Email, Translations.GetText(Translations.COMMANDETERMINEE), MessageBoxButtons.OK, MessageBoxIcon.Information);
        Close();
      }
    }
  }
}
