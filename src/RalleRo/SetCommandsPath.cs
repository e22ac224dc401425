using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// Shown when the remote database is missing or incomplete. OK = use the folder chosen in
    /// folderDialogCommandsPath, Yes = create the default Commands folder, No = create it at the
    /// path in textBoxCommandsPath, Cancel = go on as it is.
    /// </summary>
    public class SetCommandsPath : Form
    {
        /// <summary>
        /// The path that was not found; set before ShowDialog.
        /// </summary>
        public static string commandsPath = "";

        public FolderBrowserDialog folderDialogCommandsPath;
        public TextBox textBoxCommandsPath;
        private Label labelInfo;
        private Button buttonWskaz;
        private Button buttonDomyslny;
        private Button buttonUtworz;
        private Button buttonAnuluj;
        private Container components;

        public SetCommandsPath()
        {
            InitializeComponent();
            this.Text = Module1.GetLangText("SetCommandsPathText");

            this.buttonWskaz.Text = Module1.GetLangText("buttonWskazKatalog");
            this.buttonDomyslny.Text = Module1.GetLangText("buttonUtworzDomyslny");
            this.buttonUtworz.Text = Module1.GetLangText("buttonUtworzWpodanym");
            this.buttonAnuluj.Text = Module1.GetLangText("buttonAnuluj");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetCommandsPath));
            this.folderDialogCommandsPath = new FolderBrowserDialog();
            this.textBoxCommandsPath = new TextBox();
            this.labelInfo = new Label();
            this.buttonWskaz = new Button();
            this.buttonDomyslny = new Button();
            this.buttonUtworz = new Button();
            this.buttonAnuluj = new Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.ForeColor = Color.White;
            this.labelInfo.Location = new Point(16, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(400, 80);
            this.labelInfo.TabIndex = 5;
            // 
            // textBoxCommandsPath
            // 
            this.textBoxCommandsPath.BackColor = SystemColors.Info;
            this.textBoxCommandsPath.ForeColor = SystemColors.InfoText;
            this.textBoxCommandsPath.Location = new Point(16, 100);
            this.textBoxCommandsPath.Name = "textBoxCommandsPath";
            this.textBoxCommandsPath.Size = new Size(400, 20);
            this.textBoxCommandsPath.TabIndex = 0;
            // 
            // buttonWskaz
            // 
            this.buttonWskaz.Location = new Point(16, 136);
            this.buttonWskaz.Name = "buttonWskaz";
            this.buttonWskaz.Size = new Size(94, 30);
            this.buttonWskaz.TabIndex = 1;
            this.buttonWskaz.Text = "Wskaż katalog...";
            this.buttonWskaz.UseVisualStyleBackColor = true;
            this.buttonWskaz.Click += new EventHandler(this.buttonWskaz_Click);
            // 
            // buttonDomyslny
            // 
            this.buttonDomyslny.DialogResult = DialogResult.Yes;
            this.buttonDomyslny.Location = new Point(118, 136);
            this.buttonDomyslny.Name = "buttonDomyslny";
            this.buttonDomyslny.Size = new Size(94, 30);
            this.buttonDomyslny.TabIndex = 2;
            this.buttonDomyslny.Text = "Utwórz domyślną";
            this.buttonDomyslny.UseVisualStyleBackColor = true;
            // 
            // buttonUtworz
            // 
            this.buttonUtworz.DialogResult = DialogResult.No;
            this.buttonUtworz.Location = new Point(220, 136);
            this.buttonUtworz.Name = "buttonUtworz";
            this.buttonUtworz.Size = new Size(94, 30);
            this.buttonUtworz.TabIndex = 3;
            this.buttonUtworz.Text = "Utwórz tutaj";
            this.buttonUtworz.UseVisualStyleBackColor = true;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.DialogResult = DialogResult.Cancel;
            this.buttonAnuluj.Location = new Point(322, 136);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new Size(94, 30);
            this.buttonAnuluj.TabIndex = 4;
            this.buttonAnuluj.Text = "Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // SetCommandsPath
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 89, 132);
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new Size(432, 180);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.textBoxCommandsPath);
            this.Controls.Add(this.buttonWskaz);
            this.Controls.Add(this.buttonDomyslny);
            this.Controls.Add(this.buttonUtworz);
            this.Controls.Add(this.buttonAnuluj);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetCommandsPath";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Baza pilotów";
            this.Load += new EventHandler(this.SetCommandsPath_Load);
            this.FormClosing += new FormClosingEventHandler(this.SetCommandsPath_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetCommandsPath_Load(object sender, EventArgs e)
        {
            // The caller doubles the backslashes of the typed path, so the box shows them single.
            string sciezka = commandsPath.Replace("\\\\", "\\");
            this.labelInfo.Text = Module1.GetLangText("SetCommandsPathInfo").Replace("%s", sciezka);
            this.textBoxCommandsPath.Text = sciezka;
        }

        /// <summary>
        /// Create here with a blank path is not taken: the dialog stays open.
        /// </summary>
        private void SetCommandsPath_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.No && this.textBoxCommandsPath.Text.Trim() == "") e.Cancel = true;
        }

        /// <summary>
        /// Closes with OK only when a folder was chosen; the caller then checks that folder again.
        /// </summary>
        private void buttonWskaz_Click(object sender, EventArgs e)
        {
            this.folderDialogCommandsPath.SelectedPath = this.textBoxCommandsPath.Text;
            if (this.folderDialogCommandsPath.ShowDialog(this) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
