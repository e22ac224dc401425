/*
 * Provides the shared harness and the core tests for the main window. Start wipes and rebuilds the
 * Commands folder beside the exe with key names for four remotes and a few frame files, deletes
 * Settings.ini, and resets Executor's statics through reflection. It then shows a new Executor and
 * pumps messages. Pole, Wartosc, Wywolaj and Kliknij reach private members, and Czekaj pumps the
 * WinForms loop until a condition holds or time runs out. Odpowiedz arms a timer that answers the
 * next modal form from inside that form's own loop, so it must be armed before the call that opens
 * the form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalleRo.Tests
{
    /// <summary>
    /// The main window as Main starts it, on a prepared Commands folder beside the exe.
    /// </summary>
    public partial class ExecutorTests
    {
        /// <summary>
        /// Any doubled backslash in the app path is collapsed to a single one. A path without
        /// doubled backslashes passes through unchanged.
        /// </summary>
        internal static readonly string Sciezka = Module1.GetAppPath().Replace("\\\\", "\\");
        private static readonly string Polecenia = Sciezka + "Commands";

        private static void Ramka(string plik, int powtorzenia, int nadajnik)
        {
            string[] l = new string[306];
            for (int i = 0; i < 303; i++) l[i] = "0";
            l[0] = "2"; l[1] = "221"; l[2] = "901"; l[3] = "600";
            l[303] = powtorzenia.ToString(); l[304] = "20"; l[305] = nadajnik.ToString();
            File.WriteAllLines(plik, l);
        }

        internal static Executor Start(params string[] argumenty)
        {
            // Removing Commands and Settings.ini keeps keys, macros or saved settings from an
            // earlier test from leaking into this one.
            if (Directory.Exists(Polecenia)) Directory.Delete(Polecenia, true);
            File.Delete(Sciezka + "Settings.ini");
            foreach (string d in new[] { "Global", "Macro", "Pilot_1", "Pilot_2", "Pilot_3", "Pilot_4" }) Directory.CreateDirectory(Polecenia + "/" + d);
            // Each key's name sits on the line of its number. Keys 2 and 3 have blank names, and
            // that is why key 2 is hidden outside programming mode.
            File.WriteAllText(Polecenia + "/Pilot_1/KeysNames.txt", "Jeden\nDwa\n\n\nPiec\n");
            File.WriteAllText(Polecenia + "/Pilot_2/KeysNames.txt", "Play\n");
            File.WriteAllText(Polecenia + "/Pilot_3/KeysNames.txt", "");
            File.WriteAllText(Polecenia + "/Pilot_4/KeysNames.txt", "");
            File.WriteAllText(Polecenia + "/Global/KeysNamesGlobal.txt", "Glosniej\n\n\n\n\n\nTV\nAudio\nDVD\nLampa\n");
            // Key 0 of remote 1 has two repetitions and transmitter 0. Key 1 has one repetition
            // and transmitter 10. Remote 2's key 0 goes to transmitter 515, and global key 40 has
            // one repetition.
            Ramka(Polecenia + "/Pilot_1/key0.fir", 2, 0);
            Ramka(Polecenia + "/Pilot_1/key1.fir", 1, 10);
            Ramka(Polecenia + "/Pilot_2/key0.fir", 1, 515);
            Ramka(Polecenia + "/Global/key40.fir", 1, 0);
            // These statics keep their values across windows, so they are reset here.
            // Convert.ChangeType turns each string into the field's type, such as "True" into bool
            // or "1" into short.
            foreach (string[] p in new[] { new[] { "Kodowanie", "1" }, new[] { "PriorytetNadawania", "0" }, new[] { "trybNadawania", "True" },
                new[] { "ArgumentStartowyPilot", "0" }, new[] { "ArgumentStartowyNrKlawisza", "0" }, new[] { "krawedzUkryciaProgramu", "0" },
                new[] { "uzyjAnimacji", "False" }, new[] { "ostatniKlikniety", "0" }, new[] { "UseWebServ", "False" } })
            {
                FieldInfo f = Pole(p[0]);
                f.SetValue(null, Convert.ChangeType(p[1], f.FieldType));
            }
            // The start command is cleared to null on its own, outside the loop of string values.
            Pole("ArgumentStartowaKomenda").SetValue(null, null);
            // Exactly four arguments select the start-argument constructor, and any other count
            // uses the default one.
            Executor ex = argumenty.Length == 4 ? new Executor(argumenty[0], argumenty[1], argumenty[2], argumenty[3]) : new Executor();
            ex.Show();
            // The wait is for the handle, so that WndProc calls and message-based checks have a
            // window. A further 300 ms pump lets the startup work finish.
            Czekaj(() => ex.IsHandleCreated, 500);
            Czekaj(() => false, 300);
            return ex;
        }

        internal static FieldInfo Pole(string nazwa)
        {
            // Matches static and instance fields alike, and returns null when none exists. Wartosc
            // and SetValue then fail with a NullReferenceException.
            return typeof(Executor).GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
        }

        internal static object Wartosc(Executor ex, string nazwa)
        {
            // A static field is read with a null instance.
            return Pole(nazwa).GetValue(ex);
        }

        internal static object Wywolaj(Executor ex, string nazwa, params object[] argumenty)
        {
            // Overloads are told apart only by parameter count, and the first match returned by
            // GetMethods wins. A null argument still counts toward the length.
            foreach (MethodInfo m in typeof(Executor).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance))
                if (m.Name == nazwa && m.GetParameters().Length == argumenty.Length)
                    return m.Invoke(ex, argumenty);
            // The exception is thrown when no method matches both the name and the argument count.
            throw new MissingMethodException(nazwa);
        }

        internal static void Kliknij(Executor ex, string kontrolka)
        {
            // Every control click goes through key0_Click, with the control as sender. The tests
            // rely on that single handler serving all keys and buttons.
            Wywolaj(ex, "key0_Click", Wartosc(ex, kontrolka), EventArgs.Empty);
        }

        /// <summary>
        /// A timeout does not fail the test. The caller's next assertion decides. With a condition
        /// that is always false, this becomes a timed pump, such as Czekaj(() =&gt; false, 600).
        /// </summary>
        internal static void Czekaj(Func<bool> warunek, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!warunek() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Answers the next modal window of type T as the user would.
        /// </summary>
        internal static void Odpowiedz<T>(Action<T> akcja) where T : Form
        {
            // A WinForms timer ticks on the UI thread, and it keeps ticking while a modal dialog
            // runs its own loop. That is what lets it answer a dialog that blocks the caller.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible && f.Modal)
                    {
                        // The timer stops before the action runs. A slow action or a nested
                        // Odpowiedz therefore cannot be matched again by this timer, and only one
                        // dialog is answered.
                        t.Stop();
                        akcja((T)f);
                        return;
                    }
            };
            t.Start();
        }

        [Fact]
        public void AKeyClickSendsItsFrameToTheTransmittersOfItsFile()
        {
            Stub.Devices("1,3");
            Executor ex = Start();
            // key0: twice to the first found; key1: once to all.
            Kliknij(ex, "key0");
            Kliknij(ex, "key1");
            Czekaj(() => Stub.Lines("SetFeature").Length >= 4);
            // The transmitter number is taken as the part after "T/2/", and the lines are sorted
            // because the sends of the two keys may interleave. Key 0 gives 1 and 1, and key 1
            // gives 1 and 3.
            Assert.Equal(new[] { "1", "1", "1", "3" }, Array.ConvertAll(Stub.Lines("SetFeature"), l => l.Split(' ')[1].Substring(4)).OrderBy());
            // The queue label reads "K: 0" once everything queued has been sent.
            Czekaj(() => ((Label)Wartosc(ex, "labelKomendDoWyslania")).Text == "K: 0");
            Assert.Equal("K: 0", ((Label)Wartosc(ex, "labelKomendDoWyslania")).Text);
            Assert.Equal(1, Wartosc(ex, "ostatniKlikniety"));
            // Mode 3 sends to the priority list only, whatever the key's file says.
            Pole("PriorytetNadawania").SetValue(null, (ushort)3);
            Pole("PriorytetowaListaNadajnikow").SetValue(ex, new System.Collections.ArrayList { (ushort)515 });
            // The transmitters are worked out again under the new mode and list before the next
            // click.
            Wywolaj(ex, "WyliczNadajniki");
            // Stub.Devices is called again before the click, so the checks that follow see only
            // this click's lines. The exact counts after later Stub.Devices calls rely on the same
            // thing.
            Stub.Devices("1,3");
            Kliknij(ex, "key0");
            Czekaj(() => Stub.Lines("SetFeature").Length >= 2);
            // Both repetitions of key 0 go to T/2/3, even though its file names transmitter 0.
            Assert.All(Stub.Lines("SetFeature"), l => Assert.StartsWith("SetFeature T/2/3", l));
            ex.Close();
        }

        [Fact]
        public void RemoteKeysSwitchTheRemoteAndProgrammingModeShowsUnnamedKeys()
        {
            Stub.Devices("1");
            Executor ex = Start();
            Button[] keys = (Button[])Wartosc(ex, "keys");
            Assert.False(keys[2].Visible);
            // Key 47 switches to remote 2. That reloads the key names from Pilot_2 and highlights
            // key 47.
            Kliknij(ex, "key47");
            Assert.Equal((short)2, Wartosc(null, "Kodowanie"));
            Assert.Equal("Play", keys[0].Text);
            Assert.Equal(Color.LightSkyBlue, keys[47].BackColor);
            Wywolaj(ex, "Programowania_Click", null, EventArgs.Empty);
            // Programming mode shows keys that have no name.
            Assert.True(keys[2].Visible);
            Assert.True(((ToolStripMenuItem)Wartosc(ex, "MenuTrybPracyProgramowania")).Checked);
            Assert.False(((ToolStripMenuItem)Wartosc(ex, "MenuTrybPracyNormalny")).Checked);
            Wywolaj(ex, "Normalny_Click", null, EventArgs.Empty);
            Assert.False(keys[2].Visible);
            Assert.False(((ToolStripMenuItem)Wartosc(ex, "MenuTrybPracyProgramowania")).Checked);
            ex.Close();
        }

        [Fact]
        public void KeyMenuCopiesPastesSwapsClearsAndProgramsKeys()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // klawiszMenu is the key the context menu acts on. It is set before each menu item is
            // used.
            Pole("klawiszMenu").SetValue(ex, 0);
            Wywolaj(ex, "kopiujToolStripMenuItem_Click", null, EventArgs.Empty);
            Pole("klawiszMenu").SetValue(ex, 5);
            Wywolaj(ex, "wklejToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(Polecenia + "/Pilot_1/key5.fir"));
            // Pasting copies the key's name as well as its frame file.
            Assert.Equal("Jeden", File.ReadAllLines(Polecenia + "/Pilot_1/KeysNames.txt")[5]);
            // Swap key 0 (in the buffer) with key 1.
            Pole("klawiszMenu").SetValue(ex, 1);
            Wywolaj(ex, "zamienToolStripMenuItem_Click", null, EventArgs.Empty);
            string[] nazwy = File.ReadAllLines(Polecenia + "/Pilot_1/KeysNames.txt");
            Assert.Equal(new[] { "Dwa", "Jeden" }, new[] { nazwy[0], nazwy[1] });
            // Key 0 now holds key 1's old frame, which carried transmitter 10.
            Assert.Equal("10", File.ReadAllLines(Polecenia + "/Pilot_1/key0.fir")[305]);
            Odpowiedz<QuestionBox>(q => q.DialogResult = DialogResult.Yes);
            Wywolaj(ex, "wyczyscToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(File.Exists(Polecenia + "/Pilot_1/key1.fir"));
            Assert.Equal("", File.ReadAllLines(Polecenia + "/Pilot_1/KeysNames.txt")[1]);
            // Programming stores the hotkey (registered) and the colour the dialog returns.
            Odpowiedz<KeySettings>(ks =>
            {
                // Keys.Control is 0x20000 in System.Windows.Forms.Keys. The registration checked
                // below carries modifier 2, the Win32 control flag.
                KeySettings.LastKeys = 0x20000 | (uint)Keys.F5;
                ks.panelIndividualColorKeys.BackColor = Color.Red;
                ks.DialogResult = DialogResult.OK;
            });
            Pole("klawiszMenu").SetValue(ex, 4);
            Wywolaj(ex, "zaprogramujToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(((uint)0x20000 | (uint)Keys.F5).ToString(), File.ReadAllLines(Polecenia + "/KeysHotKeys.ini")[14]);
            Assert.Equal("Red", File.ReadAllLines(Polecenia + "/KeysColors.ini")[14]);
            Assert.Contains("RegisterHotKey 14 2 " + (int)Keys.F5, Stub.Lines("RegisterHotKey"));
            Assert.Equal(Color.Red, ((Button[])Wartosc(ex, "keys"))[4].BackColor);
            ex.Close();
        }

        [Fact]
        public void HotkeysAndMessagesFromOtherProgramsPressTheirKeys()
        {
            Stub.Devices("1,3");
            Executor ex = Start();
            MethodInfo wndProc = typeof(Executor).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // Hotkey id 46 = remote 2, key 0; WM_COMMAND remote 0, key 40.
            object[] m = { Message.Create(ex.Handle, 0x0312, (IntPtr)46, IntPtr.Zero) };
            wndProc.Invoke(ex, m);
            Assert.Equal((short)2, Wartosc(null, "Kodowanie"));
            Czekaj(() => Stub.Lines("SetFeature").Length >= 1);
            // WM_COMMAND with wParam 0 and lParam 40 presses global key 40.
            m[0] = Message.Create(ex.Handle, 0x0111, IntPtr.Zero, (IntPtr)40);
            wndProc.Invoke(ex, m);
            Czekaj(() => Stub.Lines("SetFeature").Length >= 2);
            string[] l = Stub.Lines("SetFeature");
            // Remote 2's key 0 goes to T/2/3. Global key 40 goes to the first found transmitter,
            // here T/2/1.
            Assert.StartsWith("SetFeature T/2/3", l[0]);
            Assert.StartsWith("SetFeature T/2/1", l[1]);
            // lParam 37 must flip TopMost, whichever state it had before.
            m[0] = Message.Create(ex.Handle, 0x0111, (IntPtr)0, (IntPtr)37);
            bool top = ex.TopMost;
            wndProc.Invoke(ex, m);
            Assert.NotEqual(top, ex.TopMost);
            ex.Close();
        }

        [Fact]
        public void ARecordedMacroIsPlayedBackByTheQueue()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // The first tsmiNoweMakro call asks for a name and starts recording. The second call
            // stops recording and writes the file.
            Odpowiedz<GetName>(g => { g.textBoxName.Text = "Wieczor"; g.DialogResult = DialogResult.OK; });
            Wywolaj(ex, "tsmiNoweMakro_Click", null, EventArgs.Empty);
            Kliknij(ex, "key0");
            // The 300 ms pause makes the second step's wait at least 300 ms when read back with
            // h2ms.
            Thread.Sleep(300);
            Kliknij(ex, "key40");
            Wywolaj(ex, "tsmiNoweMakro_Click", null, EventArgs.Empty);
            string[] makro = File.ReadAllLines(Polecenia + "/Macro/Wieczor.irm");
            Assert.Equal("{", makro[2]);
            Assert.EndsWith("\t1\t0", makro[3]);
            Assert.True(Module1.h2ms(makro[4].Split('\t')[0]) >= 300);
            Assert.EndsWith("\t0\t40", makro[4]);
            Assert.Equal("}", makro[5]);
            Assert.Equal("Wieczor", ((ToolStripComboBox)Wartosc(ex, "tscbMacro")).SelectedItem);
            // The recorded clicks send three lines: two for key 0 and one for key 40. Waiting for
            // them keeps them out of the replay count taken after Stub.Devices.
            Czekaj(() => Stub.Lines("SetFeature").Length >= 3);
            Stub.Devices("1");
            Wywolaj(ex, "ZakolejkujMakroZPliku", Polecenia + "/Macro/Wieczor.irm");
            Czekaj(() => Stub.Lines("SetFeature").Length >= 3);
            // The replay must reproduce exactly the three sends that were recorded.
            Assert.Equal(3, Stub.Lines("SetFeature").Length);
            ex.Close();
        }

        [Fact]
        public void SettingsAreSavedOnCloseAndReadBack()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // Opacity 80 is stored as "0.8", as the Settings.ini check below shows.
            ex.d_setWindowOpacity(80);
            ex.d_blokujMinimalizacjeOkna(true);
            ex.d_setColorKeys(Color.Green);
            Pole("PriorytetowaListaNadajnikow").SetValue(ex, new System.Collections.ArrayList { (ushort)513, (ushort)515 });
            Pole("ostatniKlikniety").SetValue(null, 44);
            Wywolaj(ex, "angielskiToolStripMenuItem_Click", null, EventArgs.Empty);
            ex.Close();
            string[] l = File.ReadAllLines(Sciezka + "Settings.ini");
            Assert.Equal(new[] { "0.8", "False", "Green", "513;515", "en" }, new[] { l[28], l[29], l[22], l[58], l[59] });
            // Start deletes Settings.ini, so the saved lines are written back and then loaded
            // explicitly into the second window.
            Executor ex2 = Start();
            File.WriteAllLines(Sciezka + "Settings.ini", l);
            Wywolaj(ex2, "PrzywrocUstawieniaZpliku", Sciezka + "Settings.ini");
            Assert.Equal(0.8, ex2.Opacity, 2);
            Assert.False(ex2.MinimizeBox);
            Assert.Equal(44, Wartosc(null, "ostatniKlikniety"));
            Assert.Equal(new object[] { (ushort)513, (ushort)515 }, ((System.Collections.ArrayList)Wartosc(ex2, "PriorytetowaListaNadajnikow")).ToArray());
            Assert.True(((ToolStripMenuItem)Wartosc(ex2, "angielskiToolStripMenuItem")).Checked);
            Wywolaj(ex2, "polskiToolStripMenuItem_Click", null, EventArgs.Empty);
            ex2.Close();
        }

        [Fact]
        public void TheWebServerListsTheKeysAndPressesOne()
        {
            Stub.Devices("1");
            Executor ex = Start();
            Pole("WebServPort").SetValue(null, (ushort)18451);
            Wywolaj(ex, "uruchomToolStripMenuItem_Click", null, EventArgs.Empty);
            string strona = null;
            // The client runs on its own thread while Czekaj keeps the window's message loop
            // pumping.
            Thread t = new Thread(() =>
            {
                using (TcpClient k = new TcpClient("127.0.0.1", 18451))
                {
                    // ReadToEnd returns only when the server closes the connection, so the whole
                    // page is captured.
                    byte[] b = Encoding.ASCII.GetBytes("GET /?pilot=1&key=0 HTTP/1.0\r\n\r\n");
                    k.GetStream().Write(b, 0, b.Length);
                    strona = new StreamReader(k.GetStream()).ReadToEnd();
                }
            });
            t.Start();
            Czekaj(() => !t.IsAlive);
            // Each named key appears as a link that carries its remote and key number.
            Assert.Contains("<a href=\"/?pilot=1&key=1\">Dwa</a>", strona);
            Czekaj(() => Stub.Lines("SetFeature").Length >= 2);
            // Key 0 has two repetitions, so the request gives two lines.
            Assert.Equal(2, Stub.Lines("SetFeature").Length);
            Wywolaj(ex, "zatrzymajToolStripMenuItem_Click", null, EventArgs.Empty);
            // Once the server is stopped, a new connection to the port is refused.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", 18451));
            ex.Close();
        }

        [Fact]
        public void HidingShowsTheBarAtTheChosenEdgeAndItsClickBringsTheWindowBack()
        {
            Stub.Devices("1");
            Executor ex = Start();
            bool ukrytePrzyBelce = false;
            // Records that the window is invisible while the bar is up.
            Odpowiedz<Belka>(b => { ukrytePrzyBelce = !ex.Visible; b.DialogResult = DialogResult.OK; });
            Kliknij(ex, "buttonUkryj");
            Assert.Equal((short)1, Belka.krawedzUkryciaProgramu);
            Czekaj(() => !(bool)Wartosc(null, "ukryty"));
            Assert.True(ukrytePrzyBelce);
            Assert.True(ex.Visible);
            // With the slide: the window leaves towards the top edge and comes back.
            Point miejsce = ex.Location;
            Pole("uzyjAnimacji").SetValue(null, true);
            int proby = 0;
            Action<Belka> klik = null;
            // The handler re-arms itself on every tick until the window has slid above the screen,
            // or until 100 tries (about 5 s at 50 ms) have passed.
            klik = b =>
            {
                // The bar is clicked once the window has slid off (or after 5 s).
                if (ex.Top >= 0 && ++proby < 100) Odpowiedz(klik);
                else
                {
                    ukrytePrzyBelce = ex.Top < 0;
                    b.DialogResult = DialogResult.OK;
                }
            };
            Odpowiedz(klik);
            Kliknij(ex, "buttonUkryj");
            Czekaj(() => !(bool)Wartosc(null, "ukryty"));
            Assert.True(ukrytePrzyBelce);
            // After the slide back, the window must be exactly where it was.
            Assert.Equal(miejsce, ex.Location);
            ex.Close();
        }

        [Fact]
        public void StartArgumentsPressTheKeyAndQueueTheMacro()
        {
            Stub.Devices("1,3");
            // The macro presses remote 1 key 1, with no wait.
            File.WriteAllText(Path.GetTempPath() + "start.irm", "RalleRo\n{\n0\t1\t1\n}\n");
            Executor ex = Start("2", "0", Path.GetTempPath() + "start.irm", "");
            Czekaj(() => Stub.Lines("SetFeature").Length >= 3);
            string[] l = Stub.Lines("SetFeature");
            // The expected 3 lines are one from the start key (remote 2 key 0, to T/2/3) plus two
            // from the macro's key 1 to devices 1 and 3.
            Assert.Equal(3, l.Length);
            Assert.Contains(l, s => s.StartsWith("SetFeature T/2/3"));
            ex.Close();
        }

        [Fact]
        public void AWebRequestWithAKeyThatIsNoNumberPressesNothing()
        {
            Stub.Devices("1");
            Executor ex = Start();
            // A key value of "x" is not a number, and it must lead to no send.
            Wywolaj(ex, "ZapytanieWebServ", "GET /?pilot=1&key=x HTTP/1.0");
            Czekaj(() => false, 500);
            Assert.Empty(Stub.Lines("SetFeature"));
            ex.Close();
        }

        [Fact]
        public void ASecondStartWithAMacroAndNoKeyPressesNoKey()
        {
            Stub.Devices("1");
            Executor ex = Start();
            File.WriteAllText(Path.GetTempPath() + "pusty.irm", "RalleRo\n{\n}\n");
            // Started as the README starts it: it hands over to this window and ends (else it is ended here).
            Process drugi = Process.Start("mono", "\"" + Sciezka + "RalleRo.exe\" 0 0 \"" + Path.GetTempPath() + "pusty.irm\"");
            // A second process that is still running after 8 s is killed, so it cannot outlive the
            // test.
            Czekaj(() => drugi.HasExited, 8000);
            if (!drugi.HasExited) drugi.Kill();
            Czekaj(() => false, 500);
            Assert.Empty(Stub.Lines("SetFeature"));
            ex.Close();
        }
    }

    /// <summary>
    /// Provides an OrderBy for string arrays that the tests use to compare lists without depending
    /// on send order.
    /// </summary>
    internal static class Porzadek
    {
        public static string[] OrderBy(this string[] s)
        {
            // The array is sorted in place with the default string comparer, and the same array is
            // returned so the call can be chained inside an assertion.
            Array.Sort(s);
            return s;
        }
    }
}
