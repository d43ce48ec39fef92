/*
 * Options dialog for the folder comparison. On load, InitOnglet copies the Options instance given
 * to the constructor into the check boxes and filter controls. OK copies them back through
 * GetOnglet, but only once the filter text passes Opt.InitListExtension. The display, filter and
 * search flags live in Opt's arrays, indexed by Opt's constants. Défaut shows defaults without
 * touching that instance, and the "..." button fills the filter text from the FormChoixExtension
 * dialog.
 */
namespace Speed_Search_Cs {
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class FormOptionsCD : System.Windows.Forms.Form {
		
		
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Button AideBut;
    private System.Windows.Forms.Button DefautBut;
    private System.Windows.Forms.Button AnnulerBut;
    private System.Windows.Forms.Button OKBut;
    private System.Windows.Forms.CheckBox ChBoxFichEgal;
    private System.Windows.Forms.CheckBox ChBoxFichDiff;
    private System.Windows.Forms.CheckBox ChBoxFichOnly1;
    private System.Windows.Forms.CheckBox ChBoxFichOnly2;
    private System.Windows.Forms.CheckBox ChBoxExtension;
    private System.Windows.Forms.CheckBox ChBoxSousDossier;
    public System.Windows.Forms.ComboBox ComBoxExtension;
    private System.Windows.Forms.Button ChoixExtBut;
    private System.Windows.Forms.ComboBox ComBoxIncExc;

    private Options Opt;
    /// <summary>
    /// Reused on each click of the "..." button; only its Chaine is read, and only after it returns
    /// OK.
    /// </summary>
    private FormChoixExtension fChoixExt;

    private System.ComponentModel.Container components = null;

    public FormOptionsCD(Options o, FormChoixExtension f) {
      InitializeComponent();
      // infos supplementaires
      this.Text=Translations.GetText(Translations.COMPARAISONDOSSIERS)+" - "+Translations.GetText(Translations.OPTIONS);
      groupBox1.Text=Translations.GetText(Translations.OPTIONSAFFICHAGE);
      ChBoxFichEgal.Text=Translations.GetText(Translations.AFFICHERIDENTIQUES);
      ChBoxFichDiff.Text=Translations.GetText(Translations.AFFICHERDIFFERENTS);
      ChBoxFichOnly1.Text=Translations.GetText(Translations.AFFICHERUNIQUEMENTDANSDOSSIER)+" N°1";
      ChBoxFichOnly2.Text=Translations.GetText(Translations.AFFICHERUNIQUEMENTDANSDOSSIER)+" N°2";
      groupBox2.Text=Translations.GetText(Translations.OPTIONSRECHERCHE);
      ChBoxExtension.Text=Translations.GetText(Translations.FILTRE)+" :";
      // Item order fixes the indices: 0 is include and 1 is exclude, and Opt.IncExc is read and
      // stored as this index.
      ComBoxIncExc.Items.AddRange(new Object[] { Translations.GetText(Translations.INCLURE),Translations.GetText(Translations.EXCLURE) });
      ChBoxSousDossier.Text=Translations.GetText(Translations.RECHERCHERSOUSDOSSIERS);
      AideBut.Text=Translations.GetText(Translations.AIDE);
      DefautBut.Text=Translations.GetText(Translations.DEFAUT);
      AnnulerBut.Text=Translations.GetText(Translations.CANCEL);

      // assignations
      this.Opt=o;
      this.fChoixExt=f;
    }

    protected override void Dispose (bool disposing) {
      if (disposing)
        if (components != null)
          components.Dispose();
      base.Dispose (disposing);
    }

    private void InitializeComponent()
    {
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.ChBoxFichOnly2 = new System.Windows.Forms.CheckBox();
		this.ChBoxFichOnly1 = new System.Windows.Forms.CheckBox();
		this.ChBoxFichDiff = new System.Windows.Forms.CheckBox();
		this.ChBoxFichEgal = new System.Windows.Forms.CheckBox();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.ComBoxIncExc = new System.Windows.Forms.ComboBox();
		this.ChoixExtBut = new System.Windows.Forms.Button();
		this.ComBoxExtension = new System.Windows.Forms.ComboBox();
		this.ChBoxSousDossier = new System.Windows.Forms.CheckBox();
		this.ChBoxExtension = new System.Windows.Forms.CheckBox();
		this.AideBut = new System.Windows.Forms.Button();
		this.DefautBut = new System.Windows.Forms.Button();
		this.AnnulerBut = new System.Windows.Forms.Button();
		this.OKBut = new System.Windows.Forms.Button();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.ChBoxFichOnly2);
		this.groupBox1.Controls.Add(this.ChBoxFichOnly1);
		this.groupBox1.Controls.Add(this.ChBoxFichDiff);
		this.groupBox1.Controls.Add(this.ChBoxFichEgal);
		this.groupBox1.Location = new System.Drawing.Point(8, 8);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(372, 200);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Options d\'affichage";
		// 
		// ChBoxFichOnly2
		// 
		this.ChBoxFichOnly2.Location = new System.Drawing.Point(16, 152);
		this.ChBoxFichOnly2.Name = "ChBoxFichOnly2";
		this.ChBoxFichOnly2.Size = new System.Drawing.Size(328, 24);
		this.ChBoxFichOnly2.TabIndex = 3;
		this.ChBoxFichOnly2.Text = "Afficher les fichiers uniquement présents dans le dossier N°2";
		// 
		// ChBoxFichOnly1
		// 
		this.ChBoxFichOnly1.Location = new System.Drawing.Point(16, 112);
		this.ChBoxFichOnly1.Name = "ChBoxFichOnly1";
		this.ChBoxFichOnly1.Size = new System.Drawing.Size(336, 24);
		this.ChBoxFichOnly1.TabIndex = 2;
		this.ChBoxFichOnly1.Text = "Afficher les fichiers uniquement présents dans le dossier N°1";
		// 
		// ChBoxFichDiff
		// 
		this.ChBoxFichDiff.Location = new System.Drawing.Point(16, 72);
		this.ChBoxFichDiff.Name = "ChBoxFichDiff";
		this.ChBoxFichDiff.Size = new System.Drawing.Size(184, 24);
		this.ChBoxFichDiff.TabIndex = 1;
		this.ChBoxFichDiff.Text = "Afficher les fichiers différents";
		// 
		// ChBoxFichEgal
		// 
		this.ChBoxFichEgal.Location = new System.Drawing.Point(16, 32);
		this.ChBoxFichEgal.Name = "ChBoxFichEgal";
		this.ChBoxFichEgal.Size = new System.Drawing.Size(192, 24);
		this.ChBoxFichEgal.TabIndex = 0;
		this.ChBoxFichEgal.Text = "Afficher les fichiers identiques";
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.ComBoxIncExc);
		this.groupBox2.Controls.Add(this.ChoixExtBut);
		this.groupBox2.Controls.Add(this.ComBoxExtension);
		this.groupBox2.Controls.Add(this.ChBoxSousDossier);
		this.groupBox2.Controls.Add(this.ChBoxExtension);
		this.groupBox2.Location = new System.Drawing.Point(8, 216);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(372, 160);
		this.groupBox2.TabIndex = 1;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Options de recherche";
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
		this.ChoixExtBut.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
		// 
		// ChBoxSousDossier
		// 
		this.ChBoxSousDossier.Location = new System.Drawing.Point(16, 88);
		this.ChBoxSousDossier.Name = "ChBoxSousDossier";
		this.ChBoxSousDossier.Size = new System.Drawing.Size(208, 24);
		this.ChBoxSousDossier.TabIndex = 4;
		this.ChBoxSousDossier.Text = "Rechercher dans les sous-dossiers";
		// 
		// ChBoxExtension
		// 
		this.ChBoxExtension.Location = new System.Drawing.Point(16, 32);
		this.ChBoxExtension.Name = "ChBoxExtension";
		this.ChBoxExtension.Size = new System.Drawing.Size(56, 24);
		this.ChBoxExtension.TabIndex = 0;
		this.ChBoxExtension.Text = "Filtre :";
		this.ChBoxExtension.CheckedChanged += new System.EventHandler(this.ChBoxExtension_CheckedChanged);
		// 
		// AideBut
		// 
		this.AideBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.AideBut.Location = new System.Drawing.Point(35, 384);
		this.AideBut.Name = "AideBut";
		this.AideBut.TabIndex = 2;
		this.AideBut.Text = "Aide";
		this.AideBut.Click += new System.EventHandler(this.AideBut_Click);
		// 
		// DefautBut
		// 
		this.DefautBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.DefautBut.Location = new System.Drawing.Point(115, 384);
		this.DefautBut.Name = "DefautBut";
		this.DefautBut.TabIndex = 3;
		this.DefautBut.Text = "Défaut";
		this.DefautBut.Click += new System.EventHandler(this.DefautBut_Click);
		// 
		// AnnulerBut
		// 
		this.AnnulerBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.AnnulerBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.AnnulerBut.Location = new System.Drawing.Point(195, 384);
		this.AnnulerBut.Name = "AnnulerBut";
		this.AnnulerBut.TabIndex = 4;
		this.AnnulerBut.Text = "Annuler";
		// 
		// OKBut
		// 
		this.OKBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.OKBut.Location = new System.Drawing.Point(275, 384);
		this.OKBut.Name = "OKBut";
		this.OKBut.TabIndex = 5;
		this.OKBut.Text = "OK";
		this.OKBut.Click += new System.EventHandler(this.OKBut_Click);
		// 
		// FormOptionsCD
		// 
		this.AcceptButton = this.OKBut;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.AnnulerBut;
		this.ClientSize = new System.Drawing.Size(386, 415);
		this.Controls.Add(this.OKBut);
		this.Controls.Add(this.AnnulerBut);
		this.Controls.Add(this.DefautBut);
		this.Controls.Add(this.AideBut);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormOptionsCD";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Comparaison de dossiers - Options";
		this.Load += new System.EventHandler(this.FormOptionsCD_Load);
		this.groupBox1.ResumeLayout(false);
		this.groupBox2.ResumeLayout(false);
		this.ResumeLayout(false);
	}

    /// <summary>
    /// The Enabled states are set here too because assigning Checked its current value raises no
    /// CheckedChanged, so the handler below would not run.
    /// </summary>
    private void InitOnglet() {
      ChBoxFichOnly1.Checked = Opt.OptionsAffichage[Opt.FICHONLY1];
      ChBoxFichOnly2.Checked = Opt.OptionsAffichage[Opt.FICHONLY2];
      ChBoxFichDiff.Checked  = Opt.OptionsAffichage[Opt.FICHDIFF];
      ChBoxFichEgal.Checked  = Opt.OptionsAffichage[Opt.FICHEGAL];
			
      ChBoxExtension.Checked = Opt.OptionsFiltre[Opt.EXTENSIONS];
      ComBoxExtension.Enabled= ChBoxExtension.Checked;
      ChoixExtBut.Enabled    = ChBoxExtension.Checked;
      ComBoxIncExc.Enabled   = ChBoxExtension.Checked;
      ComBoxIncExc.SelectedIndex=Opt.IncExc;
      ComBoxExtension.SelectedIndex=-1;
      ComBoxExtension.Text   = Opt.ChExtension;

      ChBoxSousDossier.Checked=Opt.OptionsRecherche[Opt.SOUSDOSS];
    }

    /// <summary>
    /// The filter text is not copied here; the OK handler deals with it through
    /// Opt.InitListExtension before calling this method.
    /// </summary>
    private void GetOnglet() {
      Opt.OptionsAffichage[Opt.FICHONLY1]=ChBoxFichOnly1.Checked;
      Opt.OptionsAffichage[Opt.FICHONLY2]=ChBoxFichOnly2.Checked;
      Opt.OptionsAffichage[Opt.FICHDIFF] =ChBoxFichDiff.Checked;
      Opt.OptionsAffichage[Opt.FICHEGAL] =ChBoxFichEgal.Checked;

      Opt.OptionsFiltre[Opt.EXTENSIONS] =ChBoxExtension.Checked;
      Opt.IncExc=ComBoxIncExc.SelectedIndex;

      Opt.OptionsRecherche[Opt.SOUSDOSS]=ChBoxSousDossier.Checked;
    }

    private void FormOptionsCD_Load(object sender, System.EventArgs e) {
      InitOnglet();
    }

    /// <summary>
    /// Keeps the filter combo, the "..." button and the include/exclude choice usable only while
    /// the filter is checked.
    /// </summary>
    private void ChBoxExtension_CheckedChanged(object sender, System.EventArgs e) {
      ComBoxExtension.Enabled=ChBoxExtension.Checked;
      ChoixExtBut.Enabled=ChBoxExtension.Checked;
      ComBoxIncExc.Enabled=ChBoxExtension.Checked;
      if (ChBoxExtension.Checked) ComBoxExtension.Focus();
    }

    /// <summary>
    /// OKBut carries no DialogResult (under Mono a button's own result closes the form at once):
    /// this handler sets OK once the entry is valid.
    /// </summary>
    private void OKBut_Click(object sender, System.EventArgs e) {
      // An unchecked filter empties the extension list and skips checking the combo text.
      if (ChBoxExtension.Checked==false) Opt.ListExtension.Clear();
      else 
        if (!Opt.InitListExtension(ComBoxExtension.Text)) { // si ListExtension invalide
          // The dialog stays open so the filter can be corrected, and GetOnglet is skipped.
          MessageBox.Show(Translations.GetText(Translations.FORMATLISTEEXTINCORRECT),Translations.GetText(Translations.IMPOSSIBLECONTINUER),MessageBoxButtons.OK,MessageBoxIcon.Warning);
          ComBoxExtension.Focus();
          return;
        }
        else {
          // After a successful parse the box shows Opt.ChExtension in place of what was typed.
          ComBoxExtension.Text=Opt.ChExtension;
        }           
      // Runs for both the unchecked and the accepted filter, before the options are copied back.
      Form1.AjouteTexteCombo(ComBoxExtension);
      GetOnglet();
      // Setting DialogResult on a modal form closes it.
      this.DialogResult=DialogResult.OK;
    }

    private void DefautBut_Click(object sender, System.EventArgs e) {
      // The boxes show default options: the shared Opt changes only on OK, so Annuler keeps it.
      Options Courant=Opt;
      // A fresh instance given both default sets is what InitOnglet reads the controls from.
      Opt=new Options();
      Opt.InitDefaut();
      Opt.InitDefautAffichage();
      this.InitOnglet();
      // Without this restore, a later OK would write through GetOnglet into the default instance
      // instead of the one passed to the constructor.
      Opt=Courant;
    }

    private void ChoixExtBut_Click(object sender, System.EventArgs e) {
      if (fChoixExt.ShowDialog()==DialogResult.OK) {
        // The chosen string replaces the combo text; it is checked only when OK is clicked.
        ComBoxExtension.Text=fChoixExt.Chaine;
      }
    }

		private void AideBut_Click(object sender, System.EventArgs e) {
			// Opens topic optionsCD.htm of the help file SpeedSearch.chm, with AideBut as parent.
			Help.ShowHelp(this.AideBut,"SpeedSearch.chm",
        HelpNavigator.Topic,"optionsCD.htm");
		}
  } // fin class FormOptionsCD
} // fin namespace
