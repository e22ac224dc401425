using System;
using System.Collections;
using System.IO;
using System.Text;
using Xunit;

namespace RalleRo.Tests
{
    public unsafe class TransmitterTests
    {
        private static Transport* NowyTransport()
        {
            return Module1.pc((Transport*)Module1.@new(1948U), Module1.GetAppPath());
        }

        [Fact]
        public void ListsThePluggedTransmittersForEachMode()
        {
            Stub.Devices("1,3");
            Assert.Equal(new object[] { (ushort)513, (ushort)515 }, Module1.pf(NowyTransport()).ToArray());
            Nadajniki nadajniki = new Nadajniki(Module1.GetAppPath());
            ArrayList priorytet = new ArrayList { (ushort)515, (ushort)520 };
            Assert.Equal(2, nadajniki.WyliczNadajniki(priorytet, 1).Count);
            Assert.Equal(2, nadajniki.WyliczNadajniki(priorytet, 2).Count);
            Assert.Equal(new object[] { (ushort)515 }, nadajniki.WyliczNadajniki(priorytet, 3).ToArray());
            Stub.Devices("");
            Assert.Empty(nadajniki.WyliczNadajniki(priorytet, 2));
        }

        [Fact]
        public void ConnectingRaisesTheEventOfTheOutcome()
        {
            string zdarzenia = "";
            Stub.Devices("2");
            Nadajnik nadajnik = new Nadajnik(Module1.GetAppPath());
            nadajnik.NaUdanePolaczenie += delegate { zdarzenia += "+"; };
            nadajnik.NaBrakPolaczenia += delegate { zdarzenia += "-"; };
            nadajnik.Polacz(0);
            Assert.Equal("+", zdarzenia);
            Assert.Equal("RalleRo T/2/2", nadajnik.GetFullType());
            Stub.Devices("");
            nadajnik.ZmianaUrzadzeniaUSB();
            nadajnik.ZmianaUrzadzeniaUSB();
            Assert.Equal("+-", zdarzenia);
            Stub.Devices("2");
            nadajnik.ZmianaUrzadzeniaUSB();
            Assert.Equal("+-+", zdarzenia);

            Nadajnik brak = new Nadajnik(Module1.GetAppPath());
            brak.NaBrakPolaczenia += delegate { zdarzenia += "0"; };
            Stub.Devices("");
            brak.Polacz(0);
            Assert.Equal("+-+0", zdarzenia);
        }

        [Fact]
        public void WrittenFrameIsTheReportSent()
        {
            Stub.Devices("1");
            ushort* ramka = stackalloc ushort[303];
            ramka[0] = 3;
            ramka[1] = 105;
            ramka[2] = 9001;
            ramka[3] = 4500;
            ramka[4] = 561;
            Transport* transport = NowyTransport();
            Assert.True(Module1.ZapiszDane(transport, ramka, 0));

            byte[] raport = new byte[609];
            raport[1] = 6;
            raport[2] = 2;
            raport[3] = 105;
            BitConverter.GetBytes((ushort)9001).CopyTo(raport, 5);
            BitConverter.GetBytes((ushort)4500).CopyTo(raport, 7);
            BitConverter.GetBytes((ushort)561).CopyTo(raport, 9);
            Assert.Equal(new[] { "SetFeature T/2/1 " + BitConverter.ToString(raport).Replace("-", "").ToLower() }, Stub.Lines("SetFeature"));

            ramka[2] = ramka[3] = ramka[4] = 0;
            Assert.False(Module1.ZapiszDane(transport, ramka, 0));
            Assert.Single(Stub.Lines("SetFeature"));
        }

        [Fact]
        public void FrameGoesToEveryListedTransmitter()
        {
            Stub.Devices("1,3");
            ushort* ramka = stackalloc ushort[303];
            ramka[0] = 1;
            ramka[2] = 500;
            Nadajniki nadajniki = new Nadajniki(Module1.GetAppPath());
            foreach (bool sekwencyjnie in new[] { true, false })
            {
                Komenda komenda = new Komenda(ramka, new ArrayList { (ushort)513, (ushort)515 }, sekwencyjnie);
                Assert.True(nadajniki.Wyslij(komenda));
            }
            string[] wyslane = Stub.Lines("SetFeature");
            Assert.Equal(4, wyslane.Length);
            Assert.Equal(2, Array.FindAll(wyslane, l => l.StartsWith("SetFeature T/2/3 ")).Length);

            Komenda doBrakujacego = new Komenda(ramka, new ArrayList { (ushort)514 }, true);
            Assert.False(nadajniki.Wyslij(doBrakujacego));
        }

        [Fact]
        public void OutputSwitchSendsItsCommands()
        {
            Stub.Devices("1");
            Nadajnik nadajnik = new Nadajnik(Module1.GetAppPath());
            nadajnik.SetRalleRoOutput(true);
            nadajnik.Polacz(0);
            nadajnik.SetRalleRoOutput(true);
            nadajnik.SetRalleRoOutput(false);
            string[] komendy = Array.ConvertAll(Stub.Lines("SetFeature"), l => l.Substring(19, 2));
            Assert.Equal(new[] { "40", "80" }, komendy);
        }

        [Fact]
        public void ConnectionCheckTellsWhatChanged()
        {
            Stub.Devices("1");
            Transport* transport = NowyTransport();
            Assert.Equal(1, Module1.SprawdzPolaczenie(transport));
            Assert.Equal(0, Module1.SprawdzPolaczenie(transport));
            Stub.Devices("");
            Assert.Equal(2, Module1.SprawdzPolaczenie(transport));
            Assert.Equal(0, Module1.SprawdzPolaczenie(transport));
        }

        [Fact]
        public void MacroStepRunsTheProgramItNames()
        {
            Stub.Devices("1");
            string katalog = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(katalog);
            string skrypt = Path.Combine(katalog, "run.sh");
            File.WriteAllText(skrypt, "#!/bin/sh\necho ran > \"" + katalog + "/done\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + skrypt).WaitForExit();
            Module1.UruchomAplikacje(skrypt);
            for (int i = 0; i < 50 && !File.Exists(katalog + "/done"); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.Equal("ran\n", File.ReadAllText(katalog + "/done"));
        }
    }
}
