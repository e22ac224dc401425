/*
 * Exercises two pieces that the main window relies on: Belka, the edge bar, and FrameworkUp's
 * Intel HEX reader. Belka is set up through its static position fields and tied to a live
 * Executor. Each bar is shown modally and measured collapsed and then hovered, and the dialog
 * closes when its OK button is clicked. The HEX part builds records with Rekord and checks both
 * the block layout and the FormatException raised on bad files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RalleRo.Tests
{
    /// <summary>
    /// Belka, Priorytet and FrameworkUp: the forms that the main window opens.
    /// </summary>
    public class MainWindowFormsTests
    {
        private const BindingFlags Prywatne = BindingFlags.NonPublic | BindingFlags.Instance;

        private static void Wywolaj(object forma, string metoda)
        {
            forma.GetType().GetMethod(metoda, Prywatne).Invoke(forma, new object[] { null, EventArgs.Empty });
        }

        private static T Pole<T>(object forma, string nazwa)
        {
            return (T)forma.GetType().GetField(nazwa, Prywatne).GetValue(forma);
        }

        [Fact]
        public void BarSitsAtItsEdgeCollapsesThroughTheMainWindowAndClosesOnClick()
        {
            Executor executor = new Executor();
            // Reading Handle creates the main window's handle before the bars are tied to it.
            IntPtr uchwyt = executor.Handle;
            int zwiniecia = 0;
            // Counts collapse requests; each bar asks once, so three bars give 3.
            executor.d_zwinOkno = delegate { zwiniecia++; return true; };
            // Points the cursor folder at a path that does not exist.
            Belka.m_path = Path.GetTempPath() + "brakKursorow\\";
            Belka.executorLocation = new Point(100, 200);
            Belka.executorSize = new Size(300, 400);
            Belka.wspolrzednaKrawUkrycia = 500;
            Belka.uzyjAnimacji = true;
            // Belka's edges: 1 top, 2 right, anything else left; collapsed, then under the mouse.
            var krawedzie = new[] {
                new { Nr = (short)1, Zwinieta = new Rectangle(100, 497, 300, 6), Rozwinieta = new Rectangle(100, 497, 300, 39) },
                new { Nr = (short)2, Zwinieta = new Rectangle(497, 200, 6, 400), Rozwinieta = new Rectangle(464, 200, 39, 400) },
                new { Nr = (short)0, Zwinieta = new Rectangle(497, 200, 6, 400), Rozwinieta = new Rectangle(497, 200, 39, 400) } };
            foreach (var krawedz in krawedzie)
            {
                Belka.krawedzUkryciaProgramu = krawedz.Nr;
                using (Belka belka = new Belka())
                {
                    Rectangle zwinieta = Rectangle.Empty, rozwinieta = Rectangle.Empty;
                    belka.UstawExecutor(executor);
                    belka.Shown += delegate
                    {
                        zwinieta = belka.Bounds;
                        Wywolaj(belka, "Belka_MouseHover");
                        rozwinieta = belka.Bounds;
                        Pole<Button>(belka, "button_ok").PerformClick();
                    };
                    Assert.Equal(DialogResult.OK, belka.ShowDialog());
                    Assert.Equal(krawedz.Zwinieta, zwinieta);
                    Assert.Equal(krawedz.Rozwinieta, rozwinieta);
                }
            }
            Assert.Equal(3, zwiniecia);
            executor.Dispose();
        }

        private static string Rekord(int adres, int typ, byte[] dane)
        {
            byte[] r = new byte[] { (byte)dane.Length, (byte)(adres >> 8), (byte)adres, (byte)typ }.Concat(dane).ToArray();
            // Intel HEX record: byte count, big-endian address, type, data. The checksum byte is
            // the two's complement of the sum of all those bytes.
            return ":" + BitConverter.ToString(r).Replace("-", "") + ((byte)-r.Sum(b => b)).ToString("X2");
        }

        [Fact]
        public void HexBlocksHoldAtMost256BytesAndABadFileThrows()
        {
            string plik = Path.GetTempFileName();
            byte[] dane = Enumerable.Range(0, 255).Select(i => (byte)i).ToArray();
            // 255 bytes from 0x400, then 2 bytes at 0x4FF, make 257 contiguous bytes from 0x400
            // through 0x500, ended by a type 1 record.
            File.WriteAllLines(plik, new[] { Rekord(0x400, 0, dane), Rekord(0x4FF, 0, new byte[] { 1, 2 }), Rekord(0, 1, new byte[0]) });
            var bloki = FrameworkUp.WczytajHex(plik);
            // Each block is word count, start address, then little-endian words. 256 bytes fill
            // the first block with 128 words, and byte 0x500 starts a second block of 1 word.
            Assert.Equal(new[] { 128, 1 }, bloki.Select(b => (int)b[0]));
            Assert.Equal(new[] { 0x400, 0x500 }, bloki.Select(b => (int)b[1]));
            // Word 127 of block 0 is byte 0xFE at 0x4FE and byte 1 at 0x4FF, giving 0x01FE. In
            // block 1, data byte 2 at 0x500 is paired with 0xFF in the byte that was never
            // written.
            Assert.Equal(0x01FE, bloki[0][129]);
            Assert.Equal(0xFF02, bloki[1][2]);

            // A bad checksum, an unknown record type, no end record.
            foreach (string zla in new[] { ":03010000AABBCCCC", ":0100000600F9", ":03010000AABBCCCB" })
            {
                File.WriteAllLines(plik, new[] { zla });
                Assert.Throws<FormatException>(() => FrameworkUp.WczytajHex(plik));
            }
        }
    }
}
