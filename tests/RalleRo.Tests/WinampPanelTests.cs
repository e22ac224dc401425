/*
 * Drives WinampPanel's click handlers through reflection and checks which keys are enabled or lit.
 * It also checks the player commands that appear in the log. Each player test first closes any
 * running player, then starts one with the on button, because the player is shared by the whole
 * process. The cursor test points the panel's static path at a temporary folder, and a timer
 * closes each message box that appears. The statics it changes are restored in finally.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalleRo.Tests
{
    public unsafe class WinampPanelTests
    {
        /// <summary>
        /// Static is included because some fields read here, such as liczbaKursorow, belong to the
        /// class.
        /// </summary>
        private const BindingFlags Prywatne = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static void Klik(WinampPanel panel, string metoda)
        {
            typeof(WinampPanel).GetMethod(metoda, Prywatne).Invoke(panel, new object[] { null, EventArgs.Empty });
        }

        private static Button Klawisz(WinampPanel panel, string nazwa)
        {
            return (Button)typeof(WinampPanel).GetField(nazwa, Prywatne).GetValue(panel);
        }

        // A lit key is one whose visual-style colour is off.
        private static bool Swieci(WinampPanel panel, string nazwa)
        {
            return !Klawisz(panel, nazwa).UseVisualStyleBackColor;
        }

        // The player is process-wide: close whatever runs, then start a fresh one through WŁĄCZ.
        private static WinampPanel PanelZOdtwarzaczem()
        {
            WinampPanel panel = new WinampPanel();
            Klik(panel, "button_winampClose_Click");
            Stub.Devices("1");
            Klik(panel, "button_winampOn_Click");
            return panel;
        }

        [Fact]
        public void OnStartsThePlayerAndEnablesTheKeysOffClosesItAndDisablesThem()
        {
            WinampPanel panel = PanelZOdtwarzaczem();
            // Pressing on launches winamp.exe once and starts the player.
            Assert.Equal(new[] { "ShellExecute open winamp.exe " }, Stub.Lines("ShellExecute"));
            Assert.Equal(new[] { "Winamp start" }, Stub.Lines("Winamp start"));
            Assert.False(Klawisz(panel, "button_winampOn").Enabled);
            Assert.True(Klawisz(panel, "button_play").Enabled);
            Assert.True(Klawisz(panel, "button_winampClose").Enabled);
            Assert.True(Swieci(panel, "button_stop"));

            Klik(panel, "button_winampClose_Click");
            // Off sends this command once before the close, then disables every player key except
            // on and the symbol key.
            Assert.Equal(new[] { "Winamp 273 40001 1" }, Stub.Lines("Winamp 273"));
            Assert.Single(Stub.Lines("Winamp close"));
            Assert.True(Klawisz(panel, "button_winampOn").Enabled);
            Assert.True(Klawisz(panel, "button_symbol").Enabled);
            Assert.False(Klawisz(panel, "button_play").Enabled);
            Assert.False(Klawisz(panel, "button_winampClose").Enabled);
            Assert.False(Swieci(panel, "button_stop"));
            Assert.Equal("", panel.labelOdtwarzane.Text);
        }

        [Fact]
        public void PlayPauseAndStopLightTheirKey()
        {
            WinampPanel panel = PanelZOdtwarzaczem();
            Klik(panel, "button_play_Click");
            Assert.True(Swieci(panel, "button_play"));
            Assert.False(Swieci(panel, "button_stop"));
            // Play shows the first track as "1. Track 1".
            Assert.Equal("1. Track 1", panel.labelOdtwarzane.Text);

            Klik(panel, "button_pause_Click");
            Assert.True(Swieci(panel, "button_pause"));
            Assert.False(Swieci(panel, "button_play"));
            Assert.False(Swieci(panel, "button_stop"));

            Klik(panel, "button_stop_Click");
            Assert.True(Swieci(panel, "button_stop"));
            Assert.False(Swieci(panel, "button_pause"));
        }

        [Fact]
        public void NextAndPreviousChangeTheTitle()
        {
            WinampPanel panel = PanelZOdtwarzaczem();
            Klik(panel, "button_nextTrack_Click");
            Assert.Equal("2. Track 2", panel.labelOdtwarzane.Text);
            Assert.Equal("2. Track 2 - Winamp", panel.Text);
            Klik(panel, "button_previousTrack_Click");
            Klik(panel, "button_previousTrack_Click");
            // Going back twice from track 2 passes track 1 and wraps to track 10.
            Assert.Equal("10. Track 10", panel.labelOdtwarzane.Text);
        }

        [Fact]
        public void VolumeSendsThreeStepsAndSeekingOne()
        {
            WinampPanel panel = PanelZOdtwarzaczem();
            Klik(panel, "button_volumeUp_Click");
            Klik(panel, "button_volumeDown_Click");
            Klik(panel, "button_fastForward_Click");
            Klik(panel, "button_fastRewind_Click");
            // Each volume click logs three identical commands, and each seek click logs one.
            Assert.Equal(new[] { "Winamp 273 40058 1", "Winamp 273 40058 1", "Winamp 273 40058 1",
                "Winamp 273 40059 1", "Winamp 273 40059 1", "Winamp 273 40059 1",
                "Winamp 273 40148 1", "Winamp 273 40144 1" }, Stub.Lines("Winamp 273"));
        }

        [Fact]
        public void ACursorThatFailsToLoadEndsTheScanAfterOneMessage()
        {
            string katalog = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string kursory = Path.Combine(katalog, "Cursors", "Cursors_1");
            Directory.CreateDirectory(kursory);
            // 33 frames: one more than the panel holds, so the last fails to load.
            for (int i = 0; i < 33; i++)
                File.WriteAllText(Path.Combine(kursory, "cursor_" + i + ".cur"), "");
            WinampPanel.m_path = katalog + "/";
            WinampPanel.nrKursora = 1;
            WinampPanel panel = new WinampPanel();

            int komunikaty = 0;
            // Its ticks close the first other form that is open, a message box shown during the
            // scan, and count it.
            Timer zamykanie = new Timer { Interval = 50 };
            zamykanie.Tick += delegate
            {
                foreach (Form okno in Application.OpenForms)
                    if (okno != panel) { okno.Close(); komunikaty++; break; }
                // A scan that retries would show boxes for ever: end it so the test fails instead.
                if (komunikaty > 1) Directory.Delete(katalog, true);
            };
            zamykanie.Start();
            try
            {
                typeof(WinampPanel).GetMethod("InicjalizacjaKursorow", Prywatne).Invoke(panel, null);
            }
            finally
            {
                zamykanie.Stop();
                WinampPanel.m_path = "";
                // Both statics are reset because the scan may change them and later panels read
                // them.
                WinampPanel.AutomatyczneKlikniecieEnabled = true;
                if (Directory.Exists(katalog)) Directory.Delete(katalog, true);
            }
            // One box and a count of 32 show that the scan stopped at the first frame that failed
            // to load.
            Assert.Equal(1, komunikaty);
            Assert.Equal((short)32, typeof(WinampPanel).GetField("liczbaKursorow", Prywatne).GetValue(null));
        }
    }
}
