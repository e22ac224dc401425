/*
 * Runs the main window's startup, persistence and transmitter bookkeeping. On load it reads the
 * line-based settings file, checks the remote-control command folders, loads the numbered cursor
 * files and applies the encoding. When the window is first shown it finishes applying settings,
 * connects and enumerates transmitters, registers hotkeys and starts optional services. Settings
 * are written and read as one value per line in a fixed order, so the writer and reader must
 * change together. The blokadaZapisu flag suppresses saving while settings are being loaded, and
 * ZezwolenieUkrywania is lowered around each modal dialog or message box and raised afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Resources;
using System.Xml.Serialization;
using System.Media;
using System.Drawing.Drawing2D;
using System.Net.Sockets;

namespace RalleRo
{
    public partial class Executor : Form
    {
        #region Other procedures
        /// <summary>
        /// Shows a modal InfoBox with only body text. The box is disposed right after ShowDialog
        /// returns.
        /// </summary>
        void info(string tekstInfo)
        {
            ZezwolenieUkrywania = false;
            InfoBox info = new InfoBox();
            info.tekst(tekstInfo);
            info.ShowDialog();
            info.Dispose();
            ZezwolenieUkrywania = true;
        }

        /// <summary>
        /// Same as the one-argument overload but also sets the box title before showing it.
        /// </summary>
        void info(string tytul, string tekstInfo)
        {
            ZezwolenieUkrywania = false;
            InfoBox info = new InfoBox();
            info.tytul(tytul);
            info.tekst(tekstInfo);
            info.ShowDialog();
            info.Dispose();
            ZezwolenieUkrywania = true;
        }

        /// <summary>
        /// Asks a question in a modal QuestionBox and returns the button the user picked. The box
        /// copies the main window's TopMost so it cannot open behind an always-on-top main window.
        /// </summary>
        DialogResult pytanie(string tytul, string tekstInfo)
        {
            ZezwolenieUkrywania = false;
            QuestionBox question = new QuestionBox();
            question.tytul(tytul);
            question.tekst(tekstInfo);
            question.TopMost = this.TopMost;
            DialogResult result = question.ShowDialog();
            question.Dispose();
            ZezwolenieUkrywania = true;
            return result;
        }

        /// <summary>
        /// Loads cursors for the set chosen by nrKursora from Cursors\Cursors_N\cursor_0.cur,
        /// cursor_1.cur and so on. liczbaKursorow ends as the number loaded.
        /// </summary>
        unsafe void InicjalizacjaKursorow()
        {
            ZezwolenieUkrywania = false;
            liczbaKursorow = 0;
            
            string path = m_path + "Cursors\\Cursors_" + nrKursora + "\\cursor_" + liczbaKursorow + ".cur";

            // Stops at the first index with no file, so a gap ends the set. With cursor_0 and
            // cursor_1 present but cursor_2 missing, two cursors are loaded even if cursor_3
            // exists.
            do
            {
                path = m_path + "Cursors\\Cursors_" + nrKursora + "\\cursor_" + liczbaKursorow + ".cur";
                if (File.Exists(path))
                {
                    try
                    {
                        // The file is loaded through a native call and the resulting handle is
                        // wrapped in a Cursor. A failure reports the path and ends the loop,
                        // keeping the cursors already loaded.
                        IntPtr uchwytKursora = new IntPtr(Module1.LoadCursorFromFileW(Module1.String2LPCWSTR(path)));
                        cursors[liczbaKursorow] = new Cursor(uchwytKursora);
                        liczbaKursorow++;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(rm.GetString("bladLadowaniaKursora")+":\n"+path.Replace("\\\\","\\"), rm.GetString("blad"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                }
                else break;
               
            } while (true);
            // Automatic clicking depends on these cursors, so with none loaded the option is
            // switched off and the user is warned. Otherwise the first cursor of the set becomes
            // the window cursor.
            if (liczbaKursorow == 0 && AutomatyczneKlikniecieEnabled == true)
            {
                AutomatyczneKlikniecieEnabled = false;
                MessageBox.Show(rm.GetString("brakKursorowWfolderze")+": " + m_path.Replace("\\\\","\\") + "Cursors\\Cursors_" + nrKursora  + "\n\n"+ rm.GetString("nieMoznaWlaczycOpcjiKursorem"), rm.GetString("ostrzezenie"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                if (liczbaKursorow != 0)
                    this.Cursor = cursors[0];
            ZezwolenieUkrywania = true;
        }

        /// <summary>
        /// Runs on Form.Load, before the window is shown. The order matters: the language is set
        /// first so that messages shown during loading are localized. Settings come next because
        /// they supply commandsPath, nrKursora and Kodowanie, which the folder check, cursor
        /// loading and encoding change depend on.
        /// </summary>
        private void Executor_Load(object sender, EventArgs e)
        {
            if (trybNadawania) MenuTrybPracyNormalny.Checked = true;
            else MenuTrybPracyProgramowania.Checked = true;

            // Sets a default language first; WczytajUstawienia may then switch it to the culture
            // stored in the file.
            changeLanguage("");

            WczytajUstawienia(SettingsFile);
           
            SprawdzeniePilotow(commandsPath);
            InicjalizacjaKursorow();
            blokadaZapisu = true;//zeby nie sprawdzalo przy wczytywaniu bo wbrew pozorom zmiana kodowania wywoluje kilkakrotnie funkcje zapisu ustawien
            ZmianaKodowania((Char)Kodowanie);
            blokadaZapisu = false;
            WczytajTabliceMakr();
            // The location is captured only after settings have moved the window.
            polozenieOkna = Location;
        }

        /// <summary>
        /// Runs on the Shown event, once the window handle exists and the window is visible. Native
        /// handle calls and hotkey registration are therefore done here rather than in Load.
        /// </summary>
        unsafe void ShownEvent(object sender, EventArgs e)
        {
            FinalizujWczytanieUstawien();
            this.Refresh();
            // Connects the single transmitter object first, then builds the list of all
            // transmitters and refreshes the status label.
            nadajnik.Polacz(0);
            WyliczNadajniki();
            if (Module1.CzyNaIstniejacym(UchwytOkna(this)) == false) Module1.ClipOrCenterWindowToMonitor(UchwytOkna(this), 1);//wysrodkowanie okna jezeli nie mozna wczytac ustawien dla danego monitora
            // Hiding is allowed only from this point, after all startup dialogs are done.
            ZezwolenieUkrywania = true;
            // Registers two hotkeys on this window with ids 1000 and 1001, bound to HideKey and
            // HideKeyAlways.
            PodlaczHotkeys(UchwytOkna(this), 1000, HideKey);
            PodlaczHotkeys(UchwytOkna(this), 1001, HideKeyAlways);

            WczytajHotKeysMatrix();

            if (UseWebServ == true) UruchomWebServ();
            if (ukryjPoUruchomieniu == true) WlaczBelke(uzyjAnimacji);
            // Checks for a startup command after everything else is ready.
            SprawdzKomendeStartowa();
        }

        /// <summary>
        /// Reloads key names for the current encoding and copies them onto the key buttons, then
        /// refits fonts and recolors.
        /// </summary>
        private void OdswiezKlawiszeFunkcyjne()
        {
            WczytajNazwy(Kodowanie);
            int i = 0;

            //ukryj jezeli pusta nazwa
            do
            {
                keys[i].Text = NazwyKlawiszy[i];
                // In transmit mode a key with an empty name is either shown disabled as a grey
                // "shadow" or hidden, depending on PokazujCienieKlawiszyFunk. In programming mode
                // every key stays enabled and visible, so it can still be assigned.
                if (trybNadawania && keys[i].Text == "")
                {
                    if (PokazujCienieKlawiszyFunk == true)
                    {
                        keys[i].Enabled = false;
                        keys[i].Visible = true;
                    }
                    else
                        keys[i].Visible = false;
                }
                else
                {
                    keys[i].Enabled = true;
                    keys[i].Visible = true;
                }

                // After index 35 the index jumps to 39 and the increment makes it 40. The loop
                // therefore updates buttons 0–35 and 40–49.
                if (i == 35) i = 39; //indeksy od 36 do 39 sa pomijane
                i++;
            } while (i < 50);

            DopasujCzcionkeKlawiszy();

            SetColorKeys();
        }
        #endregion

        #region *****Ustawienia nadajnikow i innych podlaczonych akcesoriow*****

        /// <summary>
        /// Returns this form's native window handle as a pointer. The okno argument is not used;
        /// the handle is always taken from this form.
        /// </summary>
        private unsafe HWND__* UchwytOkna(object okno)
        {
            IntPtr hwnd = this.Handle;
            return (HWND__*)hwnd.ToPointer();
        }

        /// <summary>
        /// Makes sure a usable command database exists at commandsPath. It returns true only when
        /// the folders were created through the Yes or No choice of the folder dialog.
        /// </summary>
        unsafe bool SprawdzeniePilotow(string path)
        {
            ZezwolenieUkrywania = false;
            
            // On first run the FirstPlay dialog offers to restore settings from a file (Yes).
            // Otherwise it centers the window, creates a default Commands folder next to the
            // program and selects encoding 1.
            if (pierwszeUruchomienie == true)
            {
                pierwszeUruchomienie = false;
                FirstPlay firstPlay = new FirstPlay();
                FirstPlay.m_path = m_path;
                firstPlay.ShowDialog();
                if (firstPlay.DialogResult == DialogResult.Yes)
                {
                    PrzywrocUstawieniaZpliku();
                }
                else
                {
                    Module1.ClipOrCenterWindowToMonitor(UchwytOkna(this), 1);
                    commandsPath = m_path + "Commands";
                    Directory.CreateDirectory(commandsPath);                     
                    UtworzenieKatalogow(commandsPath);
                    ZmianaKodowania((Char)1);
                }
            }

            // If the folder structure is incomplete, the user chooses how to fix it. OK picks an
            // existing folder and checks it again, Yes creates the default folder beside the
            // program, and No creates the folder typed into the text box.
            if (PlikiPilotow(commandsPath) == false)
            {
                SetCommandsPath scp = new SetCommandsPath();
                SetCommandsPath.commandsPath = commandsPath;
                scp.TopMost = TopMost;
                scp.ShowDialog();
                if (scp.DialogResult == DialogResult.OK )
                {
                    commandsPath = scp.folderDialogCommandsPath.SelectedPath;
                    SprawdzeniePilotow(commandsPath);
                }
                else if (scp.DialogResult == DialogResult.Yes)
                {
                    commandsPath = m_path + "Commands";
                    Directory.CreateDirectory(commandsPath);
                    if (UtworzenieKatalogow(commandsPath))
                        return true;
                }
                else if (scp.DialogResult == DialogResult.No)
                {
                    // Single backslashes are doubled here, as they are for other paths in this
                    // file. The doubled form is undone again only when the path is shown in a
                    // message.
                    commandsPath = scp.textBoxCommandsPath.Text.Replace("\\", "\\\\"); 

                    Directory.CreateDirectory(commandsPath);                  

                    if (UtworzenieKatalogow(commandsPath))
                    {
                        MessageBox.Show(rm.GetString("pomyslnieUtworzonoBazePilotowWlokalizacji")+"\n" + commandsPath.Replace("\\\\","\\"), rm.GetString("operacjaZakonczona"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                }
            }
            ZezwolenieUkrywania = true;
            return false;
        }

        /// <summary>
        /// Completes the folder structure under commandsPath: a Global folder and Pilot_1 to
        /// Pilot_4, each with an empty KeysNames.txt if one is missing. It works on the
        /// commandsPath field, not on the path argument, and returns false only when that folder
        /// does not exist.
        /// </summary>
        bool UtworzenieKatalogow(string path)
        {
            if (Directory.Exists(commandsPath))
            {
                if (!Directory.Exists(commandsPath + "\\Global")) Directory.CreateDirectory(commandsPath + "\\Global");
                
                //sprawdz czy sa wszystkie katalogi (jezeli nie to je utworz i utworz puste pliki z nazwami klawiszy)
                for (int j = 1; j <= 4; j++)
                {
                    if (!Directory.Exists(commandsPath + "\\Pilot_" + j)) Directory.CreateDirectory(commandsPath + "\\Pilot_" + j);

                    if (!File.Exists(commandsPath + "\\Pilot_" + j + "\\KeysNames.txt"))
                    {
                        File.CreateText(commandsPath + "\\Pilot_" + j + "\\KeysNames.txt").Dispose();
                    }
                }

                //sprawdzenie czy istnieje plik z nazwami globalnymi i ewentualne zapisanie domyslnych nazw
                if (!File.Exists(commandsPath + "\\Global\\KeysNamesGlobal.txt"))
                {
                    // When the global names file is missing, default global names are written.
                    // Slots 40–45 are left empty and slots 46–49 become "Pilot 1" to "Pilot 4".
                    for (int i = 40; i <= 45; i++)
                        NazwyKlawiszy[i] = "";

                    for (int i = 1; i <= 4; i++)
                        NazwyKlawiszy[i + 45] = "Pilot " + i;

                    ZapiszNazwyGlobalne();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when commandsPath, its Global folder, and all four Pilot_N folders
        /// each with KeysNames.txt exist. Like UtworzenieKatalogow, it reads the commandsPath field
        /// and ignores its argument. The global names file is not checked here.
        /// </summary>
        bool PlikiPilotow(string path)
        {
            if (!Directory.Exists(commandsPath)) return false;

            if (!Directory.Exists(commandsPath + "\\Global")) return false;

            //sprawdz czy sa wszystkie katalogi i pliki z nazwami klawiszy
            for (int j = 1; j <= 4; j++)
            {
                if (!Directory.Exists(commandsPath + "\\Pilot_" + j)) return false;

                if (!File.Exists(commandsPath + "\\Pilot_" + j + "\\KeysNames.txt")) return false;
            }
            return true;
        }

        /// <summary>
        /// Writes all settings to plik, one value per line, in the exact order WczytajUstawienia
        /// reads them. It does nothing while blokadaZapisu is set, so applying settings during
        /// loading cannot overwrite the file half-read.
        /// </summary>
        void ZapiszUstawienia(string plik)
        {
            if (blokadaZapisu == true) return;
  
            StreamWriter sw = null;
            try
            {
                sw = File.CreateText(plik);
                // The first line is the format version. The reader compares it against 2.1, 2.2,
                // 2.4, 2.5, 2.65, 2.66 and 2.67 to decide which trailing groups are present.
                sw.WriteLine(2.72.ToString("0.00"));
                sw.WriteLine(pierwszeUruchomienie);
                sw.WriteLine(commandsPath);
                sw.WriteLine(Kodowanie);
                sw.WriteLine(AutomatyczneKlikniecieEnabled);
                sw.WriteLine(timerKursor.Interval);
                sw.WriteLine(nrKursora);

                //wielkosc i rozmiar zalezy czy okno zmaksymalizowane
                if (this.WindowState == FormWindowState.Maximized)
                {
                    sw.WriteLine(true);
                    sw.WriteLine(781);
                    sw.WriteLine(429);
                }
                else
                {
                    sw.WriteLine(false);
                    sw.WriteLine(this.Size.Width);
                    sw.WriteLine(this.Size.Height);
                }

                sw.WriteLine(this.Location.X);
                sw.WriteLine(this.Location.Y);

                sw.WriteLine(maximizedPanelWinamp);
                sw.WriteLine(polozeniePanelWinamp.X);
                sw.WriteLine(polozeniePanelWinamp.Y);
                sw.WriteLine(rozmiarPanelWinamp.Width);
                sw.WriteLine(rozmiarPanelWinamp.Height);

                // Fonts and colors are stored as the strings made by their TypeDescriptor
                // converters, which the reader turns back with ConvertFromString.
                TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                string font = fontConverter.ConvertToString(buttonFont);
                sw.WriteLine(font);

                TypeConverter colorConverter = TypeDescriptor.GetConverter(typeof(Color));
                string color = colorConverter.ConvertToString(buttonTextColor);
                sw.WriteLine(color);

                font = fontConverter.ConvertToString(labelKomendDoWyslania.Font);
                sw.WriteLine(font);
                color = colorConverter.ConvertToString(labelKomendDoWyslania.ForeColor);
                sw.WriteLine(color);

                sw.WriteLine(colorConverter.ConvertToString(this.BackColor));
                sw.WriteLine(colorConverter.ConvertToString(kolorKlawiszaFunkDomyslny));
                sw.WriteLine(colorConverter.ConvertToString(kolorKlawiszaFunkKlik));
                sw.WriteLine(colorConverter.ConvertToString(kolorKlawiszaPilot));

                sw.WriteLine(TopMost);
                sw.WriteLine(blokadaRozmiaru);
                sw.WriteLine(blokadaPolozenia);
                sw.WriteLine(Opacity);
                sw.WriteLine(dostepnoscMinimalizacjiOkna);
                sw.WriteLine(dostepnoscControlBox);
                sw.WriteLine(ShowInTaskbar);
                sw.WriteLine(opoznienieWysylania);
                sw.WriteLine(potwierdzZamkniecie);
                sw.WriteLine(krawedzUkryciaProgramu);
                sw.WriteLine(uzyjAnimacji);
                sw.WriteLine(szybkoscAnimacjiZwijania);
                sw.WriteLine(szybAnimRozw);
                sw.WriteLine(ukryjPoUruchomieniu);
                sw.WriteLine(skrotAutostart);
                sw.WriteLine(skrotPulpit);
                sw.WriteLine(skrotTaskBar);
                sw.WriteLine(ukryjJesliNieaktywny);

                //od wersji 2.1
                sw.WriteLine(HideKey);
                sw.WriteLine(typZnacznika);
                sw.WriteLine(ostatniKlikniety);
                sw.WriteLine(GruboscSelPion);
                sw.WriteLine(GruboscSelPoziom);
                sw.WriteLine(czasKlikniecia);
                sw.WriteLine(pokazDymkiPomocy);

                //od wersji 2.2
                sw.WriteLine(macroPath);
                sw.WriteLine(tsmiZapetlajMakro.Checked);
                sw.WriteLine(tsmiUruchomMakroPrzyStarcie.Checked);
                sw.WriteLine(autoRozmiarCzcionki);

                //od 2.4
                sw.WriteLine((UseWebServ).ToString());
                sw.WriteLine((WebServPort).ToString());

                //od 2.5
                sw.WriteLine((PokazujCienieKlawiszyFunk).ToString());

                //od 2.65
                sw.WriteLine(PriorytetNadawania.ToString());
                // The priority list is stored as a single line through ListToString and read back
                // through StringToList.
                sw.WriteLine(ListToString(PriorytetowaListaNadajnikow));

                //od 2.66
                sw.WriteLine(Convert.ToString(System.Threading.Thread.CurrentThread.CurrentUICulture));

                //od 2.67
                sw.WriteLine(NadawajSekwencyjnie.ToString());
            }
            catch (Exception)
            {
                ZezwolenieUkrywania = false;

                MessageBox.Show(rm.GetString("blaZapisuOpcjiDoPliku") + "!!", rm.GetString("blad"), MessageBoxButtons.OK, MessageBoxIcon.Error); ;

                ZezwolenieUkrywania = true;
                return;
            }
            finally
            {
                if (sw != null) sw.Dispose();
            } 
        }

        /// <summary>
        /// Asks for a target file, starting in My Documents with a localized default name ending in
        /// .ini, and saves there. Cancelling or an empty name saves nothing.
        /// </summary>
        unsafe void ZapiszUstawienia()
        {
            saveSettings.InitialDirectory = Module1.KonwersjaDoString(Module1.Katalog_MyDocuments()).Replace("\\\\", "\\");
            saveSettings.FileName = rm.GetString("ustawieniaRalleRo") + ".ini";

            if (saveSettings.ShowDialog() == DialogResult.OK && saveSettings.FileName.Length > 0)
            {
                string fullPath = saveSettings.FileName.Replace("\\", "\\\\");
                ZapiszUstawienia(fullPath);
            }
        }

        /// <summary>
        /// Reads settings written by ZapiszUstawienia and applies most of them to the window
        /// straight away. Saving is blocked during the read and unblocked in finally, whether
        /// reading succeeds or fails.
        /// </summary>
        void WczytajUstawienia(string plik)
        {
            if (File.Exists(plik))
            {
                blokadaZapisu = true;
                StreamReader sr = null;
                try
                {
                    sr = File.OpenText(plik);
                    // The stored version decides which optional trailing groups are read. For a
                    // file written as 2.5, the 2.1, 2.2, 2.4 and 2.5 groups are read, and the
                    // priority list, language and sequential-send values keep their defaults.
                    double wersja = Convert.ToDouble(sr.ReadLine());
                    pierwszeUruchomienie = Convert.ToBoolean(sr.ReadLine());
                    string path = sr.ReadLine();
                    // An empty stored path keeps the current commandsPath.
                    if (path != "") commandsPath = path;

                    Kodowanie = Convert.ToInt16(sr.ReadLine());
                    // Only encodings 1 to 4 match the Pilot_1 to Pilot_4 folders; any other value
                    // falls back to 1.
                    if (Kodowanie < 1 || Kodowanie > 4) Kodowanie = 1;
                    AutomatyczneKlikniecieEnabled = Convert.ToBoolean(sr.ReadLine());
                    
                    // The timer interval is read to keep the line position; its value is not
                    // applied here.
                    int timerKursorInterval = Convert.ToInt32(sr.ReadLine());
                    Int16 nr = Convert.ToInt16(sr.ReadLine());
                    // The cast to unsigned makes negative numbers huge, so only 0 to 5 are
                    // accepted. For example, -1 becomes 65535 and the current nrKursora is kept.
                    if ((UInt16)nr <= 5) nrKursora = nr;
                    bool maximized = Convert.ToBoolean(sr.ReadLine());
                    int width = Convert.ToInt32(sr.ReadLine());
                    int height = Convert.ToInt32(sr.ReadLine());
                    // A stored width or height of zero keeps the current size.
                    if (width != 0 && height != 0)
                    {
                        Size = new Size(width, height);
                    }

                    int locationX = Convert.ToInt32(sr.ReadLine());
                    int locationY = Convert.ToInt32(sr.ReadLine());
                    // Coordinates below -10000 on either axis are treated as invalid and the
                    // window goes to 0,0. Smaller negative values are allowed for monitors left of
                    // or above the primary one.
                    if (locationX >= -10000 && locationY >= -10000)
                    {
                        Location = new Point(locationX, locationY);
                    }
                    else
                    {
                        Location = new Point(0, 0);
                    }
                    // The maximized state is applied after size and location, so the restored
                    // bounds stay behind the maximized window.
                    if (maximized == true) WindowState = FormWindowState.Maximized;

                    //odczyt polozenia i rozmiaru panelu Winampa
                    maximizedPanelWinamp = Convert.ToBoolean(sr.ReadLine());
                    locationX = Convert.ToInt32(sr.ReadLine());
                    locationY = Convert.ToInt32(sr.ReadLine());
                    // The panel uses a looser bound of -5000; out-of-range values reset it to 0,0.
                    if (locationX >= -5000 && locationY >= -5000)
                    {
                        polozeniePanelWinamp = new Point(locationX, locationY);
                    }
                    else
                    {
                        polozeniePanelWinamp = new Point(0, 0);
                    }

                    width = Convert.ToInt32(sr.ReadLine());
                    height = Convert.ToInt32(sr.ReadLine());
                    if (width != 0 && height != 0)
                    {
                        rozmiarPanelWinamp = new Size(width, height);
                    }

                    TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                    buttonFont = fontConverter.ConvertFromString(sr.ReadLine()) as Font;

                    TypeConverter colorConverter = TypeDescriptor.GetConverter(typeof(Color));
                    buttonTextColor = (Color)colorConverter.ConvertFromString(sr.ReadLine());
                    // Each font and color is applied through its setter as soon as it is read, and
                    // the reading order must match the writer.
                    SetFont(buttonFont, buttonTextColor);

                    Font font = fontConverter.ConvertFromString(sr.ReadLine()) as Font;
                    Color color = (Color)colorConverter.ConvertFromString(sr.ReadLine());
                    SetFontWindow(font, color);

                    color = (Color)colorConverter.ConvertFromString(sr.ReadLine());
                    SetColorWindow(color);

                    color = (Color)colorConverter.ConvertFromString(sr.ReadLine());
                    SetColorKeys(color);

                    kolorKlawiszaFunkKlik = (Color)colorConverter.ConvertFromString(sr.ReadLine());
                    kolorKlawiszaPilot = (Color)colorConverter.ConvertFromString(sr.ReadLine());

                    TopMost = Convert.ToBoolean(sr.ReadLine());
                    // With TopMost set, the always-on-top button is colored with the pilot-key
                    // color to show that it is active.
                    if (TopMost == true)
                        buttonZawszeNaWierzchu.BackColor = kolorKlawiszaPilot;

                    blokadaRozmiaru = Convert.ToBoolean(sr.ReadLine());
                    blokadaPolozenia = Convert.ToBoolean(sr.ReadLine());
                    Opacity = Convert.ToDouble(sr.ReadLine());
                    dostepnoscMinimalizacjiOkna = Convert.ToBoolean(sr.ReadLine());
                    dostepnoscControlBox = Convert.ToBoolean(sr.ReadLine());
                    ShowInTaskbar = Convert.ToBoolean(sr.ReadLine());
                    opoznienieWysylania = Convert.ToUInt32(sr.ReadLine());
                    potwierdzZamkniecie = Convert.ToBoolean(sr.ReadLine());
                    krawedzUkryciaProgramu = Convert.ToInt16(sr.ReadLine());
                    uzyjAnimacji = Convert.ToBoolean(sr.ReadLine());
                    szybkoscAnimacjiZwijania = Convert.ToInt32(sr.ReadLine());
                    // A zero speed would be unusable, so zero falls back to 3 for hiding and 15
                    // for showing the animation.
                    if (szybkoscAnimacjiZwijania == 0) szybkoscAnimacjiZwijania = 3;
                    szybAnimRozw = Convert.ToInt32(sr.ReadLine());
                    if (szybAnimRozw == 0) szybAnimRozw = 15;
                    ukryjPoUruchomieniu = Convert.ToBoolean(sr.ReadLine());

                    skrotAutostart = Convert.ToBoolean(sr.ReadLine());
                    skrotPulpit = Convert.ToBoolean(sr.ReadLine());
                    skrotTaskBar = Convert.ToBoolean(sr.ReadLine());
                    ukryjJesliNieaktywny = Convert.ToBoolean(sr.ReadLine());
                    
                    if (wersja >= 2.1)
                    {
                        HideKey = Convert.ToUInt32(sr.ReadLine());
                        
                        typZnacznika = Convert.ToUInt16(sr.ReadLine());
                        // The value is read as unsigned and then cast to Int32.
                        ostatniKlikniety = (Int32)Convert.ToUInt32(sr.ReadLine());
                        GruboscSelPion = Convert.ToUInt16(sr.ReadLine());
                        GruboscSelPoziom = Convert.ToUInt16(sr.ReadLine());
                        czasKlikniecia = Convert.ToInt32(sr.ReadLine());
                        pokazDymkiPomocy = Convert.ToBoolean(sr.ReadLine());

                        if (wersja >= 2.2)
                        {
                            macroPath = sr.ReadLine();
                            tsmiZapetlajMakro.Checked = Convert.ToBoolean(sr.ReadLine());
                            tsmiUruchomMakroPrzyStarcie.Checked = Convert.ToBoolean(sr.ReadLine());
                            autoRozmiarCzcionki = Convert.ToBoolean(sr.ReadLine());

                        }
                        if (wersja >= 2.4)
                        {
                            UseWebServ = Convert.ToBoolean(sr.ReadLine());
                            WebServPort = Convert.ToUInt16(sr.ReadLine());
                        }
                        if (wersja >= 2.5)
                        {
                            PokazujCienieKlawiszyFunk = Convert.ToBoolean(sr.ReadLine());
                        }
                        if (wersja >= 2.65)
                        {  
                            PriorytetNadawania = Convert.ToUInt16(sr.ReadLine());
                            PriorytetowaListaNadajnikow = StringToList(sr.ReadLine());
                        }

                        if (wersja >= 2.66)
                        {                      
                            // From 2.66 on, the stored culture name selects the language; older
                            // files use the default language.
                            changeLanguage(sr.ReadLine());
                        }
                        else
                        {
                            changeLanguage("");
                        }

                        if (wersja >= 2.67)
                        {
                            NadawajSekwencyjnie = Convert.ToBoolean(sr.ReadLine());
                        }
                    }
                }
                catch (Exception)
                {
                    ZezwolenieUkrywania = false;
                    MessageBox.Show(Module1.GetLangText("bladOdczytuOpcjiZpliku") + "!!", Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    if (sr != null) sr.Dispose();
                    blokadaZapisu = false;
                }

            }
            else//ustawienia brak pliku
            {
                if (TopMost == true)
                {
                    buttonZawszeNaWierzchu.BackColor = kolorKlawiszaPilot;
                    buttonZawszeNaWierzchu.UseVisualStyleBackColor = false;
                }
                else
                {
                    buttonZawszeNaWierzchu.BackColor = kolorKlawiszaFunkDomyslny;
                    buttonZawszeNaWierzchu.UseVisualStyleBackColor = true;
                }

                changeLanguage("");
            }          
        }

        /// <summary>
        /// Applies settings that need the shown window or the loaded macros: size lock, title-bar
        /// buttons, timers and the current macro. It also starts that macro if the user chose to
        /// run it at startup.
        /// </summary>
        void FinalizujWczytanieUstawien()
        {
            BlokujRozmiarOkna();
            MinimizeBox = dostepnoscMinimalizacjiOkna;
            ControlBox = dostepnoscControlBox;
            UstawTimerKlikanie();
            UstawTimerZaznaczenie();
            WczytajMakra();
            UstawAktualneMakro(macroPath);
            if (tsmiUruchomMakroPrzyStarcie.Checked == true)
                UruchomMakro();
        }

        /// <summary>
        /// Restores settings from a file the user picks, starting in My Documents. Cancelling
        /// restores from the program's own SettingsFile instead.
        /// </summary>
        unsafe void PrzywrocUstawieniaZpliku()
        {
            openSettings.InitialDirectory = Module1.KonwersjaDoString(Module1.Katalog_MyDocuments()).Replace("\\\\", "\\");
            openSettings.FileName = rm.GetString("ustawieniaRalleRo") + ".ini";
            if (openSettings.ShowDialog() == DialogResult.OK && openSettings.FileName.Length > 0)
            {
                string fullPath = openSettings.FileName.Replace("\\", "\\\\");
                PrzywrocUstawieniaZpliku(fullPath);
            }
            else
            {
                PrzywrocUstawieniaZpliku(SettingsFile);
            }
        }

        /********* funkcje klawiszy funkcyjnych ************/
        void KopiujFunkcje(int key, int kodowanie)
        {
            string path = PathKey(key, kodowanie);
            if (File.Exists(path) == true)
            {
                // Under the sending loop's lock: a frame being sent keeps its words.
                lock (ramka) WczytajRamke(path);
                buforNazwyKlawisza = NazwyKlawiszy[key];
                buforNrKlawisza = key;
                buforNrKodowania = kodowanie;

                buforNazwaMakra = PobierzMakroKlawisza(kodowanie,key);

                // The color index combines encoding and key through Module1.IdHotKey, the same
                // index used for the per-key color table.
                buforKoloruKlawisza = tablicaKolorKlawiszyFunk[Module1.IdHotKey(kodowanie, key)];

                wklejToolStripMenuItem.Enabled = true;
            }
        }

        public void SetRalleRoOutput(bool value)
        {
            nadajnik.SetRalleRoOutput(value);
        }

        /// <summary>
        /// Builds the path of a key's .fir file. Keys 40–45 are shared across all remotes and live
        /// in Global; all other keys live under Pilot_&lt;kodowanie&gt;. For example, key 12 with
        /// encoding 3 maps to Pilot_3\key12.fir, and key 42 maps to Global\key42.fir whatever the
        /// encoding.
        /// </summary>
        string PathKey(int key, int kodowanie)
        {
            if (key >= 40 && key <= 45)
            {
                return commandsPath + "\\Global\\key" + key + ".fir";
            }
            else
            {
                return commandsPath + "\\Pilot_" + kodowanie + "\\key" + key + ".fir";
            }
        }
        #endregion

        # region nadajniki

        /// <summary>
        /// Sets JestPodlaczony and the status label from the transmitter list. More than one
        /// transmitter adds the count, such as "(3)". An empty or null list marks the device
        /// disconnected and starts timerNoConnection.
        /// </summary>
        void AktualizacjaStatusu()
        {
            if (ListaNadajnikow != null && ListaNadajnikow.Count>0)
            {
                JestPodlaczony = true;
                if (ListaNadajnikow.Count > 1)
                {
                    int ilosc = ListaNadajnikow.Count;
                    labelConnectionState.Text = rm.GetString("RalleRoConnected") + " (" + ilosc + ")";
                }
                else
                    labelConnectionState.Text = rm.GetString("RalleRoConnected");
            }
            else
            {
                JestPodlaczony = false;
                labelConnectionState.Text = rm.GetString("RalleRoDisconnected");
                timerNoConnection.Start();
            }
        }

        /// <summary>
        /// On a USB device change, lets both the single transmitter and the transmitter list react,
        /// then re-enumerates. Nothing is done in boot mode.
        /// </summary>
        private void ZmianaUrzadzeniaUSB()
        {
            if (trybBoot == false)
            {
                nadajnik.ZmianaUrzadzeniaUSB();
                nadajniki.ZmianaUrzadzeniaUSB();
                WyliczNadajniki();
            }
       
        }

        /// <summary>
        /// Rebuilds the transmitter list in the order given by the stored priority list and
        /// priority setting, then refreshes the status display.
        /// </summary>
        private void WyliczNadajniki()
        {
            ListaNadajnikow = nadajniki.WyliczNadajniki(PriorytetowaListaNadajnikow, PriorytetNadawania);
            AktualizacjaStatusu();
        }

        private void PolaczenieUdane(object sender, EventArgs e)
        {  
        }
        private void BrakPolaczenia(object sender, EventArgs e)
        {
        }
        #endregion *****nadajnik ****

        #region Nazwy klawiszy

        /// <summary>
        /// Saves both halves of the names array: the per-remote names for the given encoding and
        /// the global names.
        /// </summary>
        void ZapiszNazwy(int kodowanie)
        {
            ZapiszNazwyPilot(kodowanie);
            ZapiszNazwyGlobalne();
        }

        /// <summary>
        /// Writes names 0–39 to the chosen remote's KeysNames.txt, replacing the file. The slots
        /// 36–39, which get no button, are written too, so line positions match indices.
        /// </summary>
        void ZapiszNazwyPilot(int kodowanie)
        {
            StreamWriter sw = null;

            try
            {
                sw = File.CreateText(commandsPath + "\\Pilot_" + kodowanie + "\\KeysNames.txt");

                int i = 0;
                do
                {
                    sw.WriteLine(NazwyKlawiszy[i]);
                    i++;
                } while (i < 40);
            }
            catch (Exception)
            {
                ZezwolenieUkrywania = false;
                MessageBox.Show(rm.GetString("bladZapisuNazwKlawiszyFunkDoPliku") + "!!", rm.GetString("blad"), MessageBoxButtons.OK, MessageBoxIcon.Error); ;
                ZezwolenieUkrywania = true;
            }
            finally
            {
                if (sw != null) sw.Dispose();
            }
        }

        /// <summary>
        /// Writes names 40–49 to Global\KeysNamesGlobal.txt, covering global keys 40–45 and remote
        /// selector names 46–49.
        /// </summary>
        void ZapiszNazwyGlobalne()
        {
            StreamWriter sw = null;
            try
            {
                sw = File.CreateText(commandsPath + "\\Global\\KeysNamesGlobal.txt");
                int i = 40;
                do
                {
                    sw.WriteLine(NazwyKlawiszy[i]);
                    i++;
                } while (i < 50);
            }
            catch (Exception)
            {
                ZezwolenieUkrywania = false;
                MessageBox.Show(rm.GetString("bladZapisuNazwKlawiszyGlobalnychDoPliku") + "!!", rm.GetString("blad"), MessageBoxButtons.OK, MessageBoxIcon.Error); ;
                ZezwolenieUkrywania = true;
            }
            finally
            {
                if (sw != null) sw.Dispose();
            }
        }

        /// <summary>
        /// Loads per-remote names for the given encoding, then global names, filling the same
        /// NazwyKlawiszy array that the save methods write out.
        /// </summary>
        void WczytajNazwy(int kodowanie)
        {
            WczytajNazwyPilot(kodowanie);
            WczytajNazwyGlobalne();
        }

        #endregion
    }
}
