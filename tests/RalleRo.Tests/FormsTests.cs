/*
 * Tests the smaller dialogs: the UniRem panel writer, macro scheduling, generator structure
 * validation and caption language. Handlers are called directly by reflection instead of through
 * ShowDialog. Zamykajac runs an action while a timer closes any other window it opens and collects
 * their titles, so warnings can be asserted by title. Each test works in new random folders under
 * the temp path. BazaPilotow fills such a folder with four pilots and a global key list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalleRo.Tests
{
    /// <summary>
    /// The dialogs, driven through their own handlers (never ShowDialog).
    /// </summary>
    public class FormsTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name gives null and GetValue then
        /// throws.
        /// </summary>
        static object Pole(object form, string nazwa)
        {
            return form.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a private handler with a null sender, as a click would.
        /// </summary>
        static void Klik(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs akcja while a timer closes every window it opens modally (MessageBox, InfoBox);
        /// returns their titles.
        /// </summary>
        static List<string> Zamykajac(Form glowne, Action akcja)
        {
            var tytuly = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it runs while a modal loop started
            // by the action is pumping messages.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the collection first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f != glowne && f.Visible) { tytuly.Add(f.Text); f.Close(); }
            };
            timer.Start();
            // The timer is disposed in finally, so a failing action cannot leave it closing
            // windows in later tests.
            try { akcja(); }
            finally { timer.Dispose(); }
            return tytuly;
        }

        static string Katalog()
        {
            // A new random folder on every call, so tests do not share output; nothing removes it.
            string k = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(k);
            return k;
        }

        /// <summary>
        /// Builds four pilots with 40 key names each, "P{pilot}K{key}", plus ten global names G40
        /// to G49.
        /// </summary>
        static string BazaPilotow()
        {
            string cmd = Katalog();
            for (int p = 1; p <= 4; p++)
            {
                Directory.CreateDirectory(Path.Combine(cmd, "Pilot_" + p));
                // Key 5 has no name: it becomes a spacer.
                File.WriteAllLines(Path.Combine(cmd, "Pilot_" + p, "KeysNames.txt"),
                    Enumerable.Range(0, 40).Select(k => k == 5 ? "" : "P" + p + "K" + k));
            }
            Directory.CreateDirectory(Path.Combine(cmd, "Global"));
            File.WriteAllLines(Path.Combine(cmd, "Global", "KeysNamesGlobal.txt"),
                Enumerable.Range(40, 10).Select(k => "G" + k));
            return cmd;
        }

        [Fact]
        public void UniRemWritesTheFourPanelsWithTheKeyNames()
        {
            string wyjscie = Katalog();
            using (var ur = new UniRem(Module1.GetAppPath(), BazaPilotow()))
            {
                ur.textBoxUniRemPath.Text = wyjscie;
                ((CheckBox)Pole(ur, "checkBoxCustom")).Checked = true;
                var okna = Zamykajac(ur, () => Klik(ur, "buttonPolacz_Click"));
                Assert.Equal(new[] { Module1.GetLangText("Raport") }, okna);
            }
            string panele = Path.Combine(wyjscie, "RalleRo Remotes");
            Assert.Contains("RalleRo.exe", File.ReadAllText(Path.Combine(panele, "rallero.lua")));
            foreach (string panel in new[] { "RalleRo_S", "RalleRo_B", "RalleRo_V" })
            {
                string layout = File.ReadAllText(Path.Combine(panele, panel, "layout.xml"));
                // No KeysColors.ini: no key gets a colour of its own.
                Assert.Contains("<button id=\"b_3_7\" onTap=\"PressButton,3,7\" text=\"P3K7\" />", layout);
                Assert.Contains("<button id=\"b_45\" onTap=\"PressButton,0,45\" text=\"G45\" />", layout);
                Assert.Contains("<tab id=\"p_2\"", layout);
                Assert.Contains("text=\"G47\"", layout);
                Assert.Contains("<space />", layout);
                Assert.DoesNotContain("xx_", layout);
                // The expected count of tap buttons sums to 148. A change in how many keys or
                // spacers a panel shows changes this count.
                Assert.Equal(36 * 4 - 4 + 6 + 2, layout.Split(new[] { "onTap=\"PressButton," }, StringSplitOptions.None).Length - 1);
                Assert.DoesNotContain("xx_", File.ReadAllText(Path.Combine(panele, panel, "remote.lua")));
                Assert.True(File.Exists(Path.Combine(panele, panel, "icon.png")));
            }
            Assert.Contains("meta.name: RalleRo TV", File.ReadAllText(Path.Combine(panele, "RalleRo_C", "meta.prop")));
            Assert.True(File.Exists(Path.Combine(panele, "RalleRo_C", "layout.xml")));
        }

        [Fact]
        public void UniRemLayoutColoursOnlyOwnColoursAndStaysWellFormed()
        {
            string cmd = BazaPilotow(), wyjscie = Katalog();
            // A blank line is a key without a colour of its own, as the main window reads the file.
            var kolory = Enumerable.Repeat("", 154).ToArray();
            kolory[Module1.IdHotKey(3, 7)] = "Red";
            File.WriteAllLines(Path.Combine(cmd, "KeysColors.ini"), kolory);
            string klawisze = Path.Combine(cmd, "Pilot_1", "KeysNames.txt"), globalne = Path.Combine(cmd, "Global", "KeysNamesGlobal.txt");
            // Puts XML-special characters into the key name at index 1 of pilot 1 and the global
            // name at index 6, to check escaping.
            File.WriteAllLines(klawisze, File.ReadAllLines(klawisze).Select((n, k) => k == 1 ? "Vol <\"+\">" : n));
            File.WriteAllLines(globalne, File.ReadAllLines(globalne).Select((n, k) => k == 6 ? "TV & 'Sat'" : n));
            using (var ur = new UniRem(Module1.GetAppPath(), cmd))
            {
                ur.textBoxUniRemPath.Text = wyjscie;
                Zamykajac(ur, () => Klik(ur, "buttonPolacz_Click"));
            }
            string plik = Path.Combine(wyjscie, "RalleRo Remotes", "RalleRo_S", "layout.xml"), layout = File.ReadAllText(plik);
            Assert.Contains("text=\"P3K7\" color=\"#FF0000\" />", layout);
            // The key next to the coloured one must stay without a colour attribute.
            Assert.Contains("text=\"P3K8\" />", layout);
            // XDocument.Load throws on malformed XML, so loading the file proves the names were
            // escaped; the attributes come back unescaped.
            var teksty = System.Xml.Linq.XDocument.Load(plik).Descendants().Select(e => (string)e.Attribute("text")).ToList();
            Assert.Contains("Vol <\"+\">", teksty);
            Assert.Contains("TV & 'Sat'", teksty);
        }

        [Fact]
        public void UniRemWithoutANameWarnsInsteadOfWriting()
        {
            string wyjscie = Katalog();
            using (var ur = new UniRem(Module1.GetAppPath(), BazaPilotow()))
            {
                ur.textBoxUniRemPath.Text = wyjscie;
                // With an empty small-panel name and both large panels unchecked, only the
                // missing-name warning is expected, and no layout is written.
                ur.textBoxNazwaMaly.Text = "";
                ((CheckBox)Pole(ur, "checkBoxDuzy")).Checked = false;
                ((CheckBox)Pole(ur, "checkBoxDuzyV")).Checked = false;
                var okna = Zamykajac(ur, () => Klik(ur, "buttonPolacz_Click"));
                Assert.Equal(new[] { Module1.GetLangText("brakNazwyPilota") }, okna);
            }
            Assert.False(File.Exists(Path.Combine(wyjscie, "RalleRo Remotes", "RalleRo_S", "layout.xml")));
        }

        [Fact]
        public void UstawGodzineListsTheMacrosAndReturnsTheChosenOne()
        {
            string cmd = Katalog();
            Directory.CreateDirectory(Path.Combine(cmd, "Macro", "sub"));
            File.WriteAllText(Path.Combine(cmd, "Macro", "a.irm"), "");
            File.WriteAllText(Path.Combine(cmd, "Macro", "sub", "b.irm"), "");
            // Both static paths are set before the constructor runs, because the form fills its
            // list from them.
            UstawGodzine.commandsPath = cmd;
            UstawGodzine.macroPath = cmd + "\\Macro\\a.irm";
            using (var ug = new UstawGodzine())
            {
                ug.Show();
                var zastosuj = (Button)Pole(ug, "buttonZastosuj");
                // Items are paths relative to Macro, without the .irm extension. They are sorted
                // here because file system order is not fixed.
                Assert.Equal(new object[] { "a", "sub\\b" }, ug.comboBoxMacro.Items.Cast<object>().OrderBy(o => o));
                Assert.Equal("a", ug.comboBoxMacro.SelectedItem);
                Assert.True(zastosuj.Enabled);

                ug.comboBoxMacro.SelectedItem = "sub\\b";
                // Choosing an item writes its full path back to the static macroPath.
                Assert.Equal(cmd + "\\Macro\\sub\\b.irm", UstawGodzine.macroPath);

                // A macro that vanished: the list is reloaded and nothing can be applied.
                File.Delete(Path.Combine(cmd, "Macro", "a.irm"));
                // Selecting a deleted macro raises an error window, which the timer closes and
                // records by its title.
                var okna = Zamykajac(ug, () => ug.comboBoxMacro.SelectedItem = "a");
                Assert.Equal(new[] { Module1.GetLangText("blad") }, okna);
                Assert.Equal(new object[] { "sub\\b" }, ug.comboBoxMacro.Items.Cast<object>());
                Assert.False(zastosuj.Enabled);
            }
        }

        [Fact]
        public void StructureTakesOnlyWholeFields()
        {
            using (var sg = new StrukturaGeneratora())
            {
                // A structure is accepted only when its fields are whole; the last two strings
                // break that and disable the button.
                sg.Struktura.Text = "S|~A8L|100;201|0";
                Assert.True(sg.buttonZastosuj.Enabled);
                sg.Struktura.Text = "S|xA8Lz|0";
                Assert.False(sg.buttonZastosuj.Enabled);
                sg.Struktura.Text = "S|100;201;3";
                Assert.False(sg.buttonZastosuj.Enabled);
            }
        }

        [Fact]
        public void LanguageSwitchReachesTheCaptions()
        {
            // The thread's UI culture is saved and set back in finally, even when an assertion
            // fails, so later tests see the original culture.
            CultureInfo bylo = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Module1.SetLang("pl");
                using (var ug = new UstawGodzine())
                {
                    Assert.Equal("Zaplanuj...", ug.Text);
                    Assert.Equal("Po uruchomieniu zapętlaj", ug.cbZapetlaj.Text);
                }
                Module1.SetLang("en-GB");
                using (var ug = new UstawGodzine())
                {
                    Assert.Equal("Schedule...", ug.Text);
                    Assert.Equal("Loop after starting", ug.cbZapetlaj.Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = bylo;
            }
        }
    }
}
