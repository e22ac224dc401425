namespace RalleRo
{
    public partial class Executor
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Executor));
            this.menu = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTrybPracy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTrybPracyNormalny = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTrybPracyProgramowania = new System.Windows.Forms.ToolStripMenuItem();
            this.PriorytetNadawaniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uruchomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zatrzymajToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAnalizujRamke = new System.Windows.Forms.ToolStripMenuItem();
            this.URToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUstawienia = new System.Windows.Forms.ToolStripMenuItem();
            this.makroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNoweMakro = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWczytajMakro = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZpliku = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOdsweizListe = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOtworzKatalogMakr = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOdtworzMakro = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbMacro = new System.Windows.Forms.ToolStripComboBox();
            this.tsmiUruchomMakroPrzyStarcie = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZapetlajMakro = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdytujMakro = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUsunMakro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiZaplanowaneMakro = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sterowanieISkrotyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instrukcjaUżytkownikaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontaktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramieToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aktualizujOprogramowanieNadajnikaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.językToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polskiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.angielskiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sterowanieWyjściemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.key0 = new System.Windows.Forms.Button();
            this.KeysMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zaprogramujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zmienNazweKlawiszaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopiujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wklejToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zamienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wyczyscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.key1 = new System.Windows.Forms.Button();
            this.key2 = new System.Windows.Forms.Button();
            this.key3 = new System.Windows.Forms.Button();
            this.key4 = new System.Windows.Forms.Button();
            this.key7 = new System.Windows.Forms.Button();
            this.key5 = new System.Windows.Forms.Button();
            this.key6 = new System.Windows.Forms.Button();
            this.key8 = new System.Windows.Forms.Button();
            this.key11 = new System.Windows.Forms.Button();
            this.key9 = new System.Windows.Forms.Button();
            this.key10 = new System.Windows.Forms.Button();
            this.key40 = new System.Windows.Forms.Button();
            this.key43 = new System.Windows.Forms.Button();
            this.key41 = new System.Windows.Forms.Button();
            this.key44 = new System.Windows.Forms.Button();
            this.key42 = new System.Windows.Forms.Button();
            this.key45 = new System.Windows.Forms.Button();
            this.grupa4 = new System.Windows.Forms.GroupBox();
            this.groupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.wyczyscGrupeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selR = new System.Windows.Forms.PictureBox();
            this.selL = new System.Windows.Forms.PictureBox();
            this.selT = new System.Windows.Forms.PictureBox();
            this.selB = new System.Windows.Forms.PictureBox();
            this.grupa1 = new System.Windows.Forms.GroupBox();
            this.grupa2 = new System.Windows.Forms.GroupBox();
            this.key22 = new System.Windows.Forms.Button();
            this.key18 = new System.Windows.Forms.Button();
            this.key14 = new System.Windows.Forms.Button();
            this.key21 = new System.Windows.Forms.Button();
            this.key17 = new System.Windows.Forms.Button();
            this.key13 = new System.Windows.Forms.Button();
            this.key23 = new System.Windows.Forms.Button();
            this.key19 = new System.Windows.Forms.Button();
            this.key15 = new System.Windows.Forms.Button();
            this.key20 = new System.Windows.Forms.Button();
            this.key16 = new System.Windows.Forms.Button();
            this.key12 = new System.Windows.Forms.Button();
            this.grupa3 = new System.Windows.Forms.GroupBox();
            this.key34 = new System.Windows.Forms.Button();
            this.key30 = new System.Windows.Forms.Button();
            this.key26 = new System.Windows.Forms.Button();
            this.key33 = new System.Windows.Forms.Button();
            this.key29 = new System.Windows.Forms.Button();
            this.key25 = new System.Windows.Forms.Button();
            this.key35 = new System.Windows.Forms.Button();
            this.key31 = new System.Windows.Forms.Button();
            this.key27 = new System.Windows.Forms.Button();
            this.key32 = new System.Windows.Forms.Button();
            this.key28 = new System.Windows.Forms.Button();
            this.key24 = new System.Windows.Forms.Button();
            this.grupa6 = new System.Windows.Forms.GroupBox();
            this.key48 = new System.Windows.Forms.Button();
            this.PilotMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zmienNazweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.key47 = new System.Windows.Forms.Button();
            this.key49 = new System.Windows.Forms.Button();
            this.key46 = new System.Windows.Forms.Button();
            this.buttonZawszeNaWierzchu = new System.Windows.Forms.Button();
            this.buttonUkryj = new System.Windows.Forms.Button();
            this.grupa5 = new System.Windows.Forms.GroupBox();
            this.button_testPrzekaznikow = new System.Windows.Forms.Button();
            this.buttonMacroRun = new System.Windows.Forms.Button();
            this.timer_testPrzekaznikow = new System.Windows.Forms.Timer(this.components);
            this.labelKomendDoWyslania = new System.Windows.Forms.Label();
            this.KolejkaMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiWyczyscKolejkeKomend = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWyczyscKolejkeMakr = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAnulujWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettings = new System.Windows.Forms.OpenFileDialog();
            this.saveSettings = new System.Windows.Forms.SaveFileDialog();
            this.timerMiganie = new System.Windows.Forms.Timer(this.components);
            this.timerZaznaczenie = new System.Windows.Forms.Timer(this.components);
            this.bwMacro = new System.ComponentModel.BackgroundWorker();
            this.bwZaplanowaneMacro = new System.ComponentModel.BackgroundWorker();
            this.bwKolejkaMakr = new System.ComponentModel.BackgroundWorker();
            this.labelKolejkaMakro = new System.Windows.Forms.Label();
            this.bwBelka = new System.ComponentModel.BackgroundWorker();
            this.labelConnectionState = new System.Windows.Forms.Label();
            this.menu.SuspendLayout();
            this.KeysMenu.SuspendLayout();
            this.grupa4.SuspendLayout();
            this.groupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selB)).BeginInit();
            this.grupa1.SuspendLayout();
            this.grupa2.SuspendLayout();
            this.grupa3.SuspendLayout();
            this.grupa6.SuspendLayout();
            this.PilotMenu.SuspendLayout();
            this.grupa5.SuspendLayout();
            this.KolejkaMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolStripMenuItem,
            this.makroToolStripMenuItem,
            this.pomocToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.ShowItemToolTips = true;
            this.menu.Size = new System.Drawing.Size(764, 24);
            this.menu.TabIndex = 10;
            this.menu.TabStop = true;
            this.menu.Text = "menu";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuTrybPracy,
            this.PriorytetNadawaniaToolStripMenuItem,
            this.webServerToolStripMenuItem,
            this.menuAnalizujRamke,
            this.URToolStripMenuItem,
            this.MenuUstawienia});
            this.menuToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Window;
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.menuToolStripMenuItem.Text = "Menu";
            this.menuToolStripMenuItem.DropDownClosed += new System.EventHandler(this.menuToolStripMenuItem_DropDownClosed);
            this.menuToolStripMenuItem.DropDownOpened += new System.EventHandler(this.menuToolStripMenuItem_DropDownOpened);
            // 
            // MenuTrybPracy
            // 
            this.MenuTrybPracy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuTrybPracyNormalny,
            this.MenuTrybPracyProgramowania});
            this.MenuTrybPracy.Name = "MenuTrybPracy";
            this.MenuTrybPracy.Size = new System.Drawing.Size(220, 22);
            this.MenuTrybPracy.Text = "Tryb pracy";
            // 
            // MenuTrybPracyNormalny
            // 
            this.MenuTrybPracyNormalny.AutoSize = false;
            this.MenuTrybPracyNormalny.Checked = true;
            this.MenuTrybPracyNormalny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuTrybPracyNormalny.Name = "MenuTrybPracyNormalny";
            this.MenuTrybPracyNormalny.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.MenuTrybPracyNormalny.Size = new System.Drawing.Size(199, 22);
            this.MenuTrybPracyNormalny.Text = "Nadawanie";
            this.MenuTrybPracyNormalny.Click += new System.EventHandler(this.Normalny_Click);
            // 
            // MenuTrybPracyProgramowania
            // 
            this.MenuTrybPracyProgramowania.AutoSize = false;
            this.MenuTrybPracyProgramowania.Name = "MenuTrybPracyProgramowania";
            this.MenuTrybPracyProgramowania.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuTrybPracyProgramowania.Size = new System.Drawing.Size(199, 22);
            this.MenuTrybPracyProgramowania.Text = "Programowanie";
            this.MenuTrybPracyProgramowania.ToolTipText = "Tryb programowania klawiszy funkcyjnych.\r\nPrzypisywanie komend, makr, ustawianie k" +
                "lawiszy skrótów.";
            this.MenuTrybPracyProgramowania.Click += new System.EventHandler(this.Programowania_Click);
            // 
            // PriorytetNadawaniaToolStripMenuItem
            // 
            this.PriorytetNadawaniaToolStripMenuItem.Name = "PriorytetNadawaniaToolStripMenuItem";
            this.PriorytetNadawaniaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F1)));
            this.PriorytetNadawaniaToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.PriorytetNadawaniaToolStripMenuItem.Text = "Zmiana nadawania";
            this.PriorytetNadawaniaToolStripMenuItem.Click += new System.EventHandler(this.PriorytetNadawaniaToolStripMenuItem_Click);
            // 
            // webServerToolStripMenuItem
            // 
            this.webServerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uruchomToolStripMenuItem,
            this.zatrzymajToolStripMenuItem,
            this.restartujToolStripMenuItem});
            this.webServerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("webServerToolStripMenuItem.Image")));
            this.webServerToolStripMenuItem.Name = "webServerToolStripMenuItem";
            this.webServerToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.webServerToolStripMenuItem.Text = "Serwer WWW";
            this.webServerToolStripMenuItem.ToolTipText = "Serwer zatrzymany. \r\nWybierz \"Uruchom\" aby aktywować serwer.";
            // 
            // uruchomToolStripMenuItem
            // 
            this.uruchomToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uruchomToolStripMenuItem.Image")));
            this.uruchomToolStripMenuItem.Name = "uruchomToolStripMenuItem";
            this.uruchomToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.uruchomToolStripMenuItem.Text = "Uruchom";
            this.uruchomToolStripMenuItem.Click += new System.EventHandler(this.uruchomToolStripMenuItem_Click);
            // 
            // zatrzymajToolStripMenuItem
            // 
            this.zatrzymajToolStripMenuItem.Enabled = false;
            this.zatrzymajToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zatrzymajToolStripMenuItem.Image")));
            this.zatrzymajToolStripMenuItem.Name = "zatrzymajToolStripMenuItem";
            this.zatrzymajToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.zatrzymajToolStripMenuItem.Text = "Zatrzymaj";
            this.zatrzymajToolStripMenuItem.Click += new System.EventHandler(this.zatrzymajToolStripMenuItem_Click);
            // 
            // restartujToolStripMenuItem
            // 
            this.restartujToolStripMenuItem.Enabled = false;
            this.restartujToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("restartujToolStripMenuItem.Image")));
            this.restartujToolStripMenuItem.Name = "restartujToolStripMenuItem";
            this.restartujToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.restartujToolStripMenuItem.Text = "Restartuj";
            this.restartujToolStripMenuItem.ToolTipText = "Zatrzymuje serwer i uruchamia go ponownie.";
            this.restartujToolStripMenuItem.Click += new System.EventHandler(this.restartujToolStripMenuItem_Click);
            // 
            // menuAnalizujRamke
            // 
            this.menuAnalizujRamke.AutoSize = false;
            this.menuAnalizujRamke.Name = "menuAnalizujRamke";
            this.menuAnalizujRamke.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.menuAnalizujRamke.Size = new System.Drawing.Size(200, 22);
            this.menuAnalizujRamke.Text = "Analiza ramki IR";
            this.menuAnalizujRamke.ToolTipText = "Analizuj odebraną ramkę danych z nadajnika.";
            this.menuAnalizujRamke.Click += new System.EventHandler(this.menuAnalizujRamke_Click);
            // 
            // URToolStripMenuItem
            // 
            this.URToolStripMenuItem.Name = "URToolStripMenuItem";
            this.URToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.URToolStripMenuItem.Text = "Połącz z Unified Remote";
            this.URToolStripMenuItem.Click += new System.EventHandler(this.URToolStripMenuItem_Click);
            // 
            // MenuUstawienia
            // 
            this.MenuUstawienia.AutoSize = false;
            this.MenuUstawienia.Name = "MenuUstawienia";
            this.MenuUstawienia.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.MenuUstawienia.Size = new System.Drawing.Size(200, 22);
            this.MenuUstawienia.Text = "Ustawienia";
            this.MenuUstawienia.Click += new System.EventHandler(this.MenuUstawienia_Click);
            // 
            // makroToolStripMenuItem
            // 
            this.makroToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNoweMakro,
            this.tsmiWczytajMakro,
            this.toolStripSeparator1,
            this.tsmiOdtworzMakro,
            this.tscbMacro,
            this.tsmiUruchomMakroPrzyStarcie,
            this.tsmiZapetlajMakro,
            this.tsmiEdytujMakro,
            this.tsmiUsunMakro,
            this.toolStripSeparator2,
            this.tsmiZaplanowaneMakro});
            this.makroToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Window;
            this.makroToolStripMenuItem.Name = "makroToolStripMenuItem";
            this.makroToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.makroToolStripMenuItem.Text = "Makra";
            this.makroToolStripMenuItem.DropDownClosed += new System.EventHandler(this.makroToolStripMenuItem_DropDownClosed);
            this.makroToolStripMenuItem.DropDownOpened += new System.EventHandler(this.makroToolStripMenuItem_DropDownOpened);
            // 
            // tsmiNoweMakro
            // 
            this.tsmiNoweMakro.Image = ((System.Drawing.Image)(resources.GetObject("tsmiNoweMakro.Image")));
            this.tsmiNoweMakro.Name = "tsmiNoweMakro";
            this.tsmiNoweMakro.Size = new System.Drawing.Size(260, 22);
            this.tsmiNoweMakro.Text = "Zarejestruj makro...";
            this.tsmiNoweMakro.ToolTipText = "Rozpoczyna rejestrowanie nowego makra.\r\nPonowne kliknięcie zakończy rejestrację,\r" +
                "\na utworzone makro pojawi się na liście makr.";
            this.tsmiNoweMakro.Click += new System.EventHandler(this.tsmiNoweMakro_Click);
            // 
            // tsmiWczytajMakro
            // 
            this.tsmiWczytajMakro.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZpliku,
            this.tsmiOdsweizListe,
            this.tsmiOtworzKatalogMakr});
            this.tsmiWczytajMakro.Name = "tsmiWczytajMakro";
            this.tsmiWczytajMakro.Size = new System.Drawing.Size(260, 22);
            this.tsmiWczytajMakro.Text = "Wczytaj makro...";
            this.tsmiWczytajMakro.ToolTipText = "Wybierz jedną z trzech opcji...";
            // 
            // tsmiZpliku
            // 
            this.tsmiZpliku.Name = "tsmiZpliku";
            this.tsmiZpliku.Size = new System.Drawing.Size(184, 22);
            this.tsmiZpliku.Text = "Z pliku...";
            this.tsmiZpliku.ToolTipText = "Pozwala wczytać plik makra do katalogu makr programu.";
            this.tsmiZpliku.Click += new System.EventHandler(this.tsmiZpliku_Click);
            // 
            // tsmiOdsweizListe
            // 
            this.tsmiOdsweizListe.Name = "tsmiOdsweizListe";
            this.tsmiOdsweizListe.Size = new System.Drawing.Size(184, 22);
            this.tsmiOdsweizListe.Text = "Odśwież listę";
            this.tsmiOdsweizListe.ToolTipText = "Wczytuje makra z katalogu programu i odświeża listę.";
            this.tsmiOdsweizListe.Click += new System.EventHandler(this.tsmiOdsweizListe_Click);
            // 
            // tsmiOtworzKatalogMakr
            // 
            this.tsmiOtworzKatalogMakr.Name = "tsmiOtworzKatalogMakr";
            this.tsmiOtworzKatalogMakr.Size = new System.Drawing.Size(184, 22);
            this.tsmiOtworzKatalogMakr.Text = "Otwórz katalog makr";
            this.tsmiOtworzKatalogMakr.ToolTipText = "Otwiera katalog makr programu w Exploratorze Windows.";
            this.tsmiOtworzKatalogMakr.Click += new System.EventHandler(this.tsmiOtworzKatalogMakr_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(257, 6);
            // 
            // tsmiOdtworzMakro
            // 
            this.tsmiOdtworzMakro.Enabled = false;
            this.tsmiOdtworzMakro.Image = ((System.Drawing.Image)(resources.GetObject("tsmiOdtworzMakro.Image")));
            this.tsmiOdtworzMakro.Name = "tsmiOdtworzMakro";
            this.tsmiOdtworzMakro.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.tsmiOdtworzMakro.Size = new System.Drawing.Size(260, 22);
            this.tsmiOdtworzMakro.Text = "Uruchom makro";
            this.tsmiOdtworzMakro.ToolTipText = "Uruchamia aktualnie wybrane makro z listy.\r\nPonowne kliknięcie przerwie wykonani" +
                "e makra.";
            this.tsmiOdtworzMakro.Click += new System.EventHandler(this.tsmiOdtworzMakro_Click);
            // 
            // tscbMacro
            // 
            this.tscbMacro.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.tscbMacro.AutoToolTip = true;
            this.tscbMacro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbMacro.DropDownWidth = 200;
            this.tscbMacro.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.tscbMacro.Name = "tscbMacro";
            this.tscbMacro.Size = new System.Drawing.Size(200, 23);
            this.tscbMacro.Sorted = true;
            this.tscbMacro.ToolTipText = "Wybierz makro z listy.";
            this.tscbMacro.SelectedIndexChanged += new System.EventHandler(this.tscbMacro_SelectedIndexChanged);
            // 
            // tsmiUruchomMakroPrzyStarcie
            // 
            this.tsmiUruchomMakroPrzyStarcie.Name = "tsmiUruchomMakroPrzyStarcie";
            this.tsmiUruchomMakroPrzyStarcie.Size = new System.Drawing.Size(260, 22);
            this.tsmiUruchomMakroPrzyStarcie.Text = "Uruchom przy starcie programu";
            this.tsmiUruchomMakroPrzyStarcie.ToolTipText = "Zaznaczenie opcji skutkuje automatycznym uruchamianiem \r\nwybranego makra przy star" +
                "cie programu";
            this.tsmiUruchomMakroPrzyStarcie.Click += new System.EventHandler(this.tsmiUruchomMakroPrzyStarcie_Click);
            // 
            // tsmiZapetlajMakro
            // 
            this.tsmiZapetlajMakro.Image = ((System.Drawing.Image)(resources.GetObject("tsmiZapetlajMakro.Image")));
            this.tsmiZapetlajMakro.Name = "tsmiZapetlajMakro";
            this.tsmiZapetlajMakro.Size = new System.Drawing.Size(260, 22);
            this.tsmiZapetlajMakro.Text = "Zapętlaj";
            this.tsmiZapetlajMakro.ToolTipText = "Opcja pozwala na automatyczne powtarzanie uruchomionego makra.";
            this.tsmiZapetlajMakro.Click += new System.EventHandler(this.tsmiZapetlajMakro_Click);
            // 
            // tsmiEdytujMakro
            // 
            this.tsmiEdytujMakro.Enabled = false;
            this.tsmiEdytujMakro.Name = "tsmiEdytujMakro";
            this.tsmiEdytujMakro.Size = new System.Drawing.Size(260, 22);
            this.tsmiEdytujMakro.Text = "Edytuj makro";
            this.tsmiEdytujMakro.ToolTipText = "Otwiera plik wybranego makra w notatniku w celu ręcznej edycji.";
            this.tsmiEdytujMakro.Click += new System.EventHandler(this.tsmiEdytujMakro_Click);
            // 
            // tsmiUsunMakro
            // 
            this.tsmiUsunMakro.Enabled = false;
            this.tsmiUsunMakro.Name = "tsmiUsunMakro";
            this.tsmiUsunMakro.Size = new System.Drawing.Size(260, 22);
            this.tsmiUsunMakro.Text = "Usuń makro";
            this.tsmiUsunMakro.ToolTipText = "Usuwa aktualnie wybrane makro.\r\nWymaga potwierdzenia wykonania.";
            this.tsmiUsunMakro.Click += new System.EventHandler(this.tsmiUsunMakro_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(257, 6);
            // 
            // tsmiZaplanowaneMakro
            // 
            this.tsmiZaplanowaneMakro.Image = ((System.Drawing.Image)(resources.GetObject("tsmiZaplanowaneMakro.Image")));
            this.tsmiZaplanowaneMakro.Name = "tsmiZaplanowaneMakro";
            this.tsmiZaplanowaneMakro.Size = new System.Drawing.Size(260, 22);
            this.tsmiZaplanowaneMakro.Text = "Zaplanuj...";
            this.tsmiZaplanowaneMakro.ToolTipText = "Uruchamia wybrane makro z listy o określonej godzinie.";
            this.tsmiZaplanowaneMakro.Click += new System.EventHandler(this.tsmiZaplanowaneMakro_Click);
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sterowanieISkrotyToolStripMenuItem,
            this.instrukcjaUżytkownikaToolStripMenuItem,
            this.kontaktToolStripMenuItem,
            this.oProgramieToolStripMenuItem1,
            this.aktualizujOprogramowanieNadajnikaToolStripMenuItem,
            this.językToolStripMenuItem,
            this.sterowanieWyjściemToolStripMenuItem});
            this.pomocToolStripMenuItem.ForeColor = System.Drawing.SystemColors.Window;
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.pomocToolStripMenuItem.Text = "Pomoc";
            this.pomocToolStripMenuItem.DropDownClosed += new System.EventHandler(this.pomocToolStripMenuItem_DropDownClosed);
            this.pomocToolStripMenuItem.DropDownOpened += new System.EventHandler(this.pomocToolStripMenuItem_DropDownOpened);
            // 
            // sterowanieISkrotyToolStripMenuItem
            // 
            this.sterowanieISkrotyToolStripMenuItem.Name = "sterowanieISkrotyToolStripMenuItem";
            this.sterowanieISkrotyToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.sterowanieISkrotyToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.sterowanieISkrotyToolStripMenuItem.Text = "Skróty klawiszowe";
            this.sterowanieISkrotyToolStripMenuItem.ToolTipText = "Wyświetla dostępne skróty klawiszowe \r\nzdefiniowane w programie i zdefiniowane \r\nprz" +
                "ez Użytkownika.";
            this.sterowanieISkrotyToolStripMenuItem.Click += new System.EventHandler(this.sterowanieISkrotyToolStripMenuItem_Click);
            // 
            // instrukcjaUżytkownikaToolStripMenuItem
            // 
            this.instrukcjaUżytkownikaToolStripMenuItem.Name = "instrukcjaUżytkownikaToolStripMenuItem";
            this.instrukcjaUżytkownikaToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.instrukcjaUżytkownikaToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.instrukcjaUżytkownikaToolStripMenuItem.Text = "Instrukcja użytkownika";
            this.instrukcjaUżytkownikaToolStripMenuItem.ToolTipText = "Otwiera Instrukcję Użytkownika.\r\nWymagany program do obsługi plików PDF.";
            this.instrukcjaUżytkownikaToolStripMenuItem.Click += new System.EventHandler(this.instrukcjaUżytkownikaToolStripMenuItem_Click);
            // 
            // kontaktToolStripMenuItem
            // 
            this.kontaktToolStripMenuItem.Name = "kontaktToolStripMenuItem";
            this.kontaktToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.kontaktToolStripMenuItem.Text = "Kontakt";
            this.kontaktToolStripMenuItem.ToolTipText = "Przechodzi do strony internetowej programu\r\ndo zakładki \"Kontakt\".";
            this.kontaktToolStripMenuItem.Click += new System.EventHandler(this.kontaktToolStripMenuItem_Click);
            // 
            // oProgramieToolStripMenuItem1
            // 
            this.oProgramieToolStripMenuItem1.Name = "oProgramieToolStripMenuItem1";
            this.oProgramieToolStripMenuItem1.Size = new System.Drawing.Size(285, 22);
            this.oProgramieToolStripMenuItem1.Text = "O programie";
            this.oProgramieToolStripMenuItem1.ToolTipText = "Informacje o programie.";
            this.oProgramieToolStripMenuItem1.Click += new System.EventHandler(this.oProgramieToolStripMenuItem1_Click);
            // 
            // aktualizujOprogramowanieNadajnikaToolStripMenuItem
            // 
            this.aktualizujOprogramowanieNadajnikaToolStripMenuItem.Name = "aktualizujOprogramowanieNadajnikaToolStripMenuItem";
            this.aktualizujOprogramowanieNadajnikaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.F9)));
            this.aktualizujOprogramowanieNadajnikaToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.aktualizujOprogramowanieNadajnikaToolStripMenuItem.Text = "Aktualizuj nadajnik";
            this.aktualizujOprogramowanieNadajnikaToolStripMenuItem.Visible = false;
            this.aktualizujOprogramowanieNadajnikaToolStripMenuItem.Click += new System.EventHandler(this.aktualizujOprogramowanieNadajnikaToolStripMenuItem_Click);
            // 
            // językToolStripMenuItem
            // 
            this.językToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.polskiToolStripMenuItem,
            this.angielskiToolStripMenuItem});
            this.językToolStripMenuItem.Name = "językToolStripMenuItem";
            this.językToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.językToolStripMenuItem.Text = "Język";
            // 
            // polskiToolStripMenuItem
            // 
            this.polskiToolStripMenuItem.Name = "polskiToolStripMenuItem";
            this.polskiToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.polskiToolStripMenuItem.Text = "Polski";
            this.polskiToolStripMenuItem.Click += new System.EventHandler(this.polskiToolStripMenuItem_Click);
            // 
            // angielskiToolStripMenuItem
            // 
            this.angielskiToolStripMenuItem.CheckOnClick = true;
            this.angielskiToolStripMenuItem.Name = "angielskiToolStripMenuItem";
            this.angielskiToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.angielskiToolStripMenuItem.Text = "Angielski";
            this.angielskiToolStripMenuItem.Click += new System.EventHandler(this.angielskiToolStripMenuItem_Click);
            // 
            // sterowanieWyjściemToolStripMenuItem
            // 
            this.sterowanieWyjściemToolStripMenuItem.Name = "sterowanieWyjściemToolStripMenuItem";
            this.sterowanieWyjściemToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.F8)));
            this.sterowanieWyjściemToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.sterowanieWyjściemToolStripMenuItem.Text = "Sterowanie wyjściem";
            this.sterowanieWyjściemToolStripMenuItem.Visible = false;
            this.sterowanieWyjściemToolStripMenuItem.Click += new System.EventHandler(this.sterowanieWyjściemToolStripMenuItem_Click);
            // 
            // key0
            // 
            this.key0.BackColor = System.Drawing.SystemColors.Control;
            this.key0.ContextMenuStrip = this.KeysMenu;
            this.key0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key0.Location = new System.Drawing.Point(6, 14);
            this.key0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key0.Name = "key0";
            this.key0.Size = new System.Drawing.Size(66, 58);
            this.key0.TabIndex = 1;
            this.key0.TabStop = false;
            this.key0.Tag = "";
            this.key0.Text = "Key 0";
            this.key0.UseVisualStyleBackColor = true;
            this.key0.Click += new System.EventHandler(this.key0_Click);
            this.key0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key0.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key0.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // KeysMenu
            // 
            this.KeysMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zaprogramujToolStripMenuItem,
            this.zmienNazweKlawiszaToolStripMenuItem,
            this.kopiujToolStripMenuItem,
            this.wklejToolStripMenuItem,
            this.zamienToolStripMenuItem,
            this.wyczyscToolStripMenuItem});
            this.KeysMenu.Name = "KeysMenu";
            this.KeysMenu.Size = new System.Drawing.Size(154, 136);
            this.KeysMenu.Opening += new System.ComponentModel.CancelEventHandler(this.KeysMenu_Opening);
            // 
            // zaprogramujToolStripMenuItem
            // 
            this.zaprogramujToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.zaprogramujToolStripMenuItem.Name = "zaprogramujToolStripMenuItem";
            this.zaprogramujToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.zaprogramujToolStripMenuItem.Text = "Zaprogramuj";
            this.zaprogramujToolStripMenuItem.Click += new System.EventHandler(this.zaprogramujToolStripMenuItem_Click);
            // 
            // zmienNazweKlawiszaToolStripMenuItem
            // 
            this.zmienNazweKlawiszaToolStripMenuItem.Name = "zmienNazweKlawiszaToolStripMenuItem";
            this.zmienNazweKlawiszaToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.zmienNazweKlawiszaToolStripMenuItem.Text = "Zmień nazwę";
            this.zmienNazweKlawiszaToolStripMenuItem.Click += new System.EventHandler(this.zmienNazweKlawiszaToolStripMenuItem_Click);
            // 
            // kopiujToolStripMenuItem
            // 
            this.kopiujToolStripMenuItem.Name = "kopiujToolStripMenuItem";
            this.kopiujToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.kopiujToolStripMenuItem.Text = "Kopiuj / Wytnij";
            this.kopiujToolStripMenuItem.Click += new System.EventHandler(this.kopiujToolStripMenuItem_Click);
            // 
            // wklejToolStripMenuItem
            // 
            this.wklejToolStripMenuItem.Enabled = false;
            this.wklejToolStripMenuItem.Name = "wklejToolStripMenuItem";
            this.wklejToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.wklejToolStripMenuItem.Text = "Wklej";
            this.wklejToolStripMenuItem.Click += new System.EventHandler(this.wklejToolStripMenuItem_Click);
            // 
            // zamienToolStripMenuItem
            // 
            this.zamienToolStripMenuItem.Enabled = false;
            this.zamienToolStripMenuItem.Name = "zamienToolStripMenuItem";
            this.zamienToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.zamienToolStripMenuItem.Text = "Zamień";
            this.zamienToolStripMenuItem.Click += new System.EventHandler(this.zamienToolStripMenuItem_Click);
            // 
            // wyczyscToolStripMenuItem
            // 
            this.wyczyscToolStripMenuItem.Name = "wyczyscToolStripMenuItem";
            this.wyczyscToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.wyczyscToolStripMenuItem.Text = "Wyczyść";
            this.wyczyscToolStripMenuItem.Click += new System.EventHandler(this.wyczyscToolStripMenuItem_Click);
            // 
            // key1
            // 
            this.key1.BackColor = System.Drawing.SystemColors.Control;
            this.key1.ContextMenuStrip = this.KeysMenu;
            this.key1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key1.Location = new System.Drawing.Point(76, 14);
            this.key1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key1.Name = "key1";
            this.key1.Size = new System.Drawing.Size(66, 58);
            this.key1.TabIndex = 2;
            this.key1.TabStop = false;
            this.key1.Text = "Key 1";
            this.key1.UseVisualStyleBackColor = true;
            this.key1.Click += new System.EventHandler(this.key0_Click);
            this.key1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key1.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key1.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key2
            // 
            this.key2.BackColor = System.Drawing.SystemColors.Control;
            this.key2.ContextMenuStrip = this.KeysMenu;
            this.key2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key2.Location = new System.Drawing.Point(146, 14);
            this.key2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key2.Name = "key2";
            this.key2.Size = new System.Drawing.Size(66, 58);
            this.key2.TabIndex = 3;
            this.key2.TabStop = false;
            this.key2.Text = "Key 2";
            this.key2.UseVisualStyleBackColor = true;
            this.key2.Click += new System.EventHandler(this.key0_Click);
            this.key2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key2.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key2.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key3
            // 
            this.key3.BackColor = System.Drawing.SystemColors.Control;
            this.key3.ContextMenuStrip = this.KeysMenu;
            this.key3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)), true);
            this.key3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key3.Location = new System.Drawing.Point(6, 76);
            this.key3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key3.Name = "key3";
            this.key3.Size = new System.Drawing.Size(66, 58);
            this.key3.TabIndex = 4;
            this.key3.TabStop = false;
            this.key3.Tag = "";
            this.key3.Text = "Key 3";
            this.key3.UseVisualStyleBackColor = true;
            this.key3.Click += new System.EventHandler(this.key0_Click);
            this.key3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key3.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key3.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key4
            // 
            this.key4.BackColor = System.Drawing.SystemColors.Control;
            this.key4.ContextMenuStrip = this.KeysMenu;
            this.key4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key4.Location = new System.Drawing.Point(76, 76);
            this.key4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key4.Name = "key4";
            this.key4.Size = new System.Drawing.Size(66, 58);
            this.key4.TabIndex = 5;
            this.key4.TabStop = false;
            this.key4.Tag = "";
            this.key4.Text = "Key 4";
            this.key4.UseVisualStyleBackColor = true;
            this.key4.Click += new System.EventHandler(this.key0_Click);
            this.key4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key4.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key4.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key7
            // 
            this.key7.BackColor = System.Drawing.SystemColors.Control;
            this.key7.ContextMenuStrip = this.KeysMenu;
            this.key7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key7.Location = new System.Drawing.Point(76, 138);
            this.key7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key7.Name = "key7";
            this.key7.Size = new System.Drawing.Size(66, 58);
            this.key7.TabIndex = 8;
            this.key7.TabStop = false;
            this.key7.Tag = "";
            this.key7.Text = "Key 7";
            this.key7.UseVisualStyleBackColor = true;
            this.key7.Click += new System.EventHandler(this.key0_Click);
            this.key7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key7.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key7.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key5
            // 
            this.key5.BackColor = System.Drawing.SystemColors.Control;
            this.key5.ContextMenuStrip = this.KeysMenu;
            this.key5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key5.Location = new System.Drawing.Point(146, 76);
            this.key5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key5.Name = "key5";
            this.key5.Size = new System.Drawing.Size(66, 58);
            this.key5.TabIndex = 6;
            this.key5.TabStop = false;
            this.key5.Text = "Key 5";
            this.key5.UseVisualStyleBackColor = true;
            this.key5.Click += new System.EventHandler(this.key0_Click);
            this.key5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key5.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key5.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key6
            // 
            this.key6.BackColor = System.Drawing.SystemColors.Control;
            this.key6.ContextMenuStrip = this.KeysMenu;
            this.key6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key6.Location = new System.Drawing.Point(6, 138);
            this.key6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key6.Name = "key6";
            this.key6.Size = new System.Drawing.Size(66, 58);
            this.key6.TabIndex = 7;
            this.key6.TabStop = false;
            this.key6.Text = "Key 6";
            this.key6.UseVisualStyleBackColor = true;
            this.key6.Click += new System.EventHandler(this.key0_Click);
            this.key6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key6.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key6.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key8
            // 
            this.key8.BackColor = System.Drawing.SystemColors.Control;
            this.key8.ContextMenuStrip = this.KeysMenu;
            this.key8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key8.Location = new System.Drawing.Point(146, 138);
            this.key8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key8.Name = "key8";
            this.key8.Size = new System.Drawing.Size(66, 58);
            this.key8.TabIndex = 9;
            this.key8.TabStop = false;
            this.key8.Tag = "";
            this.key8.Text = "Key 8";
            this.key8.UseVisualStyleBackColor = true;
            this.key8.Click += new System.EventHandler(this.key0_Click);
            this.key8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key8.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key8.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key11
            // 
            this.key11.BackColor = System.Drawing.SystemColors.Control;
            this.key11.ContextMenuStrip = this.KeysMenu;
            this.key11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key11.Location = new System.Drawing.Point(146, 200);
            this.key11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key11.Name = "key11";
            this.key11.Size = new System.Drawing.Size(66, 58);
            this.key11.TabIndex = 12;
            this.key11.TabStop = false;
            this.key11.Tag = "";
            this.key11.Text = "Key 11";
            this.key11.UseVisualStyleBackColor = true;
            this.key11.Click += new System.EventHandler(this.key0_Click);
            this.key11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key11.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key11.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key9
            // 
            this.key9.BackColor = System.Drawing.SystemColors.Control;
            this.key9.ContextMenuStrip = this.KeysMenu;
            this.key9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key9.Location = new System.Drawing.Point(6, 200);
            this.key9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key9.Name = "key9";
            this.key9.Size = new System.Drawing.Size(66, 58);
            this.key9.TabIndex = 10;
            this.key9.TabStop = false;
            this.key9.Text = "Key 9";
            this.key9.UseVisualStyleBackColor = true;
            this.key9.Click += new System.EventHandler(this.key0_Click);
            this.key9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key9.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key9.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key10
            // 
            this.key10.BackColor = System.Drawing.SystemColors.Control;
            this.key10.ContextMenuStrip = this.KeysMenu;
            this.key10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key10.Location = new System.Drawing.Point(76, 200);
            this.key10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key10.Name = "key10";
            this.key10.Size = new System.Drawing.Size(66, 58);
            this.key10.TabIndex = 11;
            this.key10.TabStop = false;
            this.key10.Text = "Key 10";
            this.key10.UseVisualStyleBackColor = true;
            this.key10.Click += new System.EventHandler(this.key0_Click);
            this.key10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key10.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key10.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key40
            // 
            this.key40.BackColor = System.Drawing.SystemColors.Control;
            this.key40.ContextMenuStrip = this.KeysMenu;
            this.key40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key40.Location = new System.Drawing.Point(6, 16);
            this.key40.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key40.Name = "key40";
            this.key40.Size = new System.Drawing.Size(66, 58);
            this.key40.TabIndex = 1;
            this.key40.TabStop = false;
            this.key40.Tag = "";
            this.key40.Text = "Key 40";
            this.key40.UseVisualStyleBackColor = true;
            this.key40.Click += new System.EventHandler(this.key0_Click);
            this.key40.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key40.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key40.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key43
            // 
            this.key43.BackColor = System.Drawing.SystemColors.Control;
            this.key43.ContextMenuStrip = this.KeysMenu;
            this.key43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key43.Location = new System.Drawing.Point(230, 16);
            this.key43.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key43.Name = "key43";
            this.key43.Size = new System.Drawing.Size(66, 58);
            this.key43.TabIndex = 4;
            this.key43.TabStop = false;
            this.key43.Tag = "";
            this.key43.Text = "Key 43";
            this.key43.UseVisualStyleBackColor = true;
            this.key43.Click += new System.EventHandler(this.key0_Click);
            this.key43.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key43.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key43.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key41
            // 
            this.key41.BackColor = System.Drawing.SystemColors.Control;
            this.key41.ContextMenuStrip = this.KeysMenu;
            this.key41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key41.Location = new System.Drawing.Point(76, 16);
            this.key41.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key41.Name = "key41";
            this.key41.Size = new System.Drawing.Size(66, 58);
            this.key41.TabIndex = 2;
            this.key41.TabStop = false;
            this.key41.Text = "Key 41";
            this.key41.UseVisualStyleBackColor = true;
            this.key41.Click += new System.EventHandler(this.key0_Click);
            this.key41.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key41.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key41.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key44
            // 
            this.key44.BackColor = System.Drawing.SystemColors.Control;
            this.key44.ContextMenuStrip = this.KeysMenu;
            this.key44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key44.Location = new System.Drawing.Point(300, 16);
            this.key44.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key44.Name = "key44";
            this.key44.Size = new System.Drawing.Size(66, 58);
            this.key44.TabIndex = 5;
            this.key44.TabStop = false;
            this.key44.Text = "Key 44";
            this.key44.UseVisualStyleBackColor = true;
            this.key44.Click += new System.EventHandler(this.key0_Click);
            this.key44.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key44.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key44.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key42
            // 
            this.key42.BackColor = System.Drawing.SystemColors.Control;
            this.key42.ContextMenuStrip = this.KeysMenu;
            this.key42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key42.Location = new System.Drawing.Point(146, 16);
            this.key42.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key42.Name = "key42";
            this.key42.Size = new System.Drawing.Size(66, 58);
            this.key42.TabIndex = 3;
            this.key42.TabStop = false;
            this.key42.Text = "Key 42";
            this.key42.UseVisualStyleBackColor = true;
            this.key42.Click += new System.EventHandler(this.key0_Click);
            this.key42.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key42.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key42.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key45
            // 
            this.key45.BackColor = System.Drawing.SystemColors.Control;
            this.key45.ContextMenuStrip = this.KeysMenu;
            this.key45.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key45.Location = new System.Drawing.Point(370, 16);
            this.key45.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key45.Name = "key45";
            this.key45.Size = new System.Drawing.Size(66, 58);
            this.key45.TabIndex = 6;
            this.key45.TabStop = false;
            this.key45.Text = "Key 45";
            this.key45.UseVisualStyleBackColor = true;
            this.key45.Click += new System.EventHandler(this.key0_Click);
            this.key45.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key45.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key45.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // grupa4
            // 
            this.grupa4.ContextMenuStrip = this.groupMenu;
            this.grupa4.Controls.Add(this.selR);
            this.grupa4.Controls.Add(this.selL);
            this.grupa4.Controls.Add(this.selT);
            this.grupa4.Controls.Add(this.selB);
            this.grupa4.Controls.Add(this.key45);
            this.grupa4.Controls.Add(this.key42);
            this.grupa4.Controls.Add(this.key44);
            this.grupa4.Controls.Add(this.key41);
            this.grupa4.Controls.Add(this.key43);
            this.grupa4.Controls.Add(this.key40);
            this.grupa4.ForeColor = System.Drawing.SystemColors.Window;
            this.grupa4.Location = new System.Drawing.Point(7, 292);
            this.grupa4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa4.Name = "grupa4";
            this.grupa4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa4.Size = new System.Drawing.Size(442, 80);
            this.grupa4.TabIndex = 1;
            this.grupa4.TabStop = false;
            this.grupa4.Text = "Klawisze globalne";
            // 
            // groupMenu
            // 
            this.groupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wyczyscGrupeToolStripMenuItem});
            this.groupMenu.Name = "groupMenu";
            this.groupMenu.Size = new System.Drawing.Size(154, 26);
            this.groupMenu.Opening += new System.ComponentModel.CancelEventHandler(this.groupMenu_Opening);
            // 
            // wyczyscGrupeToolStripMenuItem
            // 
            this.wyczyscGrupeToolStripMenuItem.Name = "wyczyscGrupeToolStripMenuItem";
            this.wyczyscGrupeToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.wyczyscGrupeToolStripMenuItem.Text = "Wyczyść grupę";
            this.wyczyscGrupeToolStripMenuItem.Click += new System.EventHandler(this.wyczyscGrupeToolStripMenuItem_Click);
            // 
            // selR
            // 
            this.selR.BackColor = System.Drawing.Color.Black;
            this.selR.Location = new System.Drawing.Point(286, 32);
            this.selR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selR.Name = "selR";
            this.selR.Size = new System.Drawing.Size(10, 31);
            this.selR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.selR.TabIndex = 13;
            this.selR.TabStop = false;
            this.selR.Visible = false;
            // 
            // selL
            // 
            this.selL.BackColor = System.Drawing.Color.Black;
            this.selL.Location = new System.Drawing.Point(230, 32);
            this.selL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selL.Name = "selL";
            this.selL.Size = new System.Drawing.Size(10, 31);
            this.selL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.selL.TabIndex = 13;
            this.selL.TabStop = false;
            this.selL.Visible = false;
            // 
            // selT
            // 
            this.selT.BackColor = System.Drawing.Color.Black;
            this.selT.Location = new System.Drawing.Point(230, 16);
            this.selT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selT.Name = "selT";
            this.selT.Size = new System.Drawing.Size(55, 9);
            this.selT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.selT.TabIndex = 13;
            this.selT.TabStop = false;
            this.selT.Visible = false;
            // 
            // selB
            // 
            this.selB.BackColor = System.Drawing.Color.Black;
            this.selB.Location = new System.Drawing.Point(230, 64);
            this.selB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.selB.Name = "selB";
            this.selB.Size = new System.Drawing.Size(55, 9);
            this.selB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.selB.TabIndex = 13;
            this.selB.TabStop = false;
            this.selB.Visible = false;
            // 
            // grupa1
            // 
            this.grupa1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grupa1.ContextMenuStrip = this.groupMenu;
            this.grupa1.Controls.Add(this.key10);
            this.grupa1.Controls.Add(this.key6);
            this.grupa1.Controls.Add(this.key2);
            this.grupa1.Controls.Add(this.key9);
            this.grupa1.Controls.Add(this.key5);
            this.grupa1.Controls.Add(this.key1);
            this.grupa1.Controls.Add(this.key11);
            this.grupa1.Controls.Add(this.key7);
            this.grupa1.Controls.Add(this.key3);
            this.grupa1.Controls.Add(this.key8);
            this.grupa1.Controls.Add(this.key4);
            this.grupa1.Controls.Add(this.key0);
            this.grupa1.ForeColor = System.Drawing.SystemColors.Window;
            this.grupa1.Location = new System.Drawing.Point(7, 26);
            this.grupa1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa1.Name = "grupa1";
            this.grupa1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa1.Size = new System.Drawing.Size(218, 264);
            this.grupa1.TabIndex = 4;
            this.grupa1.TabStop = false;
            // 
            // grupa2
            // 
            this.grupa2.ContextMenuStrip = this.groupMenu;
            this.grupa2.Controls.Add(this.key22);
            this.grupa2.Controls.Add(this.key18);
            this.grupa2.Controls.Add(this.key14);
            this.grupa2.Controls.Add(this.key21);
            this.grupa2.Controls.Add(this.key17);
            this.grupa2.Controls.Add(this.key13);
            this.grupa2.Controls.Add(this.key23);
            this.grupa2.Controls.Add(this.key19);
            this.grupa2.Controls.Add(this.key15);
            this.grupa2.Controls.Add(this.key20);
            this.grupa2.Controls.Add(this.key16);
            this.grupa2.Controls.Add(this.key12);
            this.grupa2.ForeColor = System.Drawing.SystemColors.Window;
            this.grupa2.Location = new System.Drawing.Point(231, 26);
            this.grupa2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa2.Name = "grupa2";
            this.grupa2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa2.Size = new System.Drawing.Size(218, 264);
            this.grupa2.TabIndex = 5;
            this.grupa2.TabStop = false;
            // 
            // key22
            // 
            this.key22.BackColor = System.Drawing.SystemColors.Control;
            this.key22.ContextMenuStrip = this.KeysMenu;
            this.key22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key22.Location = new System.Drawing.Point(76, 200);
            this.key22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key22.Name = "key22";
            this.key22.Size = new System.Drawing.Size(66, 58);
            this.key22.TabIndex = 11;
            this.key22.TabStop = false;
            this.key22.Text = "Key 22";
            this.key22.UseVisualStyleBackColor = true;
            this.key22.Click += new System.EventHandler(this.key0_Click);
            this.key22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key22.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key22.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key18
            // 
            this.key18.BackColor = System.Drawing.SystemColors.Control;
            this.key18.ContextMenuStrip = this.KeysMenu;
            this.key18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key18.Location = new System.Drawing.Point(6, 138);
            this.key18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key18.Name = "key18";
            this.key18.Size = new System.Drawing.Size(66, 58);
            this.key18.TabIndex = 7;
            this.key18.TabStop = false;
            this.key18.Text = "Key 18";
            this.key18.UseVisualStyleBackColor = true;
            this.key18.Click += new System.EventHandler(this.key0_Click);
            this.key18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key18.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key18.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key14
            // 
            this.key14.BackColor = System.Drawing.SystemColors.Control;
            this.key14.ContextMenuStrip = this.KeysMenu;
            this.key14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key14.Location = new System.Drawing.Point(146, 14);
            this.key14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key14.Name = "key14";
            this.key14.Size = new System.Drawing.Size(66, 58);
            this.key14.TabIndex = 3;
            this.key14.TabStop = false;
            this.key14.Text = "Key 14";
            this.key14.UseVisualStyleBackColor = true;
            this.key14.Click += new System.EventHandler(this.key0_Click);
            this.key14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key14.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key14.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key21
            // 
            this.key21.BackColor = System.Drawing.SystemColors.Control;
            this.key21.ContextMenuStrip = this.KeysMenu;
            this.key21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key21.Location = new System.Drawing.Point(6, 200);
            this.key21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key21.Name = "key21";
            this.key21.Size = new System.Drawing.Size(66, 58);
            this.key21.TabIndex = 10;
            this.key21.TabStop = false;
            this.key21.Text = "Key 21";
            this.key21.UseVisualStyleBackColor = true;
            this.key21.Click += new System.EventHandler(this.key0_Click);
            this.key21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key21.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key21.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key17
            // 
            this.key17.BackColor = System.Drawing.SystemColors.Control;
            this.key17.ContextMenuStrip = this.KeysMenu;
            this.key17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key17.Location = new System.Drawing.Point(146, 76);
            this.key17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key17.Name = "key17";
            this.key17.Size = new System.Drawing.Size(66, 58);
            this.key17.TabIndex = 6;
            this.key17.TabStop = false;
            this.key17.Text = "Key 17";
            this.key17.UseVisualStyleBackColor = true;
            this.key17.Click += new System.EventHandler(this.key0_Click);
            this.key17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key17.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key17.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key13
            // 
            this.key13.BackColor = System.Drawing.SystemColors.Control;
            this.key13.ContextMenuStrip = this.KeysMenu;
            this.key13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key13.Location = new System.Drawing.Point(76, 14);
            this.key13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key13.Name = "key13";
            this.key13.Size = new System.Drawing.Size(66, 58);
            this.key13.TabIndex = 2;
            this.key13.TabStop = false;
            this.key13.Text = "Key 13";
            this.key13.UseVisualStyleBackColor = true;
            this.key13.Click += new System.EventHandler(this.key0_Click);
            this.key13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key13.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key13.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key23
            // 
            this.key23.BackColor = System.Drawing.SystemColors.Control;
            this.key23.ContextMenuStrip = this.KeysMenu;
            this.key23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key23.Location = new System.Drawing.Point(146, 200);
            this.key23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key23.Name = "key23";
            this.key23.Size = new System.Drawing.Size(66, 58);
            this.key23.TabIndex = 12;
            this.key23.TabStop = false;
            this.key23.Tag = "";
            this.key23.Text = "Key 23";
            this.key23.UseVisualStyleBackColor = true;
            this.key23.Click += new System.EventHandler(this.key0_Click);
            this.key23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key23.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key23.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key19
            // 
            this.key19.BackColor = System.Drawing.SystemColors.Control;
            this.key19.ContextMenuStrip = this.KeysMenu;
            this.key19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key19.Location = new System.Drawing.Point(76, 138);
            this.key19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key19.Name = "key19";
            this.key19.Size = new System.Drawing.Size(66, 58);
            this.key19.TabIndex = 8;
            this.key19.TabStop = false;
            this.key19.Tag = "";
            this.key19.Text = "Key 19";
            this.key19.UseVisualStyleBackColor = true;
            this.key19.Click += new System.EventHandler(this.key0_Click);
            this.key19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key19.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key19.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key15
            // 
            this.key15.BackColor = System.Drawing.SystemColors.Control;
            this.key15.ContextMenuStrip = this.KeysMenu;
            this.key15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key15.Location = new System.Drawing.Point(6, 76);
            this.key15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key15.Name = "key15";
            this.key15.Size = new System.Drawing.Size(66, 58);
            this.key15.TabIndex = 4;
            this.key15.TabStop = false;
            this.key15.Tag = "";
            this.key15.Text = "Key 15";
            this.key15.UseVisualStyleBackColor = true;
            this.key15.Click += new System.EventHandler(this.key0_Click);
            this.key15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key15.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key15.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key20
            // 
            this.key20.BackColor = System.Drawing.SystemColors.Control;
            this.key20.ContextMenuStrip = this.KeysMenu;
            this.key20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key20.Location = new System.Drawing.Point(146, 138);
            this.key20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key20.Name = "key20";
            this.key20.Size = new System.Drawing.Size(66, 58);
            this.key20.TabIndex = 9;
            this.key20.TabStop = false;
            this.key20.Tag = "";
            this.key20.Text = "Key 20";
            this.key20.UseVisualStyleBackColor = true;
            this.key20.Click += new System.EventHandler(this.key0_Click);
            this.key20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key20.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key20.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key16
            // 
            this.key16.BackColor = System.Drawing.SystemColors.Control;
            this.key16.ContextMenuStrip = this.KeysMenu;
            this.key16.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.key16.FlatAppearance.BorderSize = 3;
            this.key16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key16.Location = new System.Drawing.Point(76, 76);
            this.key16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key16.Name = "key16";
            this.key16.Size = new System.Drawing.Size(66, 58);
            this.key16.TabIndex = 5;
            this.key16.TabStop = false;
            this.key16.Tag = "";
            this.key16.Text = "Key 16";
            this.key16.UseVisualStyleBackColor = true;
            this.key16.Click += new System.EventHandler(this.key0_Click);
            this.key16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key16.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key16.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key12
            // 
            this.key12.BackColor = System.Drawing.SystemColors.Control;
            this.key12.ContextMenuStrip = this.KeysMenu;
            this.key12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key12.Location = new System.Drawing.Point(6, 14);
            this.key12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key12.Name = "key12";
            this.key12.Size = new System.Drawing.Size(66, 58);
            this.key12.TabIndex = 1;
            this.key12.TabStop = false;
            this.key12.Tag = "";
            this.key12.Text = "Key 12";
            this.key12.UseVisualStyleBackColor = true;
            this.key12.Click += new System.EventHandler(this.key0_Click);
            this.key12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key12.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key12.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // grupa3
            // 
            this.grupa3.ContextMenuStrip = this.groupMenu;
            this.grupa3.Controls.Add(this.key34);
            this.grupa3.Controls.Add(this.key30);
            this.grupa3.Controls.Add(this.key26);
            this.grupa3.Controls.Add(this.key33);
            this.grupa3.Controls.Add(this.key29);
            this.grupa3.Controls.Add(this.key25);
            this.grupa3.Controls.Add(this.key35);
            this.grupa3.Controls.Add(this.key31);
            this.grupa3.Controls.Add(this.key27);
            this.grupa3.Controls.Add(this.key32);
            this.grupa3.Controls.Add(this.key28);
            this.grupa3.Controls.Add(this.key24);
            this.grupa3.ForeColor = System.Drawing.SystemColors.Window;
            this.grupa3.Location = new System.Drawing.Point(455, 26);
            this.grupa3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa3.Name = "grupa3";
            this.grupa3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa3.Size = new System.Drawing.Size(218, 264);
            this.grupa3.TabIndex = 6;
            this.grupa3.TabStop = false;
            // 
            // key34
            // 
            this.key34.BackColor = System.Drawing.SystemColors.Control;
            this.key34.ContextMenuStrip = this.KeysMenu;
            this.key34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key34.Location = new System.Drawing.Point(76, 200);
            this.key34.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key34.Name = "key34";
            this.key34.Size = new System.Drawing.Size(66, 58);
            this.key34.TabIndex = 11;
            this.key34.TabStop = false;
            this.key34.Text = "Key 34";
            this.key34.UseVisualStyleBackColor = true;
            this.key34.Click += new System.EventHandler(this.key0_Click);
            this.key34.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key34.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key34.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key30
            // 
            this.key30.BackColor = System.Drawing.SystemColors.Control;
            this.key30.ContextMenuStrip = this.KeysMenu;
            this.key30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key30.Location = new System.Drawing.Point(6, 138);
            this.key30.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key30.Name = "key30";
            this.key30.Size = new System.Drawing.Size(66, 58);
            this.key30.TabIndex = 7;
            this.key30.TabStop = false;
            this.key30.Text = "Key 30";
            this.key30.UseVisualStyleBackColor = true;
            this.key30.Click += new System.EventHandler(this.key0_Click);
            this.key30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key30.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key30.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key26
            // 
            this.key26.BackColor = System.Drawing.SystemColors.Control;
            this.key26.ContextMenuStrip = this.KeysMenu;
            this.key26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key26.Location = new System.Drawing.Point(146, 14);
            this.key26.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key26.Name = "key26";
            this.key26.Size = new System.Drawing.Size(66, 58);
            this.key26.TabIndex = 3;
            this.key26.TabStop = false;
            this.key26.Text = "Key 26";
            this.key26.UseVisualStyleBackColor = true;
            this.key26.Click += new System.EventHandler(this.key0_Click);
            this.key26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key26.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key26.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key33
            // 
            this.key33.BackColor = System.Drawing.SystemColors.Control;
            this.key33.ContextMenuStrip = this.KeysMenu;
            this.key33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key33.Location = new System.Drawing.Point(6, 200);
            this.key33.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key33.Name = "key33";
            this.key33.Size = new System.Drawing.Size(66, 58);
            this.key33.TabIndex = 10;
            this.key33.TabStop = false;
            this.key33.Text = "Key 33";
            this.key33.UseVisualStyleBackColor = true;
            this.key33.Click += new System.EventHandler(this.key0_Click);
            this.key33.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key33.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key33.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key29
            // 
            this.key29.BackColor = System.Drawing.SystemColors.Control;
            this.key29.ContextMenuStrip = this.KeysMenu;
            this.key29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key29.Location = new System.Drawing.Point(146, 76);
            this.key29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key29.Name = "key29";
            this.key29.Size = new System.Drawing.Size(66, 58);
            this.key29.TabIndex = 6;
            this.key29.TabStop = false;
            this.key29.Text = "Key 29";
            this.key29.UseVisualStyleBackColor = true;
            this.key29.Click += new System.EventHandler(this.key0_Click);
            this.key29.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key29.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key29.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key25
            // 
            this.key25.BackColor = System.Drawing.SystemColors.Control;
            this.key25.ContextMenuStrip = this.KeysMenu;
            this.key25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key25.Location = new System.Drawing.Point(76, 14);
            this.key25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key25.Name = "key25";
            this.key25.Size = new System.Drawing.Size(66, 58);
            this.key25.TabIndex = 2;
            this.key25.TabStop = false;
            this.key25.Text = "Key 25";
            this.key25.UseVisualStyleBackColor = true;
            this.key25.Click += new System.EventHandler(this.key0_Click);
            this.key25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key25.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key25.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key35
            // 
            this.key35.BackColor = System.Drawing.SystemColors.Control;
            this.key35.ContextMenuStrip = this.KeysMenu;
            this.key35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key35.Location = new System.Drawing.Point(146, 200);
            this.key35.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key35.Name = "key35";
            this.key35.Size = new System.Drawing.Size(66, 58);
            this.key35.TabIndex = 12;
            this.key35.TabStop = false;
            this.key35.Tag = "";
            this.key35.Text = "Key 35";
            this.key35.UseVisualStyleBackColor = true;
            this.key35.Click += new System.EventHandler(this.key0_Click);
            this.key35.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key35.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key35.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key31
            // 
            this.key31.BackColor = System.Drawing.SystemColors.Control;
            this.key31.ContextMenuStrip = this.KeysMenu;
            this.key31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key31.Location = new System.Drawing.Point(76, 138);
            this.key31.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key31.Name = "key31";
            this.key31.Size = new System.Drawing.Size(66, 58);
            this.key31.TabIndex = 8;
            this.key31.TabStop = false;
            this.key31.Tag = "";
            this.key31.Text = "Key 31";
            this.key31.UseVisualStyleBackColor = true;
            this.key31.Click += new System.EventHandler(this.key0_Click);
            this.key31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key31.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key31.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key27
            // 
            this.key27.BackColor = System.Drawing.SystemColors.Control;
            this.key27.ContextMenuStrip = this.KeysMenu;
            this.key27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key27.Location = new System.Drawing.Point(6, 76);
            this.key27.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key27.Name = "key27";
            this.key27.Size = new System.Drawing.Size(66, 58);
            this.key27.TabIndex = 4;
            this.key27.TabStop = false;
            this.key27.Tag = "";
            this.key27.Text = "Key 27";
            this.key27.UseVisualStyleBackColor = true;
            this.key27.Click += new System.EventHandler(this.key0_Click);
            this.key27.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key27.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key27.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key32
            // 
            this.key32.BackColor = System.Drawing.SystemColors.Control;
            this.key32.ContextMenuStrip = this.KeysMenu;
            this.key32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key32.Location = new System.Drawing.Point(146, 138);
            this.key32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key32.Name = "key32";
            this.key32.Size = new System.Drawing.Size(66, 58);
            this.key32.TabIndex = 9;
            this.key32.TabStop = false;
            this.key32.Tag = "";
            this.key32.Text = "Key 32";
            this.key32.UseVisualStyleBackColor = true;
            this.key32.Click += new System.EventHandler(this.key0_Click);
            this.key32.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key32.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key32.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key28
            // 
            this.key28.BackColor = System.Drawing.SystemColors.Control;
            this.key28.ContextMenuStrip = this.KeysMenu;
            this.key28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key28.Location = new System.Drawing.Point(76, 76);
            this.key28.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key28.Name = "key28";
            this.key28.Size = new System.Drawing.Size(66, 58);
            this.key28.TabIndex = 5;
            this.key28.TabStop = false;
            this.key28.Tag = "";
            this.key28.Text = "Key 28";
            this.key28.UseVisualStyleBackColor = false;
            this.key28.Click += new System.EventHandler(this.key0_Click);
            this.key28.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key28.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key28.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key24
            // 
            this.key24.BackColor = System.Drawing.SystemColors.Control;
            this.key24.ContextMenuStrip = this.KeysMenu;
            this.key24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key24.Location = new System.Drawing.Point(6, 14);
            this.key24.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key24.Name = "key24";
            this.key24.Size = new System.Drawing.Size(66, 58);
            this.key24.TabIndex = 1;
            this.key24.TabStop = false;
            this.key24.Tag = "";
            this.key24.Text = "Key 24";
            this.key24.UseVisualStyleBackColor = true;
            this.key24.Click += new System.EventHandler(this.key0_Click);
            this.key24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.key0_MouseDown);
            this.key24.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key24.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // grupa6
            // 
            this.grupa6.Controls.Add(this.key48);
            this.grupa6.Controls.Add(this.key47);
            this.grupa6.Controls.Add(this.key49);
            this.grupa6.Controls.Add(this.key46);
            this.grupa6.ForeColor = System.Drawing.SystemColors.Window;
            this.grupa6.Location = new System.Drawing.Point(679, 26);
            this.grupa6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa6.Name = "grupa6";
            this.grupa6.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa6.Size = new System.Drawing.Size(78, 264);
            this.grupa6.TabIndex = 3;
            this.grupa6.TabStop = false;
            this.grupa6.Text = "Pilot";
            // 
            // key48
            // 
            this.key48.BackColor = System.Drawing.SystemColors.Control;
            this.key48.ContextMenuStrip = this.PilotMenu;
            this.key48.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key48.Location = new System.Drawing.Point(6, 138);
            this.key48.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key48.Name = "key48";
            this.key48.Size = new System.Drawing.Size(66, 58);
            this.key48.TabIndex = 3;
            this.key48.TabStop = false;
            this.key48.Text = "Key 48";
            this.key48.UseVisualStyleBackColor = true;
            this.key48.Click += new System.EventHandler(this.key0_Click);
            this.key48.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key48.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // PilotMenu
            // 
            this.PilotMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zmienNazweToolStripMenuItem});
            this.PilotMenu.Name = "PilotMenu";
            this.PilotMenu.Size = new System.Drawing.Size(145, 26);
            this.PilotMenu.Opening += new System.ComponentModel.CancelEventHandler(this.PilotMenu_Opening);
            // 
            // zmienNazweToolStripMenuItem
            // 
            this.zmienNazweToolStripMenuItem.Name = "zmienNazweToolStripMenuItem";
            this.zmienNazweToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.zmienNazweToolStripMenuItem.Text = "Zmień nazwę";
            this.zmienNazweToolStripMenuItem.Click += new System.EventHandler(this.zmienNazweToolStripMenuItem_Click);
            // 
            // key47
            // 
            this.key47.BackColor = System.Drawing.SystemColors.Control;
            this.key47.ContextMenuStrip = this.PilotMenu;
            this.key47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key47.Location = new System.Drawing.Point(6, 76);
            this.key47.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key47.Name = "key47";
            this.key47.Size = new System.Drawing.Size(66, 58);
            this.key47.TabIndex = 2;
            this.key47.TabStop = false;
            this.key47.Text = "Key 47";
            this.key47.UseVisualStyleBackColor = true;
            this.key47.Click += new System.EventHandler(this.key0_Click);
            this.key47.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key47.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key49
            // 
            this.key49.BackColor = System.Drawing.SystemColors.Control;
            this.key49.ContextMenuStrip = this.PilotMenu;
            this.key49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key49.Location = new System.Drawing.Point(6, 200);
            this.key49.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key49.Name = "key49";
            this.key49.Size = new System.Drawing.Size(66, 58);
            this.key49.TabIndex = 4;
            this.key49.TabStop = false;
            this.key49.Tag = "";
            this.key49.Text = "Key 49";
            this.key49.UseVisualStyleBackColor = true;
            this.key49.Click += new System.EventHandler(this.key0_Click);
            this.key49.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key49.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // key46
            // 
            this.key46.BackColor = System.Drawing.SystemColors.Control;
            this.key46.ContextMenuStrip = this.PilotMenu;
            this.key46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.key46.Location = new System.Drawing.Point(6, 14);
            this.key46.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.key46.Name = "key46";
            this.key46.Size = new System.Drawing.Size(66, 58);
            this.key46.TabIndex = 1;
            this.key46.TabStop = false;
            this.key46.Tag = "";
            this.key46.Text = "Key 46";
            this.key46.UseVisualStyleBackColor = true;
            this.key46.Click += new System.EventHandler(this.key0_Click);
            this.key46.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.key46.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // buttonZawszeNaWierzchu
            // 
            this.buttonZawszeNaWierzchu.BackColor = System.Drawing.SystemColors.Control;
            this.buttonZawszeNaWierzchu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonZawszeNaWierzchu.Location = new System.Drawing.Point(78, 15);
            this.buttonZawszeNaWierzchu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonZawszeNaWierzchu.Name = "buttonZawszeNaWierzchu";
            this.buttonZawszeNaWierzchu.Size = new System.Drawing.Size(66, 58);
            this.buttonZawszeNaWierzchu.TabIndex = 2;
            this.buttonZawszeNaWierzchu.Tag = "";
            this.buttonZawszeNaWierzchu.Text = "TOP";
            this.buttonZawszeNaWierzchu.UseVisualStyleBackColor = true;
            this.buttonZawszeNaWierzchu.Click += new System.EventHandler(this.key0_Click);
            this.buttonZawszeNaWierzchu.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.buttonZawszeNaWierzchu.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // buttonUkryj
            // 
            this.buttonUkryj.BackColor = System.Drawing.SystemColors.Control;
            this.buttonUkryj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonUkryj.Location = new System.Drawing.Point(6, 15);
            this.buttonUkryj.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonUkryj.Name = "buttonUkryj";
            this.buttonUkryj.Size = new System.Drawing.Size(66, 58);
            this.buttonUkryj.TabIndex = 1;
            this.buttonUkryj.Tag = "";
            this.buttonUkryj.Text = "UKRYJ";
            this.buttonUkryj.UseVisualStyleBackColor = true;
            this.buttonUkryj.Click += new System.EventHandler(this.key0_Click);
            this.buttonUkryj.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.buttonUkryj.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // grupa5
            // 
            this.grupa5.Controls.Add(this.buttonUkryj);
            this.grupa5.Controls.Add(this.button_testPrzekaznikow);
            this.grupa5.Controls.Add(this.buttonZawszeNaWierzchu);
            this.grupa5.Controls.Add(this.buttonMacroRun);
            this.grupa5.ForeColor = System.Drawing.SystemColors.Window;
            this.grupa5.Location = new System.Drawing.Point(455, 293);
            this.grupa5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa5.Name = "grupa5";
            this.grupa5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grupa5.Size = new System.Drawing.Size(302, 79);
            this.grupa5.TabIndex = 2;
            this.grupa5.TabStop = false;
            // 
            // button_testPrzekaznikow
            // 
            this.button_testPrzekaznikow.BackColor = System.Drawing.SystemColors.Control;
            this.button_testPrzekaznikow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_testPrzekaznikow.Location = new System.Drawing.Point(150, 15);
            this.button_testPrzekaznikow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_testPrzekaznikow.Name = "button_testPrzekaznikow";
            this.button_testPrzekaznikow.Size = new System.Drawing.Size(66, 58);
            this.button_testPrzekaznikow.TabIndex = 3;
            this.button_testPrzekaznikow.Tag = "";
            this.button_testPrzekaznikow.Text = "Test przekaźników";
            this.button_testPrzekaznikow.UseVisualStyleBackColor = true;
            this.button_testPrzekaznikow.Visible = false;
            this.button_testPrzekaznikow.Click += new System.EventHandler(this.key0_Click);
            // 
            // buttonMacroRun
            // 
            this.buttonMacroRun.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMacroRun.Enabled = false;
            this.buttonMacroRun.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonMacroRun.Location = new System.Drawing.Point(230, 15);
            this.buttonMacroRun.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonMacroRun.Name = "buttonMacroRun";
            this.buttonMacroRun.Size = new System.Drawing.Size(66, 58);
            this.buttonMacroRun.TabIndex = 4;
            this.buttonMacroRun.Tag = "";
            this.buttonMacroRun.Text = "MAKRO START";
            this.buttonMacroRun.UseVisualStyleBackColor = true;
            this.buttonMacroRun.Click += new System.EventHandler(this.key0_Click);
            this.buttonMacroRun.MouseLeave += new System.EventHandler(this.Key_MouseLeave);
            this.buttonMacroRun.MouseHover += new System.EventHandler(this.Key_MouseHover);
            // 
            // timer_testPrzekaznikow
            // 
            this.timer_testPrzekaznikow.Interval = 99;
            this.timer_testPrzekaznikow.Tick += new System.EventHandler(this.timer_testPrzekaznikow_Tick);
            // 
            // labelKomendDoWyslania
            // 
            this.labelKomendDoWyslania.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKomendDoWyslania.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.labelKomendDoWyslania.ContextMenuStrip = this.KolejkaMenu;
            this.labelKomendDoWyslania.ForeColor = System.Drawing.SystemColors.Window;
            this.labelKomendDoWyslania.Location = new System.Drawing.Point(597, 1);
            this.labelKomendDoWyslania.Name = "labelKomendDoWyslania";
            this.labelKomendDoWyslania.Size = new System.Drawing.Size(45, 24);
            this.labelKomendDoWyslania.TabIndex = 11;
            this.labelKomendDoWyslania.Text = "K: 0000";
            this.labelKomendDoWyslania.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // KolejkaMenu
            // 
            this.KolejkaMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiWyczyscKolejkeKomend,
            this.tsmiWyczyscKolejkeMakr,
            this.tsmiAnulujWszystkie});
            this.KolejkaMenu.Name = "KolejkaMenu";
            this.KolejkaMenu.Size = new System.Drawing.Size(207, 70);
            this.KolejkaMenu.Opening += new System.ComponentModel.CancelEventHandler(this.KolejkaMenu_Opening);
            // 
            // tsmiWyczyscKolejkeKomend
            // 
            this.tsmiWyczyscKolejkeKomend.Name = "tsmiWyczyscKolejkeKomend";
            this.tsmiWyczyscKolejkeKomend.Size = new System.Drawing.Size(206, 22);
            this.tsmiWyczyscKolejkeKomend.Text = "Wyczyść kolejkę komend";
            this.tsmiWyczyscKolejkeKomend.Click += new System.EventHandler(this.tsmiWyczyscKolejkeKomend_Click);
            // 
            // tsmiWyczyscKolejkeMakr
            // 
            this.tsmiWyczyscKolejkeMakr.Name = "tsmiWyczyscKolejkeMakr";
            this.tsmiWyczyscKolejkeMakr.Size = new System.Drawing.Size(206, 22);
            this.tsmiWyczyscKolejkeMakr.Text = "Wyczyść kolejkę makr";
            this.tsmiWyczyscKolejkeMakr.Click += new System.EventHandler(this.tsmiWyczyscKolejkeMakr_Click);
            // 
            // tsmiAnulujWszystkie
            // 
            this.tsmiAnulujWszystkie.Name = "tsmiAnulujWszystkie";
            this.tsmiAnulujWszystkie.Size = new System.Drawing.Size(206, 22);
            this.tsmiAnulujWszystkie.Text = "Anuluj wszysktie";
            this.tsmiAnulujWszystkie.Click += new System.EventHandler(this.tsmiAnulujWszystkie_Click);
            // 
            // openSettings
            // 
            this.openSettings.DefaultExt = "*.ini";
            this.openSettings.FileName = "Ustawienia RalleRo.ini";
            this.openSettings.Filter = "Plik z ustawieniami |*.ini";
            // 
            // saveSettings
            // 
            this.saveSettings.DefaultExt = "*.ini";
            this.saveSettings.FileName = "Ustawienia RalleRo.ini";
            this.saveSettings.Filter = "Plik z ustawieniami |*.ini";
            //
            // timerMiganie
            //
            this.timerMiganie.Interval = 5;
            this.timerMiganie.Tick += new System.EventHandler(this.timerMiganie_Tick);
            // 
            // timerZaznaczenie
            // 
            this.timerZaznaczenie.Interval = 1000;
            this.timerZaznaczenie.Tick += new System.EventHandler(this.timerZaznaczenie_Tick);
            // 
            // bwMacro
            // 
            this.bwMacro.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwMacro_DoWork);
            this.bwMacro.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwMacro_RunWorkerCompleted);
            // 
            // bwZaplanowaneMacro
            // 
            this.bwZaplanowaneMacro.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZaplanowaneMacro_DoWork);
            this.bwZaplanowaneMacro.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZaplanowaneMacro_RunWorkerCompleted);
            // 
            // bwKolejkaMakr
            // 
            this.bwKolejkaMakr.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwKolejkaMakr_DoWork);
            this.bwKolejkaMakr.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwKolejkaMakr_RunWorkerCompleted);
            // 
            // labelKolejkaMakro
            // 
            this.labelKolejkaMakro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKolejkaMakro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.labelKolejkaMakro.ContextMenuStrip = this.KolejkaMenu;
            this.labelKolejkaMakro.ForeColor = System.Drawing.SystemColors.Window;
            this.labelKolejkaMakro.Location = new System.Drawing.Point(455, 1);
            this.labelKolejkaMakro.Name = "labelKolejkaMakro";
            this.labelKolejkaMakro.Size = new System.Drawing.Size(143, 24);
            this.labelKolejkaMakro.TabIndex = 11;
            this.labelKolejkaMakro.Text = "M: 0000";
            this.labelKolejkaMakro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bwBelka
            // 
            this.bwBelka.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwBelka_DoWork);
            this.bwBelka.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwBelka_RunWorkerCompleted);
            // 
            // labelConnectionState
            // 
            this.labelConnectionState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelConnectionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.labelConnectionState.ForeColor = System.Drawing.SystemColors.Window;
            this.labelConnectionState.Location = new System.Drawing.Point(647, 1);
            this.labelConnectionState.Name = "labelConnectionState";
            this.labelConnectionState.Size = new System.Drawing.Size(113, 24);
            this.labelConnectionState.TabIndex = 11;
            this.labelConnectionState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Executor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
            this.ClientSize = new System.Drawing.Size(764, 380);
            this.Controls.Add(this.labelKolejkaMakro);
            this.Controls.Add(this.labelConnectionState);
            this.Controls.Add(this.labelKomendDoWyslania);
            this.Controls.Add(this.grupa5);
            this.Controls.Add(this.menu);
            this.Controls.Add(this.grupa6);
            this.Controls.Add(this.grupa1);
            this.Controls.Add(this.grupa2);
            this.Controls.Add(this.grupa3);
            this.Controls.Add(this.grupa4);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(100, 100);
            this.MainMenuStrip = this.menu;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(471, 264);
            this.Name = "Executor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RalleRo ";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.Executor_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Executor_FormClosing);
            this.Load += new System.EventHandler(this.Executor_Load);
            this.Shown += new System.EventHandler(this.ShownEvent);
            this.ResizeEnd += new System.EventHandler(this.Executor_ResizeEnd);
            this.LocationChanged += new System.EventHandler(this.Executor_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Executor_KeyDown);
            this.Resize += new System.EventHandler(this.Executor_Resize);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.KeysMenu.ResumeLayout(false);
            this.grupa4.ResumeLayout(false);
            this.groupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selB)).EndInit();
            this.grupa1.ResumeLayout(false);
            this.grupa2.ResumeLayout(false);
            this.grupa3.ResumeLayout(false);
            this.grupa6.ResumeLayout(false);
            this.PilotMenu.ResumeLayout(false);
            this.grupa5.ResumeLayout(false);
            this.KolejkaMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
