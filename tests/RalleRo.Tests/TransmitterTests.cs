/*
 * Exercises the transmitter layer through unmanaged Transport records and the Nadajnik, Nadajniki
 * classes. Connected devices are set per test with Stub.Devices, and the reports written are read
 * back from its log. Tests cover device lists, connection events, written frames and connection
 * state changes.
 */
using System;
using System.Collections;
using System.Text;
using Xunit;

namespace RalleRo.Tests
{
    public unsafe class TransmitterTests
    {
        private static Transport* NowyTransport()
        {
            // Allocates an uninitialised Transport with Module1.@new and lets UtworzTransport fill
            // it for the application path.
            return Module1.UtworzTransport((Transport*)Module1.@new((uint)sizeof(Transport)), Module1.GetAppPath());
        }

        [Fact]
        public void ListsThePluggedTransmittersForEachMode()
        {
            Stub.Devices("1,3");
            // Devices 1 and 3 appear as 513 and 515.
            Assert.Equal(new object[] { (ushort)513, (ushort)515 }, Module1.PobierzListeNadajnikow(NowyTransport()).ToArray());
            Nadajniki nadajniki = new Nadajniki(Module1.GetAppPath());
            ArrayList priorytet = new ArrayList { (ushort)515, (ushort)520 };
            Assert.Equal(2, nadajniki.WyliczNadajniki(priorytet, 1).Count);
            Assert.Equal(2, nadajniki.WyliczNadajniki(priorytet, 2).Count);
            // In mode 3 only 515 remains: 520 is in the priority list but not connected, and 513
            // is connected but not in the list.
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
            // The second change with nothing connected raises no event, so only a change of state
            // is reported.
            nadajnik.ZmianaUrzadzeniaUSB();
            Assert.Equal("+-", zdarzenia);
            Stub.Devices("2");
            nadajnik.ZmianaUrzadzeniaUSB();
            Assert.Equal("+-+", zdarzenia);

            Nadajnik brak = new Nadajnik(Module1.GetAppPath());
            brak.NaBrakPolaczenia += delegate { zdarzenia += "0"; };
            Stub.Devices("");
            // A fresh transmitter with nothing connected reports only the failed connection.
            brak.Polacz(0);
            Assert.Equal("+-+0", zdarzenia);
        }

        [Fact]
        public void WrittenFrameIsTheReportSent()
        {
            Stub.Devices("1");
            ushort* ramka = stackalloc ushort[303];
            // Three segments with carrier value 105.
            ramka[0] = 3;
            ramka[1] = 105;
            ramka[2] = 9001;
            ramka[3] = 4500;
            ramka[4] = 561;
            Transport* transport = NowyTransport();
            Assert.True(Module1.ZapiszDane(transport, ramka, 0));

            // Expected 609-byte report: byte 1 is command 6, byte 2 the segment count minus one,
            // byte 3 the carrier. The times follow from byte 5 as little-endian words.
            byte[] raport = new byte[609];
            raport[1] = 6;
            raport[2] = 2;
            raport[3] = 105;
            BitConverter.GetBytes((ushort)9001).CopyTo(raport, 5);
            BitConverter.GetBytes((ushort)4500).CopyTo(raport, 7);
            BitConverter.GetBytes((ushort)561).CopyTo(raport, 9);
            Assert.Equal(new[] { "SetFeature T/2/1 " + BitConverter.ToString(raport).Replace("-", "").ToLower() }, Stub.Lines("SetFeature"));

            ramka[2] = ramka[3] = ramka[4] = 0;
            // With all times zero the write is refused, and the log keeps its single line.
            Assert.False(Module1.ZapiszDane(transport, ramka, 0));
            Assert.Single(Stub.Lines("SetFeature"));
        }

        [Fact]
        public void ConnectionCheckTellsWhatChanged()
        {
            Stub.Devices("1");
            Transport* transport = NowyTransport();
            // 1 means newly connected, 0 unchanged, 2 lost.
            Assert.Equal(1, Module1.SprawdzPolaczenie(transport));
            Assert.Equal(0, Module1.SprawdzPolaczenie(transport));
            Stub.Devices("");
            Assert.Equal(2, Module1.SprawdzPolaczenie(transport));
            Assert.Equal(0, Module1.SprawdzPolaczenie(transport));
        }
    }
}
