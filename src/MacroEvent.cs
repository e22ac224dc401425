/*
 * Holds a time, a macro path and a loop flag, defaulting to now, empty and false.
 */
using System;
using System.Xml.Serialization;

internal class MacroEvent
{
    public DateTime dataCzas;
    public String macroPath;
    public bool zapetlaj;

    public MacroEvent()
    {
        dataCzas = DateTime.Now;
        macroPath = "";
        zapetlaj = false;
    }
}
