/*
 * Holds one command in one of three forms, each set by its own constructor: a Pilot and NrKlawisza
 * pair, raw ushort data with a transmitter list and a sequencing flag, or raw data with a version
 * number and a Transport pointer. Equality compares only Pilot and NrKlawisza.
 */
using System;
using System.Collections;
using System.Windows.Forms;

class Komenda : IDisposable
{
    public unsafe ushort* Dane;
    public short VersionNo;
    public unsafe Transport* Transport;
    public bool NadawajSekwencyjnie;
    public ArrayList ListaNadajnikow;
    public int Pilot;
    public int NrKlawisza;
    public bool Nadana;
    public Komenda(int pilot, int nrKlawisz)
    {
        // The unsigned cast turns this into a 40..45 range test, since keys below 40 wrap to huge
        // values; key 42 forces Pilot to 0, key 39 keeps the given pilot.
        if ((uint)(nrKlawisz - 40) <= 5)
        {
            Pilot = 0;
        }
        else
        {
            Pilot = pilot;
        }
        NrKlawisza = nrKlawisz;
        Nadana = false;
    }

    public unsafe Komenda(ushort* dane, ArrayList listaNadajnikow, bool nadawajSekwencyjnie)
    {
        Dane = dane;
        ListaNadajnikow = listaNadajnikow;
        NadawajSekwencyjnie = nadawajSekwencyjnie;
    }

    public unsafe Komenda(ushort* dane, short versionNo, Transport* transport)
    {
        VersionNo = versionNo;
        Transport = transport;
        Dane = dane;
    }

    void ZwolnijZasoby()
    {
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Any argument that is not a Komenda makes this cast throw instead of returning false.
        return Equals((Komenda)obj);
    }

    /// <summary>
    /// Dane, Transport and the other fields are ignored, so two data-form commands built by the
    /// pointer constructors compare equal.
    /// </summary>
    public bool Equals(Komenda kom)
    {
        if (Pilot == kom.Pilot && NrKlawisza == kom.NrKlawisza)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The disposing argument is true only when called from the public Dispose.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ZwolnijZasoby();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
