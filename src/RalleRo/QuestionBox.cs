using System.Drawing;
using System.Windows.Forms;

namespace RalleRo
{
    /// <summary>
    /// A question with a title, answered Yes or No.
    /// </summary>
    public class QuestionBox : InfoBox
    {
        private Button buttonNie;

        public QuestionBox()
        {
            this.Text = Module1.GetLangText("pytanie");
            this.buttonOK.DialogResult = DialogResult.Yes;
            this.buttonOK.Left = 84;
            this.buttonOK.Text = Module1.GetLangText("tak");
            this.buttonNie = new Button();
            this.buttonNie.Anchor = AnchorStyles.Bottom;
            this.buttonNie.DialogResult = DialogResult.No;
            this.buttonNie.Location = new Point(188, this.buttonOK.Top);
            this.buttonNie.Name = "buttonNie";
            this.buttonNie.Size = new Size(88, 30);
            this.buttonNie.Text = Module1.GetLangText("nie");
            this.buttonNie.UseVisualStyleBackColor = true;
            this.Controls.Add(this.buttonNie);
            this.CancelButton = this.buttonNie;
        }
    }
}
