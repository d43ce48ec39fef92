/*
 * Modal dialog that asks for one file extension: the box starts as "*.", and OK trims the entry
 * into NomExt, then closes with OK only if Options.IsValidExtension accepts it; otherwise an error
 * is shown and the box is reset.
 */
namespace Speed_Search_Cs {
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class FormNouvExt : System.Windows.Forms.Form {
        
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Button AnnulerBut;
    private System.Windows.Forms.Button OKBut;
    /// <summary>
    /// Set on every OK click, valid or not; read it only after the dialog returned OK.
    /// </summary>
    public string NomExt;

    private System.ComponentModel.Container components = null;

    public FormNouvExt() {
      InitializeComponent();

      // Translated texts replace the designer's French ones, so these lines must follow
      // InitializeComponent.
      this.Text=Translations.GetText(Translations.NOUVELLEEXTENSION);
      label1.Text=Translations.GetText(Translations.VEUILLEZENTREREXTENSION);
      AnnulerBut.Text=Translations.GetText(Translations.CANCEL);
    }

    protected override void Dispose (bool disposing) {
      if(disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose (disposing);
    }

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
		this.label1.Location = new System.Drawing.Point(16, 8);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(224, 16);
		this.label1.TabIndex = 3;
		this.label1.Text = "Veuillez entrer la nouvelle extension";
		// 
		// textBox1
		// 
		this.textBox1.Location = new System.Drawing.Point(16, 32);
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new System.Drawing.Size(232, 20);
		this.textBox1.TabIndex = 0;
		this.textBox1.Text = "*.";
		// 
		// AnnulerBut
		// 
		this.AnnulerBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.AnnulerBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.AnnulerBut.Location = new System.Drawing.Point(48, 72);
		this.AnnulerBut.Name = "AnnulerBut";
		this.AnnulerBut.TabIndex = 2;
		this.AnnulerBut.Text = "Annuler";
		// 
		// OKBut
		// 
		this.OKBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.OKBut.Location = new System.Drawing.Point(136, 72);
		this.OKBut.Name = "OKBut";
		this.OKBut.TabIndex = 1;
		this.OKBut.Text = "OK";
		this.OKBut.Click += new System.EventHandler(this.OKBut_Click);
		// 
		// FormNouvExt
		// 
		this.AcceptButton = this.OKBut;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.AnnulerBut;
		this.ClientSize = new System.Drawing.Size(262, 100);
		this.Controls.Add(this.OKBut);
		this.Controls.Add(this.AnnulerBut);
		this.Controls.Add(this.textBox1);
		this.Controls.Add(this.label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormNouvExt";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Nouvelle extension";
		this.Activated += new System.EventHandler(this.FormNouvExt_Activated);
		this.ResumeLayout(false);
	}

    private void OKBut_Click(object sender, System.EventArgs e) {
      textBox1.Text=textBox1.Text.Trim();
      NomExt=textBox1.Text;

      if (Options.IsValidExtension(NomExt)) this.DialogResult=DialogResult.OK;
      // OKBut has no DialogResult of its own, so a rejected entry leaves the dialog open for
      // another try.
      if (this.DialogResult!=DialogResult.OK) {
        MessageBox.Show(Translations.GetText(Translations.FORMATEXTINCORRECT),Translations.GetText(Translations.IMPOSSIBLEAJOUTER),MessageBoxButtons.OK,MessageBoxIcon.Error);
        textBox1.Text="*.";
        textBox1.Focus();
        // The caret lands after "*." so typed text completes the pattern: typing "txt" gives
        // "*.txt".
        textBox1.SelectionStart=textBox1.Text.Length;
      }
    }

    private void FormNouvExt_Activated(object sender, System.EventArgs e) {
      textBox1.Focus();
      textBox1.SelectionStart=textBox1.Text.Length;
    }

  } // fin class FormNouvExt
} // fin namespace
