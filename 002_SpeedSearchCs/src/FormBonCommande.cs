/*
 * Shows a modal order form for registration codes, with translated captions, and prints the
 * filled-in order as a single page. The constructor builds the controls and replaces the designer
 * captions with translations. The Load handler then picks the first title and sets the quantity to
 * one, which refreshes the price line. The print button checks the required fields in a fixed
 * order. Only when every required field is filled does it store the e-mail, print through
 * printDocument1_PrintPage, and close the form with OK.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic; 
using System.ComponentModel;
using System.Windows.Forms; 

namespace Speed_Search_Cs
{
	public class FormBonCommande : Form
	{
		/// <summary>
		/// Unit price of one code. Total multiplies it by the quantity, and the price line prints
		/// it beside the quantity.
		/// </summary>
		private const double PRIX = 12.9;
		private const string LOGICIEL = "Speed Search";
		/// <summary>
		/// These four constants are printed as the address block at the bottom of the page.
		/// </summary>
		private const string MonNom = "Durand Pierre";
		private const string MonAdresse = "12 rue des Exemples";
		private const string MaVille = "00000 Villexemple";
		private const string MonPays = "FRANCE";
		private System.Windows.Forms.TextBox tbxSociete;
		private System.Windows.Forms.TextBox tbxNom;
		private System.Windows.Forms.TextBox tbxPrenom;
		private System.Windows.Forms.TextBox tbxEmail;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.TextBox tbxRemarque;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblReglement;
		private System.Windows.Forms.Button butAnnuler;
		private System.Windows.Forms.Button butImprimer;
		private System.Windows.Forms.TextBox tbxCP;
		private System.Windows.Forms.TextBox tbxAdresse;
		private System.Windows.Forms.TextBox tbxVille;
		private System.Windows.Forms.TextBox tbxPays;
		private System.Windows.Forms.RadioButton rbnLiquide;
		private System.Windows.Forms.RadioButton rbnMandat;
		private System.Windows.Forms.RadioButton rbnCheque;
		private System.Windows.Forms.ComboBox cbxCivilite;
		private System.Windows.Forms.Label lblQuantite;
		private System.Windows.Forms.Label labelRemplir;
		private System.Windows.Forms.Label labelCivilite;
		private System.Windows.Forms.Label labelGras;
		private System.Windows.Forms.Label labelSociete;
		private System.Windows.Forms.Label labelEmail;
		private System.Windows.Forms.Label labelAdresse;
		private System.Windows.Forms.Label labelCodePostal;
		private System.Windows.Forms.Label labelPrenom;
		private System.Windows.Forms.Label labelNom;
		private System.Windows.Forms.Label labelPays;
		private System.Windows.Forms.Label labelVille;
		private System.Windows.Forms.Label labelSuggestions;
		private System.Windows.Forms.Label labelImprim1;
		private System.Windows.Forms.Label labelImprim2;
		private System.Windows.Forms.Label labelCodeEnregistrement;
		private System.Windows.Forms.Label labelMonAdresse;

		private PrintDocument printDocument1;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the buyer's e-mail. It is set only when the form passes validation, just before
		/// printing, so a caller should read it only after an OK result.
		/// </summary>
		public string Email;

		public FormBonCommande()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because the controls exist only from then on. The
			// designer texts are replaced here and serve only as defaults.
			this.Text = Translations.GetText(Translations.BONDECOMMANDE);
			labelRemplir.Text = Translations.GetText(Translations.REMPLISSEZFICHE) + " :";
			labelGras.Text = Translations.GetText(Translations.RUBRIQUEENGRAS);
			labelCivilite.Text = Translations.GetText(Translations.CIVILITE);
			// The three titles are added here, before Load runs, so that SelectedIndex 0 in the
			// Load handler has an item to select.
			cbxCivilite.Items.AddRange(new object[] {Translations.GetText(Translations.MR), Translations.GetText(Translations.MME), Translations.GetText(Translations.MLLE)});
			labelNom.Text = Translations.GetText(Translations.NOM);
			labelPrenom.Text = Translations.GetText(Translations.PRENOM);
			labelEmail.Text = Translations.GetText(Translations.ADRESSEEMAIL);
			labelSociete.Text = Translations.GetText(Translations.SOCIETE);
			labelAdresse.Text = Translations.GetText(Translations.ADRESSE);
			labelCodePostal.Text = Translations.GetText(Translations.CODEPOSTAL);
			labelVille.Text = Translations.GetText(Translations.VILLE);
			labelPays.Text = Translations.GetText(Translations.PAYS);
			lblQuantite.Text = Translations.GetText(Translations.SOUHAITERECEVOIR);
			labelCodeEnregistrement.Text = Translations.GetText(Translations.CODEPOURLOGICIEL) + " Speed Search.";
			groupBox1.Text = Translations.GetText(Translations.MODEDEPAIEMENT);
			rbnCheque.Text = Translations.GetText(Translations.PARCHEQUE);
			rbnMandat.Text = Translations.GetText(Translations.PARMANDAT);
			rbnLiquide.Text = Translations.GetText(Translations.ENLIQUIDE);
			labelSuggestions.Text = Translations.GetText(Translations.SUGGESTIONSREMARQUES) + " :";
			labelImprim1.Text = Translations.GetText(Translations.INFOSIMPRIM1) + " :";
			labelMonAdresse.Text = "Durand Pierre, 12 rue des Exemples, 00000 Villexemple, FRANCE";
			labelImprim2.Text = Translations.GetText(Translations.INFOSIMPRIM2);
			this.butAnnuler.Text = Translations.GetText(Translations.CANCEL);
			this.butImprimer.Text = Translations.GetText(Translations.IMPRIMER);
		}
		#region Code généré par le Concepteur Windows Form 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the component container, and the base Form is
			// disposed in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Among other settings, limits the quantity to 1 through 99 with a starting value of 2,
		/// and makes the cancel button return Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			cbxCivilite = new System.Windows.Forms.ComboBox();
			tbxCP = new System.Windows.Forms.TextBox();
			tbxSociete = new System.Windows.Forms.TextBox();
			tbxAdresse = new System.Windows.Forms.TextBox();
			tbxNom = new System.Windows.Forms.TextBox();
			tbxPrenom = new System.Windows.Forms.TextBox();
			tbxEmail = new System.Windows.Forms.TextBox();
			tbxVille = new System.Windows.Forms.TextBox();
			tbxPays = new System.Windows.Forms.TextBox();
			labelRemplir = new System.Windows.Forms.Label();
			labelCivilite = new System.Windows.Forms.Label();
			labelGras = new System.Windows.Forms.Label();
			labelSociete = new System.Windows.Forms.Label();
			labelEmail = new System.Windows.Forms.Label();
			labelAdresse = new System.Windows.Forms.Label();
			labelCodePostal = new System.Windows.Forms.Label();
			labelSuggestions = new System.Windows.Forms.Label();
			lblQuantite = new System.Windows.Forms.Label();
			numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			lblReglement = new System.Windows.Forms.Label();
			tbxRemarque = new System.Windows.Forms.TextBox();
			labelImprim1 = new System.Windows.Forms.Label();
			groupBox1 = new System.Windows.Forms.GroupBox();
			rbnLiquide = new System.Windows.Forms.RadioButton();
			rbnMandat = new System.Windows.Forms.RadioButton();
			rbnCheque = new System.Windows.Forms.RadioButton();
			labelImprim2 = new System.Windows.Forms.Label();
			butAnnuler = new System.Windows.Forms.Button();
			butImprimer = new System.Windows.Forms.Button();
			printDocument1 = new System.Drawing.Printing.PrintDocument();
			labelPrenom = new System.Windows.Forms.Label();
			labelNom = new System.Windows.Forms.Label();
			labelPays = new System.Windows.Forms.Label();
			labelVille = new System.Windows.Forms.Label();
			labelCodeEnregistrement = new System.Windows.Forms.Label();
			labelMonAdresse = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// cbxCivilite
			// 
			cbxCivilite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbxCivilite.Location = new System.Drawing.Point(16, 48);
			cbxCivilite.Name = "cbxCivilite";
			cbxCivilite.Size = new System.Drawing.Size(57, 21);
			cbxCivilite.TabIndex = 0;
			// 
			// tbxCP
			// 
			tbxCP.Location = new System.Drawing.Point(16, 168);
			tbxCP.Name = "tbxCP";
			tbxCP.Size = new System.Drawing.Size(72, 20);
			tbxCP.TabIndex = 6;
			tbxCP.Text = "";
			// 
			// tbxSociete
			// 
			tbxSociete.Location = new System.Drawing.Point(272, 88);
			tbxSociete.Name = "tbxSociete";
			tbxSociete.Size = new System.Drawing.Size(200, 20);
			tbxSociete.TabIndex = 4;
			tbxSociete.Text = "";
			// 
			// tbxAdresse
			// 
			tbxAdresse.Location = new System.Drawing.Point(16, 128);
			tbxAdresse.Name = "tbxAdresse";
			tbxAdresse.Size = new System.Drawing.Size(456, 20);
			tbxAdresse.TabIndex = 5;
			tbxAdresse.Text = "";
			// 
			// tbxNom
			// 
			tbxNom.Location = new System.Drawing.Point(88, 48);
			tbxNom.Name = "tbxNom";
			tbxNom.Size = new System.Drawing.Size(184, 20);
			tbxNom.TabIndex = 1;
			tbxNom.Text = "";
			// 
			// tbxPrenom
			// 
			tbxPrenom.Location = new System.Drawing.Point(288, 48);
			tbxPrenom.Name = "tbxPrenom";
			tbxPrenom.Size = new System.Drawing.Size(184, 20);
			tbxPrenom.TabIndex = 2;
			tbxPrenom.Text = "";
			// 
			// tbxEmail
			// 
			tbxEmail.Location = new System.Drawing.Point(16, 88);
			tbxEmail.Name = "tbxEmail";
			tbxEmail.Size = new System.Drawing.Size(240, 20);
			tbxEmail.TabIndex = 3;
			tbxEmail.Text = "";
			// 
			// tbxVille
			// 
			tbxVille.Location = new System.Drawing.Point(104, 168);
			tbxVille.Name = "tbxVille";
			tbxVille.Size = new System.Drawing.Size(216, 20);
			tbxVille.TabIndex = 7;
			tbxVille.Text = "";
			// 
			// tbxPays
			// 
			tbxPays.Location = new System.Drawing.Point(336, 168);
			tbxPays.Name = "tbxPays";
			tbxPays.Size = new System.Drawing.Size(136, 20);
			tbxPays.TabIndex = 8;
			tbxPays.Text = "";
			// 
			// labelRemplir
			// 
			labelRemplir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelRemplir.Location = new System.Drawing.Point(16, 8);
			labelRemplir.Name = "labelRemplir";
			labelRemplir.Size = new System.Drawing.Size(160, 16);
			labelRemplir.TabIndex = 14;
			labelRemplir.Text = "Remplissez votre fiche client : ";
			// 
			// labelCivilite
			// 
			labelCivilite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelCivilite.Location = new System.Drawing.Point(16, 32);
			labelCivilite.Name = "labelCivilite";
			labelCivilite.Size = new System.Drawing.Size(48, 16);
			labelCivilite.TabIndex = 16;
			labelCivilite.Text = "Civilité";
			// 
			// labelGras
			// 
			labelGras.Location = new System.Drawing.Point(160, 8);
			labelGras.Name = "labelGras";
			labelGras.Size = new System.Drawing.Size(224, 16);
			labelGras.TabIndex = 15;
			labelGras.Text = "(les rubriques en gras sont indispensables)";
			// 
			// labelSociete
			// 
			labelSociete.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelSociete.Location = new System.Drawing.Point(272, 72);
			labelSociete.Name = "labelSociete";
			labelSociete.Size = new System.Drawing.Size(100, 16);
			labelSociete.TabIndex = 18;
			labelSociete.Text = "Société";
			// 
			// labelEmail
			// 
			labelEmail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelEmail.Location = new System.Drawing.Point(16, 72);
			labelEmail.Name = "labelEmail";
			labelEmail.Size = new System.Drawing.Size(100, 16);
			labelEmail.TabIndex = 17;
			labelEmail.Text = "Adresse E-mail";
			// 
			// labelAdresse
			// 
			labelAdresse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelAdresse.Location = new System.Drawing.Point(16, 112);
			labelAdresse.Name = "labelAdresse";
			labelAdresse.Size = new System.Drawing.Size(100, 16);
			labelAdresse.TabIndex = 19;
			labelAdresse.Text = "Adresse";
			// 
			// labelCodePostal
			// 
			labelCodePostal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelCodePostal.Location = new System.Drawing.Point(16, 152);
			labelCodePostal.Name = "labelCodePostal";
			labelCodePostal.Size = new System.Drawing.Size(72, 16);
			labelCodePostal.TabIndex = 20;
			labelCodePostal.Text = "Code Postal";
			// 
			// labelSuggestions
			// 
			labelSuggestions.Location = new System.Drawing.Point(16, 328);
			labelSuggestions.Name = "labelSuggestions";
			labelSuggestions.Size = new System.Drawing.Size(160, 16);
			labelSuggestions.TabIndex = 23;
			labelSuggestions.Text = "Suggestions et remarques :";
			// 
			// lblQuantite
			// 
			lblQuantite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			lblQuantite.Location = new System.Drawing.Point(16, 208);
			lblQuantite.Name = "lblQuantite";
			lblQuantite.Size = new System.Drawing.Size(120, 16);
			lblQuantite.TabIndex = 21;
			lblQuantite.Text = "Je souhaite recevoir                  codes d\'enregistrement pour le logiciel Speed Search.";
			// 
			// numericUpDown1
			// 
			numericUpDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			numericUpDown1.Location = new System.Drawing.Point(136, 206);
			numericUpDown1.Maximum = new System.Decimal(new int[] {99, 0, 0, 0});
			numericUpDown1.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			numericUpDown1.Name = "numericUpDown1";
			numericUpDown1.Size = new System.Drawing.Size(40, 20);
			numericUpDown1.TabIndex = 9;
			numericUpDown1.Value = new System.Decimal(new int[] {2, 0, 0, 0});
			numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// lblReglement
			// 
			lblReglement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			lblReglement.Location = new System.Drawing.Point(16, 236);
			lblReglement.Name = "lblReglement";
			lblReglement.Size = new System.Drawing.Size(408, 20);
			lblReglement.TabIndex = 22;
			lblReglement.Text = "Je vous fait parvenir un réglement";
			// 
			// tbxRemarque
			// 
			tbxRemarque.Location = new System.Drawing.Point(16, 344);
			tbxRemarque.Multiline = true;
			tbxRemarque.Name = "tbxRemarque";
			tbxRemarque.Size = new System.Drawing.Size(456, 40);
			tbxRemarque.TabIndex = 11;
			tbxRemarque.Text = "";
			// 
			// labelImprim1
			// 
			labelImprim1.Location = new System.Drawing.Point(16, 400);
			labelImprim1.Name = "labelImprim1";
			labelImprim1.Size = new System.Drawing.Size(456, 32);
			labelImprim1.TabIndex = 24;
			labelImprim1.Text = "Imprimez ce bon de commande ou recopiez-le sur papier libre et envoyez-le accompag" +
				"né de votre règlement libellé à l\'ordre de Durand Pierre à l\'adresse suiva" +
				"nte :";
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(rbnLiquide);
			groupBox1.Controls.Add(rbnMandat);
			groupBox1.Controls.Add(rbnCheque);
			groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			groupBox1.Location = new System.Drawing.Point(16, 264);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(456, 48);
			groupBox1.TabIndex = 10;
			groupBox1.TabStop = false;
			groupBox1.Text = "Mode de paiement";
			// 
			// rbnLiquide
			// 
			rbnLiquide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			rbnLiquide.Location = new System.Drawing.Point(328, 16);
			rbnLiquide.Name = "rbnLiquide";
			rbnLiquide.TabIndex = 2;
			rbnLiquide.Text = "en liquide";
			// 
			// rbnMandat
			// 
			rbnMandat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			rbnMandat.Location = new System.Drawing.Point(176, 16);
			rbnMandat.Name = "rbnMandat";
			rbnMandat.TabIndex = 1;
			rbnMandat.Text = "par mandat";
			// 
			// rbnCheque
			// 
			rbnCheque.Checked = true;
			rbnCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			rbnCheque.Location = new System.Drawing.Point(24, 16);
			rbnCheque.Name = "rbnCheque";
			rbnCheque.TabIndex = 0;
			rbnCheque.TabStop = true;
			rbnCheque.Text = "par chèque";
			// 
			// labelImprim2
			// 
			labelImprim2.Location = new System.Drawing.Point(16, 448);
			labelImprim2.Name = "labelImprim2";
			labelImprim2.Size = new System.Drawing.Size(456, 32);
			labelImprim2.TabIndex = 25;
			labelImprim2.Text = "Vous recevrez votre code personnalisé sur votre e-mail dès bonne réception de vot" +
				"re bon de commande et de votre réglement. ";
			// 
			// butAnnuler
			// 
			butAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			butAnnuler.FlatStyle = System.Windows.Forms.FlatStyle.System;
			butAnnuler.Location = new System.Drawing.Point(160, 496);
			butAnnuler.Name = "butAnnuler";
			butAnnuler.TabIndex = 12;
			butAnnuler.Text = "Annuler";
			// 
			// butImprimer
			// 
			butImprimer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			butImprimer.Location = new System.Drawing.Point(256, 496);
			butImprimer.Name = "butImprimer";
			butImprimer.TabIndex = 13;
			butImprimer.Text = "Imprimer";
			butImprimer.Click += new System.EventHandler(this.butImprimer_Click);
			// 
			// printDocument1
			// 
			printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument1_PrintPage);
			// 
			// labelPrenom
			// 
			labelPrenom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelPrenom.Location = new System.Drawing.Point(288, 32);
			labelPrenom.Name = "labelPrenom";
			labelPrenom.Size = new System.Drawing.Size(100, 16);
			labelPrenom.TabIndex = 26;
			labelPrenom.Text = "Prénom";
			// 
			// labelNom
			// 
			labelNom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelNom.Location = new System.Drawing.Point(88, 32);
			labelNom.Name = "labelNom";
			labelNom.Size = new System.Drawing.Size(100, 16);
			labelNom.TabIndex = 27;
			labelNom.Text = "Nom";
			// 
			// labelPays
			// 
			labelPays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelPays.Location = new System.Drawing.Point(336, 152);
			labelPays.Name = "labelPays";
			labelPays.Size = new System.Drawing.Size(100, 16);
			labelPays.TabIndex = 28;
			labelPays.Text = "Pays";
			// 
			// labelVille
			// 
			labelVille.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelVille.Location = new System.Drawing.Point(104, 152);
			labelVille.Name = "labelVille";
			labelVille.Size = new System.Drawing.Size(100, 16);
			labelVille.TabIndex = 29;
			labelVille.Text = "Ville";
			// 
			// labelCodeEnregistrement
			// 
			labelCodeEnregistrement.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			labelCodeEnregistrement.Location = new System.Drawing.Point(179, 208);
			labelCodeEnregistrement.Name = "labelCodeEnregistrement";
			labelCodeEnregistrement.Size = new System.Drawing.Size(304, 23);
			labelCodeEnregistrement.TabIndex = 30;
			labelCodeEnregistrement.Text = "codes d\'enregistrement pour le logiciel Speed Search.";
			// 
			// labelMonAdresse
			// 
			labelMonAdresse.Location = new System.Drawing.Point(16, 430);
			labelMonAdresse.Name = "labelMonAdresse";
			labelMonAdresse.Size = new System.Drawing.Size(440, 16);
			labelMonAdresse.TabIndex = 31;
			labelMonAdresse.Text = "Durand Pierre, 12 rue des Exemples, 00000 Villexemple, FRANCE";
			// 
			// FormBonCommande
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			CancelButton = butAnnuler;
			ClientSize = new System.Drawing.Size(490, 527);
			Controls.Add(labelMonAdresse);
			Controls.Add(labelCodeEnregistrement);
			Controls.Add(labelVille);
			Controls.Add(labelPays);
			Controls.Add(labelNom);
			Controls.Add(labelPrenom);
			Controls.Add(butImprimer);
			Controls.Add(butAnnuler);
			Controls.Add(labelImprim2);
			Controls.Add(groupBox1);
			Controls.Add(labelImprim1);
			Controls.Add(tbxRemarque);
			Controls.Add(lblReglement);
			Controls.Add(numericUpDown1);
			Controls.Add(lblQuantite);
			Controls.Add(labelSuggestions);
			Controls.Add(labelCodePostal);
			Controls.Add(labelAdresse);
			Controls.Add(labelEmail);
			Controls.Add(labelSociete);
			Controls.Add(labelGras);
			Controls.Add(labelCivilite);
			Controls.Add(labelRemplir);
			Controls.Add(tbxPays);
			Controls.Add(tbxVille);
			Controls.Add(tbxEmail);
			Controls.Add(tbxPrenom);
			Controls.Add(tbxNom);
			Controls.Add(tbxAdresse);
			Controls.Add(tbxSociete);
			Controls.Add(tbxCP);
			Controls.Add(cbxCivilite);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormBonCommande";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Bon de commande";
			Load += new System.EventHandler(this.FormBonCommande_Load);
			((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns the price for a quantity, formatted with two decimals and the current culture's
		/// decimal separator. For example, 2 gives 25.8, shown as "25.80 Euros".
		/// </summary>
		string Total(decimal value)
		{
			double montant =PRIX * (double)value;
			return montant.ToString("0.00")+" Euros";
		}

		/// <summary>
		/// Returns the translated name of the checked payment mode. If neither cheque nor money
		/// order is checked, it falls back to cash, so the method always returns a value.
		/// </summary>
		string ModePaiement()
		{
			if(rbnCheque.Checked)
			   return Translations.GetText(Translations.PARCHEQUE);
			if(rbnMandat.Checked)
			   return Translations.GetText(Translations.PARMANDAT);
			return Translations.GetText(Translations.ENLIQUIDE);
		}

		private void FormBonCommande_Load(object sender, System.EventArgs e)
		{
			// The price line depends on this initial selection, and printing reads
			// SelectedItem.ToString(), which needs a title to be selected.
			cbxCivilite.SelectedIndex=0;
			// The designer starts the quantity at 2, so setting 1 here is a real change that
			// raises ValueChanged. That handler fills in the price line and the singular caption
			// before the user sees the form.
			numericUpDown1.Value=1;
		}

		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			// A quantity of exactly 1 takes the singular caption, and any other quantity takes the
			// plural one.
			if(numericUpDown1.Value==1)
				labelCodeEnregistrement.Text=Translations.GetText(Translations.CODEPOURLOGICIEL)+" Speed Search.";
			else
				labelCodeEnregistrement.Text=Translations.GetText(Translations.CODESPOURLOGICIEL)+" Speed Search.";
			// Appending "0" to PRIX turns 12.9 into "12.90". For example, a quantity of 3 reads "3
			// x  12.90  =  38.70 Euros".
			lblReglement.Text=Translations.GetText(Translations.PARVENIRREGLEMENT)+" "+numericUpDown1.Value+"  x  "+PRIX+"0"+"  =  "+Total(numericUpDown1.Value);
		}

		private void butImprimer_Click(object sender, System.EventArgs e)
		{
			// The required fields are checked in the order name, first name, e-mail, address,
			// postal code, city, country, and only the first empty one is named. Company and
			// remarks are optional.
			string message=Translations.GetText(Translations.PASREMPLIRUBRIQUE)+" ";
			if(tbxNom.Text=="")
				message+=Translations.GetText(Translations.NOM);
			else
				if(tbxPrenom.Text=="")
					message+=Translations.GetText(Translations.PRENOM);
				else
					if(tbxEmail.Text=="")
						message+=Translations.GetText(Translations.ADRESSEEMAIL);
					else
						if(tbxAdresse.Text=="")
							message+=Translations.GetText(Translations.ADRESSE);
						else
							if(tbxCP.Text=="")
								message+=Translations.GetText(Translations.CODEPOSTAL);
							else
								if(tbxVille.Text=="")
									message+=Translations.GetText(Translations.VILLE);
								else
									if(tbxPays.Text=="")
										message+=Translations.GetText(Translations.PAYS);
									else 
										message="";
			if(message!="")
			{
				// The result stays None: the form stays open so the buyer can fill in the missing
				// field. (A button's own DialogResult would close the form at once under Mono.)
				this.DialogResult=DialogResult.None;
				MessageBox.Show(message,Translations.GetText(Translations.IMPOSSIBLECONTINUER),MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			else
			{
				// The e-mail is saved before printing, so it is already set when the form returns
				// OK.
				this.Email=tbxEmail.Text;
				// Print raises PrintPage. HasMorePages is never set, so exactly one page is
				// produced.
				printDocument1.Print();
				// An OK result closes the modal form once printing returns.
				this.DialogResult=DialogResult.OK;
			}
		}

		/// <summary>
		/// Lays out the page in rows, each one font1 line high, measured down from the top margin.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Font fontTitre = new Font("Courier New",20);
			Font font1 = new      Font("Courier New",10);
			Font font2 = new      Font("Courier New",10,FontStyle.Bold);
			// All vertical positions below are multiples of this height.
			float fontheigth = font1.GetHeight(e.Graphics);
			float left=e.MarginBounds.Left;
			// The remaining rows place the header box at rows 0 to 2, the buyer at 4 to 7, the
			// quantity at 14, the payment at 17, and the remarks heading at 21.
			float top=e.MarginBounds.Top;
			float pageWidth=e.MarginBounds.Width;

			//cadre logo
			e.Graphics.DrawRectangle(Pens.Blue,left,top,pageWidth,2*fontheigth);

			// logo entreprise
			e.Graphics.DrawString("OBVENO Software - "+Translations.GetText(Translations.BONDECOMMANDE),fontTitre,Brushes.Black,left+10,top+(fontheigth/4));

			//coordonnées du destinataire
			string lignes=cbxCivilite.SelectedItem.ToString()+" "+tbxNom.Text+" "+tbxPrenom.Text;
			if(tbxSociete.Text!="")
				lignes=lignes+" - "+tbxSociete.Text;
            e.Graphics.DrawString(lignes,font2,Brushes.Black,left,top+4*fontheigth);
			e.Graphics.DrawString(tbxAdresse.Text,font2,Brushes.Black,left,top+5*fontheigth);
			lignes=tbxCP.Text+" "+tbxVille.Text+"  "+tbxPays.Text;
			e.Graphics.DrawString(lignes,font2,Brushes.Black,left,top+6*fontheigth);
            e.Graphics.DrawString(tbxEmail.Text,font2,Brushes.Black,left,top+7*fontheigth);
			// date
			lignes=Translations.GetText(Translations.LE)+" "+DateTime.Now.ToShortDateString();
			// The date's x position comes from the margin width alone, at four fifths of it.
			e.Graphics.DrawString(lignes,font1,Brushes.Black,pageWidth-(pageWidth/5),top+4*fontheigth);

			// quantité souhaité
			lignes=Translations.GetText(Translations.SOUHAITERECEVOIR)+" "+numericUpDown1.Value+" ";
			// Uses the same singular and plural choice as the on-screen caption.
			if(numericUpDown1.Value==1)
				lignes=lignes+Translations.GetText(Translations.CODEPOURLOGICIEL)+" Speed Search.";
			else
				lignes=lignes+Translations.GetText(Translations.CODESPOURLOGICIEL)+" Speed Search.";
			e.Graphics.DrawString(lignes,font2,Brushes.Black,left,top+14*fontheigth);	
			lignes=Translations.GetText(Translations.MONREGLEMENT1)+" "+Total(numericUpDown1.Value)+" "+Translations.GetText(Translations.MONREGLEMENT2)+" "+ModePaiement()+".";
			e.Graphics.DrawString(lignes,font2,Brushes.Black,left,top+17*fontheigth);	
			// suggestions
			if(tbxRemarque.Text.Length==0)
			{
				lignes=Translations.GetText(Translations.SUGGESTIONSREMARQUES)+" : -";
				e.Graphics.DrawString(lignes,font1,Brushes.Black,left,top+21*fontheigth);
			}
			else
			{
				lignes=Translations.GetText(Translations.SUGGESTIONSREMARQUES)+" :";
				e.Graphics.DrawString(lignes,font1,Brushes.Black,left,top+21*fontheigth);
				// Each remark line gets its own row, starting at row 22.
				for(int i=0;i<tbxRemarque.Lines.Length;i++) //suggestions
					e.Graphics.DrawString(tbxRemarque.Lines[i].ToString(),font1,Brushes.Black,left,top+22*fontheigth+i*fontheigth);
			}
			// mon adresse
			float top1=top+27*fontheigth+tbxRemarque.Lines.Length*fontheigth;
			e.Graphics.DrawString(Translations.GetText(Translations.RETOURNEZBONCOMMANDE),font1,Brushes.Black,left,top1);
			e.Graphics.DrawString(Translations.GetText(Translations.RETOURNEZBONCOMMANDE2)+" :",font1,Brushes.Black,left,top1+fontheigth);
			e.Graphics.DrawString(MonNom,font2,Brushes.Black,left,top1+2*fontheigth);
			e.Graphics.DrawString(MonAdresse,font2,Brushes.Black,left,top1+3*fontheigth);
            e.Graphics.DrawString(MaVille,font2,Brushes.Black,left,top1+4*fontheigth);
            e.Graphics.DrawString(MaVille,font2,Brushes.Black,left,top1+4*fontheigth);
			e.Graphics.DrawString(MonPays,font2,Brushes.Black,left,top1+5*fontheigth);
			e.Graphics.DrawString(Translations.GetText(Translations.POSEZQUESTIONS),font1,Brushes.Black,left,top1+7*fontheigth);
			e.Graphics.DrawString("client@obveno-soft.example "+Translations.GetText(Translations.POSEZQUESTIONS2),font1,Brushes.Black,left,top1+8*fontheigth);
			e.Graphics.DrawString(Translations.GetText(Translations.SIGNATURE)+" :",font1,Brushes.Black,left+pageWidth/2,top1+11*fontheigth);
			// The three fonts are created on every page and disposed once the drawing is done.
			fontTitre.Dispose();
			font1.Dispose();
			font2.Dispose();
		}
	}
}
