/*
 * Dialog that takes a name for an extension preset and accepts it only after checks made in the OK
 * click. The trimmed name must be non-empty letters or digits and must differ from the translated
 * name of the default list. When its .dat file already exists in the config folder beside the
 * executable, the user must agree to replace it. Only then does the click set DialogResult to OK,
 * which closes the modal dialog; a failed check leaves it open with the focus back in the text
 * box.
 */
namespace Speed_Search_Cs {
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.IO;

  /// <summary>
  /// Asks the name of an extension preset. Read NomConfig, NomFich and ExisteDeja only when
  /// ShowDialog returns OK; ExisteDeja tells that the user agreed to replace a preset of that name.
  /// </summary>
  public class FormSauveConfig : System.Windows.Forms.Form {

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Button AnnulerBut;
    private System.Windows.Forms.Button OKBut;
    public string NomConfig;
    public string NomFich;
    public bool ExisteDeja=false;

    private System.ComponentModel.Container components = null;

    /// <summary>
    /// The translated texts are set after InitializeComponent so they replace the designer's French
    /// ones; the OK button keeps its designer text.
    /// </summary>
    public FormSauveConfig(string nom) {
      InitializeComponent();

      this.Text=Translations.GetText(Translations.SAUVEGARDERSELECTION);
      label1.Text=Translations.GetText(Translations.ENTRERNOMCONFIG);
      AnnulerBut.Text=Translations.GetText(Translations.CANCEL);
      textBox1.Text=nom;
    }

    protected override void Dispose (bool disposing) {
      if(disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose (disposing);
    }

    #region Code généré par le Concepteur Windows Form
    private void InitializeComponent()
    {
		this.label1 = new System.Windows.Forms.Label();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.AnnulerBut = new System.Windows.Forms.Button();
		this.OKBut = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(16, 16);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(232, 16);
		this.label1.TabIndex = 3;
		this.label1.Text = "Veuillez entrer un nom pour cette configuration";
		// 
		// textBox1
		// 
		this.textBox1.Location = new System.Drawing.Point(16, 40);
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new System.Drawing.Size(232, 20);
		this.textBox1.TabIndex = 0;
		this.textBox1.Text = "";
		// 
		// AnnulerBut
		// 
		this.AnnulerBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.AnnulerBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.AnnulerBut.Location = new System.Drawing.Point(88, 72);
		this.AnnulerBut.Name = "AnnulerBut";
		this.AnnulerBut.TabIndex = 1;
		this.AnnulerBut.Text = "Annuler";
		// 
		// OKBut
		// 
		this.OKBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.OKBut.Location = new System.Drawing.Point(172, 72);
		this.OKBut.Name = "OKBut";
		this.OKBut.TabIndex = 2;
		this.OKBut.Text = "OK";
		this.OKBut.Click += new System.EventHandler(this.OKBut_Click);
		// 
		// FormSauveConfig
		// 
		this.AcceptButton = this.OKBut;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.AnnulerBut;
		this.ClientSize = new System.Drawing.Size(262, 104);
		this.Controls.Add(this.OKBut);
		this.Controls.Add(this.AnnulerBut);
		this.Controls.Add(this.textBox1);
		this.Controls.Add(this.label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormSauveConfig";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Sauvegarder la sélection";
		this.ResumeLayout(false);
	}
    #endregion

    /// <summary>
    /// An empty string fails, so a name of only spaces is refused once trimmed; a space, dot or
    /// slash anywhere also fails, e.g. "my list".
    /// </summary>
    private static bool EstAlphaNumerique(string ch) {
      if (ch.Length == 0) return false;
      foreach (char c in ch)
        if (!char.IsLetterOrDigit(c)) return false;
      return true;
    }

    /// <summary>
    /// OKBut has no DialogResult of its own: the dialog closes only on a name that may be saved.
    /// </summary>
    private void OKBut_Click(object sender, System.EventArgs e) {
      NomConfig=textBox1.Text.Trim();
      ExisteDeja=false;

      if (!EstAlphaNumerique(NomConfig)) {
        MessageBox.Show(Translations.GetText(Translations.NOMCARACTEREALPHANUM),Translations.GetText(Translations.SAUVEGARDERSELECTION),MessageBoxButtons.OK,MessageBoxIcon.Error);
        textBox1.Focus();
        return;
      }
      // The default list has no file: its name stays reserved.
      if (NomConfig==Translations.GetText(Translations.DEFAUT)) {
        MessageBox.Show(Translations.GetText(Translations.NOMDEJAUTILISE),Translations.GetText(Translations.SAUVEGARDERSELECTION),MessageBoxButtons.OK,MessageBoxIcon.Error);
        textBox1.Focus();
        return;
      }

      // The checked name goes straight into the file name: "Sources" gives ...\config\Sources.dat
      // beside the executable.
      NomFich=InfosFichier.CreeRepertoire(InfosFichier.ExecRep()+"\\config\\")+NomConfig+".dat";
      if (File.Exists(NomFich)) {
        if (MessageBox.Show(Translations.GetText(Translations.NOMEXISTEDEJA)+"\n"+Translations.GetText(Translations.LEREMPLACER),
          Translations.GetText(Translations.SAUVEGARDERSELECTION),MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=DialogResult.Yes) {
          textBox1.Focus();
          return;
        }
        ExisteDeja=true;
      }
      this.DialogResult=DialogResult.OK;
    }
  } // fin class FormSauveConfig
} // fin namespace
