/*
 * Dialog that edits a shared Options object through check boxes, combo boxes, a numeric box and
 * two date pickers. The constructor sets the translated captions and stores the search type, the
 * options and the extension chooser. On Load, the title and the confirmation box depend on the
 * type, and InitOnglet copies Opt into the controls. Each filter check box turns its dependent
 * controls on or off. OK checks the extension list and the date order first, and only then does
 * GetOnglet copy the controls back and close the dialog. Défaut fills the controls from a fresh
 * default Options without touching Opt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Speed_Search_Cs
{
	public class FormOptionsRF : System.Windows.Forms.Form
	{
		#region Variables

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox ChBoxTaille;
		private System.Windows.Forms.CheckBox ChBoxDateModif;
		private System.Windows.Forms.CheckBox ChBoxSousDossier;
		private System.Windows.Forms.CheckBox ChBoxDiffMajMin;
		private System.Windows.Forms.CheckBox ChBoxHidden;
		private System.Windows.Forms.ComboBox ComBoxPlusMoins;
		private System.Windows.Forms.ComboBox ComBoxUniteTaille;
		private System.Windows.Forms.NumericUpDown NumUpDownTaille;
		private System.Windows.Forms.DateTimePicker PickerDate1;
		private System.Windows.Forms.DateTimePicker PickerDate2;
		private System.Windows.Forms.Button DefautBut;
		private System.Windows.Forms.Button AnnulerBut;
		private System.Windows.Forms.Button OKBut;
		private System.Windows.Forms.CheckBox ChBoxConfirmModif;
		private System.Windows.Forms.CheckBox ChBoxExtension;
		private System.Windows.Forms.Button ChoixExtBut;
		public System.Windows.Forms.ComboBox ComBoxExtension;
		private System.Windows.Forms.Button AideBut;
		private System.Windows.Forms.ComboBox ComBoxIncExc;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Read by InitOnglet and written by GetOnglet; DefautBut_Click points it at a defaults
		/// object only for the duration of one InitOnglet call.
		/// </summary>
		private Options Opt;
		private TypeSearch type;
		private FormChoixExtension fChoixExt;

		/// <summary>
		/// RF hides the confirmation check box and opens the optionsRF help page; any other value
		/// shows the box and opens optionsRDF.
		/// </summary>
		public enum TypeSearch : int {RF=0, RDF=1};

		#endregion Fin Variables

		#region Constructeur et Destructeur

		public FormOptionsRF(TypeSearch t, Options o, FormChoixExtension f)
		{
			InitializeComponent();
			
			// This title is replaced in FormOptionsRF_Load, which picks the caption by search
			// type.
			this.Text = Translations.GetText(Translations.RECHERCHEFICHIERS) + " - " + Translations.GetText(Translations.OPTIONS);
			groupBox1.Text = Translations.GetText(Translations.OPTIONSRECHERCHE);
			ChBoxExtension.Text = Translations.GetText(Translations.FILTRE) + " :";
			// The item order here, and in the two arrays below, defines the indices stored in
			// Opt.IncExc, Opt.Plus and Opt.UniteTaille. For example, index 0 of ComBoxUniteTaille
			// is the MO entry, so reordering an array changes what the saved indices mean.
			ComBoxIncExc.Items.AddRange(new String [] {Translations.GetText(Translations.INCLURE), Translations.GetText(Translations.EXCLURE)} );
			ChBoxTaille.Text = Translations.GetText(Translations.TAILLEDUFICHIER) + " :";
			ComBoxPlusMoins.Items.AddRange(new String [] {Translations.GetText(Translations.MOINSDE), Translations.GetText(Translations.PLUSDE)} );
			ComBoxUniteTaille.Items.AddRange(new String [] {Translations.GetText(Translations.MO), Translations.GetText(Translations.KO), Translations.GetText(Translations.OCTETS)} );
			ChBoxDateModif.Text = Translations.GetText(Translations.DERNIEREMODIFENTRELE) + " :";
			label1.Text = Translations.GetText(Translations.ETLE) + " :";
			ChBoxSousDossier.Text = Translations.GetText(Translations.RECHERCHERSOUSDOSSIERS);
			ChBoxDiffMajMin.Text = Translations.GetText(Translations.DIFFERENCEMAJMIN);
			ChBoxHidden.Text = Translations.GetText(Translations.INCLURECACHESSYSTEME);
			ChBoxConfirmModif.Text = Translations.GetText(Translations.CONFIRMAVANTMODIF);
			AideBut.Text = Translations.GetText(Translations.AIDE);
			DefautBut.Text = Translations.GetText(Translations.DEFAUT);
			AnnulerBut.Text = Translations.GetText(Translations.CANCEL);

			this.type = t;
			this.Opt = o;
			this.fChoixExt = f;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)	if(components != null) components.Dispose();
			base.Dispose(disposing);
		}
		#endregion Fin Constructeur et Destructeur

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ComBoxIncExc = new System.Windows.Forms.ComboBox();
			this.ChoixExtBut = new System.Windows.Forms.Button();
			this.ComBoxExtension = new System.Windows.Forms.ComboBox();
			this.ChBoxExtension = new System.Windows.Forms.CheckBox();
			this.ChBoxConfirmModif = new System.Windows.Forms.CheckBox();
			this.PickerDate2 = new System.Windows.Forms.DateTimePicker();
			this.PickerDate1 = new System.Windows.Forms.DateTimePicker();
			this.NumUpDownTaille = new System.Windows.Forms.NumericUpDown();
			this.ComBoxUniteTaille = new System.Windows.Forms.ComboBox();
			this.ComBoxPlusMoins = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ChBoxHidden = new System.Windows.Forms.CheckBox();
			this.ChBoxDiffMajMin = new System.Windows.Forms.CheckBox();
			this.ChBoxSousDossier = new System.Windows.Forms.CheckBox();
			this.ChBoxDateModif = new System.Windows.Forms.CheckBox();
			this.ChBoxTaille = new System.Windows.Forms.CheckBox();
			this.DefautBut = new System.Windows.Forms.Button();
			this.AnnulerBut = new System.Windows.Forms.Button();
			this.OKBut = new System.Windows.Forms.Button();
			this.AideBut = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumUpDownTaille)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ComBoxIncExc);
			this.groupBox1.Controls.Add(this.ChoixExtBut);
			this.groupBox1.Controls.Add(this.ComBoxExtension);
			this.groupBox1.Controls.Add(this.ChBoxExtension);
			this.groupBox1.Controls.Add(this.ChBoxConfirmModif);
			this.groupBox1.Controls.Add(this.PickerDate2);
			this.groupBox1.Controls.Add(this.PickerDate1);
			this.groupBox1.Controls.Add(this.NumUpDownTaille);
			this.groupBox1.Controls.Add(this.ComBoxUniteTaille);
			this.groupBox1.Controls.Add(this.ComBoxPlusMoins);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.ChBoxHidden);
			this.groupBox1.Controls.Add(this.ChBoxDiffMajMin);
			this.groupBox1.Controls.Add(this.ChBoxSousDossier);
			this.groupBox1.Controls.Add(this.ChBoxDateModif);
			this.groupBox1.Controls.Add(this.ChBoxTaille);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(372, 368);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Options de recherche";
			// 
			// ComBoxIncExc
			// 
			this.ComBoxIncExc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComBoxIncExc.Location = new System.Drawing.Point(300, 33);
			this.ComBoxIncExc.Name = "ComBoxIncExc";
			this.ComBoxIncExc.Size = new System.Drawing.Size(60, 21);
			this.ComBoxIncExc.TabIndex = 3;
			// 
			// ChoixExtBut
			// 
			this.ChoixExtBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ChoixExtBut.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.ChoixExtBut.Location = new System.Drawing.Point(272, 32);
			this.ChoixExtBut.Name = "ChoixExtBut";
			this.ChoixExtBut.Size = new System.Drawing.Size(21, 23);
			this.ChoixExtBut.TabIndex = 2;
			this.ChoixExtBut.Text = "...";
			this.ChoixExtBut.Click += new System.EventHandler(this.ChoixExtBut_Click);
			// 
			// ComBoxExtension
			// 
			this.ComBoxExtension.Location = new System.Drawing.Point(80, 33);
			this.ComBoxExtension.Name = "ComBoxExtension";
			this.ComBoxExtension.Size = new System.Drawing.Size(192, 21);
			this.ComBoxExtension.TabIndex = 1;
			this.ComBoxExtension.Text = "*.wav";
			// 
			// ChBoxExtension
			// 
			this.ChBoxExtension.Location = new System.Drawing.Point(16, 32);
			this.ChBoxExtension.Name = "ChBoxExtension";
			this.ChBoxExtension.Size = new System.Drawing.Size(64, 24);
			this.ChBoxExtension.TabIndex = 0;
			this.ChBoxExtension.Text = "Filtre :";
			this.ChBoxExtension.CheckedChanged += new System.EventHandler(this.ChBoxExtension_CheckedChanged);
			// 
			// ChBoxConfirmModif
			// 
			this.ChBoxConfirmModif.Location = new System.Drawing.Point(16, 328);
			this.ChBoxConfirmModif.Name = "ChBoxConfirmModif";
			this.ChBoxConfirmModif.Size = new System.Drawing.Size(232, 24);
			this.ChBoxConfirmModif.TabIndex = 14;
			this.ChBoxConfirmModif.Text = "Confirmation avant modification";
			// 
			// PickerDate2
			// 
			this.PickerDate2.Location = new System.Drawing.Point(184, 160);
			this.PickerDate2.Name = "PickerDate2";
			this.PickerDate2.Size = new System.Drawing.Size(176, 20);
			this.PickerDate2.TabIndex = 10;
			// 
			// PickerDate1
			// 
			this.PickerDate1.Location = new System.Drawing.Point(184, 129);
			this.PickerDate1.Name = "PickerDate1";
			this.PickerDate1.Size = new System.Drawing.Size(176, 20);
			this.PickerDate1.TabIndex = 9;
			// 
			// NumUpDownTaille
			// 
			this.NumUpDownTaille.Location = new System.Drawing.Point(208, 82);
			this.NumUpDownTaille.Maximum = new System.Decimal(new int[] {
																			99999,
																			0,
																			0,
																			0});
			this.NumUpDownTaille.Name = "NumUpDownTaille";
			this.NumUpDownTaille.Size = new System.Drawing.Size(64, 20);
			this.NumUpDownTaille.TabIndex = 6;
			// 
			// ComBoxUniteTaille
			// 
			this.ComBoxUniteTaille.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComBoxUniteTaille.Location = new System.Drawing.Point(280, 81);
			this.ComBoxUniteTaille.Name = "ComBoxUniteTaille";
			this.ComBoxUniteTaille.Size = new System.Drawing.Size(80, 21);
			this.ComBoxUniteTaille.TabIndex = 7;
			// 
			// ComBoxPlusMoins
			// 
			this.ComBoxPlusMoins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComBoxPlusMoins.Location = new System.Drawing.Point(128, 81);
			this.ComBoxPlusMoins.Name = "ComBoxPlusMoins";
			this.ComBoxPlusMoins.Size = new System.Drawing.Size(72, 21);
			this.ComBoxPlusMoins.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(131, 164);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 23);
			this.label1.TabIndex = 15;
			this.label1.Text = "et le :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ChBoxHidden
			// 
			this.ChBoxHidden.Location = new System.Drawing.Point(16, 288);
			this.ChBoxHidden.Name = "ChBoxHidden";
			this.ChBoxHidden.Size = new System.Drawing.Size(224, 24);
			this.ChBoxHidden.TabIndex = 13;
			this.ChBoxHidden.Text = "Inclure les fichiers cachés et système";
			// 
			// ChBoxDiffMajMin
			// 
			this.ChBoxDiffMajMin.Location = new System.Drawing.Point(16, 248);
			this.ChBoxDiffMajMin.Name = "ChBoxDiffMajMin";
			this.ChBoxDiffMajMin.Size = new System.Drawing.Size(200, 24);
			this.ChBoxDiffMajMin.TabIndex = 12;
			this.ChBoxDiffMajMin.Text = "Différence Majuscule/minuscule";
			// 
			// ChBoxSousDossier
			// 
			this.ChBoxSousDossier.Location = new System.Drawing.Point(16, 208);
			this.ChBoxSousDossier.Name = "ChBoxSousDossier";
			this.ChBoxSousDossier.Size = new System.Drawing.Size(208, 24);
			this.ChBoxSousDossier.TabIndex = 11;
			this.ChBoxSousDossier.Text = "Rechercher dans les sous-dossiers";
			// 
			// ChBoxDateModif
			// 
			this.ChBoxDateModif.Location = new System.Drawing.Point(16, 128);
			this.ChBoxDateModif.Name = "ChBoxDateModif";
			this.ChBoxDateModif.Size = new System.Drawing.Size(184, 24);
			this.ChBoxDateModif.TabIndex = 8;
			this.ChBoxDateModif.Text = "Dernière modification entre le :";
			this.ChBoxDateModif.CheckedChanged += new System.EventHandler(this.ChBoxDateModif_CheckedChanged);
			// 
			// ChBoxTaille
			// 
			this.ChBoxTaille.Location = new System.Drawing.Point(16, 80);
			this.ChBoxTaille.Name = "ChBoxTaille";
			this.ChBoxTaille.Size = new System.Drawing.Size(112, 24);
			this.ChBoxTaille.TabIndex = 4;
			this.ChBoxTaille.Text = "Taille du fichier :";
			this.ChBoxTaille.CheckedChanged += new System.EventHandler(this.ChBoxTaille_CheckedChanged);
			// 
			// DefautBut
			// 
			this.DefautBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.DefautBut.Location = new System.Drawing.Point(115, 384);
			this.DefautBut.Name = "DefautBut";
			this.DefautBut.TabIndex = 2;
			this.DefautBut.Text = "Défaut";
			this.DefautBut.Click += new System.EventHandler(this.DefautBut_Click);
			// 
			// AnnulerBut
			// 
			this.AnnulerBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.AnnulerBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AnnulerBut.Location = new System.Drawing.Point(195, 384);
			this.AnnulerBut.Name = "AnnulerBut";
			this.AnnulerBut.TabIndex = 3;
			this.AnnulerBut.Text = "Annuler";
			// 
			// OKBut
			// 
			this.OKBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKBut.Location = new System.Drawing.Point(275, 384);
			this.OKBut.Name = "OKBut";
			this.OKBut.TabIndex = 4;
			this.OKBut.Text = "OK";
			this.OKBut.Click += new System.EventHandler(this.OKBut_Click);
			// 
			// AideBut
			// 
			this.AideBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AideBut.Location = new System.Drawing.Point(35, 384);
			this.AideBut.Name = "AideBut";
			this.AideBut.TabIndex = 1;
			this.AideBut.Text = "Aide";
			this.AideBut.Click += new System.EventHandler(this.AideBut_Click);
			// 
			// FormOptionsRF
			// 
			this.AcceptButton = this.OKBut;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.AnnulerBut;
			this.ClientSize = new System.Drawing.Size(386, 415);
			this.Controls.Add(this.AideBut);
			this.Controls.Add(this.OKBut);
			this.Controls.Add(this.AnnulerBut);
			this.Controls.Add(this.DefautBut);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptionsRF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Recherche de fichiers - Options";
			this.Load += new System.EventHandler(this.FormOptionsRF_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.NumUpDownTaille)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion Fin Code généré par le Concepteur Windows Form

		#region Methodes

		/// <summary>
		/// Enabled is set directly instead of relying on the CheckedChanged handlers, because
		/// WinForms raises CheckedChanged only when the value actually changes. Assigning an
		/// unchanged Checked value would therefore leave the dependent controls as they were.
		/// </summary>
		private void InitOnglet()
		{
			ChBoxExtension.Checked = Opt.OptionsFiltre[ Opt.EXTENSIONS ];
			ComBoxExtension.Enabled = ChBoxExtension.Checked;
			ChoixExtBut.Enabled = ChBoxExtension.Checked;
			ComBoxIncExc.Enabled = ChBoxExtension.Checked;
			ComBoxIncExc.SelectedIndex = Opt.IncExc;
			// Clears any list selection before the stored filter string is written as free text.
			ComBoxExtension.SelectedIndex = -1;
			ComBoxExtension.Text = Opt.ChExtension;
			ChBoxTaille.Checked = Opt.OptionsFiltre[ Opt.TAILLE ];
			ComBoxPlusMoins.Enabled = ChBoxTaille.Checked;
			ComBoxPlusMoins.SelectedIndex = Opt.Plus;
			NumUpDownTaille.Enabled = ChBoxTaille.Checked;
			NumUpDownTaille.Text = Opt.Taille.ToString();
			ComBoxUniteTaille.Enabled = ChBoxTaille.Checked;
			ComBoxUniteTaille.SelectedIndex = Opt.UniteTaille;
			ChBoxDateModif.Checked = Opt.OptionsFiltre[ Opt.DATEMODIF ];
			PickerDate1.Enabled = ChBoxDateModif.Checked;
			// Opt stores the two dates as file times; GetOnglet hands the picker values back
			// through Opt.InitDatesModifs.
			PickerDate1.Value = InfosFichier.FileTimeToDateTime(Opt.DateModif1);
			PickerDate2.Enabled = ChBoxDateModif.Checked;
			PickerDate2.Value = InfosFichier.FileTimeToDateTime(Opt.DateModif2);
			ChBoxSousDossier.Checked = Opt.OptionsRecherche[ Opt.SOUSDOSS ];
			ChBoxDiffMajMin.Checked = Opt.OptionsRecherche[ Opt.DIFFMAJMIN ];
			ChBoxHidden.Checked = Opt.OptionsRecherche[ Opt.HIDDENFICH ];
			ChBoxConfirmModif.Checked = Opt.OptionsRecherche[ Opt.CONFIRM ];
			return;
		}

		/// <summary>
		/// The extension text is not read here; OKBut_Click passes it to Opt.InitListExtension, and
		/// only while the filter box is ticked.
		/// </summary>
		private void GetOnglet()
		{
			Opt.OptionsFiltre[ Opt.EXTENSIONS ] = ChBoxExtension.Checked;
			Opt.IncExc = ComBoxIncExc.SelectedIndex;
			Opt.OptionsFiltre[ Opt.TAILLE ] = ChBoxTaille.Checked;
			Opt.Plus = ComBoxPlusMoins.SelectedIndex;
			// NumUpDownTaille has no decimals and is bounded from 0 to 99999, so its value always
			// fits in a UInt32.
			Opt.Taille = Convert.ToUInt32(NumUpDownTaille.Value);
			Opt.UniteTaille = ComBoxUniteTaille.SelectedIndex;
			Opt.OptionsFiltre[ Opt.DATEMODIF ] = ChBoxDateModif.Checked;
			Opt.InitDatesModifs(PickerDate1.Value, PickerDate2.Value);
			Opt.OptionsRecherche[ Opt.SOUSDOSS ] = ChBoxSousDossier.Checked;
			Opt.OptionsRecherche[ Opt.DIFFMAJMIN ] = ChBoxDiffMajMin.Checked;
			Opt.OptionsRecherche[ Opt.HIDDENFICH ] = ChBoxHidden.Checked;
			Opt.OptionsRecherche[ Opt.CONFIRM ] = ChBoxConfirmModif.Checked;
		}
		#endregion Fin Methodes

		#region Evenements

		private void FormOptionsRF_Load(object sender, System.EventArgs e)
		{
			if ((int)type == (int)TypeSearch.RF) {
				this.Text = Translations.GetText(Translations.RECHERCHEFICHIERS) + " - " + Translations.GetText(Translations.OPTIONS);
				this.ChBoxConfirmModif.Visible = false;
			}
			else { 
				this.Text = Translations.GetText(Translations.RECHERCHEREMPLACEMENT) + " - " + Translations.GetText(Translations.OPTIONS);
				this.ChBoxConfirmModif.Visible = true;
			}
			InitOnglet();
		}

		/// <summary>
		/// Mirrors the enabling in InitOnglet; focus moves into the group only when the box is
		/// ticked.
		/// </summary>
		private void ChBoxTaille_CheckedChanged(object sender, System.EventArgs e)
		{
			ComBoxPlusMoins.Enabled = ChBoxTaille.Checked;
			NumUpDownTaille.Enabled = ChBoxTaille.Checked;
			ComBoxUniteTaille.Enabled = ChBoxTaille.Checked;
			if (ChBoxTaille.Checked)
				ComBoxPlusMoins.Focus();
		}

		private void ChBoxDateModif_CheckedChanged(object sender, System.EventArgs e)
		{
			PickerDate1.Enabled = ChBoxDateModif.Checked;
			PickerDate2.Enabled = ChBoxDateModif.Checked;
			if (ChBoxDateModif.Checked)
				PickerDate1.Focus();
		}

		private void OKBut_Click(object sender, System.EventArgs e)
		{
			// Opt.ListExtension is rebuilt here, before the date check; an unticked filter clears it
			// only once the whole entry is valid.
			bool valide = true;
			// Short-circuit evaluation: InitListExtension runs only when the filter box is ticked.
			if (ChBoxExtension.Checked && ! Opt.InitListExtension(ComBoxExtension.Text)) {
				// The dialog stays open. Both checks still run, so two warnings can appear in a row.
				valide = false;
				MessageBox.Show(Translations.GetText(Translations.FORMATLISTEEXTINCORRECT), 
					Translations.GetText(Translations.IMPOSSIBLECONTINUER), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ComBoxExtension.Focus();
			}
			else if (ChBoxExtension.Checked)
				ComBoxExtension.Text = Opt.ChExtension;
			if (ChBoxDateModif.Checked) {
				// Equal dates pass; only a first date later than the second fails. For example, 5
				// March against 1 March gives Compare > 0 and blocks OK.
				if ( DateTime.Compare(PickerDate1.Value.ToLocalTime(), 
													PickerDate2.Value.ToLocalTime()) > 0) {
					valide = false;
					MessageBox.Show(Translations.GetText(Translations.DATE1INFERIEURDATE2), 
						Translations.GetText(Translations.IMPOSSIBLECONTINUER), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					PickerDate1.Focus();
				}
			}
			// Opt is written back, and the dialog closed with OK, only for valid input. (OKBut
			// carries no DialogResult: under Mono a button's own result closes the form at once.)
			if (valide) {
				if (! ChBoxExtension.Checked)
					Opt.ListExtension.Clear();
				Form1.AjouteTexteCombo(ComBoxExtension);
				GetOnglet();
				// Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
				// caller.
				this.DialogResult = DialogResult.OK;
			}
			return;
		}

		/// <summary>
		/// Loads the boxes from default options: the shared Opt changes only on OK, so Cancel
		/// afterwards keeps the user's settings.
		/// </summary>
		private void DefautBut_Click(object sender, System.EventArgs e)
		{
			// InitOnglet reads only the Opt field. Swapping in a fresh defaults object fills the
			// controls with default values, and restoring Courant keeps a later OK writing into
			// the caller's object.
			Options Courant = Opt;
			Opt = new Options();
			Opt.InitDefaut();
			InitOnglet();
			Opt = Courant;
		}

		private void ChoixExtBut_Click(object sender, System.EventArgs e)
		{
			// fChoixExt is reused across calls; a Cancel there leaves the filter text as it was.
			if (fChoixExt.ShowDialog() == DialogResult.OK)
				ComBoxExtension.Text = fChoixExt.Chaine;
			return;
		}

		private void ChBoxExtension_CheckedChanged(object sender, System.EventArgs e)
		{
			ComBoxExtension.Enabled = ChBoxExtension.Checked;
			ChoixExtBut.Enabled = ChBoxExtension.Checked;
			ComBoxIncExc.Enabled = ChBoxExtension.Checked;
			if (ChBoxExtension.Checked)
				ComBoxExtension.Focus();
		}

		private void AideBut_Click(object sender, System.EventArgs e)
		{
			HelpNavigator nav = HelpNavigator.Topic;
			
			// Chooses the topic page in SpeedSearch.chm by search type; help is anchored to
			// AideBut.
			if ((int)type == (int)TypeSearch.RF)
				Help.ShowHelp(AideBut, "SpeedSearch.chm", nav, @"optionsRF.htm");
			else
				Help.ShowHelp(AideBut, "SpeedSearch.chm", nav, @"optionsRDF.htm");
			return;
		}
		#endregion Fin Evenements
	}
}
