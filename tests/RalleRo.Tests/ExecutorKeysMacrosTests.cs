/*
 * Drives the main window's key, work-mode, menu, macro, message and Winamp-panel handlers through
 * reflection, then checks their effects on the files under Commands, on Settings.ini, on
 * Executor's fields and on the lines Stub.Lines reports. Each test rebuilds the Commands folder
 * with Start and arms Odpowiedz before the call that opens a modal dialog, because that call only
 * returns once the dialog is closed. It then waits with Czekaj for queued sends to appear before
 * it asserts, and ends by closing or disposing the window. Makro writes the macro files that the
 * queue and the dialogs read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalleRo.Tests
{
    /// <summary>
    /// Keys, work mode, key and queue menus, macros, messages and the Winamp panel of the main
    /// window, through the real dialogs they open.
    /// </summary>
    public partial class ExecutorTests
    {
        /// <summary>
        /// Writes the macro as a .irm file under Commands/Macro, placing the step lines between the
        /// "RalleRo" header and the braces. As the tests' own comments read them, each step line
        /// holds a wait, a remote and a key, separated by tabs.
        /// </summary>
        private static void Makro(string nazwa, string kroki)
        {
            // Because the folder comes from the full path, a nested name such as "Sub/Rano" gets
            // Macro/Sub made. A plain name only needs Macro, which Start has already created.
            Directory.CreateDirectory(Path.GetDirectoryName(Polecenia + "/Macro/" + nazwa));
            // Only "\n" line breaks are written.
            // RecordingUnderAnExistingNameAsksAndNoKeepsTheMacro compares the whole file text
            // against exactly this shape.
            File.WriteAllText(Polecenia + "/Macro/" + nazwa + ".irm", "RalleRo\n{\n" + kroki + "}\n");
        }

        [Fact]
        public void KeySettingsStoresTheKeysMacroByNameAndItsClickQueuesIt()
        {
            Stub.Devices("1,3");
            Executor ex = Start();
            // The step targets key 0 of remote 2, whose frame Start wrote with one repetition.
            Makro("Sub/Rano", "0:0:0:100\t2\t0\n");
            // The dialog lists the macros relative to the Macro folder; Zastosuj keeps the choice.
            Odpowiedz<KeySettings>(ks =>
            {
                // The dialog lists nested macros with a backslash. If the listing differed,
                // IndexOf would give -1, nothing would be selected, and the KeysMacro.ini check
                // below would fail.
                ks.comboBoxMacro.SelectedIndex = ks.comboBoxMacro.Items.IndexOf("Sub\\Rano");
                ks.buttonZastosuj.PerformClick();
            });
            // In programming mode a key click opens KeySettings instead of sending, and the answer
            // armed above closes that dialog.
            Wywolaj(ex, "Programowania_Click", null, EventArgs.Empty);
            Kliknij(ex, "key1");
            Assert.Equal("Sub\\Rano", File.ReadAllLines(Polecenia + "/KeysMacro.ini")[11]);
            Wywolaj(ex, "Normalny_Click", null, EventArgs.Empty);
            Kliknij(ex, "key1");
            // Key 1 goes to all transmitters, then its macro presses key 0 of remote 2 (T/2/3).
            Czekaj(() => Stub.Lines("SetFeature").Length >= 3);
            string[] l = Stub.Lines("SetFeature");
            Assert.Equal(3, l.Length);
            Assert.StartsWith("SetFeature T/2/3", l[2]);
            // Running the macro step switched the current remote to 2, and it stays there
            // afterwards.
            Assert.Equal((short)2, Wartosc(null, "Kodowanie"));
            ex.Close();
        }

        [Fact]
        public void ProgrammingModeBlinksTheMenuRedAndBackToItsOwnColour()
        {
            Stub.Devices("1");
            Executor ex = Start();
            ToolStripMenuItem menu = (ToolStripMenuItem)Wartosc(ex, "menuToolStripMenuItem");
            // The colour is read at run time so that the final check does not depend on the
            // default menu colour.
            Color wlasny = menu.ForeColor;
            Wywolaj(ex, "Programowania_Click", null, EventArgs.Empty);
            // Both waits allow up to 2 s, so the blink must turn red and back within that time.
            Czekaj(() => menu.ForeColor == Color.Red, 2000);
            Assert.Equal(Color.Red, menu.ForeColor);
            Czekaj(() => menu.ForeColor != Color.Red, 2000);
            Assert.Equal(wlasny, menu.ForeColor);
            Wywolaj(ex, "Normalny_Click", null, EventArgs.Empty);
            // A condition that is always false makes Czekaj a plain 600 ms message pump. During it
            // the colour must not change, which shows the blinking stopped with the menu in its
            // own colour and not in red.
            Czekaj(() => false, 600);
            Assert.Equal(wlasny, menu.ForeColor);
            ex.Close();
        }

        [Fact]
        public void GroupAndQueueMenusClearWhatTheyName()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // The clear asks for confirmation first, and this answers Yes.
            Odpowiedz<QuestionBox>(q => q.DialogResult = DialogResult.Yes);
            // Group 0 is shown below to cover keys 0 and 4 of the current remote, and not the
            // global key 40.
            Pole("grupaMenu").SetValue(ex, 0);
            Wywolaj(ex, "wyczyscGrupeToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(File.Exists(Polecenia + "/Pilot_1/key0.fir"));
            Assert.Equal("", File.ReadAllLines(Polecenia + "/Pilot_1/KeysNames.txt")[4]);
            Assert.True(File.Exists(Polecenia + "/Global/key40.fir"));
            // A queued macro waiting 5 s is cancelled; the flag is not left raised for the next one.
            Makro("Dlugie", "0:0:5\t0\t40\n");
            Makro("Krotkie", "0\t0\t40\n");
            // The macro waits 5 s before its only step, so it is still pending when it is
            // cancelled.
            Wywolaj(ex, "ZakolejkujMakroZPliku", Polecenia + "/Macro/Dlugie.irm");
            Wywolaj(ex, "tsmiAnulujWszystkie_Click", null, EventArgs.Empty);
            // The wait is capped at 2 s, shorter than the macro's 5 s. The label therefore reaches
            // a count of 0 in time only if the cancel cut the wait short.
            Czekaj(() => ((Label)Wartosc(ex, "labelKolejkaMakro")).Text.EndsWith("0"), 2000);
            // If the cancel flag stayed raised, the short macro queued next would be dropped too,
            // and the single-send check below would fail.
            Assert.False((bool)Wartosc(ex, "anulujWykonanieMakraZkolejki"));
            Wywolaj(ex, "tsmiWyczyscKolejkeMakr_Click", null, EventArgs.Empty);
            Wywolaj(ex, "ZakolejkujMakroZPliku", Polecenia + "/Macro/Krotkie.irm");
            Czekaj(() => Stub.Lines("SetFeature").Length >= 1, 2000);
            // Krotkie presses global key 40, which has one repetition to the first found
            // transmitter. With one device that gives exactly one line.
            Assert.Single(Stub.Lines("SetFeature"));
            ex.Close();
        }

        [Fact]
        public void AScheduledMacroRunsAtItsTimeAndPlaybackStops()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // Remote 1 key 0 has two repetitions, so each run of this macro gives two lines with
            // one device.
            Makro("Wieczor", "0:0:0:300\t1\t0\n");
            // The macro lists are reloaded after Makro wrote the file, so that Wieczor can be
            // picked in the dialog and in tscbMacro.
            Wywolaj(ex, "WczytajMakra");
            Odpowiedz<UstawGodzine>(g =>
            {
                g.comboBoxMacro.SelectedIndex = g.comboBoxMacro.Items.IndexOf("Wieczor");
                // The time is set one second ahead, so the macro fires soon after the dialog
                // closes.
                g.dateTimePickerGodzina.Value = DateTime.Now.AddSeconds(1);
                ((Button)typeof(UstawGodzine).GetField("buttonZastosuj", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(g)).PerformClick();
            });
            Wywolaj(ex, "tsmiZaplanowaneMakro_Click", null, EventArgs.Empty);
            Assert.True((bool)Wartosc(null, "ZezwolenieUkrywania"));
            // Nothing is sent right after scheduling, because the macro waits for its time.
            Assert.Empty(Stub.Lines("SetFeature"));
            Czekaj(() => Stub.Lines("SetFeature").Length >= 2);
            Assert.Equal(2, Stub.Lines("SetFeature").Length);
            // Played in a loop from the menu until MAKRO START is pressed again.
            ((ToolStripMenuItem)Wartosc(ex, "tsmiZapetlajMakro")).Checked = true;
            ToolStripComboBox lista = (ToolStripComboBox)Wartosc(ex, "tscbMacro");
            lista.SelectedIndex = lista.Items.IndexOf("Wieczor");
            Kliknij(ex, "buttonMacroRun");
            // Six lines are the two from the scheduled run plus at least two looped runs of two
            // lines each.
            Czekaj(() => Stub.Lines("SetFeature").Length >= 6);
            Kliknij(ex, "buttonMacroRun");
            // The play menu item is enabled again only after the loop has stopped.
            Czekaj(() => ((ToolStripMenuItem)Wartosc(ex, "tsmiOdtworzMakro")).Enabled);
            int ile = Stub.Lines("SetFeature").Length;
            // The count must stay the same for 800 ms, which shows no looped run continued after
            // the stop.
            Czekaj(() => false, 800);
            Assert.Equal(ile, Stub.Lines("SetFeature").Length);
            ex.Close();
        }

        [Fact]
        public void DeviceChangeRelistsTransmittersAndTheHideKeysHide()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // WndProc is protected, so the messages are delivered through reflection.
            MethodInfo wndProc = typeof(Executor).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            Label stan = (Label)Wartosc(ex, "labelConnectionState");
            string jeden = stan.Text;
            Environment.SetEnvironmentVariable("IRSTUB_DEVICES", "1,2,3");
            // 0x0219 is WM_DEVICECHANGE. It makes the window list the devices again, this time
            // with the three set just above.
            wndProc.Invoke(ex, new object[] { Message.Create(ex.Handle, 0x0219, (IntPtr)7, IntPtr.Zero) });
            Assert.EndsWith("(3)", stan.Text);
            Environment.SetEnvironmentVariable("IRSTUB_DEVICES", "1");
            wndProc.Invoke(ex, new object[] { Message.Create(ex.Handle, 0x0219, (IntPtr)7, IntPtr.Zero) });
            // Returning to one device must restore the label text exactly.
            Assert.Equal(jeden, stan.Text);
            // The hide hotkey and WM_COMMAND key 36 both show the bar.
            foreach (Message m in new[] { Message.Create(ex.Handle, 0x0312, (IntPtr)1000, IntPtr.Zero), Message.Create(ex.Handle, 0x0111, (IntPtr)1, (IntPtr)36) })
            {
                bool belka = false;
                // The handler answers the bar, and it also notes that the bar really appeared.
                Odpowiedz<Belka>(b => { belka = true; b.DialogResult = DialogResult.OK; });
                wndProc.Invoke(ex, new object[] { m });
                Czekaj(() => belka && !(bool)Wartosc(null, "ukryty"));
                Assert.True(belka);
            }
            // A 154-entry matrix with only entry 20 set means Dispose has exactly one hotkey to
            // unregister, with id 20.
            Pole("HotKeysMatrix").SetValue(ex, new uint[154]);
            ((uint[])Wartosc(ex, "HotKeysMatrix"))[20] = (uint)Keys.F9;
            ex.Dispose();
            Assert.Contains("UnregisterHotKey 20", Stub.Lines("UnregisterHotKey"));
        }

        [Fact]
        public void CtrlWOpensTheWinampPanelWhereItWasAndSavesWhereItIsLeft()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // The saved position and size are static fields, so they are set before the panel
            // opens.
            Pole("polozeniePanelWinamp").SetValue(null, new Point(100, 50));
            Pole("rozmiarPanelWinamp").SetValue(null, new Size(700, 400));
            Point otwarty = Point.Empty;
            // The panel is modal. The answer notes where it opened, moves it, and closes it so the
            // position is saved.
            Odpowiedz<WinampPanel>(p =>
            {
                otwarty = p.Location;
                p.Location = new Point(30, 40);
                p.Close();
            });
            Wywolaj(ex, "Executor_KeyDown", ex, new KeyEventArgs(Keys.Control | Keys.W));
            Assert.Equal(new Point(100, 50), otwarty);
            string[] l = File.ReadAllLines(Sciezka + "Settings.ini");
            Assert.Equal(new[] { "30", "40", "700", "400" }, new[] { l[13], l[14], l[15], l[16] });
            ex.Close();
        }

        [Fact]
        public void AKeyPressedAfterTheQueueIsClearedMidSendIsSent()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // Twenty repetitions keep key 0 sending long enough for the queue to be cleared while
            // it is still being sent.
            Ramka(Polecenia + "/Pilot_1/key0.fir", 20, 0);
            Kliknij(ex, "key0");
            Czekaj(() => Stub.Lines("SetFeature").Length >= 1);
            Wywolaj(ex, "tsmiWyczyscKolejkeKomend_Click", null, EventArgs.Empty);
            Kliknij(ex, "key1");
            // The expected 21 lines are all 20 of key 0 plus key 1's one line to the single
            // device. So clearing the queue neither cuts off the frame already being sent nor
            // drops the key pressed afterwards.
            Czekaj(() => Stub.Lines("SetFeature").Length >= 21);
            Assert.Equal(21, Stub.Lines("SetFeature").Length);
            ex.Close();
        }

        [Fact]
        public void AMacroLoadedFromAFileGetsTheMacroFolderMadeFirst()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // The Macro folder is removed, so the copy below succeeds only if the load creates the
            // folder again.
            Directory.Delete(Polecenia + "/Macro", true);
            string plik = Path.GetTempPath() + "Rano.irm";
            File.WriteAllText(plik, "RalleRo\n{\n}\n");
            // The file dialog is answered as typed: the name, then Open.
            Odpowiedz<Form>(d => { d.ActiveControl.Text = plik; Czekaj(() => false, 100); ((Button)d.AcceptButton).PerformClick(); });
            Wywolaj(ex, "tsmiZpliku_Click", null, EventArgs.Empty);
            Assert.Equal("RalleRo\n{\n}\n", File.ReadAllText(Polecenia + "/Macro/Rano.irm"));
            // A new macro that cannot be copied (its file is locked) is reported and hiding is allowed again.
            string zablokowany = Path.GetTempPath() + "Wieczor.irm", tytul = null;
            File.WriteAllText(zablokowany, "RalleRo\n{\n}\n");
            // FileShare.None keeps the file locked for the whole using block, so copying it fails.
            using (new FileStream(zablokowany, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Odpowiedz<Form>(d =>
                {
                    d.ActiveControl.Text = zablokowany;
                    Czekaj(() => false, 100);
                    ((Button)d.AcceptButton).PerformClick();
                    // This is armed only after Open, so it answers the error box that the failed
                    // copy shows, and not the file dialog.
                    Odpowiedz<Form>(m => { tytul = m.Text; m.Close(); });
                });
                Wywolaj(ex, "tsmiZpliku_Click", null, EventArgs.Empty);
            }
            Assert.Equal(Module1.GetLangText("blad"), tytul);
            // Hiding must be allowed again even though the copy failed.
            Assert.True((bool)Wartosc(null, "ZezwolenieUkrywania"));
            ex.Close();
        }

        [Fact]
        public void PastingOrSwappingAKeyOntoItselfChangesNothing()
        {
            Stub.Devices("1");
            Executor ex = Start();
            string ramka = File.ReadAllText(Polecenia + "/Pilot_1/key0.fir");
            // Copy, paste and swap all act on key 0, so the buffer and the target are the same
            // key.
            Pole("klawiszMenu").SetValue(ex, 0);
            Wywolaj(ex, "kopiujToolStripMenuItem_Click", null, EventArgs.Empty);
            Wywolaj(ex, "wklejToolStripMenuItem_Click", null, EventArgs.Empty);
            Wywolaj(ex, "zamienToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(ramka, File.ReadAllText(Polecenia + "/Pilot_1/key0.fir"));
            Assert.Equal("Jeden", File.ReadAllLines(Polecenia + "/Pilot_1/KeysNames.txt")[0]);
            ex.Close();
        }

        [Fact]
        public void RecordingUnderAnExistingNameAsksAndNoKeepsTheMacro()
        {
            Stub.Devices("1");
            Executor ex = Start();
            Makro("Wieczor", "0\t1\t0\n");
            // Inside the name dialog, a second answer is armed for the overwrite question that the
            // existing name raises, and that question is answered No.
            Odpowiedz<GetName>(g =>
            {
                Odpowiedz<Form>(q => q.DialogResult = DialogResult.No);
                g.textBoxName.Text = "Wieczor";
                g.DialogResult = DialogResult.OK;
            });
            Wywolaj(ex, "tsmiNoweMakro_Click", null, EventArgs.Empty);
            // Answering No leaves recording off.
            Assert.False((bool)Wartosc(null, "macroStart"));
            // Answering No also leaves the existing macro file byte for byte as Makro wrote it.
            Assert.Equal("RalleRo\n{\n0\t1\t0\n}\n", File.ReadAllText(Polecenia + "/Macro/Wieczor.irm"));
            ex.Close();
        }
    }
}
