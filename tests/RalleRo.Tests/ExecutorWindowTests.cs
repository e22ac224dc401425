/*
 * Drives the main Executor window through reflection, reaching its non-public fields and click
 * handlers and reading back captions, window geometry and settings. Each test starts the window
 * with Okno, which rebuilds the Commands folder beside the test exe, zeroes the static start-up
 * fields and shows a new window. Dialogs the window opens are answered ahead of time through
 * ExecutorTests.Odpowiedz. Calls to the outside world are read back from Stub.Lines. Settings.ini
 * is checked line by line at fixed indexes, and any static a test changes is set back before it
 * ends, because statics outlive each window.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace RalleRo.Tests
{
    /// <summary>
    /// The main window's language, options, help, geometry and start-up, as Main starts it.
    /// </summary>
    public class ExecutorWindowTests
    {
        /// <summary>
        /// The C# literal "\\\\" is two backslashes, so any doubled separator in the app path
        /// collapses to one. For example, "C:\\\\app\\\\" becomes "C:\\app\\" before file names are
        /// appended.
        /// </summary>
        private static readonly string Sciezka = Module1.GetAppPath().Replace("\\\\", "\\");
        private static readonly string Polecenia = Sciezka + "Commands";
        /// <summary>
        /// There is no Public flag, so only non-public members (private or internal) are found. A
        /// public field or method looked up with these flags comes back null.
        /// </summary>
        private const BindingFlags Wszystkie = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        /// <summary>
        /// Starts the window beside the test exe; with a prepared folder unless fresh is set.
        /// </summary>
        private static Executor Okno(bool swieze = false)
        {
            // The Commands folder is always removed first. With swieze set it stays absent, which
            // lets a test watch the window create the folder tree itself.
            if (Directory.Exists(Polecenia)) Directory.Delete(Polecenia, true);
            if (!swieze)
            {
                // Removes settings saved by an earlier test, so positions, options and the
                // first-run flag do not leak between tests.
                File.Delete(Sciezka + "Settings.ini");
                foreach (string d in new[] { "Global", "Pilot_1", "Pilot_2", "Pilot_3", "Pilot_4" }) Directory.CreateDirectory(Polecenia + "/" + d);
                File.WriteAllText(Polecenia + "/Pilot_1/KeysNames.txt", "Power\nVol+\n");
                foreach (string d in new[] { "Pilot_2", "Pilot_3", "Pilot_4" }) File.WriteAllText(Polecenia + "/" + d + "/KeysNames.txt", "");
                // The first six lines are empty and the line at index 6 is "TV". The help test
                // expects "TV" beside the pilot 1 shortcut.
                File.WriteAllText(Polecenia + "/Global/KeysNamesGlobal.txt", "\n\n\n\n\n\nTV\nAudio\nDVD\nLampa\n");
            }
            // Convert.ChangeType turns the integer 0 into the field's own type: false for a bool,
            // 0 for a number. One loop can therefore reset fields of mixed types.
            foreach (string p in new[] { "ArgumentStartowyPilot", "ArgumentStartowyNrKlawisza", "UseWebServ", "ukryjPoUruchomieniu", "blokadaPolozenia", "potwierdzZamkniecie" })
                Pole(p).SetValue(null, Convert.ChangeType(0, Pole(p).FieldType));
            Pole("commandsPath").SetValue(null, null);
            // The boxed value must be a short to match the field's type; SetValue throws on a
            // mismatch.
            Pole("Kodowanie").SetValue(null, (short)1);
            Executor ex = new Executor();
            ex.Show();
            ExecutorTests.Czekaj(() => false, 300);
            return ex;
        }

        /// <summary>
        /// Returns null for a name that doesn't exist. The GetValue or SetValue that follows then
        /// throws, which fails the test at that point.
        /// </summary>
        private static FieldInfo Pole(string nazwa)
        {
            return typeof(Executor).GetField(nazwa, Wszystkie);
        }

        private static T Wartosc<T>(Executor ex, string nazwa)
        {
            return (T)Pole(nazwa).GetValue(ex);
        }

        /// <summary>
        /// Calls an event handler the way a click would, with a null sender and EventArgs.Empty.
        /// </summary>
        private static void Wywolaj(Executor ex, string nazwa)
        {
            typeof(Executor).GetMethod(nazwa, Wszystkie).Invoke(ex, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void EveryMainWindowCaptionSwitchesLanguage()
        {
            Stub.Devices("1");
            Executor ex = Okno();
            Wywolaj(ex, "angielskiToolStripMenuItem_Click");
            // Each named field is either a Control or a ToolStripItem; the caption is read from
            // whichever type it is. A field of any other type makes the cast throw.
            Assert.Equal(new[] { "Work mode", "Cancel all", "Global keys", "Remote", "M: 0", "RalleRo connected" },
                new[] { "MenuTrybPracy", "tsmiAnulujWszystkie", "grupa4", "grupa6", "labelKolejkaMakro", "labelConnectionState" }.Select(n => Wartosc<object>(ex, n)).Select(o => o is Control ? ((Control)o).Text : ((ToolStripItem)o).Text));
            Wywolaj(ex, "polskiToolStripMenuItem_Click");
            Assert.Equal("Tryb pracy", Wartosc<ToolStripItem>(ex, "MenuTrybPracy").Text);
            Assert.StartsWith("Tryb programowania", Wartosc<ToolStripItem>(ex, "MenuTrybPracyProgramowania").ToolTipText);
            // Every menu item has a caption in both languages.
            ResourceManager rm = new ResourceManager("RalleRo.Lang", typeof(Executor).Assembly);
            // Every field typed as ToolStripMenuItem, or a subclass of it, must have a resource
            // string named after the field in both cultures. A new menu item missing either entry
            // fails, and the message gives its name and language.
            foreach (FieldInfo f in typeof(Executor).GetFields(Wszystkie))
                if (typeof(ToolStripMenuItem).IsAssignableFrom(f.FieldType))
                    foreach (string j in new[] { "pl", "en" })
                        Assert.True(rm.GetString(f.Name, new CultureInfo(j)) != null, f.Name + " " + j);
            ex.Close();
        }

        [Fact]
        public void TheOptionsWindowChangesTheMainWindowAndKeepsItsChoices()
        {
            Stub.Devices("1");
            Executor ex = Okno();
            // The answer is registered before the menu handler runs, because the handler shows the
            // options window and waits on it.
            ExecutorTests.Odpowiedz<Ustawienia>(u =>
            {
                u.checkBoxBlokadaRozmiaru.Checked = true;
                u.numericUpDownPrzezroczystosc.Value = 70;
                u.checkBoxBlokadaMinimalizacji.Checked = true;
                u.checkBoxControlBox.Checked = false;
                u.checkBoxZezwolenieUkrywania.Checked = false;
                u.checkBoxWyjscie.Checked = true;
                u.buttonZamknij.PerformClick();
            });
            Wywolaj(ex, "MenuUstawienia_Click");
            Assert.Equal(FormBorderStyle.FixedSingle, ex.FormBorderStyle);
            // The value 70 in the control becomes an Opacity of 0.7, compared to two decimal
            // places.
            Assert.Equal(0.7, ex.Opacity, 2);
            Assert.False(ex.MinimizeBox || ex.ControlBox);
            Assert.False(Wartosc<bool>(null, "ZezwolenieUkrywania"));
            Assert.True(Wartosc<ToolStripMenuItem>(ex, "sterowanieWyjściemToolStripMenuItem").Checked);
            Assert.Single(Stub.Lines("SetFeature T/2/1 0040"));
            string[] l = File.ReadAllLines(Sciezka + "Settings.ini");
            // Settings are stored one per line at fixed positions. Moving any entry in the file
            // breaks these index reads.
            Assert.Equal(new[] { "True", "0.7", "False", "False" }, new[] { l[26], l[28], l[29], l[30] });
            // The second opening shows that the checkbox choice was kept. It then closes with
            // Close rather than the button, and the border is still expected to go back to
            // Sizable.
            ExecutorTests.Odpowiedz<Ustawienia>(u => { Assert.True(u.checkBoxWyjscie.Checked); u.checkBoxBlokadaRozmiaru.Checked = false; u.Close(); });
            Wywolaj(ex, "MenuUstawienia_Click");
            Assert.Equal(FormBorderStyle.Sizable, ex.FormBorderStyle);
            ex.Close();
        }

        [Fact]
        public void TheHideKeyPressedInTheOptionsWindowReplacesTheOldOneAndIsSaved()
        {
            Stub.Devices("1");
            Executor ex = Okno();
            // Presets F7 as the hide key, so the test can see the old hotkey being unregistered.
            Pole("HideKey").SetValue(null, (uint)Keys.F7);
            string tekst = null;
            ExecutorTests.Odpowiedz<Ustawienia>(u =>
            {
                typeof(Ustawienia).GetMethod("textBoxSkrotUkrywania_KeyDown", Wszystkie).Invoke(u, new object[] { null, new KeyEventArgs(Keys.Control | Keys.F8) });
                tekst = u.textBoxSkrotUkrywania.Text;
                u.Close();
            });
            Wywolaj(ex, "MenuUstawienia_Click");
            Assert.Equal("Ctrl + F8", tekst);
            // Modifier 2 is the Win32 MOD_CONTROL flag. The hotkey with id 1000 is unregistered
            // first and then registered again as Ctrl+F8, in that order.
            Assert.Equal(new[] { "UnregisterHotKey 1000", "RegisterHotKey 1000 2 " + (int)Keys.F8 }, Stub.Lines("").Where(l => l.Contains("HotKey 1000")));
            // The key is saved as Keys flags: Keys.Control is 0x20000 and F8 is 0x77, so the line
            // holds 131191.
            Assert.Equal((0x20000 | (uint)Keys.F8).ToString(), File.ReadAllLines(Sciezka + "Settings.ini")[43]);
            ex.Close();
            // Clears the static hide key so that later tests do not inherit F8.
            Pole("HideKey").SetValue(null, 0u);
        }

        [Fact]
        public void HelpListsTheShortcutsAndOpensTheGuideAndThePage()
        {
            Stub.Devices("1");
            Executor ex = Okno();
            // Puts a shortcut on pilot 1, key 1. The help list is expected to show it as
            // "Shift+F5" followed by the name "TV".
            Wartosc<uint[]>(ex, "HotKeysMatrix")[Module1.IdHotKey(1, 1)] = 0x40000 | (uint)Keys.F5;
            string lista = null;
            ExecutorTests.Odpowiedz<InfoBox>(b => { lista = b.labelInfo.Text; b.Close(); });
            Wywolaj(ex, "sterowanieISkrotyToolStripMenuItem_Click");
            Assert.Contains("Ctrl+N\t", lista);
            Assert.Contains("Ctrl+W\t", lista);
            Assert.Contains("Shift+F5\tTV: 1", lista);
            Wywolaj(ex, "instrukcjaUżytkownikaToolStripMenuItem_Click");
            Wywolaj(ex, "kontaktToolStripMenuItem_Click");
            Assert.Equal(new[] { "ShellExecute open " + Sciezka + "README.md ", "ShellExecute open http://www.remotepanel.example " }, Stub.Lines("ShellExecute"));
            // Opening the guide is expected to leave README.md beside the exe.
            Assert.True(File.Exists(Sciezka + "README.md"));
            ex.Close();
        }

        [Fact]
        public void TheWindowComesBackWhereItWasAndClosingAsksSavesAndStops()
        {
            Stub.Devices("1");
            Executor ex = Okno();
            Rectangle klawisz = Wartosc<Button>(ex, "key1").Bounds;
            ex.ClientSize = new Size(ex.ClientSize.Width * 2, ex.ClientSize.Height);
            // Doubling the width should move key1 to about twice its X position; the ±1 range
            // allows for rounding.
            Assert.InRange(Wartosc<Button>(ex, "key1").Left, klawisz.X * 2 - 1, klawisz.X * 2 + 1);
            ex.Bounds = new Rectangle(40, 30, 900, 520);
            // Gives hotkey slot 12 a key, so the final close has something to unregister.
            Wartosc<uint[]>(ex, "HotKeysMatrix")[12] = (uint)Keys.F9;
            Wywolaj(ex, "Programowania_Click");
            Pole("potwierdzZamkniecie").SetValue(null, true);
            // With closing confirmation on, answering No must keep the window open.
            ExecutorTests.Odpowiedz<QuestionBox>(q => q.DialogResult = DialogResult.No);
            ex.Close();
            Assert.True(ex.Visible);
            ExecutorTests.Odpowiedz<QuestionBox>(q => q.DialogResult = DialogResult.Yes);
            ex.Close();
            // Closing must stop the programming-mode timer that Programowania_Click started and
            // release hotkey 12.
            Assert.False(Wartosc<System.Timers.Timer>(ex, "timerProgrammingMode").Enabled);
            Assert.Contains("UnregisterHotKey 12", Stub.Lines("UnregisterHotKey"));
            Wywolaj(ex, "Normalny_Click");
            Executor ex2 = new Executor();
            ex2.Show();
            ExecutorTests.Czekaj(() => false, 300);
            // A second window must come back at the bounds the first one saved when it closed.
            Assert.Equal(new Rectangle(40, 30, 900, 520), ex2.Bounds);
            // Position lock: a move is undone.
            Pole("blokadaPolozenia").SetValue(null, true);
            ex2.Location = new Point(200, 200);
            // While blokadaPolozenia is set, a move is undone and the window returns to the saved
            // location.
            Assert.Equal(new Point(40, 30), ex2.Location);
            Pole("blokadaPolozenia").SetValue(null, false);
            // Both statics are cleared before closing, so ex2 closes without a question and later
            // tests start unlocked.
            Pole("potwierdzZamkniecie").SetValue(null, false);
            ex2.Close();
        }

        [Fact]
        public void AFreshFolderGetsItsTreeAndAFirstRunItsDialog()
        {
            Stub.Devices("1");
            File.Delete(Sciezka + "Settings.ini");
            // Answered Yes in advance, because the window asks about the missing commands folder
            // while it starts.
            ExecutorTests.Odpowiedz<SetCommandsPath>(s => s.DialogResult = DialogResult.Yes);
            Executor ex = Okno(true);
            // Files for the last pilot and for the global names must exist, which shows that the
            // whole tree was written.
            Assert.True(File.Exists(Polecenia + "/Pilot_4/KeysNames.txt") && File.Exists(Polecenia + "/Global/KeysNamesGlobal.txt"));
            ex.Close();
            string[] l = File.ReadAllLines(Sciezka + "Settings.ini");
            // Index 1 holds the first-run flag; setting it to "True" makes the next start show
            // FirstPlay.
            l[1] = "True";
            File.WriteAllLines(Sciezka + "Settings.ini", l);
            bool pierwsze = false;
            ExecutorTests.Odpowiedz<FirstPlay>(f => { pierwsze = true; f.DialogResult = DialogResult.No; });
            ex = Okno(true);
            Assert.True(pierwsze);
            Assert.True(Directory.Exists(Polecenia + "/Pilot_1"));
            // Answering No still writes the flag back as "False", so the first-run dialog appears
            // only once.
            Assert.Equal("False", File.ReadAllLines(Sciezka + "Settings.ini")[1]);
            ex.Close();
        }

        [Fact]
        public void AFirstRunRestoreCancelledInTheFileDialogEndsTheFirstRun()
        {
            Stub.Devices("1");
            Okno().Close();
            string[] l = File.ReadAllLines(Sciezka + "Settings.ini");
            l[1] = "True";
            File.WriteAllLines(Sciezka + "Settings.ini", l);
            ExecutorTests.Odpowiedz<FirstPlay>(f =>
            {
                // Registered inside the FirstPlay answer so that it is ready for the file dialog
                // that opens after Yes. Form matches any window, including that dialog.
                ExecutorTests.Odpowiedz<Form>(d => d.DialogResult = DialogResult.Cancel);
                f.DialogResult = DialogResult.Yes;
            });
            Executor ex = new Executor();
            ex.Show();
            // Cancelling the restore still clears the first-run flag.
            Assert.Equal("False", File.ReadAllLines(Sciezka + "Settings.ini")[1]);
            ex.Close();
        }
    }
}
