/*
 * A form that loads an Intel HEX file into blocks and writes them one at a time to a Nadajnik, and
 * logs each step in a read-only text box. The Nadajnik is created and subscribed to in Load and
 * connected in Shown, so the connect results arrive after the handlers are attached and the log is
 * visible. Every button handler uses that Nadajnik, so none of them can run before Load. The
 * boot-mode flag and connection flag are static, so they are shared by every instance of the form.
 * Windows device-change messages reach the Nadajnik only while the boot-mode flag is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalleRo
{
	public partial class FrameworkUp : Form
	{
		protected Executor m_executor;
		
        /// <summary>
        /// Passed both to the Nadajnik constructor and to Module1.BootExit, so it must be set
        /// before the form loads.
        /// </summary>
        public static string m_path = "";
        private Nadajnik nadajnik;
        private RichTextBox richTextBox1;
        private Button buttonLaduj;
        private Button buttonWczytajHex;
        private Button buttonPrzelacz;
        private Button buttonBootExit;
        private OpenFileDialog openFileHex;
        public TextBox textBoxHexFile;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Static, so the value carries over from one instance of the form to the next.
        /// </summary>
        private static bool JestPodlaczony = false;
        /// <summary>
        /// Starts true, so device-change messages are ignored until the user leaves boot mode.
        /// </summary>
        private static bool trybBoot = true;

		public FrameworkUp ()
		{
			try
			{
				InitializeComponent ();
                textBoxHexFile.Text = "D:\\RalleRo\\Oprogramowanie nadajnika\\main.hex";
                this.Text = Module1.GetLangText("FrameworkUpText");
                this.buttonWczytajHex.Text = Module1.GetLangText("wskazPlik");
                this.buttonLaduj.Text = Module1.GetLangText("ladujHex");
                this.buttonPrzelacz.Text = Module1.GetLangText("PrzelaczDoBoot");
                this.buttonBootExit.Text = Module1.GetLangText("WyjdzZboot");
			}
			catch
			{
				// Releases the partly built form before the exception goes on to the caller.
				base.Dispose (true);
				throw;
			}
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameworkUp));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.buttonLaduj = new System.Windows.Forms.Button();
            this.buttonWczytajHex = new System.Windows.Forms.Button();
            this.buttonPrzelacz = new System.Windows.Forms.Button();
            this.buttonBootExit = new System.Windows.Forms.Button();
            this.openFileHex = new System.Windows.Forms.OpenFileDialog();
            this.textBoxHexFile = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.richTextBox1.Location = new System.Drawing.Point(12, 43);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(399, 196);
            this.richTextBox1.TabIndex = 25;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "";
            // 
            // buttonLaduj
            // 
            this.buttonLaduj.Location = new System.Drawing.Point(12, 247);
            this.buttonLaduj.Name = "buttonLaduj";
            this.buttonLaduj.Size = new System.Drawing.Size(104, 38);
            this.buttonLaduj.TabIndex = 20;
            this.buttonLaduj.Text = "Laduj hex";
            this.buttonLaduj.UseVisualStyleBackColor = true;
            this.buttonLaduj.Click += new System.EventHandler(this.buttonLaduj_Click);
            // 
            // buttonWczytajHex
            // 
            this.buttonWczytajHex.Location = new System.Drawing.Point(12, 10);
            this.buttonWczytajHex.Name = "buttonWczytajHex";
            this.buttonWczytajHex.Size = new System.Drawing.Size(78, 26);
            this.buttonWczytajHex.TabIndex = 13;
            this.buttonWczytajHex.Text = "Wskaż plik";
            this.buttonWczytajHex.UseVisualStyleBackColor = true;
            this.buttonWczytajHex.Click += new System.EventHandler(this.buttonWczytajHex_Click);
            // 
            // buttonPrzelacz
            // 
            this.buttonPrzelacz.Location = new System.Drawing.Point(155, 247);
            this.buttonPrzelacz.Name = "buttonPrzelacz";
            this.buttonPrzelacz.Size = new System.Drawing.Size(75, 38);
            this.buttonPrzelacz.TabIndex = 14;
            this.buttonPrzelacz.Text = "przełącz do boot";
            this.buttonPrzelacz.UseVisualStyleBackColor = true;
            this.buttonPrzelacz.Click += new System.EventHandler(this.buttonPrzelacz_Click);
            // 
            // buttonBootExit
            // 
            this.buttonBootExit.Location = new System.Drawing.Point(236, 247);
            this.buttonBootExit.Name = "buttonBootExit";
            this.buttonBootExit.Size = new System.Drawing.Size(75, 38);
            this.buttonBootExit.TabIndex = 15;
            this.buttonBootExit.Text = "wyjdz z boot";
            this.buttonBootExit.UseVisualStyleBackColor = true;
            this.buttonBootExit.Click += new System.EventHandler(this.buttonBootExit_Click);
            // 
            // openFileHex
            // 
            this.openFileHex.DefaultExt = "*.hex";
            this.openFileHex.FileName = "main.hex";
            this.openFileHex.Filter = "Plik wsadowy|*.hex";
            // 
            // textBoxHexFile
            // 
            this.textBoxHexFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.textBoxHexFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHexFile.ForeColor = System.Drawing.SystemColors.Window;
            this.textBoxHexFile.Location = new System.Drawing.Point(99, 17);
            this.textBoxHexFile.Name = "textBoxHexFile";
            this.textBoxHexFile.ReadOnly = true;
            this.textBoxHexFile.Size = new System.Drawing.Size(312, 13);
            this.textBoxHexFile.TabIndex = 16;
            this.textBoxHexFile.TabStop = false;
            this.textBoxHexFile.Text = "(...)";
            // 
            // FrameworkUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.ClientSize = new System.Drawing.Size(424, 294);
            this.Controls.Add(this.textBoxHexFile);
            this.Controls.Add(this.buttonBootExit);
            this.Controls.Add(this.buttonPrzelacz);
            this.Controls.Add(this.buttonWczytajHex);
            this.Controls.Add(this.buttonLaduj);
            this.Controls.Add(this.richTextBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(440, 333);
            this.MinimumSize = new System.Drawing.Size(440, 333);
            this.Name = "FrameworkUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktualizacja oprogramowania Nadajnika RalleRo";
            this.Load += new System.EventHandler(this.FrameworkUp_Load);
            this.Shown += new System.EventHandler(this.FrameworkUp_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		public void UstawExecutor (Executor executor)
		{
			m_executor = executor;
		}

        private void FrameworkUp_Load (System.Object sender, System.EventArgs e)
        {
            // Created here rather than in the constructor, so m_path is read at load time, not
            // when the form is built.
            nadajnik = new Nadajnik(m_path);
            // Both handlers are attached before Polacz runs in Shown, so the first connect result
            // is logged.
            nadajnik.NaUdanePolaczenie += new EventHandler(PolaczenieUdane);
            nadajnik.NaBrakPolaczenia += new EventHandler(BrakPolaczenia);
        }

        private void FrameworkUp_Shown(System.Object sender, System.EventArgs e)
        {
            nadajnik.Polacz(0);
        }

        private void dodajTekst(string tekst)
        {
            richTextBox1.AppendText(tekst);
            // Keeps the newest text in view as the log grows.
            richTextBox1.ScrollToCaret();
        }
        private void dodajTekstEnter(string tekst)
        {
            richTextBox1.AppendText(tekst + "\n");
            richTextBox1.ScrollToCaret();
            // Refresh repaints at once, so lines appear while a long synchronous loop, such as the
            // block load, still holds the UI thread.
            richTextBox1.Refresh();
        }

        private void buttonWczytajHex_Click(object sender, EventArgs e)
        {
            this.openFileHex.InitialDirectory = "D:\\RalleRo\\Oprogramowanie nadajnika\\";
            DialogResult re = openFileHex.ShowDialog();
            // Cancel or an empty name keeps the previous path in the text box.
            if ((re == DialogResult.OK) && (openFileHex.FileName.Length > 0))
            {
                textBoxHexFile.Text = openFileHex.FileName;
                dodajTekstEnter(Module1.GetLangText("wczytanoPlikHex"));
            }
        }

        /// <summary>
        /// Sends the hex file block by block to the transmitter in boot mode. A file that does not
        /// read whole sends nothing; a block that fails stops the load.
        /// </summary>
        private void buttonLaduj_Click(object sender, EventArgs e)
        {
            List<ushort[]> bloki;
            try
            {
                bloki = WczytajHex(textBoxHexFile.Text);
            }
            catch (Exception ex)
            {
                // A parse error reports its message and stops here, so a file that reads only in
                // part sends no block.
                dodajTekstEnter(Module1.GetLangText("blad") + ": " + ex.Message);
                return;
            }
            foreach (ushort[] blok in bloki)
            {
                if (!nadajnik.ZapiszBlok(blok))
                {
                    // blok[1] is the failing block's start address, shown as four hex digits, e.g.
                    // 0x0100.
                    dodajTekstEnter(Module1.GetLangText("blad") + ": 0x" + blok[1].ToString("X4"));
                    return;
                }
            }
            // Reports how many blocks were written.
            dodajTekstEnter(Module1.GetLangText("zapisanoBloki") + " " + bloki.Count);
        }

        /// <summary>
        /// Reads an Intel HEX file into the loader's blocks of 304 words: word 0 = number of data
        /// words (at most 128), word 1 = start address, words 2.. = the data bytes in pairs, low
        /// byte first (an odd last byte padded with 0xFF). Contiguous data shares a block. The
        /// address is one word, so data above 0xFFFF (records 02/04, e.g. configuration words) is
        /// not sent. A line that is not a record or fails its checksum, an unknown record type or
        /// a missing end record throws FormatException.
        /// </summary>
        internal static List<ushort[]> WczytajHex(string plik)
        {
            List<ushort[]> bloki = new List<ushort[]>();
            ushort[] blok = null;
            int bajty = 0, gora = 0;
            string[] linie = File.ReadAllLines(plik);
            for (int nr = 0; nr < linie.Length; nr++)
            {
                string linia = linie[nr].Trim();
                if (linia.Length == 0)
                    continue;
                // Takes the hex pairs after the colon. For example, a line of 43 characters gives
                // 21 bytes: 16 data bytes plus count, two address bytes, type and checksum.
                byte[] r = new byte[(linia.Length - 1) / 2];
                int suma = 0;
                for (int i = 0; i < r.Length; i++)
                {
                    // A character pair that is not hex makes Convert.ToByte throw a
                    // FormatException.
                    r[i] = Convert.ToByte(linia.Substring(1 + 2 * i, 2), 16);
                    suma += r[i];
                }
                // The line must start with ':', have an odd length and hold exactly count+5 bytes,
                // and the sum of all its bytes, checksum included, must be 0 mod 256.
                if (linia[0] != ':' || linia.Length % 2 == 0 || r.Length < 5 || r.Length != r[0] + 5 || suma % 256 != 0)
                    throw new FormatException(plik + ": " + (nr + 1));
                // gora is the offset set by the last 02 or 04 record. After an 04 record holding
                // 0x0001, gora is 0x10000, so every following data byte is above 0xFFFF and is
                // skipped by the loop below.
                int adres = gora + (r[1] << 8 | r[2]);
                switch (r[3])
                {
                    case 0:
                        for (int i = 0; i < r[0] && adres + i <= 0xFFFF; i++)
                        {
                            // Starts a new block when there is none yet, when the block holds 256
                            // bytes, or when this byte does not follow the last one. A block at
                            // 0x0100 holding 16 bytes continues with a record at 0x0110, but a
                            // record at 0x0200 starts a new block.
                            if (blok == null || bajty == 256 || blok[1] + bajty != adres + i)
                            {
                                blok = new ushort[304];
                                blok[1] = (ushort)(adres + i);
                                bajty = 0;
                                bloki.Add(blok);
                            }
                            int k = 2 + bajty / 2;
                            // An even byte goes into the low half with 0xFF above it as padding,
                            // and an odd byte replaces that 0xFF. Bytes 0x12 then 0x34 give
                            // 0xFF12, then 0x3412.
                            blok[k] = (ushort)(bajty % 2 == 0 ? 0xFF00 | r[4 + i] : (blok[k] & 0xFF) | r[4 + i] << 8);
                            bajty++;
                            // Rounds up, so 3 bytes count as 2 words.
                            blok[0] = (ushort)((bajty + 1) / 2);
                        }
                        break;
                    case 1:
                        // The end record returns the blocks at once; any lines after it are not
                        // read.
                        return bloki;
                    case 2:
                        gora = (r[4] << 8 | r[5]) << 4;
                        break;
                    case 4:
                        gora = (r[4] << 8 | r[5]) << 16;
                        break;
                    // Start-address records carry no data and are skipped.
                    case 3:
                    case 5:
                        break;
                    default:
                        throw new FormatException(plik + ": " + (nr + 1));
                }
            }
            // Reached only if the file has no end record.
            throw new FormatException(plik);
        }

        private void buttonPrzelacz_Click(object sender, EventArgs e)
        {
            trybBoot = true;
            // Boot mode is set before the restart.
            nadajnik.UstawTrybBoot(trybBoot);
            nadajnik.RestartujNadajnik();
            dodajTekstEnter(Module1.GetLangText("zresetowanoProcesor"));
        }
        private void buttonBootExit_Click(object sender, EventArgs e)
        {
            trybBoot = false;
            // Clearing the flag lets later device-change messages reach the Nadajnik.
            nadajnik.UstawTrybBoot(trybBoot);
            Module1.BootExit(m_path);
        }
        private void ZmianaUrzadzeniaUSB()
        {
            if (!trybBoot)
            {
                nadajnik.ZmianaUrzadzeniaUSB();
            }
        }

        private void PolaczenieUdane(System.Object sender, System.EventArgs e)
        {
            JestPodlaczony = true;
            dodajTekstEnter(Module1.GetLangText("RalleRoConnected") + "\t" + nadajnik.GetFullType());
        }
        private void BrakPolaczenia(System.Object sender, System.EventArgs e)
        {
            JestPodlaczony = false;
            dodajTekstEnter(Module1.GetLangText("RalleRoDisconnected"));
        }

        protected override void WndProc(ref Message m)
        {
            // WM_DEVICECHANGE is the Windows message sent when devices are added or removed.
            const int WM_DEVICECHANGE = 0x219;
            if (m.Msg == WM_DEVICECHANGE)
            {
                this.ZmianaUrzadzeniaUSB();
            }
            // Always passed on, so the form's normal message handling continues.
            base.WndProc(ref m);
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
