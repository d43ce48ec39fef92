/*
 * Dialog that lets the user edit two boolean search flags of an OptionsCF object, shown as two
 * check boxes. The constructor translates the captions and keeps a reference to the caller's
 * object. On Load the flags are copied into the boxes, and only the OK click writes the boxes back
 * into that same object. Cancel has no handler, so the object stays unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Speed_Search_Cs
{
	/// <summary>
	/// Description résumée de FormOptionsCF.
	/// </summary>
	public class FormOptionsCF : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox ChBoxEspaceDebut;
		private System.Windows.Forms.CheckBox ChBoxEspaceFin;
		private System.Windows.Forms.Button AnnulerBut;
		private System.Windows.Forms.Button OKBut;
		private System.Windows.Forms.Button AideBut;
		private System.Windows.Forms.Button DefautBut;

		/// <summary>
		/// The caller's options object, held by reference: GetOnglet writes into it directly, so
		/// the caller sees the change without any copy back.
		/// </summary>
		private OptionsCF		Opt;

		private System.ComponentModel.Container components = null;

		public FormOptionsCF(OptionsCF o)
		{
			InitializeComponent();

			//
			// Traduction des chaînes
			//
			Text=Translations.GetText(Translations.COMPARAISONFICHIERS)+" - "+Translations.GetText(Translations.OPTIONS);
			groupBox1.Text=Translations.GetText(Translations.OPTIONSRECHERCHE);
			ChBoxEspaceFin.Text=Translations.GetText(Translations.ESPACEFINLIGNE);
			ChBoxEspaceDebut.Text=Translations.GetText(Translations.ESPACEDEBUTLIGNE);
			AideBut.Text=Translations.GetText(Translations.AIDE);
			DefautBut.Text=Translations.GetText(Translations.DEFAUT);
			AnnulerBut.Text=Translations.GetText(Translations.CANCEL);

			// Load reads Opt, so it must be non-null before the form is shown. Assigning it after
			// InitializeComponent works because Load fires only when the form is displayed.
			Opt=o;
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ChBoxEspaceFin = new System.Windows.Forms.CheckBox();
			this.ChBoxEspaceDebut = new System.Windows.Forms.CheckBox();
			this.AideBut = new System.Windows.Forms.Button();
			this.DefautBut = new System.Windows.Forms.Button();
			this.AnnulerBut = new System.Windows.Forms.Button();
			this.OKBut = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ChBoxEspaceFin);
			this.groupBox1.Controls.Add(this.ChBoxEspaceDebut);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(372, 368);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Options de recherche";
			// 
			// ChBoxEspaceFin
			// 
			this.ChBoxEspaceFin.Location = new System.Drawing.Point(16, 72);
			this.ChBoxEspaceFin.Name = "ChBoxEspaceFin";
			this.ChBoxEspaceFin.Size = new System.Drawing.Size(328, 24);
			this.ChBoxEspaceFin.TabIndex = 1;
			this.ChBoxEspaceFin.Text = "Prendre en compte les espaces blancs en fin de ligne";
			// 
			// ChBoxEspaceDebut
			// 
			this.ChBoxEspaceDebut.Location = new System.Drawing.Point(16, 32);
			this.ChBoxEspaceDebut.Name = "ChBoxEspaceDebut";
			this.ChBoxEspaceDebut.Size = new System.Drawing.Size(328, 24);
			this.ChBoxEspaceDebut.TabIndex = 0;
			this.ChBoxEspaceDebut.Text = "Prendre en compte les espaces blancs en début de ligne";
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
			this.OKBut.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKBut.Location = new System.Drawing.Point(275, 384);
			this.OKBut.Name = "OKBut";
			this.OKBut.TabIndex = 4;
			this.OKBut.Text = "OK";
			this.OKBut.Click += new System.EventHandler(this.OKBut_Click);
			// 
			// FormOptionsCF
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(386, 413);
			this.Controls.Add(this.OKBut);
			this.Controls.Add(this.AnnulerBut);
			this.Controls.Add(this.DefautBut);
			this.Controls.Add(this.AideBut);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptionsCF";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Comparaison de fichiers - Options";
			this.Load += new System.EventHandler(this.FormOptionsCF_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Initaliser l'onglet
		/// </summary>
		private void InitOnglet()
		{
			// Index 0 maps to the start-of-line box and index 1 to the end-of-line box; GetOnglet
			// must keep the same mapping.
			ChBoxEspaceDebut.Checked=Opt.Recherche[0];
			ChBoxEspaceFin.Checked=Opt.Recherche[1];
		}

		/// <summary>
		/// Récupérer les informations de l'onglet
		/// </summary>
		private void GetOnglet()
		{
			Opt.Recherche[0]=ChBoxEspaceDebut.Checked;
			Opt.Recherche[1]=ChBoxEspaceFin.Checked;
		}

		private void FormOptionsCF_Load(object sender, System.EventArgs e)
		{
			InitOnglet();
		}

		/// <summary>
		/// OKBut also carries DialogResult.OK, so the dialog closes after this handler has written
		/// the values.
		/// </summary>
		private void OKBut_Click(object sender, System.EventArgs e)
		{
			GetOnglet();
		}

		private void DefautBut_Click(object sender, System.EventArgs e)
		{
			// Loads the boxes from default options: Opt itself changes only on OK, so Cancel keeps
			// the user's settings.
			OptionsCF Courant=Opt;
			// A fresh object supplies InitDefaut's values without touching the caller's Recherche
			// array.
			Opt=new OptionsCF();
			Opt.InitDefaut();
			InitOnglet();
			Opt=Courant;
		}

		private void AideBut_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(AideBut,"SpeedSearch.chm",HelpNavigator.Topic,@"optionsCF.htm");
		}
	}
}
