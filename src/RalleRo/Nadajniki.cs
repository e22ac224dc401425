using System;
using System.Collections;
using System.Threading;

namespace RalleRo
{
    /// <summary>
    /// All connected transmitters: which of them send, and sending a frame through them. Each
    /// transmitter gets a Transport of its own, made when it first sends.
    /// </summary>
    public unsafe class Nadajniki
    {
        private string m_path;
        private Transport* transport;
        private Hashtable transporty = new Hashtable();

        public Nadajniki(string m_path)
        {
            this.m_path = m_path;
            transport = Module1.UtworzTransport((Transport*)Module1.@new((uint)sizeof(Transport)), m_path);
        }

        /// <summary>
        /// The transmitters that send, by the priority mode: 3 = the connected ones of
        /// priorytetowaLista in its order; otherwise all connected (in mode 1 the key's own frame
        /// chooses among them when it is sent).
        /// </summary>
        public ArrayList WyliczNadajniki(ArrayList priorytetowaLista, ushort priorytetNadawania)
        {
            ArrayList podlaczone = Module1.PobierzListeNadajnikow(transport);
            if (priorytetNadawania != 3 || priorytetowaLista == null)
            {
                return podlaczone;
            }
            ArrayList lista = new ArrayList();
            foreach (object nadajnik in priorytetowaLista)
            {
                ushort nr = Convert.ToUInt16(nadajnik);
                if (podlaczone.Contains(nr))
                {
                    lista.Add(nr);
                }
            }
            return lista;
        }

        /// <summary>
        /// Sends the frame of komenda through each transmitter of its list (0 = the first found),
        /// one after another when NadawajSekwencyjnie, otherwise all at once. True when every
        /// transmitter took it.
        /// </summary>
        internal bool Wyslij(Komenda komenda)
        {
            ArrayList wyslane = new ArrayList();
            ArrayList watki = new ArrayList();
            foreach (object nadajnik in komenda.ListaNadajnikow)
            {
                short nr = Convert.ToInt16(nadajnik);
                Komenda doNadajnika = new Komenda(komenda.Dane, nr, TransportNadajnika(nr));
                if (komenda.NadawajSekwencyjnie)
                {
                    Wyslij(doNadajnika, wyslane);
                    continue;
                }
                Thread watek = new Thread(delegate () { Wyslij(doNadajnika, wyslane); });
                watek.Start();
                watki.Add(watek);
            }
            foreach (Thread watek in watki)
            {
                watek.Join();
            }
            komenda.Nadana = wyslane.Count == komenda.ListaNadajnikow.Count && wyslane.Count > 0;
            return komenda.Nadana;
        }

        private static void Wyslij(Komenda komenda, ArrayList wyslane)
        {
            if (Module1.ZapiszDane(komenda.Transport, komenda.Dane, komenda.VersionNo))
            {
                lock (wyslane.SyncRoot)
                {
                    wyslane.Add(komenda.VersionNo);
                }
            }
        }

        /// <summary>
        /// On WM_DEVICECHANGE: each transport looks for its transmitter again, so that no frame
        /// goes to the handle of one that was unplugged.
        /// </summary>
        public void ZmianaUrzadzeniaUSB()
        {
            lock (transporty.SyncRoot)
            {
                foreach (IntPtr t in transporty.Values)
                {
                    Module1.SprawdzPolaczenie((Transport*)t);
                }
            }
        }

        private Transport* TransportNadajnika(short nr)
        {
            lock (transporty.SyncRoot)
            {
                if (!transporty.ContainsKey(nr))
                {
                    transporty[nr] = (IntPtr)Module1.UtworzTransport((Transport*)Module1.@new((uint)sizeof(Transport)), m_path);
                }
                return (Transport*)(IntPtr)transporty[nr];
            }
        }
    }
}
