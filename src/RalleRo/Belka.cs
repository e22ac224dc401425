/*
 * Shows a borderless, top-most strip at one screen edge that widens and becomes opaque when the
 * pointer hovers over it, and shrinks to a thin, almost transparent band when the pointer leaves.
 * Static fields hold the settings that Belka_Load, hover and leave read: the edge, edge
 * coordinate, executor size and position, opacity, animation and auto click. These must be set
 * before the form loads, because Load uses them to place the strip. Load also reads cursor frames
 * from disk. While the pointer hovers, the timer steps through those frames and then sends a left
 * click. Shown collapses the strip at once, or only after the executor's d_zwinOkno delegate
 * returns true when animations are on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace RalleRo
{
    public class Belka : Form
    {
        /// <summary>
        /// Assigned through UstawExecutor. It must be set before Shown when animations are on,
        /// because Belka_Shown invokes its d_zwinOkno delegate.
        /// </summary>
        protected Executor m_executor;
        /// <summary>
        /// Holds up to 32 cursor frames in file order. Only the first liczbaKursorow entries are
        /// filled.
        /// </summary>
        private Cursor[] cursors;

        //kursor automatyczny
        private static short IndeksKursora = 0;
        /// <summary>
        /// Turned off at load when no cursor file is found. It gates the timer and the cursor
        /// changes in hover, leave and tick.
        /// </summary>
        public static bool AutomatyczneKlikniecieEnabled = true;

        /// <summary>
        /// Joined directly in front of "Cursors", so it needs its own trailing backslash.
        /// </summary>
        public static string m_path = "";
        /// <summary>
        /// Selects the subfolder: with 1, frames are read from Cursors\Cursors_1\cursor_0.cur,
        /// cursor_1.cur and so on.
        /// </summary>
        public static short nrKursora = 1;
        private static short liczbaKursorow = 0;

        //ustawienia/opcje
        public static System.Drawing.Point executorLocation = new Point(0,0);
        public static System.Drawing.Size executorSize;
        public static double executorOpacity = 1.0;
        /// <summary>
        /// 1 selects the top edge, 2 the right edge, and any other value the left edge, in the
        /// switches of load, hover and leave.
        /// </summary>
        public static short krawedzUkryciaProgramu = 0;

        //animacje
        public static bool uzyjAnimacji = true;

        //wspolzedna dla poleceni ukrycia programu
        public static int wspolrzednaKrawUkrycia = 0;
        /// <summary>
        /// Set after the form closes, so a later MouseLeave no longer drops opacity to 0.01.
        /// </summary>
        public static bool zamykanie = false;

        public System.Windows.Forms.Timer timerKursor;
        private System.Windows.Forms.Button button_ok;
        private System.ComponentModel.IContainer components;

        public Belka()
        {
            // If designer setup throws, the partly built form is disposed before the exception is
            // rethrown.
            try
            {
                this.InitializeComponent();

                this.cursors = new Cursor[32];
                // Reset here because the flag is static and may still be true from an earlier
                // instance that has closed.
                zamykanie = false;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void ZwolnijZasoby()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components, including the timer, are released only on explicit disposal,
            // and base disposal still runs if that throws.
            if (disposing)
            {
                try
                {
                    ZwolnijZasoby();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Wymagana metoda do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Belka));
            this.timerKursor = new System.Windows.Forms.Timer(this.components);
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timerKursor
            // 
            this.timerKursor.Tick += new System.EventHandler(this.timerKursor_Tick);
            // 
            // button_ok
            // 
            this.button_ok.BackColor = System.Drawing.SystemColors.Control;
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_ok.Image = ((System.Drawing.Image)(resources.GetObject("button_ok.Image")));
            this.button_ok.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.button_ok.Location = new System.Drawing.Point(0, 0);
            this.button_ok.Margin = new System.Windows.Forms.Padding(0);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(39, 298);
            this.button_ok.TabIndex = 0;
            this.button_ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_ok.UseMnemonic = false;
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.MouseLeave += new System.EventHandler(this.Belka_MouseLeave);
            this.button_ok.MouseHover += new System.EventHandler(this.Belka_MouseHover);
            // 
            // Belka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(39, 298);
            this.ControlBox = false;
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(-7, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Belka";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RalleRo (Ukryty)";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Belka_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Belka_FormClosed);
            this.Load += new System.EventHandler(this.Belka_Load);
            this.Shown += new System.EventHandler(this.Belka_Shown);
            this.MouseLeave += new System.EventHandler(this.Belka_MouseLeave);
            this.MouseHover += new System.EventHandler(this.Belka_MouseHover);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// umożliwia zmianę wartości zmiennej m_executor
        /// </summary>
        /// <param name="executor">formatka IRka</param>
        public void UstawExecutor(Executor executor)
        {
            m_executor = executor;
        }

        /// <summary>
        /// metoda inicjalizuje listę kursorów
        /// </summary>
        private unsafe void InicjalizacjaKursorow()
        {
            String cursorFilename = "";
            liczbaKursorow = 0;

            // Loads cursor_0, cursor_1 and so on in sequence and stops at the first missing
            // number, so a gap in the numbering hides every later file.
            while (true)
            {
                cursorFilename = (m_path + "Cursors\\Cursors_" + nrKursora) + "\\cursor_" + liczbaKursorow + ".cur";

                if (!File.Exists(cursorFilename))
                {
                    break;
                }

                try
                {
                    // The native handle is wrapped in a Cursor. On failure the localized error
                    // shows the path, and loading stops while keeping the frames already read.
                    IntPtr uchwytKursora = (IntPtr)Module1.LoadCursorFromFileW(Module1.String2LPCWSTR(cursorFilename));
                    cursors[liczbaKursorow] = new Cursor(uchwytKursora);
                    liczbaKursorow++;
                }
                catch (System.Exception)
                {
                    System.Windows.Forms.MessageBox.Show(Module1.GetLangText("bladLadowaniaKursora") + ":\n" + cursorFilename.Replace("\\\\", "\\"), Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                }

            }

            // With no frames there is nothing to animate, so auto click is switched off for every
            // instance, since the flag is static.
            if (liczbaKursorow == 0)
            {
                AutomatyczneKlikniecieEnabled = false;
            }
        }

        /// <summary>
        /// Zdarzenie wywoływane po najechaniu kursorem na formę
        /// </summary>
        private void Belka_MouseHover(object sender,EventArgs e)
        {
            // Restores the configured opacity, undoing the 0.01 set by MouseLeave.
            this.Opacity = executorOpacity;

            switch (Belka.krawedzUkryciaProgramu)
            {
                //górna krawędź
                case 1:
                    if (Belka.uzyjAnimacji)
                    {
                        // Grows the height one pixel per step from 6 to 39. The loop does not
                        // yield, so it finishes inside the hover event.
                        for (int i = 6; i <= 39; i++)
                        {
                            this.Height = i;
                        }
                    }
                    else
                    {
                        this.Height = 39;
                    }
                    break;

                //prawa krawędź
                case 2:
                    if (Belka.uzyjAnimacji)
                    {
                        // The right strip grows leftwards. Its left edge moves from
                        // wspolrzednaKrawUkrycia - 4 to - 36 while the width gains one pixel per
                        // step, taking 33 steps from 6 to 39.
                        for (int i = 4; i <= 36; i++)
                        {
                            this.Location = new System.Drawing.Point(Belka.wspolrzednaKrawUkrycia - i, Belka.executorLocation.Y);
                            this.Width += 1;
                        }
                    }
                    else
                    {
                        this.Width = 39;
                        this.Location = new System.Drawing.Point(Belka.wspolrzednaKrawUkrycia - 36, Belka.executorLocation.Y);
                    }
                    break;

                //lewa krawędź
                default:
                    if (Belka.uzyjAnimacji)
                    {
                        // i runs from 33 down to 1, so the width goes from 7 up to 39.
                        for (uint i = 33; i > 0; i--)
                        {
                            this.Width = 40 - (int)i;
                        }
                    }
                    else
                    {
                        this.Width = 39;
                    }
                    break;
            }

            // Starts the frame sequence that ends in a click.
            if (Belka.AutomatyczneKlikniecieEnabled)
            {
                this.timerKursor.Enabled = true;
            }
        }

        /// <summary>
        /// Zdarzenie wywoływane po zjechaniu kursorem z formy
        /// </summary>
        private void Belka_MouseLeave(object sender,EventArgs e)
        {
            switch (krawedzUkryciaProgramu)
            {
                //górna krawędź
                case 1:
                    if (Belka.uzyjAnimacji)
                    {
                        // Shrinks the height from 39 to 6, leaving a 6-pixel band to catch the
                        // pointer.
                        for (int i = 39; i >= 6; i--)
                        {
                            this.Height = i;
                        }
                    }
                    else 
                    {
                        this.Height = 6;
                    }
                    break;

                //prawa krawędź
                case 2:
                    if (Belka.uzyjAnimacji)
                    {
                        // In 33 steps the left edge moves from wspolrzednaKrawUkrycia - 35 to - 3
                        // and the width drops from 39 to 6, matching the non-animated branch.
                        for (int i = 35; i >= 3; i--)
                        {
                            this.Location = new System.Drawing.Point(Belka.wspolrzednaKrawUkrycia - i, Belka.executorLocation.Y);
                            this.Width -= 1;
                        }
                    }
                    else
                    {
                        this.Location = new System.Drawing.Point(Belka.wspolrzednaKrawUkrycia - 3, Belka.executorLocation.Y);
                        this.Width = 6;
                    }
                    break;

                //lewa krawędź
                default:
                    if (Belka.uzyjAnimacji)
                    {
                        for (int i = 39; i >= 6; i--)
                        {
                            this.Width = i;
                        }
                    }
                    else
                    {
                        this.Width = 6;
                    }
                    break;
            }

            // While the form is still open, it is made almost invisible.
            if (!zamykanie)
            {
                this.Opacity = 0.01;
            }
            // Reasserts TopMost so the collapsed strip stays above other windows.
            this.TopMost = true;

            if (Belka.AutomatyczneKlikniecieEnabled)
            {
                // Stopping the timer and returning to frame 0 means the next hover restarts the
                // sequence from the beginning without clicking.
                this.timerKursor.Enabled = false;
                this.Cursor = this.cursors[0];
                IndeksKursora = 0;
            }
        }

        /// <summary>
        /// Zdarzenie timera na którym wymuszane jest kliknięcie myszą i zmiana kursora
        /// </summary>
        private void timerKursor_Tick(object sender, EventArgs e)
        {
            if (Belka.AutomatyczneKlikniecieEnabled)
            {
                // Each tick advances one frame. With 4 frames, ticks one to three show frames 1, 2
                // and 3; the fourth tick clicks, stops the timer and leaves frame 3 shown.
                if (IndeksKursora < liczbaKursorow - 1)
                {
                    IndeksKursora++;
                }
                else
                {
                    // Flags 2 and 4 are the Win32 left-button down and up events. With zero
                    // movement, they form one click at the current pointer position.
                    Module1.mouse_event(2u, 0u, 0u, 0u, 0u);
                    Module1.mouse_event(4u, 0u, 0u, 0u, 0u);
                    timerKursor.Enabled = false;
                }
                this.Cursor = this.cursors[IndeksKursora];
            }
        }

        /// <summary>
        /// ustawienia okna przy ładowaniu formy
        /// </summary>
        private void Belka_Load(object sender, EventArgs e)
        {
            // Frames must be loaded before frame 0 is assigned.
            InicjalizacjaKursorow();
            this.Cursor = this.cursors[0];

            //ustalanie opacity Executora (przeźroczystości)
            this.Opacity = executorOpacity;

            //ustalanie pozycji
            switch (Belka.krawedzUkryciaProgramu)
            {
                //górna krawędź
                case 1:
                    // The top strip spans the executor width and sits 3 pixels above
                    // wspolrzednaKrawUkrycia. The 6-pixel minimum lets MouseLeave shrink it that
                    // far.
                    this.MinimumSize = new System.Drawing.Size(250, 6);
                    this.Size = new System.Drawing.Size(executorSize.Width, 39);
                    this.Location = new System.Drawing.Point(Belka.executorLocation.X, Belka.wspolrzednaKrawUkrycia - 3);
                    break;

                //prawa krawędź
                case 2:
                    this.MinimumSize = new System.Drawing.Size(6, 250);
                    this.Size = new System.Drawing.Size(39, executorSize.Height);
                    // The strip starts expanded, with its left edge 36 pixels inside the edge
                    // coordinate, the same position hover produces.
                    this.Location = new System.Drawing.Point(Belka.wspolrzednaKrawUkrycia - 36, Belka.executorLocation.Y);
                    break;

                //lewa krawędź
                default:
                    this.MinimumSize = new System.Drawing.Size(6, 250);
                    this.Size = new System.Drawing.Size(39, executorSize.Height);
                    // The left strip starts 3 pixels outside the edge coordinate; only its width
                    // changes later.
                    this.Location = new System.Drawing.Point(Belka.wspolrzednaKrawUkrycia - 3, Belka.executorLocation.Y);
                    break;
            }
        }

        /// <summary>
        /// Zdarzenie programu na zdarzeniu wywoływanym po wyświetleniu formy, tzw. delayowanie wykonywania tego co tu jest
        /// </summary>
        private void Belka_Shown(object sender, EventArgs e)
        {
            // Paints the expanded strip before any collapse runs.
            this.Refresh();

            if (Belka.uzyjAnimacji)
            {
                // Control.Invoke runs d_zwinOkno on the executor's thread, and its boxed bool
                // decides whether to collapse. Without animation, the strip always collapses.
                if ((bool)m_executor.Invoke(m_executor.d_zwinOkno))
                {
                    //symulacja zjechania myszy z krawędzi programu i animacja przesunięcia okna
                    Belka_MouseLeave(sender, e);
                }
            }
            else
            {
                //symulacja zjechania myszy z krawędzi programu
                Belka_MouseLeave(sender, e);
            }
        }

        /// <summary>
        /// Zdarzenie wywoływane przy zamykaniu okna
        /// </summary>
        private void Belka_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Zdarzeniee wywoływane po zamknięciu okna 
        /// </summary>
        private void Belka_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Read by MouseLeave. Because the flag is static, the next constructor resets it.
            Belka.zamykanie = true;
        }
    }
}
