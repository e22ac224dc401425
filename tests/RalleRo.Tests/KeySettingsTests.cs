/*
 * Drives the key settings window through reflection against a throwaway commands folder, and
 * checks its frame grid, its generators, its frame files and the reports it sends. Otworz resets
 * the window's static paths and LastKeys before each window is built, because every KeySettings
 * instance shares them. Frames go in through Fir-written files, or are produced by setting
 * generator controls. They are read back from the static dataRamka table through Siatka. Sent
 * reports are checked in the log that Stub.Lines reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalleRo.Tests
{
    public class KeySettingsTests
    {
        private const int NEC = 5, RC5 = 0, WLASNY = 11;

        /// <summary>
        /// Opens the window for remote 1, key 5 on a fresh commands folder, with transmitter 1 plugged.
        /// </summary>
        private static KeySettings Otworz(string katalog = null)
        {
            Stub.Devices("1");
            if (katalog == null)
            {
                // A fresh folder per call keeps one test's saved names and key files from reaching
                // the next test. Passing an existing folder instead reopens what an earlier window
                // saved.
                katalog = Path.Combine(Path.GetTempPath(), "ks" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(katalog, "Pilot_1"));
                Directory.CreateDirectory(Path.Combine(katalog, "Global"));
                // Forty names k0 to k39 give the remote a line for key 5. The global file gets ten
                // null entries, which WriteAllLines writes as empty lines.
                File.WriteAllLines(Path.Combine(katalog, "Pilot_1", "KeysNames.txt"), Enumerable.Range(0, 40).Select(i => "k" + i));
                File.WriteAllLines(Path.Combine(katalog, "Global", "KeysNamesGlobal.txt"), new string[10]);
            }
            // These statics are set before the constructor runs, since the new window reads its
            // paths from them.
            KeySettings.m_path = Module1.GetAppPath();
            KeySettings.commandsPath = katalog;
            KeySettings.LastKeys = 0;
            KeySettings ks = new KeySettings();
            ks.UstawParametry(1, 5);
            ks.Show();
            // Lets the messages queued by Show run before the test touches the controls.
            Application.DoEvents();
            return ks;
        }

        private static object Wolaj(object o, string nazwa, params object[] argumenty)
        {
            // Takes the first non-public instance method with this name and argument count, so
            // overloads with equal counts are not told apart.
            MethodInfo m = typeof(KeySettings).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(x => x.Name == nazwa && x.GetParameters().Length == argumenty.Length);
            return m.Invoke(o, argumenty);
        }

        private static void Klik(KeySettings ks, string handler)
        {
            Wolaj(ks, handler, null, EventArgs.Empty);
        }

        private static T Pole<T>(KeySettings ks, string nazwa)
        {
            return (T)typeof(KeySettings).GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ks);
        }

        /// <summary>The segments in the grid, as words: time with the level in the low bit.</summary>
        private static ushort[] Siatka()
        {
            return KeySettings.dataRamka.Rows.Cast<System.Data.DataRow>().Select(r => (ushort)((ushort)r[2] | (ushort)r[1])).ToArray();
        }

        private static void Generuj(KeySettings ks, int protokol, int adr, int cmd)
        {
            ks.comboBoxGeneratory.SelectedIndex = protokol;
            ks.Adr.Value = adr;
            ks.Cmd.Value = cmd;
        }

        private static string Fir(ushort[] segmenty, int nosna, int powtorzenia, int odstep, int nadajnik)
        {
            string sciezka = Path.GetTempFileName();
            // A frame file holds 303 words: segment count, carrier value, then up to 301 segments
            // with unused slots left at zero. Three more lines follow: repeat count, gap and
            // transmitter.
            ushort[] slowa = new ushort[303];
            slowa[0] = (ushort)segmenty.Length;
            slowa[1] = (ushort)nosna;
            segmenty.CopyTo(slowa, 2);
            File.WriteAllLines(sciezka, slowa.Select(w => w.ToString()).Concat(new[] { powtorzenia, odstep, nadajnik }.Select(v => v.ToString())));
            return sciezka;
        }

        // NEC 0x5A/0xC3 as a receiver gives it: times off by a few µs, no space after the last carrier.
        private static ushort[] NecOdebrany()
        {
            // Carrier times are odd and gaps even, matching the grid's level-in-low-bit form.
            // Marks alternate between 529 and 581 so analysis must tolerate jitter.
            List<ushort> s = new List<ushort> { 8977, 4532 };
            // Address, its complement, command and its complement; each byte is sent low bit
            // first, with 1712 for a one and 540 for a zero. Total length is 2 + 64 + 1 = 67
            // words.
            int[] bajty = { 0x5A, 0xA5, 0xC3, 0x3C };
            int k = 0;
            foreach (int b in bajty)
            {
                for (int i = 0; i < 8; i++, k++)
                {
                    s.Add((ushort)(k % 2 == 0 ? 529 : 581));
                    s.Add((ushort)(((b >> i) & 1) != 0 ? 1712 : 540));
                }
            }
            s.Add(561);
            return s.ToArray();
        }

        [Fact]
        public void LearningReadsTheCaptureIntoTheGrid()
        {
            ushort[] ramka = { 9001, 4500, 561, 1690, 561 };
            KeySettings ks = Otworz();
            // The receive click reads its capture from the file this variable names; it is cleared
            // right after so later tests get no capture.
            Environment.SetEnvironmentVariable("IRSTUB_CAPTURE", Fir(ramka, 210, 1, 60, 0));
            ks.checkBoxCleanUC.Checked = false;
            // The clear button clears (8) and re-arms detection (16) even without "Zeruj automatycznie".
            Klik(ks, "buttonZerujBuforWuC_Click");
            Klik(ks, "ButtonOdbierzDane_Click");
            Environment.SetEnvironmentVariable("IRSTUB_CAPTURE", null);
            Assert.Equal(ramka, Siatka());
            // After the 17-character prefix and byte 0, characters 19 to 20 are report byte 1, so
            // two reports are expected in this order: 0x18 (8 + 16) and then 0x10.
            Assert.Equal(new[] { "18", "10" }, Stub.Lines("SetFeature T/2/1 ").Select(l => l.Substring(19, 2)).ToArray());
            ks.Dispose();
        }

        [Fact]
        public void NecGeneratorBuildsTheFrame()
        {
            KeySettings ks = Otworz();
            Generuj(ks, NEC, 0x12, 0x34);
            ushort[] siatka = Siatka();
            // The NEC preset with address 0x12 and command 0x34 gives 68 words. The first eight
            // are the header and the first three address bits, 0, 1, 0, low bit first.
            Assert.Equal(68, siatka.Length);
            Assert.Equal(new ushort[] { 9001, 4500, 561, 560, 561, 1690, 561, 560 }, siatka.Take(8));
            // ~A8L: bit 0 of 0xED is 1.
            Assert.Equal(1690, siatka[2 + 16 + 1]);
            Assert.Equal("38 kHz", ks.comboBoxNosna.SelectedItem);
            ks.Dispose();
        }

        [Fact]
        public void GrammarTakesBitOrderComplementsAndExplicitPairs()
        {
            KeySettings ks = Otworz();
            ks.comboBoxGeneratory.SelectedIndex = ks.comboBoxGeneratory.Items.Count - 1;
            // While the lock is set, the control changes below do not regenerate a half-set frame;
            // the Generuj click then builds it once.
            KeySettings.lockGeneruj = true;
            ks.Struktura.Text = "A3M|~A3L|100;201|0;40|E2L";
            ks.Adr.Value = 6;
            ks.Ex.Value = 1;
            // From the expected output, a one bit becomes T1a, T1b (301, 600) and a zero becomes
            // T0a, T0b (101, 200).
            ks.T1a.Value = 301;
            ks.T1b.Value = 600;
            ks.T0a.Value = 101;
            ks.T0b.Value = 200;
            KeySettings.lockGeneruj = false;
            Klik(ks, "buttonGeneruj_Click");
            Assert.Equal(new ushort[] {
                301, 600, 301, 600, 101, 200,   // A3M: 110
                301, 600, 101, 200, 101, 200,   // ~A3L: 001 from bit 0
                100, 201, 40,                   // pairs, a zero time left out
                301, 600, 101, 200 }, Siatka()); // E2L: 01
            ks.Dispose();
        }

        [Fact]
        public void AnalysisReadsBackReceivedAndMergedFrames()
        {
            KeySettings ks = Otworz();
            ks.comboBoxGeneratory.SelectedIndex = NEC;
            Wolaj(ks, "WczytajRamke", Fir(NecOdebrany(), 210, 1, 60, 0));
            Wolaj(ks, "WypiszRamke");
            Klik(ks, "buttonAnalizuj_Click");
            Assert.Equal(new[] { 0x5A, 0xC3 }, new[] { (int)ks.Adr.Value, (int)ks.Cmd.Value });
            // Analysing fills in the address and command without overwriting the received times in
            // the grid.
            Assert.Equal(NecOdebrany(), Siatka());

            // RC-5 as a receiver gives it: halves of one level merged, no leading space.
            Generuj(ks, RC5, 0x15, 0x2A);
            List<ushort> scalone = new List<ushort>();
            // Leading words are dropped until the first carrier. After that, a word with the same
            // level as the last one adds only its time bits (w & 0xFFFE), so the low level bit is
            // kept.
            foreach (ushort w in Siatka().Where(w => scalone.Count > 0 || (w & 1) != 0))
            {
                if (scalone.Count > 0 && (scalone[scalone.Count - 1] & 1) == (w & 1))
                    scalone[scalone.Count - 1] += (ushort)(w & 0xFFFE);
                else
                    scalone.Add(w);
            }
            Wolaj(ks, "WczytajRamke", Fir(scalone.ToArray(), 221, 1, 60, 0));
            // Zeroing under the lock means only the analysis can put 0x15 and 0x2A back, and the
            // reset does not regenerate over the loaded frame.
            KeySettings.lockGeneruj = true;
            ks.Adr.Value = 0;
            ks.Cmd.Value = 0;
            KeySettings.lockGeneruj = false;
            Klik(ks, "buttonAnalizuj_Click");
            Assert.Equal(new[] { 0x15, 0x2A }, new[] { (int)ks.Adr.Value, (int)ks.Cmd.Value });
            ks.Dispose();
        }

        [Fact]
        public void SendingWritesCommandSixRepeatCountTimes()
        {
            KeySettings ks = Otworz();
            Klik(ks, "buttonWyslijRamke_Click");
            // With nothing in the grid, sending writes no report at all.
            Assert.Empty(Stub.Lines("SetFeature"));
            Generuj(ks, NEC, 0x12, 0x34);
            ks.numericUpDownWielokrotnosc.Value = 2;
            ks.numericUpDownOdstep.Value = 1;
            Klik(ks, "buttonWyslijRamke_Click");
            string[] linie = Stub.Lines("SetFeature T/2/1 ");
            Assert.Equal(2, linie.Length);
            // command 6, 68 - 1 segments, carrier 210, 9001, 4500, 561, 560, 561, 1690
            Assert.StartsWith("SetFeature T/2/1 000643d200292394113102300231029a06", linie[0]);
            // The 17-character prefix is followed by 609 report bytes as two hex digits each. Two
            // repeats give two lines.
            Assert.Equal(17 + 2 * 609, linie[0].Length);
            ks.Dispose();
        }

        [Fact]
        public void FrameFileRoundTrips()
        {
            string sciezka = Fir(new ushort[] { 2401, 600, 1201, 600, 599 }, 147, 4, 200, 513);
            KeySettings ks = Otworz();
            Wolaj(ks, "WczytajRamke", sciezka);
            Assert.Equal("54 kHz", ks.comboBoxNosna.SelectedItem);
            Assert.Equal("T/2/1", ks.comboBoxNrNadajnika.SelectedItem);
            string kopia = Path.GetTempFileName();
            Wolaj(ks, "ZapiszRamke", kopia);
            // Byte-identical text means every one of the 303 words and the three trailing values
            // survive a load and save, zero slots included.
            Assert.Equal(File.ReadAllText(sciezka), File.ReadAllText(kopia));
            ks.Dispose();
        }

        [Fact]
        public void ApplySavesKeyFrameAndNameAndReopeningLoadsThem()
        {
            KeySettings ks = Otworz();
            Generuj(ks, NEC, 0x12, 0x34);
            ushort[] ramka = Siatka();
            Pole<TextBox>(ks, "textBoxKeyName").Text = "Glosniej";
            // The test expects this value to be shown as "Ctrl + F5" after Apply.
            KeySettings.LastKeys = 0x20074;
            Klik(ks, "buttonZastosuj_Click");
            Assert.Equal("Glosniej", Pole<TextBox>(ks, "textBoxKeyName").Text);
            Assert.Equal("Ctrl + F5", ks.textBoxKey.Text);
            Assert.Equal("Glosniej", File.ReadAllLines(Path.Combine(KeySettings.commandsPath, "Pilot_1", "KeysNames.txt"))[5]);
            Assert.True(File.Exists(Path.Combine(KeySettings.commandsPath, "Pilot_1", "key5.fir")));
            ks.Dispose();

            // Reopening on the same folder shows that Apply's frame, name and protocol are what a
            // new window loads.
            ks = Otworz(KeySettings.commandsPath);
            Assert.Equal(ramka, Siatka());
            Assert.Equal("Glosniej", Pole<TextBox>(ks, "textBoxKeyName").Text);
            // The protocol carried over has its preset applied by the new window.
            Assert.Equal("S|A8L|~A8L|C8L|~C8L|0", ks.Struktura.Text);
            ks.Dispose();
        }

        [Fact]
        public void ApplyWithoutTheRemoteNamesFileKeepsTheGlobalNames()
        {
            KeySettings ks = Otworz();
            string globalne = Path.Combine(KeySettings.commandsPath, "Global", "KeysNamesGlobal.txt");
            string[] nazwy = Enumerable.Range(40, 10).Select(i => "G" + i).ToArray();
            // Written after the first window closed, so the reopened window reads these ten names.
            File.WriteAllLines(globalne, nazwy);
            ks.Dispose();
            ks = Otworz(KeySettings.commandsPath);
            // The remote's names file cannot be created: a folder stands in its place.
            string pilot = Path.Combine(KeySettings.commandsPath, "Pilot_1", "KeysNames.txt");
            File.Delete(pilot);
            Directory.CreateDirectory(pilot);
            // Registered before the click, so a form opened by the failed write is closed rather
            // than waiting for input.
            ExecutorTests.Odpowiedz<Form>(f => f.Close());
            Klik(ks, "buttonZastosuj_Click");
            // The global file still holds exactly the names written above.
            Assert.Equal(nazwy, File.ReadAllLines(globalne));
            ks.Dispose();
        }

        [Fact]
        public void MainWindowKeepsTheGeneratorFromOneKeyWindowToTheNext()
        {
            Stub.Devices("1");
            Executor ex = ExecutorTests.Start();
            // Runs on the key window that the analyse menu opens: picks the custom generator, sets
            // its fields and closes.
            ExecutorTests.Odpowiedz<KeySettings>(ks =>
            {
                ks.comboBoxGeneratory.SelectedIndex = WLASNY;
                ks.Struktura.Text = "S|A4L|C4L";
                ks.Adr.Value = 5;
                ks.Cmd.Value = 9;
                ks.StartA.Value = 3001;
                ks.T1b.Value = 1201;
                ks.Close();
            });
            ExecutorTests.Wywolaj(ex, "menuAnalizujRamke_Click", null, EventArgs.Empty);
            string generator = null;
            ushort[] ramka = null;
            ExecutorTests.Odpowiedz<KeySettings>(ks =>
            {
                generator = string.Join(" ", ks.comboBoxGeneratory.SelectedIndex, ks.Struktura.Text, ks.Adr.Value, ks.Cmd.Value, ks.StartA.Value, ks.T1b.Value);
                ramka = Siatka();
                ks.Close();
            });
            // Setting the menu key to 0 makes the programming menu open the window for key 0.
            ExecutorTests.Pole("klawiszMenu").SetValue(ex, 0);
            ExecutorTests.Wywolaj(ex, "zaprogramujToolStripMenuItem_Click", null, EventArgs.Empty);
            // The second window shows the generator index, structure, address, command and both
            // times left by the first.
            Assert.Equal(WLASNY + " S|A4L|C4L 5 9 3001 1201", generator);
            // Putting the values back does not regenerate over key 0's own frame.
            Assert.Equal(new ushort[] { 901, 600 }, ramka);
            ex.Close();
        }
    }
}
