/*
 * Shows a localized message box with one OK button, centred on its parent and kept out of the
 * taskbar. Callers set the caption with tytul and the message with tekst before showing it, and OK
 * or Enter closes it with DialogResult.OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// A message with a title and one OK button.
    /// </summary>
    public class InfoBox : Form
    {
        public Label labelInfo;
        protected Button buttonOK;
        private Container components;

        public InfoBox()
        {
            InitializeComponent();
            this.Text = Module1.GetLangText("informacja");
            this.buttonOK.Text = Module1.GetLangText("buttonOK");
        }

        public void tytul(string tytul)
        {
            this.Text = tytul;
        }

        public void tekst(string tekst)
        {
            this.labelInfo.Text = tekst;
            // A longer text (the shortcut list) makes the box taller.
            int wysokosc = TextRenderer.MeasureText(tekst, this.labelInfo.Font).Height + 24;
            // The box only grows, and the client area gains what the label gains, so the
            // bottom-anchored button moves down with it: a text measuring 180 gives 204, so 170
            // becomes 254.
            if (wysokosc > this.labelInfo.Height)
            {
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + wysokosc - this.labelInfo.Height);
                this.labelInfo.Height = wysokosc;
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InfoBox));
            this.labelInfo = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = DockStyle.Top;
            this.labelInfo.ForeColor = Color.White;
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Padding = new Padding(12);
            this.labelInfo.Size = new Size(360, 120);
            this.labelInfo.TabIndex = 1;
            this.labelInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(136, 128);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(88, 30);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // InfoBox
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 89, 132);
            this.ClientSize = new Size(360, 170);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelInfo);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Informacja";
            this.ResumeLayout(false);
        }
    }
}
