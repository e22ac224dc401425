using System;

namespace RalleRo
{
    /// <summary>
    /// One transmitter connection, kept in a Transport of Module1. The events say whether the
    /// transmitter was found; the caller attaches them after the constructor, so it connects only
    /// in Polacz.
    /// </summary>
    public unsafe class Nadajnik
    {
        private Transport* transport;
        private bool polaczony;

        public event EventHandler NaUdanePolaczenie;
        public event EventHandler NaBrakPolaczenia;

        public Nadajnik(string m_path)
        {
            transport = Module1.UtworzTransport((Transport*)Module1.@new((uint)sizeof(Transport)), m_path);
        }

        /// <summary>
        /// Connects to transmitter nr (512 + n; 0 = the first found) and raises one of the events.
        /// </summary>
        public void Polacz(short nr)
        {
            polaczony = Module1.ZapewnijPolaczenie(transport, nr);
            ZglosStan();
        }

        /// <summary>
        /// On WM_DEVICECHANGE: raises an event only when the connection changed.
        /// </summary>
        public void ZmianaUrzadzeniaUSB()
        {
            short zmiana = Module1.SprawdzPolaczenie(transport);
            if (zmiana != 0)
            {
                polaczony = zmiana == 1;
                ZglosStan();
            }
        }

        private void ZglosStan()
        {
            EventHandler handler = polaczony ? NaUdanePolaczenie : NaBrakPolaczenia;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void SetRalleRoOutput(bool value)
        {
            Module1.UstawStan(transport, value);
        }

        /// <summary>
        /// In boot mode the connection is not probed, since the transmitter restarts.
        /// </summary>
        public void UstawTrybBoot(bool tryb)
        {
            Module1.UstawTrybOverlapped(transport, tryb);
        }

        /// <summary>
        /// Restarts the transmitter into its boot loader.
        /// </summary>
        public void RestartujNadajnik()
        {
            Module1.WyslijKomende(transport, Module1.KomendaDoBoot);
        }

        /// <summary>
        /// Writes one block of 304 words to the transmitter in boot mode.
        /// </summary>
        public bool ZapiszBlok(ushort[] blok)
        {
            fixed (ushort* dane = blok)
            {
                return Module1.ZapiszBlok(transport, dane);
            }
        }

        public string GetFullType()
        {
            return "RalleRo T/2/" + (Module1.PobierzNrUrzadzenia(transport) - 512);
        }
    }
}
