/*
 * Loads, runs, schedules and queues macro files (.irm) for the Executor form. Three
 * BackgroundWorkers share one line-based step parser. bwMacro repeats the selected macro while the
 * play item stays checked. bwZaplanowaneMacro first waits for a chosen time. bwKolejkaMakr runs
 * queued files one at a time: the enqueue starts the first, and the completion handler starts each
 * later one. Workers read UI state only through Invoke and small getter methods, and press keys or
 * switch encoding back on the UI thread. WczytajMakra, UstawAktualneMakro and SprawdzMakro keep
 * the macro list, macroPath and the saved settings in step, while a 154-entry table maps hotkeys
 * to macro names in KeysMacro.ini.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace RalleRo
{
	/// <summary>
	/// Okno obsługi komend
	/// </summary>
	public partial class Executor : Form
	{
		#region metody
		#region wczytywanie, wykonanie makr
		/// <summary>
		/// Wykonanie pliku makra
		/// </summary>
		void bwMacro_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread may not touch controls, so it reads the path and every flag below
			// on the UI thread through Invoke and the small getter methods.
			string sciezka = (string)Invoke(new GetStringDelegate( GetMacroPath ), null );
			// Nothing runs unless the play item is checked, and unchecking it makes a running
			// macro return at its next check.
			if( (bool)Invoke(new GetBooleanDelegate( GetOdtworzMakroChecked ), null ) )
			{
				// Each pass reads the file from disk again, so a missing or edited file is noticed
				// on every repetition.
				do
				{
					if( ! System.IO.File.Exists( sciezka ) )
					{
						// A missing file shows a message with the path and ends the worker, and
						// the completion handler then resets the controls.
						InfoBox info = new InfoBox();
						info.Text = rm.GetString("BrakPlikuMakro") + "!";
						info.labelInfo.TextAlign = ContentAlignment.MiddleLeft;
						info.tekst( rm.GetString("BrakPlikuMakro") + ":\n" + sciezka + "\n" + rm.GetString("operacjaPrzerwana") + "!" );
						info.ShowDialog();
						return;
					}
					// Read whole at once, so an early end or a bad line leaves no file open.
					StreamReader tekst = new StreamReader( new MemoryStream( System.IO.File.ReadAllBytes( sciezka ) ) );
					string lancuch = "", kod = lancuch, wartosc = lancuch, katalog = lancuch;
					for( int i = 0; i < 100; ++i ) {
						lancuch = tekst.ReadLine();
						if( lancuch[ 0 ] == '{' ) {
							lancuch = tekst.ReadLine();
							i = 100;
						}
						else if( i == 99 ) return;
					}
					// A '}' right after '{' means an empty macro, and the else branch just ends
					// the worker.
					if( lancuch[ 0 ] != '}' )
					{
						do
						{
							// Each body line has three fields: kod runs up to the first tab and
							// becomes a delay, wartosc is the single character after that tab, and
							// katalog starts two characters later and runs to the end. For
							// "X\t3\t17" this gives kod "X", wartosc "3" and katalog "17".
							int j = 0;
							
							if( j < lancuch.Length )
							{
								while( lancuch[ j ] != '\t' )
								{
									kod += lancuch[ j++ ];
									if( j >= lancuch.Length ) break;
								}
							}
							j ++;
							
							wartosc += lancuch[ j ];
							// Skips the value character and the one separator after it.
							j = j + 2;
							
							if( j < lancuch.Length )
							{
								// ReadLine removes line endings, so katalog in practice ends at
								// the end of the string through the length check.
								while( lancuch[ j ] != '\n' )
								{
									katalog += lancuch[ j++ ];
									if( j >= lancuch.Length ) break;
								}
							}
							
							// The delay is slept in chunks of 500, with the play item checked
							// after each chunk, so stopping takes effect within one chunk. For
							// example, 1200 sleeps 500, 500 and then the remaining 200, while 1000
							// sleeps 500 and then 500.
							uint czas = Module1.h2ms( kod );
							if( czas > 500 )
							{
								do
								{
									Module1.Sleep( 500 );
									czas -= 500;
									if( ! (bool)Invoke(new GetBooleanDelegate( GetOdtworzMakroChecked ), null ) )
									{
										tekst.Close();
										return;
									}
								}
								while( czas > 500 );
							}
							// The remainder, at most 500, is slept before the last stop check of
							// this step.
							Module1.Sleep( czas );
							if( ! (bool)Invoke(new GetBooleanDelegate( GetOdtworzMakroChecked ), null ) )
							{
								tekst.Close();
								return;
							}
							
							// The step then waits, polling every 10, until GetNadawanie reports
							// true; this wait does not check the play item.
							if( !(bool)Invoke(new GetBooleanDelegate( GetNadawanie ), null ) )
							{
								do
								{
									Module1.Sleep( 10 );
								}
								while( !(bool)Invoke(new GetBooleanDelegate( GetNadawanie ), null ) );
							}
							
							// Value 9 launches katalog through Module1.UruchomAplikacje; any other
							// value treats katalog as a key number.
							int k = System.Convert.ToInt32( wartosc );
							if( k == 9 ) Module1.UruchomAplikacje( katalog );
							else
							{
								int nrKlawisza = System.Convert.ToInt32( katalog );
								
								// Values 1 to 4 also name an encoding. The char from
								// AktualneKodowanie is compared by code point with k, and
								// ZmianaKodowania is called on the UI thread only when they
								// differ.
								if( ( k >= 1 && k <= 4 ) && (char)Invoke(new GetCharDelegate( AktualneKodowanie ), null ) != k )
								{
									object[] ob1 = { (char)System.Convert.ToInt32( wartosc ) };
									Invoke(new SetCharDelegate( ZmianaKodowania ), ob1 );
								}
								
								// A key is pressed only for a nonzero value with a key number
								// below 36, or for key numbers 40 to 45 with any value. So value 0
								// with key 42 is pressed, but value 0 with key 10, or value 2 with
								// key 50, is not.
								if( ( k != 0 && nrKlawisza < 36 ) || ( nrKlawisza >= 40 && nrKlawisza <= 45 ) )
								{
									object[] ob = { System.Convert.ToInt32( katalog ) };
									Invoke(new SetInt32Delegate( key_Click ), ob );
								}
							}
							
							// The fields are built by appending, so they must be emptied before
							// the next line.
							lancuch = kod = wartosc = katalog = "";
							
							// Up to ten empty lines between steps are skipped, and the step loop
							// ends at a line whose first character is '}'.
							for( int ok = 0; ok < 10; ok ++ )
							{
								lancuch = tekst.ReadLine();
								if( lancuch != "" ) break;
							}
						}
						while( lancuch[ 0 ] != '}' );
					}
					else
					{
						tekst.Close();
						return;
					}
					// After the closing brace, another pass starts only if both the loop item and
					// the play item are still checked.
					tekst.Close();
				}
				while( (bool)Invoke(new GetBooleanDelegate( GetZapetlajMakroChecked ), null ) && (bool)Invoke(new GetBooleanDelegate( GetOdtworzMakroChecked ), null ) );
			}
		}

		/// <summary>
		/// Pobranie aktualnego kodowania
		/// </summary>
		/// <returns>Aktualne kodowanie klawiszy</returns>
		char AktualneKodowanie()
		{
			// Callers compare the result as a number with the digit 1 to 4, so Kodowanie 3 matches
			// a step whose value field is "3".
			return (char)Kodowanie;
		}

		/// <summary>
		/// Pobranie ścieżki do pliku makra wykonywanego
		/// </summary>
		string GetMacroPath()
		{
			// Called through Invoke by the macro worker so that the path is read on the UI thread.
			return macroPath;
		}

		/// <summary>
		/// Zakończenie wykonywania makra
		/// </summary>
		void bwMacro_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread after bwMacro_DoWork returns for any reason, putting the play
			// item and the run button back to their idle state.
			tsmiOdtworzMakro.Checked = false;
			tsmiOdtworzMakro.Enabled = true;
			tsmiOdtworzMakro.Text = rm.GetString("tsmiOdtworzMakro");
			tsmiUsunMakro.Enabled = true;
			buttonMacroRun.Text = rm.GetString("buttonMacroRunSTART");
		}
		
		/// <summary>
		/// Sprawdzenie stanu zaznaczenia monitu do wykonywaniu makra
		/// </summary>
		/// <returns>Stan zaznaczenia</returns>
		bool GetOdtworzMakroChecked()
		{
			return tsmiOdtworzMakro.Checked;
		}

		/// <summary>
		/// Takst pasek wczytuje pliki makr z katalogu makro
		/// </summary>
		/// <returns>Status wczytania katalogu z makrami</returns>
		bool WczytajMakra()
		{
			// Editing stays off until a macro is chosen and SprawdzMakro finds its file.
			tsmiEdytujMakro.Enabled = false;
			
			// With no Macro directory the list is left as it is and the result is false.
			if( System.IO.Directory.Exists( commandsPath + "\\Macro" ) )
			{
				tscbMacro.Items.Clear();
				// Subfolders are searched too, so an entry can contain a relative folder part.
				string[] Pliki = System.IO.Directory.GetFiles( commandsPath + "\\Macro", "*.irm", SearchOption.AllDirectories );
		        
		        int liczba = Pliki.GetLength( 0 );
		        // True is returned only when at least one file was listed.
		        if( liczba > 0 )
		        {
		        	for( int i = 0; i < liczba; i++ )
		         	{
		         		// Each entry becomes the path relative to Macro with ".irm" cut off, so
		         		// with commandsPath "C:\cmd", "C:\cmd\Macro\sub\a.irm" becomes "sub\a".
		         		// Slashes are turned into backslashes on both sides first so that the
		         		// prefix matches.
		         		Pliki[ i ] = Pliki[ i ].Replace( '/', '\\' ).Replace( commandsPath.Replace( '/', '\\' ) + "\\Macro\\", "" );
						Pliki[ i ] = Pliki[ i ].Substring( 0, Pliki[ i ].Length - 4 );
		         		
		         		tscbMacro.Items.Add( Pliki[ i ] );
		         	}
		        	return true;
		        }
			}
			return false;
		}

		/// <summary>
		/// Ustawienie wybranego makra, w przypadku jego odnalezienia
		/// </summary>
		/// <param name="makroPath">Ścieżka do pliku makra</param>
		/// <returns>Status ustawienia wybranego makra</returns>
		bool UstawAktualneMakro( string makroPath )
		{
			// Returns false when the file is missing or its name is not in the list.
			if( System.IO.File.Exists( makroPath ) )
        	{
        		// Reverses the naming used by WczytajMakra by removing the prefix and the
        		// four-character extension, though without its slash normalization.
        		makroPath = makroPath.Replace( commandsPath + "\\Macro\\", "" );
				makroPath = makroPath.Substring( 0, makroPath.Length - 4 );
				
				int ile = tscbMacro.Items.Count;
				
				for( int i = 0; i < ile; i++ ) if( tscbMacro.Items[ i ].ToString() == makroPath )
				{
					// Changing SelectedIndex raises tscbMacro_SelectedIndexChanged, which checks
					// the file and stores macroPath.
					tscbMacro.SelectedIndex = i;
					return true;
				}
        	}
        	return false;
		}

		/// <summary>
		/// Zmiana wyboru makra
		/// </summary>
		void tscbMacro_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedItem is null when nothing is selected, for example after the list has been
			// cleared.
			if( tscbMacro.SelectedItem == null ) return;
			string makroPath = tscbMacro.SelectedItem.ToString();
			makroPath = commandsPath + "\\Macro\\" + makroPath + ".irm";
			
			// Only an existing file becomes the current macro and is saved to the settings. For a
			// missing one, SprawdzMakro disables the controls and reloads the list.
			if( SprawdzMakro( makroPath, true ) )
			{
				macroPath = makroPath;
				ZapiszUstawienia( SettingsFile );
			}
		}

		/// <summary>
		/// Metoda sprawdza istnienie pliku makra
		/// </summary>
		/// <param name="makroPath">Ścieżka do pliku makra</param>
		/// <param name="monitujBrakPliku">Monituj w przypadku braku pliku ?</param>
		/// <returns>Status możliwość wykonania makra</returns>
		bool SprawdzMakro( string makroPath, bool monitujBrakPliku )
		{
			// The enabled state of the macro controls follows the file's existence, and they are
			// all switched on when it exists.
			if( System.IO.File.Exists( makroPath ) )
			{
				tsmiOdtworzMakro.Enabled = true;
				tsmiEdytujMakro.Enabled = true;
				tsmiUsunMakro.Enabled = true;
				buttonMacroRun.Enabled = true;
				return true;
			}
			else if( monitujBrakPliku ) info( rm.GetString("blad") , rm.GetString("nieOdnalezionoMakraPrzeladowanoListe") );
			
			// When the file is gone, the controls are disabled and the play item is unchecked,
			// which also ends a running bwMacro_DoWork at its next check. The list is then
			// reloaded and the settings saved. An empty path never exists, which
			// tsmiUsunMakro_Click relies on to get exactly this reset.
			tsmiOdtworzMakro.Enabled = false;
			tsmiOdtworzMakro.Checked = false;
			tsmiEdytujMakro.Enabled = false;
			tsmiUsunMakro.Enabled = false;
			buttonMacroRun.Enabled = false;
			
			WczytajMakra();
			
			ZapiszUstawienia( SettingsFile );
			
			return false;
		}
		#endregion
		
		#region menu makro
		/// <summary>
		/// Włączenie monitu do zapętlania wykonywania makra
		/// </summary>
		void tsmiZapetlajMakro_Click(object sender, EventArgs e)
		{
			// bwMacro_DoWork reads this option only at the end of each pass, so a change applies
			// when the current pass finishes.
			tsmiZapetlajMakro.Checked = ! tsmiZapetlajMakro.Checked;
			
			ZapiszUstawienia( SettingsFile );
		}
		
		/// <summary>
		/// Stan włączenia/wyłączenie powtarzaniu wykonywania makra
		/// </summary>
		/// <returns>Stan zaznaczenia opcji</returns>
		bool GetZapetlajMakroChecked()
		{
			return tsmiZapetlajMakro.Checked;
		}

		/// <summary>
		/// Włączenie monitu do uruchomienia programu wraz z uruchomieniem systemu Windows
		/// </summary>
		void tsmiUruchomMakroPrzyStarcie_Click(object sender, EventArgs e)
		{
			tsmiUruchomMakroPrzyStarcie.Checked = ! tsmiUruchomMakroPrzyStarcie.Checked;
			
			ZapiszUstawienia( SettingsFile );
		}
		
		/// <summary>
		/// Włączenie monitu do ustalenie godziny uruchomia makra
		/// </summary>
		/// <returns>Status wywołania ustawienia godziny</returns>
		bool UstawGodzineWlaczeniaMakra()
		{
			// ZezwolenieUkrywania is false while the dialog is open and is set back to true on
			// both outcomes.
			ZezwolenieUkrywania = false;
			
			UstawGodzine godzina = new UstawGodzine();
			
			godzina.TopMost = TopMost;
			
			// The dialog takes its folder and starting macro from static fields, and the chosen
			// macro is read back from UstawGodzine.macroPath after it closes.
			UstawGodzine.commandsPath = commandsPath;
			UstawGodzine.macroPath = macroPath;
			
			godzina.ShowDialog();
			if( godzina.DialogResult == DialogResult.OK )
			{
				MacroEvent me = new MacroEvent();
	
				// MacroEvent carries the target time, the macro path and the loop flag to
				// bwZaplanowaneMacro_DoWork as its argument.
				me.dataCzas = godzina.dateTimePickerGodzina.Value;
				me.macroPath = UstawGodzine.macroPath;
				me.zapetlaj = godzina.cbZapetlaj.Checked;
				
				// The menu text shows the chosen macro name and the time of day.
				tsmiZaplanowaneMakro.Text = rm.GetString("zaplanowanoUruchomienie") + " " + "\"" + godzina.comboBoxMacro.Items[ godzina.comboBoxMacro.SelectedIndex ].ToString() + "\" "+rm.GetString("oGodz")+": " + godzina.dateTimePickerGodzina.Value.TimeOfDay.ToString();
				
				bwZaplanowaneMacro.RunWorkerAsync( me );
				ZezwolenieUkrywania = true;
				return true;
			}
			ZezwolenieUkrywania = true;
			return false;
		}

		/// <summary>
		/// Włączenie i wyłączenie zaplanowanego makra
		/// </summary>
		void tsmiZaplanowaneMakro_Click(object sender, EventArgs e)
		{
			// With no macros listed nothing is scheduled; otherwise a click either opens the time
			// dialog or cancels the schedule.
			if( tscbMacro.Items.Count <= 0 ) info( rm.GetString("brakMakr"), rm.GetString("musiszUtworzycMakro") );
			else
			if( ! tsmiZaplanowaneMakro.Checked )
			{
				if( UstawGodzineWlaczeniaMakra() ) tsmiZaplanowaneMakro.Checked = true;
			}
			else
			{
				// Unchecking makes the waiting or running worker return at its next check. The
				// item stays disabled until bwZaplanowaneMacro_RunWorkerCompleted enables it
				// again, so a new schedule cannot call RunWorkerAsync while the old worker is
				// still busy.
				tsmiZaplanowaneMakro.Checked = false;
				tsmiZaplanowaneMakro.Enabled = false;
			}
		}
		
		/// <summary>
		/// Stan włączenia/wyłączenie zaplanowanemu uruchomieniu makra
		/// </summary>
		/// <returns>Stan zaznaczenia opcji</returns>
		bool GetZaplanowaneMakroChecked()
		{
			return tsmiZaplanowaneMakro.Checked;
		}
		
		/// <summary>
		/// Ustawienie tekstu zaplanowanemu uruchomieniu makra
		/// </summary>
		void SetZaplanowaneMakroText( string tekst )
		{
			tsmiZaplanowaneMakro.Text = tekst;
		}
	
		/// <summary>
		/// Wczytanie pliku makra do katalogu makra
		/// </summary>
		void tsmiZpliku_Click(object sender, EventArgs e)
		{
			ZezwolenieUkrywania = false;
			// Imports a chosen file by copying it into the Macro folder under its own file name.
			OpenFileDialog o = new OpenFileDialog();
			
			o.DefaultExt = "*.irm";
			o.Filter = rm.GetString("plikMakro")+" |*.irm";
			if( o.ShowDialog() == DialogResult.OK )
			{
				if( o.FileName.Length > 0 )
				{
					string cel = commandsPath + "\\Macro\\" + Module1.NazwaPlikuZpath( o.FileName );
					
					// A file already at the target path is refused, because the overwrite branch
					// below deletes the target before copying and would remove the source itself.
					if(o.FileName.Replace( '/', '\\' ) == cel.Replace( '/', '\\' ))
					{
						info(rm.GetString("ostrzezenie"),rm.GetString("otwarcieMakraZfolderuMakr"));
						ZezwolenieUkrywania = true;
						return;
					}
					else
					{
						// CreateDirectory does nothing if the folder already exists.
						System.IO.Directory.CreateDirectory( commandsPath + "\\Macro" );
						if(System.IO.File.Exists(cel))
						{
							// An existing macro of the same name is replaced only after
							// confirmation, and No is the default button.
							if( MessageBox.Show( rm.GetString("makroIstniejeCzyZamienic"), rm.GetString("plikIstnieje"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
							{
								try
								{
									System.IO.File.Delete( cel );
									System.IO.File.Copy( o.FileName, cel);
									// The list is rebuilt and the previous current macro selected
									// again, because WczytajMakra clears the list.
									WczytajMakra();
									UstawAktualneMakro(macroPath);
								}
								catch(Exception)
								{
									// Any failure in the delete, the copy or the reload shows one
									// generic error.
									MessageBox.Show( rm.GetString("operacjaWczytaniaBlad")+"!!", rm.GetString("blad"), MessageBoxButtons.OK, MessageBoxIcon.Error );
								}
							}
						}
						else
						{
							try
							{
								System.IO.File.Copy( o.FileName, cel);
								WczytajMakra();
								UstawAktualneMakro(macroPath);
							}
							catch(Exception)
							{
								MessageBox.Show( rm.GetString("operacjaWczytaniaBlad")+"!!", rm.GetString("blad"), MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
					}
				}
			}
			// Reached on every path except the self-import warning, which restores the flag
			// itself.
			ZezwolenieUkrywania = true;
		}
		
		/// <summary>
		/// Odświeżenie listy makr dostępnych w katalogu makra
		/// </summary>
		void tsmiOdsweizListe_Click(object sender, EventArgs e)
		{
			// Rebuilds the list and selects the current macro again only if its file still exists.
			WczytajMakra();
			if( System.IO.File.Exists( macroPath ) ) UstawAktualneMakro( macroPath );
		}
		
		/// <summary>
		/// Wykonywanie makra zaplanowanego
		/// </summary>
		void bwZaplanowaneMacro_DoWork(object sender, DoWorkEventArgs e)
		{
			// The argument is the MacroEvent built in UstawGodzineWlaczeniaMakra, and a file
			// missing at the start ends the worker without a message.
			MacroEvent me = (MacroEvent)e.Argument;
			if( System.IO.File.Exists( me.macroPath ) )
			{
				string sciezka = me.macroPath;
				DateTime aktualna = DateTime.Now;
				// The wait polls every 500 and gives up as soon as the schedule item is unchecked;
				// a time already past runs the macro at once.
				if( me.dataCzas > aktualna )
				{
					do
					{
						if(! (bool)Invoke(new GetBooleanDelegate( GetZaplanowaneMakroChecked ), null ) ) return;
						Module1.Sleep( 500 );
						aktualna = DateTime.Now;
					}
					while( me.dataCzas>aktualna );
				}
				// The menu text is changed on the UI thread to show that the macro has started.
				object[] napis = { "" };
				napis[0] = rm.GetString("uruchomionoMakro")+" \""+ Module1.NazwaPlikuZpathBezRozszerzenia( me.macroPath )+"\"";
				Invoke(new SetStringDelegate( SetZaplanowaneMakroText ), napis);
				// The body uses the same line format and step handling as bwMacro_DoWork, but it
				// stops when the schedule item is unchecked rather than the play item.
				if( (bool)Invoke(new GetBooleanDelegate( GetZaplanowaneMakroChecked ), null ) )
				{
					do
					{
						// The file is checked again on every repetition; if it has vanished, a
						// message is shown and the worker ends.
						if( System.IO.File.Exists( sciezka ) )
						{
							// Read whole at once, so an early end or a bad line leaves no file open.
							StreamReader tekst = new StreamReader( new MemoryStream( System.IO.File.ReadAllBytes( sciezka ) ) );
							string lancuch = "", kod = lancuch, wartosc = lancuch, katalog = lancuch;
							for( int i = 0; i < 100; ++i ) {
								lancuch = tekst.ReadLine();
								if( lancuch[ 0 ] == '{' ) {
									lancuch = tekst.ReadLine();
									i = 100;
								}
								else if( i == 99 ) return;
							}
							if( lancuch[ 0 ] != '}' )
							{
								do
								{
									int j = 0;
									
									if( j < lancuch.Length )
									{
										while( lancuch[ j ] != '\t' )
										{
											kod += lancuch[ j++ ];
											if( j >= lancuch.Length ) break;
										}
									}
									j ++;
									
									wartosc += lancuch[ j ];
									j = j + 2;
									
									if( j < lancuch.Length )
									{
										while( lancuch[ j ] != '\n' )
										{
											katalog += lancuch[ j++ ];
											if( j >= lancuch.Length ) break;
										}
									}
									
									uint czas = Module1.h2ms( kod );
									if( czas > 500 )
									{
										do
										{
											Module1.Sleep( 500 );
											czas -= 500;
											if(! (bool)Invoke(new GetBooleanDelegate( GetZaplanowaneMakroChecked ), null ) )
											{
												tekst.Close();
												return;
											}
										}
										while( czas > 500 );
									}
									Module1.Sleep( czas );
									if(! (bool)Invoke(new GetBooleanDelegate( GetZaplanowaneMakroChecked ), null ) )
									{
										tekst.Close();
										return;
									}
									
									if( !(bool)Invoke(new GetBooleanDelegate( GetNadawanie ), null ) )
									{
										do
										{
											Module1.Sleep( 10 );
										}
										while( !(bool)Invoke(new GetBooleanDelegate( GetNadawanie ), null ) );
									}
									
									int k = System.Convert.ToInt32( wartosc );
									if( k == 9 ) Module1.UruchomAplikacje( katalog );
									else
									{
										int nrKlawisza = System.Convert.ToInt32( katalog );
										
										if( ( k >= 1 && k <= 4 ) && (char)Invoke(new GetCharDelegate( AktualneKodowanie ), null ) != k )
										{
											object[] ob1 = { (char)System.Convert.ToInt32( wartosc ) };
											Invoke(new SetCharDelegate( ZmianaKodowania ), ob1 );
										}
										
										if( ( k != 0 && nrKlawisza < 36 ) || ( nrKlawisza >= 40 && nrKlawisza <= 45 ) )
										{
											object[] ob = { System.Convert.ToInt32( katalog ) };
											Invoke(new SetInt32Delegate( key_Click ), ob );
										}
									}
									
									lancuch = kod = wartosc = katalog = "";
									
									for( int ok = 0; ok < 10; ok ++ )
									{
										lancuch = tekst.ReadLine();
										if( lancuch != "" ) break;
									}
								}
								while( lancuch[ 0 ] != '}' );
							}
							else
							{
								tekst.Close();
								return;
							}
							tekst.Close();
							// With the loop flag set, continue jumps to the while condition, which
							// checks the schedule item again before the next pass; otherwise a
							// single pass is run.
							if( me.zapetlaj && ((bool)Invoke(new GetBooleanDelegate( GetZaplanowaneMakroChecked ), null ) ) ) continue;
							else break;
						}
						else
						{
							InfoBox info = new InfoBox();
							info.Text = rm.GetString("BrakPlikuMakro") + "!";
							info.labelInfo.TextAlign = ContentAlignment.MiddleLeft;
							info.tekst( rm.GetString("BrakPlikuMakro") + ":\n" + sciezka + "\n" + rm.GetString("operacjaPrzerwana") + "!" );
							info.ShowDialog();
							return;
						}
					}
					while( (bool)Invoke(new GetBooleanDelegate( GetZaplanowaneMakroChecked ), null ) );
				}
			}
		}

		/// <summary>
		/// Czynności po zakończenniu procesu wykonywania czynności zaplanowanych do makra
		/// </summary>
		void bwZaplanowaneMacro_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs after every end of the scheduled worker, including a cancel, and clears the
			// schedule item and restores its text and enabled state.
			tsmiZaplanowaneMakro.Checked = false;
			tsmiZaplanowaneMakro.Enabled = true;
			tsmiZaplanowaneMakro.Text = rm.GetString("tsmiZaplanowaneMakro");
		}

		/// <summary>
		/// Usunięcie pliku makra
		/// </summary>
		void tsmiUsunMakro_Click(object sender, EventArgs e)
		{
			// SprawdzMakro both checks the current file and, when it is gone, reports that and
			// resets the controls, so deletion is offered only for an existing macro.
			if( SprawdzMakro( macroPath, true ) )
			{
				ZezwolenieUkrywania = false;
				// The question defaults to Cancel, and only Yes deletes the file.
				if( MessageBox.Show( rm.GetString("czyChceszBezpowrotnieUsunacMakro") + ": \"" + Module1.NazwaPlikuZpathBezRozszerzenia( macroPath )+"\" ?", rm.GetString("usuwanieMakra"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3 ) == DialogResult.Yes )
				{
					if( System.IO.File.Exists( macroPath ) )
					{
						System.IO.File.Delete( macroPath );
						// The empty path never exists, so this call disables the macro controls
						// and reloads the list without a message.
						SprawdzMakro("", false);
					}
				}
				ZezwolenieUkrywania = true;
			}
		}
		#endregion
		
		#region makro w kontekscie klawiszy
		/// <summary>
		/// Dodaje makro do tablicy makr związanych z klawiszami
		/// </summary>
		/// <param name="kodowanie">Kodownie klawisza, do którego przypisane będzie makro</param>
		/// <param name="nrKey">Numer klawisza w danym kodowaniu do którego przypisane będzie makro</param>
		/// <param name="macroName">Nazwa przypisanego makra</param>
		void DodajMakroKlawiszaDoTablicyMakr( int kodowanie, int nrKey, string macroName )
		{
			// TablicaMakr is indexed by Module1.IdHotKey of the encoding and the key number.
			// PobierzMakroKlawisza reads through the same mapping, and the table is saved and
			// loaded as 154 lines.
			TablicaMakr[ Module1.IdHotKey( kodowanie, nrKey ) ] = macroName;
		}

		/// <summary>
		/// Pobranie nazwy makra dla klawisza
		/// </summary>
		/// <param name="kodowanie">Kodownie klawisza</param>
		/// <param name="nrKey">Numer klawisza w danym kodowaniu</param>
		/// <returns>Nazwa makra</returns>
		string PobierzMakroKlawisza( int kodowanie, int nrKey )
		{
			return TablicaMakr[ Module1.IdHotKey( kodowanie, nrKey ) ];
		}

		/// <summary>
		/// Wczytanie z pliku tablicy makr związanych z klawiszami
		/// </summary>
		void WczytajTabliceMakr()
		{
			StreamReader tekst = null;
			// The file holds one macro name per line in table order, as written by
			// ZapiszTabliceMakr.
			if( System.IO.File.Exists( commandsPath + "\\KeysMacro.ini" ) )
			{
				try
				{
					tekst = System.IO.File.OpenText( commandsPath + "\\KeysMacro.ini" );
					// Past the end of a shorter file, ReadLine gives null for the remaining
					// entries.
					for( int i = 0; i < 154; i++ ) TablicaMakr[ i ] = tekst.ReadLine();
				}
				catch ( Exception )
				{
					// On a read error, the entries read so far stay and the rest keep their
					// previous values, and a message is shown.
					ZezwolenieUkrywania = false;
					MessageBox.Show(rm.GetString("bladOdczytuTablicyMakrZpliku"),rm.GetString("blad"),MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZezwolenieUkrywania = true;
				}
				finally
				{
					if (tekst != null)
						tekst.Dispose();
				}
				return;
			}
			// Without the file, every entry becomes an empty name.
			for( int i = 0; i < 154; i++ ) TablicaMakr[ i ] = "";
		}

		/// <summary>
		/// Zapisanie do pliku tablicy makr powiązanej z klawiszami
		/// </summary>
		void ZapiszTabliceMakr()
		{
			StreamWriter tekst = null;
			
			try
			{
				// CreateText replaces the whole file, and a null entry is written as an empty
				// line.
				tekst = System.IO.File.CreateText( commandsPath + "\\KeysMacro.ini" );
				for( int i = 0; i < 154; i++ ) tekst.WriteLine( TablicaMakr[ i ] );
			}
			catch ( Exception )
			{
				ZezwolenieUkrywania = false;
				MessageBox.Show(rm.GetString("bladZapisuTablicyMakrDoPliku"),rm.GetString("blad"),MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZezwolenieUkrywania = true;
			}
			finally
			{
				if (tekst != null)
					tekst.Dispose();
			}
		}
		#endregion
		
		#region Kolejka czynności do wykonania
		/// <summary>
		/// Zakolejkowanie do wykonania makra
		/// </summary>
		/// <param name="kodowanie">Kodownie klawisza przypisanego do makra</param>
		/// <param name="nrKey">Numer klawisza w danym kodowaniu</param>
		void ZakolejkujMakro( int kodowanie, int nrKey )
		{
			// The queue head is the macro currently running and stays queued until its completion
			// handler removes it. A count of 1 after enqueueing therefore means nothing was
			// running, so the worker is started here.
			kolejkaMakr.Enqueue( commandsPath + "\\Macro\\" + PobierzMakroKlawisza( kodowanie, nrKey ) + ".irm" );
			if( kolejkaMakr.Count == 1 )
			{
				bwKolejkaMakr.RunWorkerAsync(kolejkaMakr.Peek());
			}
			
			int ile = kolejkaMakr.Count;
			// The count in the label includes the running macro.
			labelKolejkaMakro.Text = rm.GetString("labelKolejkaMakro") + ile;
			
		}

		/// <summary>
		/// Zakolejkowanie do wykonania makra z pliku
		/// </summary>
		/// <param name="path">Ścieżka pliku makra</param>
		void ZakolejkujMakroZPliku( string path )
		{
			if( System.IO.File.Exists( path ) )
			{
				// Only an existing file whose extension from Module1.PobierzRozszerzenie equals
				// ".irm" exactly is queued; any other file is ignored without a message.
				if( Module1.PobierzRozszerzenie( path ) == ".irm" )
				{
					kolejkaMakr.Enqueue( path );
					if( kolejkaMakr.Count == 1 )
					{
						bwKolejkaMakr.RunWorkerAsync(kolejkaMakr.Peek());
					}
					
					int ile = kolejkaMakr.Count;
					labelKolejkaMakro.Text = rm.GetString("labelKolejkaMakro") + ile;
					
				}
			}
		}

		/// <summary>
		/// Wykonanie czynności do wykonania w kolejce wykonywania makr
		/// </summary>
		void bwKolejkaMakr_DoWork(object sender, DoWorkEventArgs e)
		{
			// A missing file just ends the worker, and completion still dequeues it.
			string sciezka = (string)e.Argument;
			if( System.IO.File.Exists( sciezka ) )
			{
				// Read whole at once, so an early end or a bad line leaves no file open.
				StreamReader tekst = new StreamReader( new MemoryStream( System.IO.File.ReadAllBytes( sciezka ) ) );
				string lancuch = "", kod = lancuch, wartosc = lancuch, katalog = lancuch;
				for( int i = 0; i < 100; ++i )
				{
					lancuch= tekst.ReadLine();
					if( lancuch[ 0 ] == '{' )
					{
						lancuch = tekst.ReadLine();
						i = 100;
					}
					else if( i == 99 ) return;
				}
				if( lancuch[ 0 ] != '}' )
				{
					do
					{
						int j = 0;
						
						if( j < lancuch.Length )
						{
							while( lancuch[ j ] != '\t' )
							{
								kod += lancuch[ j++ ];
								if( j >= lancuch.Length ) break;
							}
						}
						j ++;
						
						wartosc += lancuch[ j ];
						j = j + 2;
						
						if( j < lancuch.Length )
						{
							while( lancuch[ j ] != '\n' )
							{
								katalog += lancuch[ j++ ];
								if( j >= lancuch.Length ) break;
							}
						}
						
						// Same format and step handling as bwMacro_DoWork, but the delay is slept
						// in chunks of 100. The step returns when the cancel flag is set, which is
						// also checked during the wait for GetNadawanie.
						uint czas = Module1.h2ms( kod );
						if( czas > 100 )
						{
							do
							{
								Module1.Sleep( 100 );
								czas -= 100;
								if( (bool)Invoke(new GetBooleanDelegate( GetAnulujWykonanieMakraZkolejki ), null ) )
								{
									tekst.Close();
									return;
								}
							}
							while( czas > 100 );
						}
						Module1.Sleep( czas );
						if( (bool)Invoke(new GetBooleanDelegate( GetAnulujWykonanieMakraZkolejki ), null ) )
						{
							tekst.Close();
							return;
						}
						
						if( !(bool)Invoke(new GetBooleanDelegate( GetNadawanie ), null ) )
						{
							do
							{
								if( (bool)Invoke(new GetBooleanDelegate( GetAnulujWykonanieMakraZkolejki ), null ) )
								{
									tekst.Close();
									return;
								}
								Module1.Sleep( 10 );
							}
							while( !(bool)Invoke(new GetBooleanDelegate( GetNadawanie ), null ) );
						}
						
						int k = System.Convert.ToInt32( wartosc );
						if( k == 9 ) Module1.UruchomAplikacje( katalog );
						else
						{
							int nrKlawisza = System.Convert.ToInt32( katalog );
							
							if( ( k >= 1 && k <= 4 ) && (char)Invoke(new GetCharDelegate( AktualneKodowanie ), null ) != k )
							{
								object[] ob1 = { (char)System.Convert.ToInt32( wartosc ) };
								Invoke(new SetCharDelegate( ZmianaKodowania ), ob1 );
							}
							
							if( ( k != 0 && nrKlawisza < 36 ) || ( nrKlawisza >= 40 && nrKlawisza <= 45 ) )
							{
								object[] ob = { System.Convert.ToInt32( katalog ) };
								Invoke(new SetInt32Delegate( key_Click ), ob );
							}
						}
						
						lancuch = kod = wartosc = katalog = "";
						
						for( int ok = 0; ok < 10; ok ++ )
						{
							lancuch= tekst.ReadLine();
							if( lancuch != "" ) break;
						}
					}
					while( lancuch[ 0 ] != '}' );
				}
				tekst.Close();
				
			}
		}

		/// <summary>
		/// Czynności gdy kolejka wykonywanych zostanie zakolejkowanych
		/// </summary>
		void bwKolejkaMakr_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread after every queued macro and removes the finished head.
			kolejkaMakr.Dequeue();
			// A cancel drops all pending macros, clears the flag for later runs and, if
			// wykonajMakroAnuluj is set, queues the macro named by the "makroAnuluj" resource. For
			// example, with A running, B and C waiting and cancel set, A returns early, B and C
			// are dropped, and only the cancel macro remains to be started below.
			if( anulujWykonanieMakraZkolejki )
			{
				kolejkaMakr.Clear();
				anulujWykonanieMakraZkolejki = false;
				if( wykonajMakroAnuluj )
				{
					kolejkaMakr.Enqueue( commandsPath + "\\Macro\\" + rm.GetString("makroAnuluj") + ".irm" );
				}
			}
			// Any macro left becomes the next head and is started with its path.
			if( kolejkaMakr.Count >= 1 ) 
			{
				bwKolejkaMakr.RunWorkerAsync( kolejkaMakr.Peek() );
			}
			
			int ile = kolejkaMakr.Count;
			labelKolejkaMakro.Text = rm.GetString("labelKolejkaMakro") + ile;
		}

		/// <summary>
		/// Stan anulowania wykonywania makr z kolejki
		/// </summary>
		/// <returns>Stan anulowania</returns>
		bool GetAnulujWykonanieMakraZkolejki()
		{
			// Read through Invoke by bwKolejkaMakr_DoWork after each delay chunk and while it
			// waits for GetNadawanie.
			return anulujWykonanieMakraZkolejki;
		}
		#endregion
		#endregion
	}
}
