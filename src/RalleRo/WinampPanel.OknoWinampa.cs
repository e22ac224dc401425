using System;

namespace RalleRo
{
	public unsafe partial class WinampPanel
	{
		//Klasa głównego okna Winampa:
		private const string WINAMP_KLASA = "Winamp v1.x";

		//Metoda szuka okna Winampa i zapamiętuje jego uchwyt w Module1.uchwytWinampa:
		private bool SprawdzWinampa()
		{
			fixed(char* klasa = WINAMP_KLASA)
			{
				Module1.uchwytWinampa = Module1.FindWindowW(klasa, null);
			}
			return Module1.uchwytWinampa != null;
		}

		//Metoda wyświetla aktualnie odtwarzany utwór, odczytany z tytułu okna Winampa
		//("<nr>. <utwór> - Winamp"):
		private void UstawAktualnieOdtwarzany()
		{
			char* tytul = stackalloc char[512];
			Module1.GetWindowTextW(Module1.uchwytWinampa, tytul, 512);
			string utwor = new string(tytul);
			int koniec = utwor.LastIndexOf(" - Winamp");
			if( koniec >= 0 ) utwor = utwor.Substring(0, koniec);
			labelOdtwarzane.Text = utwor;
			this.Text = new string(tytul);
		}

		//--------------------------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym przyciskiem myszki na
		// przycisku WŁĄCZ WINAMPA. Winamp jest uruchamiany przez powłokę
		// (jego położenie zna system, program go nie przechowuje).
		private void button_winampOn_Click(object sender, System.EventArgs e)
		{
			Module1.ShellExecuteW(null, Module1.String2LPCWSTR("open"), Module1.String2LPCWSTR("winamp.exe"), null, null, 1);
			OdswiezKlawisze();
		}
	}
}
