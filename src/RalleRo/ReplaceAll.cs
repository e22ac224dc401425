using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// Asks what to do with a file that already exists at the target: Yes replaces it, No skips
    /// it, OK replaces all and Cancel skips all remaining files.
    /// </summary>
    public class ReplaceAll : Form
    {
        public Label labelKomunikat;
        private Button buttonZamien;
        private Button buttonPomin;
        private Button buttonZamienWszystkie;
        private Button buttonPominWszystkie;
        private Container components;

        public ReplaceAll()
        {
            InitializeComponent();
            this.Text = Module1.GetLangText("plikIstnieje");

            this.buttonZamien.Text = Module1.GetLangText("buttonZamien");
            this.buttonPomin.Text = Module1.GetLangText("buttonPomin");
            this.buttonZamienWszystkie.Text = Module1.GetLangText("buttonZamienWszystkie");
            this.buttonPominWszystkie.Text = Module1.GetLangText("buttonPominWszystkie");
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReplaceAll));
            this.labelKomunikat = new Label();
            this.buttonZamien = new Button();
            this.buttonPomin = new Button();
            this.buttonZamienWszystkie = new Button();
            this.buttonPominWszystkie = new Button();
            this.SuspendLayout();
            // 
            // labelKomunikat
            // 
            this.labelKomunikat.ForeColor = Color.White;
            this.labelKomunikat.Location = new Point(16, 12);
            this.labelKomunikat.Name = "labelKomunikat";
            this.labelKomunikat.Size = new Size(376, 60);
            this.labelKomunikat.TabIndex = 4;
            // 
            // buttonZamien
            // 
            this.buttonZamien.DialogResult = DialogResult.Yes;
            this.buttonZamien.Location = new Point(16, 80);
            this.buttonZamien.Name = "buttonZamien";
            this.buttonZamien.Size = new Size(88, 30);
            this.buttonZamien.TabIndex = 0;
            this.buttonZamien.Text = "Zamień";
            this.buttonZamien.UseVisualStyleBackColor = true;
            // 
            // buttonPomin
            // 
            this.buttonPomin.DialogResult = DialogResult.No;
            this.buttonPomin.Location = new Point(112, 80);
            this.buttonPomin.Name = "buttonPomin";
            this.buttonPomin.Size = new Size(88, 30);
            this.buttonPomin.TabIndex = 1;
            this.buttonPomin.Text = "Pomiń";
            this.buttonPomin.UseVisualStyleBackColor = true;
            // 
            // buttonZamienWszystkie
            // 
            this.buttonZamienWszystkie.DialogResult = DialogResult.OK;
            this.buttonZamienWszystkie.Location = new Point(208, 80);
            this.buttonZamienWszystkie.Name = "buttonZamienWszystkie";
            this.buttonZamienWszystkie.Size = new Size(88, 30);
            this.buttonZamienWszystkie.TabIndex = 2;
            this.buttonZamienWszystkie.Text = "Zamień wszystkie";
            this.buttonZamienWszystkie.UseVisualStyleBackColor = true;
            // 
            // buttonPominWszystkie
            // 
            this.buttonPominWszystkie.DialogResult = DialogResult.Cancel;
            this.buttonPominWszystkie.Location = new Point(304, 80);
            this.buttonPominWszystkie.Name = "buttonPominWszystkie";
            this.buttonPominWszystkie.Size = new Size(88, 30);
            this.buttonPominWszystkie.TabIndex = 3;
            this.buttonPominWszystkie.Text = "Pomiń wszystkie";
            this.buttonPominWszystkie.UseVisualStyleBackColor = true;
            // 
            // ReplaceAll
            // 
            this.AcceptButton = this.buttonZamien;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 89, 132);
            this.CancelButton = this.buttonPominWszystkie;
            this.ClientSize = new Size(408, 124);
            this.Controls.Add(this.labelKomunikat);
            this.Controls.Add(this.buttonZamien);
            this.Controls.Add(this.buttonPomin);
            this.Controls.Add(this.buttonZamienWszystkie);
            this.Controls.Add(this.buttonPominWszystkie);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceAll";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Plik istnieje";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
