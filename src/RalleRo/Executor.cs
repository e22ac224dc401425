/*
 * Builds the main Executor form. Each constructor runs StartExecutor inside a try block, and on
 * any exception it disposes the half-built form and rethrows. StartExecutor creates the designer
 * controls and derives the settings and command paths from the application path. It then
 * reallocates the key, group, cursor, hotkey and macro tables, creates four System.Timers timers
 * with their Elapsed handlers, binds the public delegate fields to instance methods, and creates
 * the transmitter objects with their connection events. Most state is held in static fields, so
 * every Executor instance shares it and it outlives any single form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Collections;
using System.Resources;

namespace RalleRo
{
    public partial class Executor : Form
    {
        #region POZOSTAŁE
        private Belka m_belka;
        private ToolTip tt;
        /// <summary>
        /// Static, so its value is shared by all Executor instances, and StartExecutor does not
        /// reset it when it runs again.
        /// </summary>
        private static bool toolTipsDefined;
        private static bool pierwszeUruchomienie;
        #endregion
        #region POLA KLASY
        private static Int16 Kodowanie;
        // argumenty startowe - tworzenie makra klawisza w PilotManagerze
        private static int ArgumentStartowyPilot;
        /// <summary>
        /// The four-argument constructor stores the start arguments in these static fields only
        /// after StartExecutor has finished, so nothing inside StartExecutor can see them. Each
        /// field keeps its previous or default value when the matching argument is an empty string.
        /// </summary>
        private static int ArgumentStartowyNrKlawisza;
        private static string ArgumentStartowaKomenda;
        private static UInt16 ArgumentNrNadajnikaNadpisujacy;
        /// <summary>
        /// Set to true when the type is initialized. Because the field is static, a value changed
        /// through one instance is seen by all of them.
        /// </summary>
        private static bool trybNadawania = true;
        #endregion
        #region Tablice domyślnych nazw klawiszy, pól klawiszy, grup, kursorów
        private string[] NazwyKlawiszy = new string[50];  // szablonowe nazwy klawiszy                  
        private static Int16 IndeksKursora;
        private static bool AutomatyczneKlikniecieEnabled;
        /// <summary>
        /// keys has 50 slots and grupy has 6, matching the key0..key49 buttons and the
        /// grupa1..grupa6 boxes declared below. StartExecutor replaces these arrays before
        /// InicjalizacjaKlawiszy runs.
        /// </summary>
        private Button[] keys = new Button[50];
        private GroupBox[] grupy = new GroupBox[6];
        private Cursor[] cursors = new Cursor[32];
        private static Int16 nrKursora;
        private static Int16 liczbaKursorow;
        #endregion

        /// <summary>
        /// m_path, SettingsFile and commandsPath are all assigned in StartExecutor and are null
        /// before it runs.
        /// </summary>
        private static string m_path;
        private static string SettingsFile;
        private static string commandsPath;

        private static Int16 licznikTestPrzekaznikow;

        #region Ustawienia
        private static Size rozmiarOkna;                               // wymiary okna aplikacji (szer x wys)
        // Panel WinAMP
        private static Point polozeniePanelWinamp;                      // pol od gory i od lewej okna WinAMP
        private static Size rozmiarPanelWinamp;                         // wymiary okna aplikacji WinAMP (szer x wys)
        private static bool maximizedPanelWinamp;
        private static bool blokadaZapisu = false;
        private static Color kolorKlawiszaFunkDomyslny;                    // kolor klawiszy funkcyjnych (f1,f2...) w kolorze RGB
        private Color[] tablicaKolorKlawiszyFunk;                   // tablica = 31
        private static Color kolorKlawiszaFunkKlik;                   // kolor klawiszy funkcyjnych podczas przypisywania w kolorze RGB
        private static Color kolorKlawiszaPilot;                       // kolor klawiszy pilota (strzałki) w kolorze RGB
        // Wygląd
        private static Font buttonFont;
        private static Color buttonTextColor;                       // kolor tekstu na klawiszach
        // opcje okna
        private static bool blokadaRozmiaru;                        // '1' - blokada rozmiaru okna na czas dzialania programu
        private static bool blokadaPolozenia;
        private static Point polozenieOkna;                           // gora i lewo polozenie nazwy okna

        private static bool dostepnoscMinimalizacjiOkna;             // '1' - zablokuj minimalizacje okna
        private static bool dostepnoscControlBox;
        private static bool potwierdzZamkniecie;
        //Ustawienia - Pozostałe
        private static Int16 krawedzUkryciaProgramu;                    // 0 - gora,1 - lewo,2 - prawo,3 - pulpit
        private static Point aktualnePolozenieOkna;                   // do przechowywania aktualnego polozenia okna - do poprawnego wysuniecia
        private static bool uzyjAnimacji;
        private static int szybkoscAnimacjiZwijania;
        private static Int32 szybAnimRozw;
        private static bool ukryjPoUruchomieniu;
        private static bool skrotAutostart;
        private static bool skrotPulpit;
        private static bool skrotTaskBar;
        private static bool ukryjJesliNieaktywny;
        private static bool ZezwolenieUkrywania = false;
        private static bool ukryjJesliNieakTemp;
        private static string buforNazwyKlawisza;
        private static Int32 buforNrKlawisza;
        private static Int32 buforNrKodowania;
        private static Color buforKolorOkna;
        private static String buforNazwaMakra = null;

        private static Color buforKoloruKlawisza;

        private static uint HideKey = 0;
        private static uint HideKeyAlways = 0;

        private static bool ukryty;
        /// <summary>
        /// Holds 30 * 5 + 4 = 154 entries, the same length as TablicaMakr, so an index valid for
        /// one is valid for the other. StartExecutor reallocates it, which drops any earlier
        /// values.
        /// </summary>
        private uint[] HotKeysMatrix = new uint[30 * 5 + 4];
        private static bool edycjaKlawisza;
        private static Int32 ostatniKlikniety;

        private static int alpha = 0;
        private static bool kolorPlus = false;

        private static UInt16 typZnacznika = 0;
        private static UInt16 GruboscSelPoziom;
        private static UInt16 GruboscSelPion;
        private static UInt16 tikSel = 1;
        private static UInt16 maksTikSel = 5;
        private static Int32 czasKlikniecia = 500;

        private static bool pokazDymkiPomocy = true;

        #region MAKRA
        private static bool macroStart = false;
        private static string macroPath;
        private static StreamWriter macroFile;
        private static Int32 macroLastTime;
        private string[] TablicaMakr = new string[30 * 5 + 4];
        private static string noweMakro = null;
        /// <summary>
        /// A non-generic Queue, so items come out as object and must be cast. The field is static
        /// and is replaced with an empty queue each time StartExecutor runs.
        /// </summary>
        private static Queue kolejkaMakr;
        private static bool anulujWykonanieMakraZkolejki;
        private static bool wykonajMakroAnuluj;
        #endregion

        #region OPCJE TRYBÓW PRACY
        private static bool autoRozmiarCzcionki;
        /// <summary>
        /// Created when the object is constructed and never recreated by StartExecutor.
        /// PriorytetowaListaNadajnikow differs: it stays null until StartExecutor assigns it.
        /// </summary>
        private System.Collections.ArrayList ListaNadajnikow = new System.Collections.ArrayList();
        private System.Collections.ArrayList PriorytetowaListaNadajnikow;
        private static UInt16 PriorytetNadawania = 0;
        #endregion

        #region WEB SERWER
        /// <summary>
        /// Takes no arguments and returns bool. d_zwinOkno is built from this type, so the method
        /// bound to it must have exactly that signature.
        /// </summary>
        public delegate bool BooleanDelegate();

        private static bool UseWebServ = false;
        private static UInt16 WebServPort;
        private static IntPtr h_WebServ;
        #endregion

        // opzoznienie wysylanie
        private static uint opoznienieWysylania = 10;
        private static bool trybBoot = false;
        #endregion
        private static UInt16 maxprob = 0;

        #region Pomocnicze metody strukturalne

        private static bool PokazujCienieKlawiszyFunk;
        private static bool ZapisujOdstepKlikniec;
        private static bool JestPodlaczony;
        private static bool NadawajSekwencyjnie;
        private ResourceManager rm;
        private Nadajnik nadajnik;
        private Nadajniki nadajniki;
        /// <summary>
        /// Initialized here and again in StartExecutor, so anything queued before StartExecutor
        /// runs is discarded.
        /// </summary>
        private Queue kolejkaKomend = new Queue();
        #endregion

        private decimal[] generatorTemp;
        private static string struktura;

        private static System.Globalization.CultureInfo aktualnyJezykInterfejsu;

        #region KONTROLKI
        private System.ComponentModel.IContainer components;
        private MenuStrip menu;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem menuAnalizujRamke;
        private ToolStripMenuItem MenuTrybPracy;
        private ToolStripMenuItem MenuTrybPracyNormalny;
        private ToolStripMenuItem MenuTrybPracyProgramowania;
        private Button key0;
        private Button key1;
        private Button key2;
        private Button key3;
        private Button key4;
        private Button key5;
        private Button key6;
        private Button key7;
        private Button key8;
        private Button key9;
        private Button key10;
        private Button key11;
        private Button key40;
        private Button key43;
        private Button key41;
        private Button key44;
        private Button key42;
        private Button key45;
        private Button key22;
        private Button key18;
        private Button key14;
        private Button key21;
        private Button key17;
        private Button key13;
        private Button key23;
        private Button key19;
        private Button key15;
        private Button key20;
        private Button key16;
        private Button key12;
        private Button key34;
        private Button key30;
        private Button key26;
        private Button key33;
        private Button key29;
        private Button key25;
        private Button key35;
        private Button key31;
        private Button key27;
        private Button key32;
        private Button key28;
        private Button key24;
        private GroupBox grupa4;
        private GroupBox grupa1;
        private GroupBox grupa2;
        private GroupBox grupa3;
        private GroupBox grupa6;
        private Button key48;
        private Button key47;
        private Button key49;
        private Button key46;
        private Button buttonZawszeNaWierzchu;
        private System.Timers.Timer timerWysylanieDanych;
        private System.Timers.Timer timerKursor;
        private ToolStripMenuItem MenuUstawienia;
        private Button buttonUkryj;
        private GroupBox grupa5;
        private Button buttonMacroRun;
        private Button button_testPrzekaznikow;
        private System.Windows.Forms.Timer timer_testPrzekaznikow;
        private Label labelKomendDoWyslania;
        private OpenFileDialog openSettings;
        private SaveFileDialog saveSettings;
        private ContextMenuStrip KeysMenu;
        private ToolStripMenuItem zaprogramujToolStripMenuItem;
        private ToolStripMenuItem kopiujToolStripMenuItem;
        private ToolStripMenuItem wklejToolStripMenuItem;
        private ToolStripMenuItem zamienToolStripMenuItem;
        private ToolStripMenuItem wyczyscToolStripMenuItem;
        private ContextMenuStrip PilotMenu;
        private ToolStripMenuItem zmienNazweToolStripMenuItem;
        private ToolStripMenuItem zmienNazweKlawiszaToolStripMenuItem;
        private ContextMenuStrip groupMenu;
        private ToolStripMenuItem wyczyscGrupeToolStripMenuItem;
        private ToolStripMenuItem pomocToolStripMenuItem;
        private ToolStripMenuItem instrukcjaUżytkownikaToolStripMenuItem;
        private ToolStripMenuItem kontaktToolStripMenuItem;
        private ToolStripMenuItem oProgramieToolStripMenuItem1;
        private PictureBox selB;
        private System.Windows.Forms.Timer timerMiganie;
        private PictureBox selT;
        private PictureBox selR;
        private PictureBox selL;
        private ToolStripMenuItem sterowanieISkrotyToolStripMenuItem;
        private ToolStripMenuItem makroToolStripMenuItem;
        private ToolStripMenuItem tsmiNoweMakro;
        private ToolStripMenuItem tsmiOdtworzMakro;
        private BackgroundWorker bwMacro;
        private ToolStripMenuItem tsmiWczytajMakro;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox tscbMacro;
        private ToolStripMenuItem tsmiZapetlajMakro;
        private ToolStripMenuItem tsmiUruchomMakroPrzyStarcie;
        private ToolStripMenuItem tsmiEdytujMakro;
        private ToolStripMenuItem tsmiZaplanowaneMakro;
        private ToolStripMenuItem tsmiZpliku;
        private ToolStripMenuItem tsmiOdsweizListe;
        private ToolStripMenuItem tsmiOtworzKatalogMakr;
        private ToolStripSeparator toolStripSeparator2;
        private BackgroundWorker bwZaplanowaneMacro;
        private ToolStripMenuItem tsmiUsunMakro;
        private BackgroundWorker bwKolejkaMakr;
        private Label labelKolejkaMakro;
        private ContextMenuStrip KolejkaMenu;
        private ToolStripMenuItem tsmiWyczyscKolejkeKomend;
        private ToolStripMenuItem tsmiWyczyscKolejkeMakr;
        private ToolStripMenuItem tsmiAnulujWszystkie;
        private ToolStripMenuItem webServerToolStripMenuItem;
        private ToolStripMenuItem uruchomToolStripMenuItem;
        private ToolStripMenuItem zatrzymajToolStripMenuItem;
        private ToolStripMenuItem restartujToolStripMenuItem;
        private ToolStripMenuItem aktualizujOprogramowanieNadajnikaToolStripMenuItem;
        private ToolStripMenuItem URToolStripMenuItem;
        private BackgroundWorker bwBelka;
        private ToolStripMenuItem PriorytetNadawaniaToolStripMenuItem;
        private ToolStripMenuItem językToolStripMenuItem;
        private ToolStripMenuItem polskiToolStripMenuItem;
        private ToolStripMenuItem angielskiToolStripMenuItem;
        private ToolStripMenuItem sterowanieWyjściemToolStripMenuItem;
        private Label labelConnectionState;
        private System.Timers.Timer timerProgrammingMode;
        private System.Timers.Timer timerNoConnection;
        public System.Windows.Forms.Timer timerZaznaczenie;
        #endregion

        #region Wskaźniki delegatów
        /// <summary>
        /// Public so that code holding a reference to the form can call these methods through the
        /// fields. They stay null until StartExecutor binds them.
        /// </summary>
        public Executor.BooleanDelegate d_zwinOkno;
        public Executor.EmptyDelegate d_odswierzOkno;
        public Executor.SetFontDelegate d_setFontKeys;
        public Executor.SetBooleanDelegate d_setAutoRozmiarCzcionki;
        public Executor.SetFontDelegate d_setFontWindow;
        public Executor.SetColorDelegate d_setColorWindow;
        public Executor.SetColorDelegate d_setColorKeys;
        public Executor.SetColorDelegate d_setColorPilotKey;
        public Executor.SetBooleanDelegate d_blokujRozmiarOkna;
        public Executor.SetInt32Delegate d_setWindowOpacity;
        public Executor.SetBooleanDelegate d_blokujMinimalizacjeOkna;
        public Executor.SetBooleanDelegate d_useControlBox;
        public Executor.SetBooleanDelegate d_setZezwolenieUkrywania;
        public Executor.SetBooleanDelegate d_setRalleRoOutput;
        #endregion


        /// <summary>
        /// Calls StartExecutor. If it throws, Dispose(true) releases whatever was already created,
        /// and the bare throw rethrows the same exception with its original stack trace, so the
        /// caller never receives a half-built form.
        /// </summary>
        public Executor()
        {
            try
            {
                StartExecutor();
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Runs the same setup, then stores the start arguments in static fields, leaving a field
        /// unchanged when its argument is an empty string. Example: nrP "3", nrKlaw "", path "x",
        /// nrNadajnika "2" sets ArgumentStartowyPilot to 3, keeps ArgumentStartowyNrKlawisza as it
        /// was, sets ArgumentStartowaKomenda to "x" and sets the override to 2.
        /// </summary>
        public Executor(string nrP,string nrKlaw,string path,string nrNadajnika)
        {
            try
            {
                StartExecutor();

                // Parsing happens after StartExecutor, so a bad argument throws away a fully built
                // form. Convert.ToInt32 throws FormatException for text such as "a1" and
                // OverflowException for values outside the Int32 range, and either exception
                // reaches the catch, which disposes and rethrows. A null argument does not throw
                // here: null is not equal to "", Convert.ToInt32(null) returns 0, and a null path
                // stores null.
                if (nrP != "")
                    ArgumentStartowyPilot = Convert.ToInt32(nrP);
                if (nrKlaw != "")
                    ArgumentStartowyNrKlawisza = Convert.ToInt32(nrKlaw);
                if (path != "")
                    ArgumentStartowaKomenda = path;
                // Parsed as UInt16, so 0..65535 is accepted; a negative number is a bad argument.
                if (nrNadajnika != "")
                    ArgumentNrNadajnikaNadpisujacy = Convert.ToUInt16(nrNadajnika);
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        #region Inicjalizacja - StartExecutor
        /// <summary>
        /// InitializeComponent has to run first so the designer controls exist before anything
        /// reads the form, including the size copied into rozmiarOkna. The delegate fields and
        /// transmitter objects are created last, after the tables and timers.
        /// </summary>
        public void StartExecutor()
        {
            InitializeComponent();
            ShowInTaskbar = false;                                    // ukrycie okna programu w Taskbar
            
            // The paths are built by plain concatenation, so they are well formed only if
            // GetAppPath returns a value ending in a directory separator. commandsPath gets no
            // trailing separator.
            m_path = Module1.GetAppPath();
            SettingsFile = m_path + "Settings.ini";
            commandsPath = m_path + "Commands";

            // Read after InitializeComponent, so it holds the size the designer gave the form.
            rozmiarOkna = this.Size;

            // These arrays were already allocated by field initializers. Allocating them again
            // here empties them every time StartExecutor is called, and for the static kolejkaMakr
            // it replaces the queue that all instances share.
            NazwyKlawiszy = new string[50];
            keys = new Button[50];
            grupy = new GroupBox[6];
            cursors = new Cursor[32];
            HotKeysMatrix = new uint[30 * 5 + 4];
            TablicaMakr = new string[30 * 5 + 4];
            kolejkaMakr = new Queue();
            kolejkaKomend = new Queue();

            // inicjalizacja nowych timerów
            timerProgrammingMode = new System.Timers.Timer(500);
            timerProgrammingMode.Elapsed += new System.Timers.ElapsedEventHandler(timerProgrammingMode_Tick);
            timerNoConnection = new System.Timers.Timer(400);
            timerNoConnection.Elapsed += new System.Timers.ElapsedEventHandler(timerNoConnection_Tick);
            timerWysylanieDanych = new System.Timers.Timer(10);
            timerWysylanieDanych.Elapsed += new System.Timers.ElapsedEventHandler(timerWysylanieDanych_Tick);
            timerKursor = new System.Timers.Timer(100);
            timerKursor.Elapsed += new System.Timers.ElapsedEventHandler(timerKursor_Tick);


            PriorytetowaListaNadajnikow = new System.Collections.ArrayList();

            // Runs after the arrays above are reallocated, so whatever it stores in them survives
            // that reset.
            InicjalizacjaKlawiszy();
            
            // addDelegates
            d_zwinOkno = new Executor.BooleanDelegate(this.zwin);                          // podlaczanie metody zwin() do wskaznika d_zwin, dzieki czemu jesli wskaznik zostanie wywolany by wykonal zwin() == bedzie to znaczylo ze d_zwin wsk na zwin
            d_odswierzOkno = new Executor.EmptyDelegate(this.odswierz);
            d_setFontKeys = new Executor.SetFontDelegate(this.SetFontKeys);
            d_setAutoRozmiarCzcionki = new Executor.SetBooleanDelegate(this.SetAutoRozmiarCzcionki);
            d_setFontWindow = new Executor.SetFontDelegate(this.SetFontWindow);
            d_setColorWindow = new Executor.SetColorDelegate(this.SetColorWindow);
            d_setColorKeys = new Executor.SetColorDelegate(this.SetColorKeys);
            d_setColorPilotKey = new Executor.SetColorDelegate(this.SetColorPilotKey);
            d_blokujRozmiarOkna = new Executor.SetBooleanDelegate(this.BlokujZmianeRozmiaruOkna);
            d_setWindowOpacity = new Executor.SetInt32Delegate(this.SetWindowOpacity);
            d_blokujMinimalizacjeOkna = new SetBooleanDelegate(this.BlokujMinimalizacjeOkna);
            d_useControlBox = new SetBooleanDelegate(this.UseControlBox);
            d_setZezwolenieUkrywania = new SetBooleanDelegate(this.SetZezwolenieUkrywania);
            d_setRalleRoOutput = new SetBooleanDelegate(this.SetRalleRoOutput);
            
            // The connection handlers are attached immediately after construction, so they receive
            // only events raised after this point.
            nadajnik = new Nadajnik(m_path);
            nadajnik.NaUdanePolaczenie += new EventHandler(this.PolaczenieUdane);
            nadajnik.NaBrakPolaczenia += new EventHandler(this.BrakPolaczenia);
            
            // Both transmitter objects receive m_path, so they depend on the path assigned at the
            // start of this method.
            nadajniki = new Nadajniki(m_path);

        }
        #endregion    

        /// <summary>
        /// Unhooks the hotkeys first, then disposes the designer container. The null check skips
        /// disposal when components was never assigned.
        /// </summary>
        private void ZwolnijZasoby()
        {
            OdlaczenieHotkeys();
            if (components != null)
                components.Dispose();
        }
    }
}
