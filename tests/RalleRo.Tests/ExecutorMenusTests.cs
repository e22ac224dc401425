/*
 * Exercises the main window's menus that open real forms: transmitter priority, firmware update,
 * output switch and relay test, frame analysis and Unified Remote. It also covers hiding to an
 * edge at start or on deactivation, and the dwell click whose settings the bar and the Winamp
 * panel share. Through "using static", the tests use the harness of ExecutorTests: Start for a
 * fresh Commands folder, Odpowiedz armed before the call that opens a modal form, and Pole,
 * Wartosc and Wywolaj for private members. PoleFormy and Komunikat add access to the forms'
 * private fields and direct delivery of window messages.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static RalleRo.Tests.ExecutorTests;

namespace RalleRo.Tests
{
    /// <summary>
    /// The main window's menus that open the real forms, hiding to an edge, and the dwell click.
    /// </summary>
    public class ExecutorMenusTests
    {
        /// <summary>
        /// Reads a private instance field of an opened form by name. A wrong name gives a null
        /// FieldInfo and so a NullReferenceException, and a wrong T gives an InvalidCastException.
        /// </summary>
        private static T PoleFormy<T>(object forma, string nazwa)
        {
            return (T)forma.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(forma);
        }

        private static void Komunikat(Executor ex, int msg, int wParam)
        {
            // lParam is always zero here, and wParam carries the hotkey id or device-change code.
            object[] m = { Message.Create(ex.Handle, msg, (IntPtr)wParam, IntPtr.Zero) };
            // The message is handled synchronously on the calling thread, so its effects can be
            // asserted right after.
            typeof(Executor).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ex, m);
        }

        [Fact]
        public void PriorityChosenInTheDialogIsKeptSavedAndSendsInItsOrder()
        {
            Stub.Devices("1,2,3");
            Executor ex = Start();
            Odpowiedz<Priorytet>(p =>
            {
                // Mode 3 sends to the priority list only.
                PoleFormy<RadioButton>(p, "radioButtonPriorytet3").Checked = true;
                DataGridView dgv = PoleFormy<DataGridView>(p, "dgvNadajniki");
                // Row 2 holds the third transmitter listed. Making it current lets the Up buttons
                // move that row.
                dgv.CurrentCell = dgv.Rows[2].Cells["Nadajnik"];
                // The moved row stays current, so the second press moves it on.
                PoleFormy<Button>(p, "buttonUp").PerformClick();
                PoleFormy<Button>(p, "buttonUp").PerformClick();
                p.checkBoxSekwencyjnie.Checked = true;
                PoleFormy<Button>(p, "buttonOK").PerformClick();
            });
            Wywolaj(ex, "PriorytetNadawaniaToolStripMenuItem_Click", null, EventArgs.Empty);
            // After two moves up, the third transmitter, 515, comes first and the other two keep
            // their order.
            Assert.Equal(new object[] { (ushort)515, (ushort)513, (ushort)514 }, ((ArrayList)Wartosc(ex, "PriorytetowaListaNadajnikow")).ToArray());
            string[] ini = File.ReadAllLines(Sciezka + "Settings.ini");
            Assert.Equal(new[] { "3", "515;513;514", "True" }, new[] { ini[57], ini[58], ini[60] });
            Wywolaj(ex, "key_Click", 1);
            Czekaj(() => Stub.Lines("SetFeature").Length >= 3);
            // The sends follow the list, which the assertion pairs with T/2/3, T/2/1 and T/2/2 in
            // that order. This happens even though key 1's own file names another transmitter.
            Assert.Equal(new[] { "T/2/3", "T/2/1", "T/2/2" }, Stub.Lines("SetFeature").Select(l => l.Split(' ')[1]));
            ex.Close();
        }

        [Fact]
        public void FirmwareUpdateKeepsTheMainWindowOffTheTransmittersUntilItCloses()
        {
            Stub.Devices("1,3");
            Executor ex = Start();
            string hex = Path.GetTempFileName();
            // A two-record hex file, from which exactly one BootWrite is expected.
            File.WriteAllLines(hex, new[] { ":020200001122C9", ":00000001FF" });
            int wTrybieBoot = 0;
            Odpowiedz<FrameworkUp>(f =>
            {
                f.textBoxHexFile.Text = hex;
                // The buttons are pressed in the order switch, load, exit. The command bytes
                // asserted after the dialog closes are 01, 02 and 04.
                PoleFormy<Button>(f, "buttonPrzelacz").PerformClick();
                PoleFormy<Button>(f, "buttonLaduj").PerformClick();
                PoleFormy<Button>(f, "buttonBootExit").PerformClick();
                // A device change reaches the main window but is left to the loader while it is open.
                Environment.SetEnvironmentVariable("IRSTUB_DEVICES", "3");
                Komunikat(ex, 0x219, 0);
                // The count read while the loader is open must still be 2, so the device change
                // above was not acted on by the main window.
                wTrybieBoot = ((ArrayList)Wartosc(ex, "ListaNadajnikow")).Count;
                f.Close();
            });
            Wywolaj(ex, "aktualizujOprogramowanieNadajnikaToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "01", "02", "04" }, Stub.Lines("SetFeature").Select(l => l.Split(' ')[2].Substring(2, 2)));
            Assert.Single(Stub.Lines("BootWrite"));
            Assert.Equal(2, wTrybieBoot);
            // Once the loader closes, the main window's list matches the single device left.
            Assert.Single((ArrayList)Wartosc(ex, "ListaNadajnikow"));
            ex.Close();
        }

        [Fact]
        public void OutputSwitchAndRelayTestSendOnAndOffAndOtherMenusOpenTheirForms()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // The counter is reset so the relay sequence starts from its first step.
            Pole("licznikTestPrzekaznikow").SetValue(null, (short)0);
            Wywolaj(ex, "sterowanieWyjściemToolStripMenuItem_Click", null, EventArgs.Empty);
            Kliknij(ex, "button_testPrzekaznikow");
            Czekaj(() => Stub.Lines("SetFeature").Length >= 4);
            Kliknij(ex, "button_testPrzekaznikow");
            Wywolaj(ex, "sterowanieWyjściemToolStripMenuItem_Click", null, EventArgs.Empty);
            string[] komendy = Stub.Lines("SetFeature").Select(l => l.Split(' ')[2].Substring(2, 2)).ToArray();
            // Only the first four command bytes and the last are pinned. How many relay steps fall
            // between depends on timing before the second press.
            Assert.Equal(new[] { "40", "40", "80", "40" }, komendy.Take(4));
            Assert.Equal("80", komendy.Last());
            // After the output menu is used the second time, the relay-test button is hidden.
            Assert.False(ex.Controls.Find("button_testPrzekaznikow", true)[0].Visible);

            // Frame analysis (KeySettings with no key) and Unified Remote get the main window's folders.
            string analiza = null, ur = null;
            // With no key, KeySettings must get the main window's commands folder and a Kodowanie
            // of 0.
            Odpowiedz<KeySettings>(k => { analiza = KeySettings.commandsPath + ":" + PoleFormy<short>(k, "Kodowanie"); k.Close(); });
            Wywolaj(ex, "menuAnalizujRamke_Click", null, EventArgs.Empty);
            Odpowiedz<UniRem>(u => { ur = UniRem.commandsPath; u.Close(); });
            Wywolaj(ex, "URToolStripMenuItem_Click", null, EventArgs.Empty);
            string polecenia = (string)Wartosc(null, "commandsPath");
            Assert.Equal(polecenia + ":0", analiza);
            Assert.Equal(polecenia, ur);
            ex.Close();
        }

        [Fact]
        public void HiddenAtStartOrWhenInactiveAtTheRightEdgeAndBackByTheHideKey()
        {
            Stub.Devices("1");
            // The static flag is set before Start so the window hides as soon as it is shown. The
            // bar is answered OK to bring the window back.
            Pole("ukryjPoUruchomieniu").SetValue(null, true);
            Odpowiedz<Belka>(b => b.DialogResult = DialogResult.OK);
            // The start key is pressed once: Shown does not run again when the window comes back.
            Executor ex = Start("1", "1", "", "");
            // The flag is cleared right after Start, so a later Start does not hide.
            Pole("ukryjPoUruchomieniu").SetValue(null, false);
            Czekaj(() => !(bool)Wartosc(null, "ukryty") && ex.Visible);
            Czekaj(() => false, 500);
            // Exactly one send shows the start key was pressed only once, even though the window
            // was shown again.
            Assert.Single(Stub.Lines("SetFeature"));
            Assert.True(ex.Visible);

            Pole("krawedzUkryciaProgramu").SetValue(null, (short)2);
            Pole("ukryjJesliNieaktywny").SetValue(null, true);
            short krawedz = -1;
            int wspolrzedna = -1;
            // Inside the bar, the hide hotkey (WM_HOTKEY, id 1000) is sent, after the edge and
            // coordinate the bar was given have been recorded.
            Odpowiedz<Belka>(b => { krawedz = Belka.krawedzUkryciaProgramu; wspolrzedna = Belka.wspolrzednaKrawUkrycia; Komunikat(ex, 0x0312, 1000); });
            Wywolaj(ex, "Executor_Deactivate", null, EventArgs.Empty);
            Czekaj(() => krawedz != -1 && !(bool)Wartosc(null, "ukryty"));
            Pole("ukryjJesliNieaktywny").SetValue(null, false);
            Assert.Equal((short)2, krawedz);
            // For edge 2, the coordinate handed to the bar is the right bound of the window's
            // screen.
            Assert.Equal(Screen.FromControl(ex).Bounds.Right, wspolrzedna);
            Assert.True(ex.Visible);
            ex.Close();
        }

        [Fact]
        public void DwellOnAKeyStepsTheCursorsAndClicksAndTheBarAndPanelShareItsSettings()
        {
            Stub.Devices("1");
            // Three empty files in Cursors_0 make liczbaKursorow come out as 3.
            string kursory = Sciezka + "Cursors/Cursors_0/";
            Directory.CreateDirectory(kursory);
            for (int i = 0; i < 3; i++) File.WriteAllText(kursory + "cursor_" + i + ".cur", "");
            Pole("AutomatyczneKlikniecieEnabled").SetValue(null, true);
            Pole("nrKursora").SetValue(null, (short)0);
            // The cursor is placed at 0,0, which is why the mouse_event lines below end in "0 0".
            Cursor.Position = new System.Drawing.Point(0, 0);
            // The finally block undoes the static dwell flag and removes the cursor folder even
            // when an assertion fails.
            try
            {
                Executor ex = Start();
                Assert.Equal((short)3, Wartosc(null, "liczbaKursorow"));
                Wywolaj(ex, "Key_MouseHover", Wartosc(ex, "key0"), EventArgs.Empty);
                Czekaj(() => Stub.Lines("mouse_event").Length >= 2);
                // Flags 2 and 4 are the Win32 left-down and left-up events. Only the first 17
                // characters are compared.
                Assert.Equal(new[] { "mouse_event 2 0 0", "mouse_event 4 0 0" }, Stub.Lines("mouse_event").Select(l => l.Substring(0, 17)));

                // Hiding stops a dwell already running; the bar gets the same cursors and timing.
                string belka = null;
                Odpowiedz<Belka>(b =>
                {
                    belka = Belka.AutomatyczneKlikniecieEnabled + " " + Belka.nrKursora + " " + Belka.m_path + " " + b.timerKursor.Interval;
                    // The bar stays up for 800 ms. The dwell started just before hiding must add
                    // no mouse_event lines during that time.
                    Czekaj(() => false, 800);
                    b.DialogResult = DialogResult.OK;
                });
                Wywolaj(ex, "Key_MouseHover", Wartosc(ex, "key0"), EventArgs.Empty);
                Kliknij(ex, "buttonUkryj");
                Czekaj(() => belka != null && !(bool)Wartosc(null, "ukryty"));
                Assert.Equal(2, Stub.Lines("mouse_event").Length);
                // The expected string is built from the main window's own static settings and its
                // timer interval cast to int, which is the type of the bar's interval.
                string wlasne = "True 0 " + Wartosc(null, "m_path") + " " + (int)((System.Timers.Timer)Wartosc(ex, "timerKursor")).Interval;
                Assert.Equal(wlasne, belka);
                string panel = null;
                Odpowiedz<WinampPanel>(p => { panel = WinampPanel.AutomatyczneKlikniecieEnabled + " " + WinampPanel.nrKursora + " " + WinampPanel.m_path + " " + p.timerKursor.Interval; p.Close(); });
                Wywolaj(ex, "OtworzPanelWinamp");
                Assert.Equal(wlasne, panel);
                ex.Close();
            }
            finally
            {
                Pole("AutomatyczneKlikniecieEnabled").SetValue(null, false);
                Directory.Delete(Sciezka + "Cursors", true);
            }
        }
    }
}
