using System;
using System.Windows.Forms;

namespace RalleRo
{
    static class Program
    {
        /// <summary>
        /// Arguments: remote, key, file (.irm) and transmitter number. A second start hands its
        /// remote and key to the window already running and ends.
        /// </summary>
        [STAThread]
        static unsafe void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Module1.SetLang(Module1.GetLangFromSettings(Module1.GetAppPath() + "Settings.ini"));
            HWND__* okno;
            fixed (char* tytul = "RalleRo ")
                okno = Module1.FindWindowW(null, tytul);
            if (okno != null)
            {
                // Remote 0 with key 0 means no key, as at a first start (SprawdzKomendeStartowa).
                if (args.Length >= 2 && (args[0] != "0" || args[1] != "0")) Module1.WyslijKlikniecie(okno, args[0], args[1]);
                return;
            }
            string[] argumenty = new string[4];
            for (int i = 0; i < 4; i++) argumenty[i] = i < args.Length ? args[i] : "";
            Application.Run(args.Length > 0 ? new Executor(argumenty[0], argumenty[1], argumenty[2], argumenty[3]) : new Executor());
        }
    }
}
