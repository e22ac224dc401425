/*
 * Shows a small fixed-size dialog for entering a name: Enter or the apply button returns OK, the
 * cancel button returns Cancel, and Escape from any control closes it. Callers read the public
 * text box afterwards.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRo
{
    public class GetName : Form
    {
        private Button buttonAnuluj;
        private Button buttonZastosuj;
        public TextBox textBoxName;
        private Container components;

        public GetName()
        {
            InitializeComponent();
            // Runs after InitializeComponent so these looked-up captions replace the designer's
            // hard-coded texts.
            this.Text = Module1.GetLangText("zmienNazwe");

            this.buttonAnuluj.Text = Module1.GetLangText("buttonAnuluj");
            this.buttonZastosuj.Text = Module1.GetLangText("buttonZastosuj");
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GetName));
            this.buttonAnuluj = new Button();
            this.buttonZastosuj = new Button();
            this.textBoxName = new TextBox();
            this.SuspendLayout();
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.DialogResult = DialogResult.Cancel;
            this.buttonAnuluj.Location = new Point(16, 52);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new Size(88, 30);
            this.buttonAnuluj.TabIndex = 2;
            this.buttonAnuluj.Text = "Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            this.buttonAnuluj.KeyDown += new KeyEventHandler(this.buttonZastosuj_KeyDown);
            // 
            // buttonZastosuj
            // 
            this.buttonZastosuj.DialogResult = DialogResult.OK;
            this.buttonZastosuj.Location = new Point(111, 52);
            this.buttonZastosuj.Name = "buttonZastosuj";
            this.buttonZastosuj.Size = new Size(88, 30);
            this.buttonZastosuj.TabIndex = 1;
            this.buttonZastosuj.Text = "Zastosuj";
            this.buttonZastosuj.UseVisualStyleBackColor = true;
            this.buttonZastosuj.KeyDown += new KeyEventHandler(this.buttonZastosuj_KeyDown);
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = SystemColors.Info;
            this.textBoxName.ForeColor = SystemColors.InfoText;
            this.textBoxName.Location = new Point(16, 15);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(183, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.KeyDown += new KeyEventHandler(this.buttonZastosuj_KeyDown);
            // 
            // GetName
            // 
            this.AcceptButton = this.buttonZastosuj;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 89, 132);
            this.ClientSize = new Size(216, 98);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonZastosuj);
            this.Controls.Add(this.buttonAnuluj);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(232, 136);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(232, 136);
            this.Name = "GetName";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Zmień nazwę klawisza";
            this.KeyDown += new KeyEventHandler(this.buttonZastosuj_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shared by the form and all three controls, so Escape closes the dialog whichever has
        /// focus.
        /// </summary>
        private void buttonZastosuj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

    }
}
