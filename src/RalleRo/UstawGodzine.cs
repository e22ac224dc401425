/*
 * A dialog that lists the .irm files under commandsPath\Macro and preselects the one named by
 * macroPath. Choosing an item whose file still exists enables Zastosuj and stores the full path
 * back into the static macroPath. Choosing one whose file has gone warns the user and reloads the
 * list. The combo box, loop checkbox and time picker are public, so their values can still be read
 * after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace RalleRo
{
	public class UstawGodzine : Form
	{       
        /// <summary>
        /// Static and shared. It must be set before the dialog loads, or the list stays empty.
        /// </summary>
        public static string commandsPath = "";
        /// <summary>
        /// Works as both input and output: on load it picks the preselected item, and each valid
        /// selection overwrites it with a full path.
        /// </summary>
        public static string macroPath = "";

        public ComboBox comboBoxMacro;
        private Label labelUruchomMakro;
        public CheckBox cbZapetlaj;
        private Button buttonZastosuj;
        private Button buttonAnuluj;
        public DateTimePicker dateTimePickerGodzina;
        private Label labelOgodzinie;
		private System.ComponentModel.Container components = null;

        public UstawGodzine()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				this.InitializeComponent();

                this.Text = Module1.GetLangText("tsmiZaplanowaneMakro");
                this.labelUruchomMakro.Text = Module1.GetLangText("labelMakro");
                // Adds the colon after the localized label text.
                this.labelOgodzinie.Text = Module1.GetLangText("labelOgodzinie")+ ":";
                this.cbZapetlaj.Text = Module1.GetLangText("cbZapetlaj");
                this.buttonAnuluj.Text = Module1.GetLangText("buttonAnuluj");
                this.buttonZastosuj.Text = Module1.GetLangText("buttonZastosuj");
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UstawGodzine));
            this.comboBoxMacro = new System.Windows.Forms.ComboBox();
            this.labelUruchomMakro = new System.Windows.Forms.Label();
            this.cbZapetlaj = new System.Windows.Forms.CheckBox();
            this.buttonZastosuj = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.dateTimePickerGodzina = new System.Windows.Forms.DateTimePicker();
            this.labelOgodzinie = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxMacro
            // 
            this.comboBoxMacro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMacro.FormattingEnabled = true;
            this.comboBoxMacro.Location = new System.Drawing.Point(99, 9);
            this.comboBoxMacro.Name = "comboBoxMacro";
            this.comboBoxMacro.Size = new System.Drawing.Size(200, 21);
            this.comboBoxMacro.TabIndex = 2;
            this.comboBoxMacro.SelectedIndexChanged += new System.EventHandler(this.comboBoxMacro_SelectedIndexChanged);
            // 
            // labelUruchomMakro
            // 
            this.labelUruchomMakro.AutoSize = true;
            this.labelUruchomMakro.ForeColor = System.Drawing.SystemColors.Window;
            this.labelUruchomMakro.Location = new System.Drawing.Point(9, 12);
            this.labelUruchomMakro.Name = "labelUruchomMakro";
            this.labelUruchomMakro.Size = new System.Drawing.Size(85, 13);
            this.labelUruchomMakro.TabIndex = 3;
            this.labelUruchomMakro.Text = "Uruchom makro:";
            // 
            // cbZapetlaj
            // 
            this.cbZapetlaj.AutoSize = true;
            this.cbZapetlaj.ForeColor = System.Drawing.SystemColors.Window;
            this.cbZapetlaj.Location = new System.Drawing.Point(12, 73);
            this.cbZapetlaj.Name = "cbZapetlaj";
            this.cbZapetlaj.Size = new System.Drawing.Size(144, 17);
            this.cbZapetlaj.TabIndex = 4;
            this.cbZapetlaj.Text = "Po uruchomieniu zapętlaj";
            this.cbZapetlaj.UseVisualStyleBackColor = true;
            // 
            // buttonZastosuj
            // 
            this.buttonZastosuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZastosuj.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonZastosuj.Enabled = false;
            this.buttonZastosuj.Location = new System.Drawing.Point(217, 99);
            this.buttonZastosuj.Name = "buttonZastosuj";
            this.buttonZastosuj.Size = new System.Drawing.Size(83, 24);
            this.buttonZastosuj.TabIndex = 5;
            this.buttonZastosuj.Text = "Zastosuj";
            this.buttonZastosuj.UseVisualStyleBackColor = true;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Location = new System.Drawing.Point(127, 99);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(84, 24);
            this.buttonAnuluj.TabIndex = 5;
            this.buttonAnuluj.Text = "Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerGodzina
            // 
            this.dateTimePickerGodzina.CustomFormat = "HH:mm:ss  d MMMM yyyy";
            this.dateTimePickerGodzina.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerGodzina.Location = new System.Drawing.Point(99, 42);
            this.dateTimePickerGodzina.Name = "dateTimePickerGodzina";
            this.dateTimePickerGodzina.Size = new System.Drawing.Size(200, 20);
            this.dateTimePickerGodzina.TabIndex = 1;
            // 
            // labelOgodzinie
            // 
            this.labelOgodzinie.AutoSize = true;
            this.labelOgodzinie.ForeColor = System.Drawing.SystemColors.Window;
            this.labelOgodzinie.Location = new System.Drawing.Point(9, 46);
            this.labelOgodzinie.Name = "labelOgodzinie";
            this.labelOgodzinie.Size = new System.Drawing.Size(60, 13);
            this.labelOgodzinie.TabIndex = 3;
            this.labelOgodzinie.Text = "O godzinie:";
            // 
            // UstawGodzine
            // 
            this.AcceptButton = this.buttonZastosuj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(311, 133);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonZastosuj);
            this.Controls.Add(this.cbZapetlaj);
            this.Controls.Add(this.labelOgodzinie);
            this.Controls.Add(this.labelUruchomMakro);
            this.Controls.Add(this.comboBoxMacro);
            this.Controls.Add(this.dateTimePickerGodzina);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UstawGodzine";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zaplanuj...";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UstawGodzine_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        private void UstawGodzine_Load (System.Object sender, System.EventArgs e)
		{
            // The list is filled first, because UstawAktualneMakro searches its items.
            this.WczytajMakra();
            this.UstawAktualneMakro(macroPath);
		}

        private void info(string tekstInfo)
        {
            InfoBox diag = new InfoBox();
            diag.tekst(tekstInfo);
            diag.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            diag.Dispose();
        }
        private void info(string tytul, string tekstInfo)
        {
            InfoBox diag = new InfoBox();
            diag.tytul(tytul);
            diag.tekst(tekstInfo);
            diag.ShowDialog();
            diag.Dispose();
        }        

		/// <summary>
		/// Wczytuje makra do comboboxa
		/// </summary>
        private bool WczytajMakra()
		{
            // A missing folder returns false and leaves the current items as they are.
            if (!Directory.Exists(commandsPath + "\\Macro")) return false;
            comboBoxMacro.Items.Clear();
            // AllDirectories lists files in subfolders too, as relative names. For example,
            // Macro\sub\a.irm becomes the item "sub\a".
            string[] pliki = Directory.GetFiles(commandsPath + "\\Macro", "*.irm", SearchOption.AllDirectories);
            int iloscPlikow = pliki.GetLength(0);

            // An empty folder still clears the list, then returns false.
            if (iloscPlikow > 0)
            {
                for (int x = 0; x < iloscPlikow; x++)
                {
                    // Only the last four characters are the extension, so a name containing ".irm"
                    // or an upper-case ".IRM" maps back to its file. Mono joins with '/', so both
                    // separators are read as '\'.
                    pliki[x] = pliki[x].Replace('/', '\\').Replace(commandsPath.Replace('/', '\\') + "\\Macro\\", "");
                    pliki[x] = pliki[x].Substring(0, pliki[x].Length - 4);
                    comboBoxMacro.Items.Add(pliki[x]);
                }
                return true;
            }
            else return false;
		}

        private bool UstawAktualneMakro(string makroPath)
        {
            if (File.Exists(makroPath) == true)
            {
                // Strips the folder prefix and the four-character extension, so the path is in the
                // same form as the list items.
                makroPath = makroPath.Replace(commandsPath + "\\Macro\\", "");
                makroPath = makroPath.Substring(0, makroPath.Length - 4);
                for (int x = 0; x < comboBoxMacro.Items.Count; x++ )
                {
                    if (comboBoxMacro.Items[x].ToString() == makroPath)
                    {
                        // Setting SelectedIndex raises SelectedIndexChanged, which enables
                        // Zastosuj and rewrites macroPath.
                        comboBoxMacro.SelectedIndex = x;
                        return true;
                    }
                }
            }
            // Also returned when the file does not exist, which leaves nothing selected.
            return false;
        }

        private void comboBoxMacro_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection is null after a reload clears the items.
            if (comboBoxMacro.SelectedItem == null) return;
            string path = comboBoxMacro.SelectedItem.ToString();
            path = commandsPath + "\\Macro\\" + path + ".irm";
            if (File.Exists(path))
            {
                // Zastosuj is the accept button and returns OK, so Enter closes the dialog only
                // after an existing file has been chosen.
                buttonZastosuj.Enabled = true;
                macroPath = path;
            }
            else
            {
                this.info(Module1.GetLangText("blad"), "Nie odnaleziono pliku makra o podanej nazwie. Przeładowano listę.");
                // Reloading drops the vanished file from the list and leaves nothing selected.
                buttonZastosuj.Enabled = false;
                this.WczytajMakra();
            }

        }

        #region Dispose
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					// In finally, so the form is disposed even if the components throw.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
        #endregion
	}
}
