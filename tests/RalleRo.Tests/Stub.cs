using System;
using System.IO;

namespace RalleRo.Tests
{
    /// <summary>
    /// Sets the stand-in's settings for one test and reads the lines it logged.
    /// </summary>
    internal static class Stub
    {
        public static string Log;

        public static void Devices(string lista)
        {
            // An empty value would remove the variable; a blank one means no transmitter.
            Environment.SetEnvironmentVariable("IRSTUB_DEVICES", lista == "" ? " " : lista);
            Log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("IRSTUB_LOG", Log);
        }

        public static string[] Lines(string prefix)
        {
            return Array.FindAll(File.ReadAllLines(Log), l => l.StartsWith(prefix));
        }
    }
}
