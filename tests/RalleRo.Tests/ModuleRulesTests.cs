/*
 * Checks Module1's plain helpers with fixed values: time text in both directions, hot key ids, and
 * folder and file copy or move. The folder and file cases use temporary paths. Mode 0 copies and
 * mode 1 moves. A missing source makes both helpers return false. The replace-all case
 * pre-registers a click on ReplaceAll's button so the conflict prompt answers itself.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalleRo.Tests
{
    public class ModuleRulesTests
    {
        [Fact]
        public void TimesConvertBothWays()
        {
            // 1 h + 2 min + 3 s + 4 ms = 3600000 + 120000 + 3000 + 4 = 3723004.
            Assert.Equal("01:02:03:004", Module1.ms2h(3723004U));
            Assert.Equal(3723004U, Module1.h2ms("01:02:03:004"));
            // Fields count from hours, so a single number is hours.
            Assert.Equal(5U * 3600000U, Module1.h2ms("5"));
            Assert.Equal(250U, Module1.h2ms("0:0:0:250"));
        }

        [Fact]
        public void HotKeyIdsDoNotOverlap()
        {
            // Different pairs of arguments must map to different ids.
            Assert.Equal(0U, Module1.IdHotKey(3, 40));
            Assert.Equal(5U, Module1.IdHotKey(1, 45));
            Assert.Equal(10U, Module1.IdHotKey(1, 0));
            Assert.Equal(51U, Module1.IdHotKey(2, 5));
            Assert.Equal(153U, Module1.IdHotKey(4, 35));
        }

        [Fact]
        public void FolderCopyAndMoveKeepTheTree()
        {
            string zrodlo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string cel = zrodlo + "_cel";
            Directory.CreateDirectory(Path.Combine(zrodlo, "Pilot_1"));
            File.WriteAllText(Path.Combine(zrodlo, "a.txt"), "a");
            File.WriteAllText(Path.Combine(zrodlo, "Pilot_1", "key5.fir"), "5");

            Assert.True(Module1.OperacjaNaKatalogu(zrodlo, cel, 0));
            Assert.Equal("5", File.ReadAllText(Path.Combine(cel, "Pilot_1", "key5.fir")));
            // After a copy the source is still in place.
            Assert.True(File.Exists(Path.Combine(zrodlo, "a.txt")));

            string cel2 = zrodlo + "_cel2";
            Assert.True(Module1.OperacjaNaKatalogu(zrodlo, cel2, 1));
            Assert.Equal("a", File.ReadAllText(Path.Combine(cel2, "a.txt")));
            Assert.False(Directory.Exists(zrodlo));
            // The moved source no longer exists, so copying from it fails.
            Assert.False(Module1.OperacjaNaKatalogu(zrodlo, cel, 0));
        }

        [Fact]
        public void FolderCopyReplaceAllReachesSubfolders()
        {
            string zrodlo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string cel = zrodlo + "_cel";
            foreach (string k in new[] { zrodlo, cel })
            {
                Directory.CreateDirectory(Path.Combine(k, "Pilot_1"));
                File.WriteAllText(Path.Combine(k, "a.txt"), k);
                File.WriteAllText(Path.Combine(k, "Pilot_1", "key5.fir"), k);
            }
            // Clearing the stored answer makes the first conflict show the ReplaceAll prompt.
            Module1.odpowiedzDlaWszystkich = false;
            // The first conflict (a.txt) is answered with "replace all".
            ExecutorTests.Odpowiedz<ReplaceAll>(r => ((Button)typeof(ReplaceAll).GetField("buttonZamienWszystkie",
                BindingFlags.NonPublic | BindingFlags.Instance).GetValue(r)).PerformClick());
            Assert.True(Module1.OperacjaNaKatalogu(zrodlo, cel, 0));
            Assert.Equal(zrodlo, File.ReadAllText(Path.Combine(cel, "a.txt")));
            // Once "replace all" is answered, the nested key5.fir is also overwritten without
            // asking again.
            Assert.Equal(zrodlo, File.ReadAllText(Path.Combine(cel, "Pilot_1", "key5.fir")));
        }

        [Fact]
        public void FileCopyReplacesOnlyWhenAsked()
        {
            string zrodlo = Path.GetTempFileName();
            string cel = Path.GetTempFileName();
            File.WriteAllText(zrodlo, "nowy");
            File.WriteAllText(cel, "stary");
            // Without leave to replace, an existing target is kept and the call returns false.
            Assert.False(Module1.OperacjaNaPliku(zrodlo, cel, 0, false));
            Assert.Equal("stary", File.ReadAllText(cel));
            Assert.True(Module1.OperacjaNaPliku(zrodlo, cel, 1, true));
            Assert.Equal("nowy", File.ReadAllText(cel));
            // Mode 1 with replace moves the file, so the source disappears.
            Assert.False(File.Exists(zrodlo));
            Assert.False(Module1.OperacjaNaPliku(zrodlo, cel, 0, true));
        }
    }
}
