/*
 * Lets the user pick the file extension patterns to search, with named presets kept as binary .dat
 * files in the config folder beside the executable. On load, the combo gets a default entry plus
 * the name stored in each readable preset file. The first load selects the default, whose handler
 * fills the list from the registry. Choosing a preset clears the list and refills it from its
 * file, and saving writes the current list in the layout that reader expects. OK turns the checked
 * patterns into one string left in Chaine.
 */
namespace Speed_Search_Cs
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;

   
   public class FormChoixExtension : System.Windows.Forms.Form
   {
      /// <summary>
      /// Holds the checked patterns joined by " ; ". It is built only when OK is clicked and is
      /// empty when nothing is checked.
      /// </summary>
      public string Chaine;

      /// <summary>
      /// Ends with a backslash, so a preset file path is this folder plus the preset name plus
      /// ".dat".
      /// </summary>
      string ConfigRep=InfosFichier.ExecRep()+"\\config\\";

      /// <summary>
      /// Makes only the first Load select the default entry, which runs the registry scan behind
      /// the wait window.
      /// </summary>
      bool PremiereExec=true;

      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.ListView listView1;
      private System.Windows.Forms.Button AideBut;
      private System.Windows.Forms.Button AnnulerBut;
      private System.Windows.Forms.Button OKBut;
      private System.Windows.Forms.Button AjouterBut;
      private System.Windows.Forms.Button SupprimerBut;
      private System.Windows.Forms.ComboBox comboBox1;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Button SauverConfigBut;
      private System.Windows.Forms.ColumnHeader columnHeader1;
      private System.Windows.Forms.ColumnHeader columnHeader2;
      private System.Windows.Forms.ImageList SysIcon;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

		public FormChoixExtension(System.Windows.Forms.ImageList sysiconlist)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
         this.Text = Translations.GetText(Translations.SELECTIONEXTENSIONS);
         columnHeader1.Text = Translations.GetText(Translations.EXTENSIONS);
         columnHeader2.Text = Translations.GetText(Translations.TYPESFICHIER);
         AjouterBut.Text = Translations.GetText(Translations.AJOUTER);
         SupprimerBut.Text = Translations.GetText(Translations.SUPPRIMER);
         SauverConfigBut.Text = Translations.GetText(Translations.SAUVEGARDER);
         label1.Text = Translations.GetText(Translations.PRESELECTIONS)+" :";
         AideBut.Text = Translations.GetText(Translations.AIDE);
         AnnulerBut.Text = Translations.GetText(Translations.CANCEL);

         SysIcon=sysiconlist;
         listView1.SmallImageList=sysiconlist;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
          System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("*.txt");
          System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("*.html");
          this.groupBox1 = new System.Windows.Forms.GroupBox();
          this.label1 = new System.Windows.Forms.Label();
          this.comboBox1 = new System.Windows.Forms.ComboBox();
          this.SauverConfigBut = new System.Windows.Forms.Button();
          this.SupprimerBut = new System.Windows.Forms.Button();
          this.AjouterBut = new System.Windows.Forms.Button();
          this.listView1 = new System.Windows.Forms.ListView();
          this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
          this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
          this.AideBut = new System.Windows.Forms.Button();
          this.AnnulerBut = new System.Windows.Forms.Button();
          this.OKBut = new System.Windows.Forms.Button();
          this.groupBox1.SuspendLayout();
          this.SuspendLayout();
          // 
          // groupBox1
          // 
          this.groupBox1.Controls.Add(this.label1);
          this.groupBox1.Controls.Add(this.comboBox1);
          this.groupBox1.Controls.Add(this.SauverConfigBut);
          this.groupBox1.Controls.Add(this.SupprimerBut);
          this.groupBox1.Controls.Add(this.AjouterBut);
          this.groupBox1.Controls.Add(this.listView1);
          this.groupBox1.Location = new System.Drawing.Point(8, 0);
          this.groupBox1.Name = "groupBox1";
          this.groupBox1.Size = new System.Drawing.Size(392, 256);
          this.groupBox1.TabIndex = 0;
          this.groupBox1.TabStop = false;
          // 
          // label1
          // 
          this.label1.Location = new System.Drawing.Point(280, 128);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(96, 16);
          this.label1.TabIndex = 5;
          this.label1.Text = "Présélections :";
          // 
          // comboBox1
          // 
          this.comboBox1.Items.AddRange(new object[] {"Défaut"});
          this.comboBox1.Location = new System.Drawing.Point(280, 144);
          this.comboBox1.Name = "comboBox1";
          this.comboBox1.Size = new System.Drawing.Size(104, 21);
          this.comboBox1.TabIndex = 4;
          this.comboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
          this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
          // 
          // SauverConfigBut
          // 
          this.SauverConfigBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.SauverConfigBut.Location = new System.Drawing.Point(280, 88);
          this.SauverConfigBut.Name = "SauverConfigBut";
          this.SauverConfigBut.Size = new System.Drawing.Size(104, 23);
          this.SauverConfigBut.TabIndex = 3;
          this.SauverConfigBut.Text = "Sauvegarder";
          this.SauverConfigBut.Click += new System.EventHandler(this.SauverConfigBut_Click);
          // 
          // SupprimerBut
          // 
          this.SupprimerBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.SupprimerBut.Location = new System.Drawing.Point(280, 56);
          this.SupprimerBut.Name = "SupprimerBut";
          this.SupprimerBut.Size = new System.Drawing.Size(104, 23);
          this.SupprimerBut.TabIndex = 2;
          this.SupprimerBut.Text = "Supprimer";
          this.SupprimerBut.Click += new System.EventHandler(this.SupprimerBut_Click);
          // 
          // AjouterBut
          // 
          this.AjouterBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.AjouterBut.Location = new System.Drawing.Point(280, 24);
          this.AjouterBut.Name = "AjouterBut";
          this.AjouterBut.Size = new System.Drawing.Size(104, 23);
          this.AjouterBut.TabIndex = 1;
          this.AjouterBut.Text = "Ajouter";
          this.AjouterBut.Click += new System.EventHandler(this.AjouterBut_Click);
          // 
          // listView1
          // 
          this.listView1.CheckBoxes = true;
          this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                      this.columnHeader1,
                                                                                      this.columnHeader2});
          listViewItem1.StateImageIndex = 0;
          listViewItem2.StateImageIndex = 0;
          this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                                                                                    listViewItem1,
                                                                                    listViewItem2});
          this.listView1.Location = new System.Drawing.Point(8, 16);
          this.listView1.Name = "listView1";
          this.listView1.Size = new System.Drawing.Size(264, 232);
          this.listView1.TabIndex = 0;
          this.listView1.View = System.Windows.Forms.View.Details;
          // 
          // columnHeader1
          // 
          this.columnHeader1.Text = "Extensions";
          this.columnHeader1.Width = 105;
          // 
          // columnHeader2
          // 
          this.columnHeader2.Text = "Types de fichier";
          this.columnHeader2.Width = 155;
          // 
          // AideBut
          // 
          this.AideBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.AideBut.Location = new System.Drawing.Point(72, 264);
          this.AideBut.Name = "AideBut";
          this.AideBut.TabIndex = 1;
          this.AideBut.Text = "Aide";
          this.AideBut.Click += new System.EventHandler(this.AideBut_Click);
          // 
          // AnnulerBut
          // 
          this.AnnulerBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.AnnulerBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.AnnulerBut.Location = new System.Drawing.Point(160, 264);
          this.AnnulerBut.Name = "AnnulerBut";
          this.AnnulerBut.TabIndex = 2;
          this.AnnulerBut.Text = "Annuler";
          // 
          // OKBut
          // 
          this.OKBut.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.OKBut.FlatStyle = System.Windows.Forms.FlatStyle.System;
          this.OKBut.Location = new System.Drawing.Point(248, 264);
          this.OKBut.Name = "OKBut";
          this.OKBut.TabIndex = 3;
          this.OKBut.Text = "OK";
          this.OKBut.Click += new System.EventHandler(this.OKBut_Click);
          // 
          // FormChoixExtension
          // 
          this.AcceptButton = this.OKBut;
          this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
          this.CancelButton = this.AnnulerBut;
          this.ClientSize = new System.Drawing.Size(410, 294);
          this.Controls.Add(this.OKBut);
          this.Controls.Add(this.AnnulerBut);
          this.Controls.Add(this.AideBut);
          this.Controls.Add(this.groupBox1);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "FormChoixExtension";
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "Sélection des extensions";
          this.Load += new System.EventHandler(this.FormChoixExtension_Load);
          this.groupBox1.ResumeLayout(false);
          this.ResumeLayout(false);

      }
      #endregion

        /// <summary>
        /// Adds a pattern with its system icon, and with the file type text that GetIconIndex
        /// returns through its out argument as the second column. The new item is always last, so
        /// Count-1 reaches it.
        /// </summary>
        private void AjouteItem(string s, bool ch)
        {
            string dummy;
            int n=InfosFichier.GetIconIndex(s, out dummy, false, SysIcon); 
            listView1.Items.Add(s, n);
            listView1.Items[listView1.Items.Count-1].SubItems.Add(dummy);
            listView1.Items[listView1.Items.Count-1].Checked=ch;
        }

        /// <summary>
        /// Turns every HKEY_CLASSES_ROOT subkey starting with a dot into an unchecked pattern, for
        /// example ".txt" into "*.txt". The length test keeps an empty key name from failing on
        /// s[0].
        /// </summary>
        private void InitDefaut()
        {
            string [] keys=Microsoft.Win32.Registry.ClassesRoot.GetSubKeyNames();

            foreach(string s in keys)
            {
                if(s.Length>0 && s[0]=='.')
                {
                    AjouteItem("*"+s, false);
                }
            }
        }

        /// <summary>
        /// Reads only the marker and the stored preset name, not the entries. A file without the
        /// "EXTCFG" marker adds nothing to the combo.
        /// </summary>
        private void LitFichierCfg(string NomFich)
        {
            if (File.Exists(NomFich))
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(NomFich, FileMode.Open, FileAccess.Read);

                    // Create the reader for data.
                    BinaryReader r = new BinaryReader(fs);
                    if(r.ReadString()=="EXTCFG")
                        comboBox1.Items.Add(r.ReadString());

                    r.Close();
                    fs.Close();
                }
                catch
                {
                    // A damaged or unreadable file offers no preset.
                    if(fs != null)
                        fs.Close();
                }
            }
        }
        
        /// <summary>
        /// Walks every *.dat file in the config folder through the native find calls and offers
        /// each readable one as a preset. A missing folder leaves only the default entry.
        /// </summary>
        private void GetPreselection()
        {
            if(Directory.Exists(ConfigRep))
            {
                FindData fd=new FindData();
                string s = ConfigRep+"*.dat";
                
                // Look for the specified file(s).
                IntPtr handle = LibWrap.FindFirstFile(s, fd);
                // No *.dat file gives the invalid handle -1 and no entry.
                if(handle!=(IntPtr)(-1))
                {
                    LitFichierCfg(ConfigRep+fd.fileName);
                    // FindNextFile returns zero once no further file matches, which ends the loop.
                    while(LibWrap.FindNextFile(handle, fd)!=IntPtr.Zero)
                    {
                        LitFichierCfg(ConfigRep+fd.fileName);
                    }
                    // Releases the search handle opened by FindFirstFile.
                    LibWrap.FindClose(handle);
                }

            }
        }

        /// <summary>
        /// Removes unchecked items only when the user answers Yes. On No, every item is saved with
        /// its check state.
        /// </summary>
        private void SuppressionExcedent()
        {
            if(MessageBox.Show(Translations.GetText(Translations.SUPPRIMEREXTNONCOCHEES), 
               Translations.GetText(Translations.SUPPREXTNONUTILISEES), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A copy is walked: removing from the list being walked skips items under Mono.
                foreach (ListViewItem lvi in new System.Collections.ArrayList(listView1.Items))
                {
                    if (lvi.Checked == false)
                    {
                        listView1.Items.Remove(lvi);
                    }
                }
            }
        }

        /// <summary>
        /// Writes "EXTCFG", the preset name, the item count as an Int32, then the text and checked
        /// flag of each item, in exactly the order comboBox1_SelectedIndexChanged reads them back.
        /// </summary>
        private void SauverConfigBut_Click(object sender, System.EventArgs e)
        {
            FormSauveConfig frmconfig=new FormSauveConfig(comboBox1.Text);
            if(frmconfig.ShowDialog()==DialogResult.OK)
            {
                // supprimer les extensions non cochées
                SuppressionExcedent();

                // A preset is reopened as ConfigRep plus its combo text plus ".dat", so it only
                // reloads if this stored name matches the file name chosen in FormSauveConfig.
                string NomConf=frmconfig.NomConfig;
                // Create the file.
                FileStream fs = new FileStream(frmconfig.NomFich, FileMode.Create);
           
                // Create the writer for data.
                BinaryWriter w = new BinaryWriter(fs);
            
                w.Write("EXTCFG");
                w.Write(NomConf);
                
                // The count comes before the pairs so the reader knows how many pairs follow.
                w.Write(listView1.Items.Count);
                for(int i=0; i<listView1.Items.Count; i++)
                {
                    w.Write(listView1.Items[i].Text);
                    w.Write(listView1.Items[i].Checked);
                }
            
                w.Close();
                fs.Close();
                
                // A name already in the combo is not added again. For a new name, selecting it
                // raises SelectedIndexChanged, which reloads the list from the file just written.
                if(!frmconfig.ExisteDeja)
                {
                    comboBox1.Items.Add(NomConf);
                    comboBox1.SelectedIndex=comboBox1.Items.Count-1;
                }
            }
        }

        /// <summary>
        /// Rebuilds the combo on each Load, clearing it first so preset names are not listed twice.
        /// </summary>
        private void FormChoixExtension_Load(object sender, System.EventArgs e)
        {
            comboBox1.Items.Clear();
            comboBox1.Items.Add(Translations.GetText(Translations.DEFAUT));
            GetPreselection();
            if(PremiereExec)
            {
                // The wait window is shown and painted before the registry scan, which then holds
                // the UI thread until it ends.
                FormChargement frmwait=new FormChargement();
                frmwait.Show();
                frmwait.Refresh();
                // Setting index 0 raises SelectedIndexChanged at once, so InitDefaut runs before
                // the wait window is disposed.
                comboBox1.SelectedIndex=0;
                PremiereExec=false;
                frmwait.Dispose();
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Mono also raises this when the chosen preset is removed from the combo: no file then.
            if(comboBox1.SelectedIndex==-1)
                return;

            // vider la listview
            listView1.Items.Clear();

            // Index 0 is the default entry, which is built from the registry rather than from a
            // file.
            if(comboBox1.SelectedIndex==0)
            {
                InitDefaut();
                return;
            }

            // ouvrir le fichier
            string NomFich=ConfigRep+comboBox1.Text+".dat";
            FileStream fs = null;
            try
            {
                // Open the file.
                fs = new FileStream(NomFich, FileMode.Open, FileAccess.Read);
           
                // Create the reader for data.
                BinaryReader r = new BinaryReader(fs);

                if(r.ReadString()=="EXTCFG")
                {
                    // The stored name is read only to move past it to the count.
                    string NomConf=r.ReadString();

                    int taille=r.ReadInt32();
                    for(int i=0; i<taille; i++)
                    {
                        // Arguments are evaluated left to right, so the pattern is read before its
                        // checked flag, in the order they were written.
                        AjouteItem(r.ReadString(), r.ReadBoolean());
                    }
                }
                r.Close();
                fs.Close();
            }
            catch
            {
                // A missing or damaged preset file: the list keeps what could be read.
                if(fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// A pattern added by hand starts checked.
        /// </summary>
        private void AjouterBut_Click(object sender, System.EventArgs e)
        {
            FormNouvExt frmnouvext=new FormNouvExt();
            if(frmnouvext.ShowDialog()==DialogResult.OK)
            {
                AjouteItem(frmnouvext.NomExt, true);
            }
        }

        private void SupprimerBut_Click(object sender, System.EventArgs e)
        {
            if(listView1.SelectedItems.Count!=0)
            {
                // Walks a copy, as SuppressionExcedent does, so the removals don't change the
                // collection being enumerated.
                foreach (ListViewItem lvi in new System.Collections.ArrayList(listView1.SelectedItems))
                {
                    listView1.Items.Remove(lvi);
                }
            }
            listView1.Focus();
        }

        /// <summary>
        /// Joins the checked patterns, then cuts the trailing " ; ". With "*.txt" and "*.html"
        /// checked, "*.txt ; *.html ; " becomes "*.txt ; *.html".
        /// </summary>
        private void OKBut_Click(object sender, System.EventArgs e)
        {
            Chaine="";
            foreach(ListViewItem lvi in listView1.CheckedItems)
            {
                Chaine+=lvi.Text+" ; ";
            }
            if(listView1.CheckedItems.Count!=0)
                Chaine=Chaine.Substring(0, Chaine.Length-3);
        }

        /// <summary>
        /// Delete removes the selected preset from the combo even if the file deletion throws,
        /// since errors are swallowed. The default entry (index 0) is no preset and stays.
        /// </summary>
        private void comboBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Delete && comboBox1.SelectedIndex > 0)
            {
                if(MessageBox.Show(Translations.GetText(Translations.EFFACERSAUVEGARDECONFIG)+
                    " \"" + comboBox1.SelectedItem + "\"",
                    Translations.GetText(Translations.CONFIRMATION), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        File.Delete(ConfigRep+comboBox1.SelectedItem+".dat");
                    }
                    catch
                    {

                    }
                    comboBox1.Items.RemoveAt(comboBox1.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Opens the "utilselext.htm" topic of SpeedSearch.chm for the Help button.
        /// </summary>
        private void AideBut_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.HelpNavigator nav=System.Windows.Forms.HelpNavigator.Topic;

            System.Windows.Forms.Help.ShowHelp(AideBut, "SpeedSearch.chm", nav, "utilselext.htm");
        }
   }
}
