#pragma warning disable 1591

namespace RalleRo
{
    partial class StrukturaGeneratora
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose(), not from the
            // finalizer; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StrukturaGeneratora));
            this.buttonZastosuj = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.Struktura = new System.Windows.Forms.TextBox();
            this.labelStruktura = new System.Windows.Forms.Label();
            this.StrukturaLegenda = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonZastosuj
            // 
            this.buttonZastosuj.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonZastosuj.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonZastosuj.Location = new System.Drawing.Point(162, 208);
            this.buttonZastosuj.Name = "buttonZastosuj";
            this.buttonZastosuj.Size = new System.Drawing.Size(88, 25);
            this.buttonZastosuj.TabIndex = 3;
            this.buttonZastosuj.Text = "Zastosuj";
            this.buttonZastosuj.UseVisualStyleBackColor = true;
            this.buttonZastosuj.Click += new System.EventHandler(this.buttonZastosuj_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Location = new System.Drawing.Point(68, 208);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(88, 25);
            this.buttonAnuluj.TabIndex = 4;
            this.buttonAnuluj.Text = "Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // Struktura
            // 
            this.Struktura.BackColor = System.Drawing.Color.Snow;
            this.Struktura.ForeColor = System.Drawing.SystemColors.InfoText;
            this.Struktura.Location = new System.Drawing.Point(99, 12);
            this.Struktura.Name = "Struktura";
            this.Struktura.Size = new System.Drawing.Size(203, 20);
            this.Struktura.TabIndex = 1;
            this.Struktura.Text = "S|S|1|A5M|C6M";
            this.Struktura.TextChanged += new System.EventHandler(this.Struktura_TextChanged);
            // 
            // labelStruktura
            // 
            this.labelStruktura.AutoSize = true;
            this.labelStruktura.ForeColor = System.Drawing.SystemColors.Window;
            this.labelStruktura.Location = new System.Drawing.Point(12, 15);
            this.labelStruktura.Name = "labelStruktura";
            this.labelStruktura.Size = new System.Drawing.Size(81, 13);
            this.labelStruktura.TabIndex = 18;
            this.labelStruktura.Text = "Struktura ramki:";
            this.labelStruktura.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StrukturaLegenda
            // 
            this.StrukturaLegenda.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.StrukturaLegenda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StrukturaLegenda.ForeColor = System.Drawing.SystemColors.Window;
            this.StrukturaLegenda.Location = new System.Drawing.Point(15, 41);
            this.StrukturaLegenda.Multiline = true;
            this.StrukturaLegenda.Name = "StrukturaLegenda";
            this.StrukturaLegenda.ReadOnly = true;
            this.StrukturaLegenda.Size = new System.Drawing.Size(290, 163);
            this.StrukturaLegenda.TabIndex = 19;
            this.StrukturaLegenda.TabStop = false;
            this.StrukturaLegenda.Text = resources.GetString("StrukturaLegenda.Text");
            // 
            // StrukturaGeneratora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(314, 245);
            this.Controls.Add(this.StrukturaLegenda);
            this.Controls.Add(this.Struktura);
            this.Controls.Add(this.labelStruktura);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonZastosuj);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(330, 284);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(330, 284);
            this.Name = "StrukturaGeneratora";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ustaw strukturę sygnału";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Public so code outside the form can read the entered structure and the buttons after the
        /// dialog closes.
        /// </summary>
        public System.Windows.Forms.Button buttonZastosuj;
        public System.Windows.Forms.Button buttonAnuluj;
        public System.Windows.Forms.TextBox Struktura;
        public System.Windows.Forms.Label labelStruktura;
        public System.Windows.Forms.TextBox StrukturaLegenda;
    }
}

#pragma warning restore 1591
