/*
 * Shows a fixed, top-most dialog centred on the screen whose two buttons close it with
 * DialogResult.Yes or No, and Enter picks the No button. Its captions come from
 * Module1.GetLangText, and the info text is only built when the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// Asked on the first start: Yes restores the settings from a file, No starts with a new
    /// Commands folder under m_path.
    /// </summary>
    public class FirstPlay : Form
    {
        /// <summary>
        /// Set before ShowDialog; the text names the Commands folder a fresh start creates there.
        /// </summary>
        public static string m_path = "";

        private Label labelInfo;
        private Button buttonPrzywroc;
        private Button buttonNowe;
        private Container components;

        public FirstPlay()
        {
            InitializeComponent();
            // Set after InitializeComponent so that the localized texts replace the designer's
            // Polish defaults; the info label stays empty until Load.
            this.Text = Module1.GetLangText("FirstPlayText");

            this.buttonPrzywroc.Text = Module1.GetLangText("buttonPrzywrocUstawienia");
            this.buttonNowe.Text = Module1.GetLangText("buttonNoweUstawienia");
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FirstPlay));
            this.labelInfo = new Label();
            this.buttonPrzywroc = new Button();
            this.buttonNowe = new Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = DockStyle.Top;
            this.labelInfo.ForeColor = Color.White;
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Padding = new Padding(12);
            this.labelInfo.Size = new Size(400, 120);
            this.labelInfo.TabIndex = 2;
            this.labelInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonPrzywroc
            // 
            this.buttonPrzywroc.Anchor = AnchorStyles.Bottom;
            this.buttonPrzywroc.DialogResult = DialogResult.Yes;
            this.buttonPrzywroc.Location = new Point(74, 128);
            this.buttonPrzywroc.Name = "buttonPrzywroc";
            this.buttonPrzywroc.Size = new Size(120, 30);
            this.buttonPrzywroc.TabIndex = 1;
            this.buttonPrzywroc.Text = "Przywróć z pliku";
            this.buttonPrzywroc.UseVisualStyleBackColor = true;
            // 
            // buttonNowe
            // 
            this.buttonNowe.Anchor = AnchorStyles.Bottom;
            this.buttonNowe.DialogResult = DialogResult.No;
            this.buttonNowe.Location = new Point(206, 128);
            this.buttonNowe.Name = "buttonNowe";
            this.buttonNowe.Size = new Size(120, 30);
            this.buttonNowe.TabIndex = 0;
            this.buttonNowe.Text = "Zacznij od nowa";
            this.buttonNowe.UseVisualStyleBackColor = true;
            // 
            // FirstPlay
            // 
            this.AcceptButton = this.buttonNowe;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 89, 132);
            this.ClientSize = new Size(400, 170);
            this.Controls.Add(this.buttonNowe);
            this.Controls.Add(this.buttonPrzywroc);
            this.Controls.Add(this.labelInfo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstPlay";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pierwsze uruchomienie";
            this.TopMost = true;
            this.Load += new EventHandler(this.FirstPlay_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Built at Load rather than in the constructor, so m_path only has to be set before
        /// ShowDialog; it must end with a separator, since Commands is appended directly.
        /// </summary>
        private void FirstPlay_Load(object sender, EventArgs e)
        {
            // m_path keeps doubled backslashes; they are undoubled only for display.
            this.labelInfo.Text = Module1.GetLangText("FirstPlayInfo").Replace("%s", m_path.Replace("\\\\", "\\") + "Commands");
        }
    }
}
