/*
 * Dialog that edits one remote-control key. The key's IR frame is kept as rows of state and
 * duration in the static table dataRamka, which the grid shows and the chart draws. The frame can
 * be received from or sent to a transmitter, loaded from or saved to .fir files, or built by a
 * protocol generator. Protocol presets in ZmienGenerator fill the generator fields, and each
 * field's ValueChanged handler calls Generuj to rebuild, list and redraw the frame unless
 * lockGeneruj is set. Device calls share Module1's open flag and handles and send commands built
 * from the bit flags 8 and 16. Apply saves the frame and the key name under commandsPath, choosing
 * the per-remote or global folder by key number from UstawParametry, and the hotkey box records a
 * shortcut in the static LastKeys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RalleRo
{
	public partial class KeySettings : Form
	{
		/// <summary>
		/// Frame table shared by every instance of the dialog; InicjalizacjaDataGrid empties it and
		/// rebuilds its three UInt16 columns each time a dialog is built.
		/// </summary>
		public static DataTable dataRamka = new DataTable();
		public DataColumn kolumna;
		public DataRow wiersz;
		/// <summary>
		/// Static paths are set from outside this class; commandsPath is the root under which the
		/// Pilot_N, Global and Macro folders are built.
		/// </summary>
		public static string m_path = "";
		public static string commandsPath = "";
		/// <summary>
		/// Last recorded shortcut: a Keys code in the low 16 bits OR'ed with the Shift (0x40000),
		/// Ctrl (0x20000) and Alt (0x10000) flags, or 0 for none.
		/// </summary>
		public static uint LastKeys = 0u;
		/// <summary>
		/// Name of the chosen macro relative to the Macro folder and without extension, or empty
		/// when none is chosen.
		/// </summary>
		public static string macroPath = "";
		public static Color kolorKlawiszaFunkDomyslny = SystemColors.Control;
		/// <summary>
		/// Filled by FindTheHIDAll and sorted; WypelnijListeNadajnikow turns each value n into the
		/// entry "T/2/" + (n - 512).
		/// </summary>
		public ArrayList ListaNadajnikow;
		private ToolTip tt;
		/// <summary>
		/// Index of the protocol whose preset was last applied; it is static, so a new dialog
		/// reopens on the same protocol. It is compared with SelectedIndex to skip reapplying the
		/// same preset.
		/// </summary>
		protected static int prevStandard = 0;
		/// <summary>
		/// While true, Generuj does nothing, so ZmienGenerator can set many fields without
		/// rebuilding the frame after each one.
		/// </summary>
		public static bool lockGeneruj = false;
		/// <summary>
		/// Zoom step applied on each click or timer tick: -5 or +5 while a zoom button is held
		/// down, and 0 after release.
		/// </summary>
		private static int zoomProgress;
		private Label labelKomenda;
		private Label labelAdres;
		public TrackBar trackBarZoom;
		public Button buttonZastosuj;
		private GroupBox groupBoxPowtarzanie;
		private TextBox textBoxKeyName;
		public NumericUpDown numericUpDownOdstep;
		public NumericUpDown numericUpDownWielokrotnosc;
		private Label labelMs;
		private Label labelCo;
		private Label labelRazy;
		private Label labelSend;
		public GroupBox groupBoxHotKeys;
		public TextBox textBoxKey;
		public Label labelMakro;
		public ComboBox comboBoxMacro;
		public Button buttonZerujWyborMakro;
		private GroupBox groupBoxNosna;
		public ComboBox comboBoxNosna;
		public GroupBox groupBoxKolorKlawisza;
		public Panel panelIndividualColorKeys;
		private Button buttonDefaultIndividualColorKeys;
		public ColorDialog colorDialog;
		public ComboBox comboBoxNrNadajnika;
		private Label labelUzyj;
		private Button buttonZoomMinus;
		private Button buttonZoomPlus;
		private Label labelPowiekszenie;
		private System.Windows.Forms.Timer timerZoom;
		public NumericUpDown Cmd;
		public NumericUpDown Adr;
		private Button buttonGeneruj;
		private NumericUpDown CmdDec;
		private NumericUpDown AdrDec;
		private Label label3;
		private Label label1;
		private Button buttonGenerujSend;
		private Button buttonGenerujSendCmd;
		public NumericUpDown T1a;
		public NumericUpDown T0b;
		public NumericUpDown T1b;
		public NumericUpDown T0a;
		private Label label4;
		private Label label2;
		private Button buttonAnalizuj;
		private Label label7;
		private Label label6;
		private GroupBox groupBoxGeneratory;
		public NumericUpDown StartB;
		public NumericUpDown StartA;
		private Label label8;
		public TextBox Struktura;
		private Label labelStruktura;
		private Button buttonGenerujSendMinus;
		private Button buttonGenerujSendCmdMinus;
		public ComboBox comboBoxGeneratory;
		private Label labelProtokol;
		private NumericUpDown ExDec;
		public NumericUpDown Ex;
		private Button buttonExMinus;
		private Button buttonExPlus;
		private Label labelEkstra;
		public CheckBox checkBoxDetekcjaRamki;
		private DataGridView dataGridViewRamka;
		/// <summary>
		/// Remote number, used to build the Pilot_N folder name; a value of 0 makes Apply save
		/// nothing.
		/// </summary>
		private short Kodowanie;
		/// <summary>
		/// Index of the key being edited, used both for NazwyKlawiszy and for the keyN.fir file
		/// name.
		/// </summary>
		private int KeyNr;
		/// <summary>
		/// Fifty key names: entries 0-39 come from the per-remote KeysNames.txt and entries 40-49
		/// from the global file.
		/// </summary>
		private string[] NazwyKlawiszy;
		private OpenFileDialog openFDRamka;
		private SaveFileDialog saveFDRamka;
		private ToolStripStatusLabel statusDevice;
		private StatusStrip Status;
		private CheckBox etykietyWartosci;
		private HScrollBar hScrollBarWykres;
		private Button buttonOdswiezWykres;
		private Button ladujRamkeZpliku;
		private RichTextBox richTextBox1;
		private Panel wykresPanel;
		private GroupBox groupBox1;
		private Button buttonWyslijRamke;
		public CheckBox checkBoxCleanUC;
		private Button ButtonOdbierzDane;
		private Button buttonZerujBuforWuC;
		private GroupBox groupBox2;
		private Button buttonZapiszRamkeDoPliku;
		private GroupBox groupBox4;
		public Button buttonAnuluj;
		public ToolStripStatusLabel statusKodowanie;
		public GroupBox groupBoxNazwaKlawisza;
		private System.ComponentModel.IContainer components;

		public KeySettings()
		{
			try
			{
				// The order of these steps matters: the controls must exist before the preset is
				// applied, and the grid and transmitter list are set up afterwards.
				this.InitializeComponent();
				this.comboBoxGeneratory.SelectedIndex = prevStandard;
				// Reselecting the stored protocol does not apply its preset, so it is applied here;
				// the custom protocol keeps the first carrier.
				this.comboBoxNosna.SelectedIndex = 0;
				this.ZmienGenerator(false, false);
				this.NazwyKlawiszy = new string[50];
				this.InicjalizacjaDataGrid();
				this.ListaNadajnikow = new ArrayList();
				this.LoadLocalization();
			}
			catch
			{
				// If construction fails part way, the partly built form releases its components
				// before the exception propagates to the caller.
				base.Dispose(true);
				throw;
			}
		}

		private void ZwolnijZasoby()
		{
			// components is created by InitializeComponent and owns the zoom timer, so disposing
			// it also stops and frees that timer.
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		/// <summary>
		/// Rebuilds the shared table from scratch: it clears the rows, then removes the columns
		/// from last to first so every index stays valid while the loop runs.
		/// </summary>
		public void InicjalizacjaDataGrid()
		{
			KeySettings.dataRamka.Clear();
			for (int i = KeySettings.dataRamka.Columns.Count - 1; i >= 0; i--)
			{
				try
				{
					KeySettings.dataRamka.Columns.RemoveAt(i);
				}
				catch (Exception)
				{
				}
			}
			// All three columns are UInt16, so cell entries outside 0-65535 or that are not
			// numbers are rejected by the grid and raise DataError. The column names are localized
			// texts.
			try
			{
				this.kolumna = new DataColumn();
				this.kolumna.DataType = Type.GetType("System.UInt16");
				this.kolumna.ColumnName = Module1.GetLangText("irLp");
				this.kolumna.ReadOnly = true;
				KeySettings.dataRamka.Columns.Add(this.kolumna);
				this.kolumna = new DataColumn();
				this.kolumna.DataType = Type.GetType("System.UInt16");
				this.kolumna.ColumnName = Module1.GetLangText("irStan");
				this.kolumna.ReadOnly = false;
				KeySettings.dataRamka.Columns.Add(this.kolumna);
				this.kolumna = new DataColumn(Module1.GetLangText("irCzas"), Type.GetType("System.UInt16"));
				this.kolumna.ReadOnly = false;
				KeySettings.dataRamka.Columns.Add(this.kolumna);
			}
			catch (Exception)
			{
			}
			// Sorting is turned off on every column so that row order always follows frame order;
			// the chart and the frame logic rely on that order.
			this.dataGridViewRamka.DataSource = KeySettings.dataRamka;
			for (int j = 0; j < this.dataGridViewRamka.Columns.Count; j++)
			{
				this.dataGridViewRamka.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			this.dataGridViewRamka.Columns[0].Width = 30;
			this.dataGridViewRamka.Columns[1].Width = 40;
			this.dataGridViewRamka.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewRamka.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewRamka.AlternatingRowsDefaultCellStyle.BackColor = Color.Snow;
		}

		/// <summary>
		/// Kodowanie and KeyNr are set only here, so this must run before Apply is clicked. The
		/// sbyte argument widens to the short field without loss.
		/// </summary>
		public void UstawParametry(sbyte kodowanie, int keyNr)
		{
			this.Kodowanie = kodowanie;
			this.KeyNr = keyNr;
		}

		/// <summary>
		/// Designer layout. The Polish texts set here are defaults that LoadLocalization
		/// overwrites, but the protocol item strings stay as written, and ZmienGenerator matches
		/// those strings literally.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(KeySettings));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.openFDRamka = new OpenFileDialog();
			this.saveFDRamka = new SaveFileDialog();
			this.statusDevice = new ToolStripStatusLabel();
			this.Status = new StatusStrip();
			this.statusKodowanie = new ToolStripStatusLabel();
			this.etykietyWartosci = new CheckBox();
			this.hScrollBarWykres = new HScrollBar();
			this.buttonOdswiezWykres = new Button();
			this.ladujRamkeZpliku = new Button();
			this.richTextBox1 = new RichTextBox();
			this.wykresPanel = new Panel();
			this.groupBox1 = new GroupBox();
			this.buttonZoomMinus = new Button();
			this.buttonZoomPlus = new Button();
			this.labelPowiekszenie = new Label();
			this.trackBarZoom = new TrackBar();
			this.buttonWyslijRamke = new Button();
			this.checkBoxCleanUC = new CheckBox();
			this.ButtonOdbierzDane = new Button();
			this.buttonZerujBuforWuC = new Button();
			this.groupBox2 = new GroupBox();
			this.comboBoxNrNadajnika = new ComboBox();
			this.checkBoxDetekcjaRamki = new CheckBox();
			this.labelUzyj = new Label();
			this.buttonZapiszRamkeDoPliku = new Button();
			this.groupBox4 = new GroupBox();
			this.buttonAnuluj = new Button();
			this.groupBoxNazwaKlawisza = new GroupBox();
			this.textBoxKeyName = new TextBox();
			this.dataGridViewRamka = new DataGridView();
			this.buttonZastosuj = new Button();
			this.groupBoxPowtarzanie = new GroupBox();
			this.numericUpDownOdstep = new NumericUpDown();
			this.numericUpDownWielokrotnosc = new NumericUpDown();
			this.labelMs = new Label();
			this.labelCo = new Label();
			this.labelRazy = new Label();
			this.labelSend = new Label();
			this.groupBoxHotKeys = new GroupBox();
			this.textBoxKey = new TextBox();
			this.labelMakro = new Label();
			this.comboBoxMacro = new ComboBox();
			this.buttonZerujWyborMakro = new Button();
			this.groupBoxNosna = new GroupBox();
			this.comboBoxNosna = new ComboBox();
			this.groupBoxKolorKlawisza = new GroupBox();
			this.buttonDefaultIndividualColorKeys = new Button();
			this.panelIndividualColorKeys = new Panel();
			this.colorDialog = new ColorDialog();
			this.timerZoom = new System.Windows.Forms.Timer(this.components);
			this.labelAdres = new Label();
			this.CmdDec = new NumericUpDown();
			this.Cmd = new NumericUpDown();
			this.AdrDec = new NumericUpDown();
			this.T0b = new NumericUpDown();
			this.T1b = new NumericUpDown();
			this.T0a = new NumericUpDown();
			this.T1a = new NumericUpDown();
			this.Adr = new NumericUpDown();
			this.label1 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label2 = new Label();
			this.labelKomenda = new Label();
			this.buttonGenerujSendCmd = new Button();
			this.buttonGenerujSend = new Button();
			this.buttonAnalizuj = new Button();
			this.buttonGeneruj = new Button();
			this.label7 = new Label();
			this.label6 = new Label();
			this.groupBoxGeneratory = new GroupBox();
			this.Struktura = new TextBox();
			this.ExDec = new NumericUpDown();
			this.Ex = new NumericUpDown();
			this.StartB = new NumericUpDown();
			this.StartA = new NumericUpDown();
			this.buttonGenerujSendMinus = new Button();
			this.comboBoxGeneratory = new ComboBox();
			this.buttonExMinus = new Button();
			this.buttonExPlus = new Button();
			this.buttonGenerujSendCmdMinus = new Button();
			this.labelEkstra = new Label();
			this.labelStruktura = new Label();
			this.label8 = new Label();
			this.labelProtokol = new Label();
			this.Status.SuspendLayout();
			this.wykresPanel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.trackBarZoom).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBoxNazwaKlawisza.SuspendLayout();
			((ISupportInitialize)this.dataGridViewRamka).BeginInit();
			this.groupBoxPowtarzanie.SuspendLayout();
			((ISupportInitialize)this.numericUpDownOdstep).BeginInit();
			((ISupportInitialize)this.numericUpDownWielokrotnosc).BeginInit();
			this.groupBoxHotKeys.SuspendLayout();
			this.groupBoxNosna.SuspendLayout();
			this.groupBoxKolorKlawisza.SuspendLayout();
			((ISupportInitialize)this.CmdDec).BeginInit();
			((ISupportInitialize)this.Cmd).BeginInit();
			((ISupportInitialize)this.AdrDec).BeginInit();
			((ISupportInitialize)this.T0b).BeginInit();
			((ISupportInitialize)this.T1b).BeginInit();
			((ISupportInitialize)this.T0a).BeginInit();
			((ISupportInitialize)this.T1a).BeginInit();
			((ISupportInitialize)this.Adr).BeginInit();
			this.groupBoxGeneratory.SuspendLayout();
			((ISupportInitialize)this.ExDec).BeginInit();
			((ISupportInitialize)this.Ex).BeginInit();
			((ISupportInitialize)this.StartB).BeginInit();
			((ISupportInitialize)this.StartA).BeginInit();
			base.SuspendLayout();
			this.openFDRamka.DefaultExt = "*.fir";
			this.openFDRamka.FileName = "ramka_01.fir";
			this.openFDRamka.Filter = "Plik z ramką IR|*.fir";
			this.saveFDRamka.DefaultExt = "*.fir";
			this.saveFDRamka.DereferenceLinks = false;
			this.saveFDRamka.FileName = "ramka_01.fir";
			this.saveFDRamka.Filter = "Plik z ramką IR|*.fir";
			this.statusDevice.AutoSize = false;
			this.statusDevice.BackColor = SystemColors.Control;
			this.statusDevice.Margin = new Padding(10, 3, 15, 2);
			this.statusDevice.MergeAction = MergeAction.Replace;
			this.statusDevice.Name = "statusDevice";
			this.statusDevice.Size = new Size(170, 17);
			this.statusDevice.Text = "Urządzenie NIE PODŁĄCZONO";
			this.statusDevice.TextAlign = ContentAlignment.MiddleLeft;
			this.Status.BackColor = SystemColors.Control;
			this.Status.Items.AddRange(new ToolStripItem[]
			{
				this.statusDevice,
				this.statusKodowanie
			});
			this.Status.Location = new Point(0, 409);
			this.Status.Name = "Status";
			this.Status.Size = new Size(896, 22);
			this.Status.TabIndex = 5;
			this.Status.Text = "statusStrip1";
			this.statusKodowanie.Margin = new Padding(1, 3, 60, 2);
			this.statusKodowanie.MergeAction = MergeAction.Remove;
			this.statusKodowanie.Name = "statusKodowanie";
			this.statusKodowanie.Size = new Size(41, 17);
			this.statusKodowanie.Text = "PILOT:";
			this.etykietyWartosci.AutoSize = true;
			this.etykietyWartosci.Checked = true;
			this.etykietyWartosci.CheckState = CheckState.Checked;
			this.etykietyWartosci.Location = new Point(442, 11);
			this.etykietyWartosci.Name = "etykietyWartosci";
			this.etykietyWartosci.Size = new Size(63, 17);
			this.etykietyWartosci.TabIndex = 2;
			this.etykietyWartosci.Text = "Etykiety";
			this.etykietyWartosci.UseVisualStyleBackColor = true;
			this.etykietyWartosci.CheckedChanged += new EventHandler(this.etykietyWartosci_CheckedChanged);
			this.hScrollBarWykres.Dock = DockStyle.Bottom;
			this.hScrollBarWykres.Location = new Point(0, 145);
			this.hScrollBarWykres.Maximum = 1000;
			this.hScrollBarWykres.Name = "hScrollBarWykres";
			this.hScrollBarWykres.Size = new Size(732, 21);
			this.hScrollBarWykres.TabIndex = 0;
			this.hScrollBarWykres.Scroll += new ScrollEventHandler(this.hScrollBarWykres_Scroll);
			this.buttonOdswiezWykres.ForeColor = SystemColors.ControlText;
			this.buttonOdswiezWykres.Location = new Point(441, 30);
			this.buttonOdswiezWykres.Name = "buttonOdswiezWykres";
			this.buttonOdswiezWykres.Size = new Size(93, 26);
			this.buttonOdswiezWykres.TabIndex = 3;
			this.buttonOdswiezWykres.Text = "Odśwież wykres";
			this.buttonOdswiezWykres.UseVisualStyleBackColor = true;
			this.buttonOdswiezWykres.Click += new EventHandler(this.buttonOdswiezWykres_Click);
			this.ladujRamkeZpliku.ForeColor = SystemColors.ControlText;
			this.ladujRamkeZpliku.Location = new Point(8, 39);
			this.ladujRamkeZpliku.Name = "ladujRamkeZpliku";
			this.ladujRamkeZpliku.Size = new Size(138, 21);
			this.ladujRamkeZpliku.TabIndex = 1;
			this.ladujRamkeZpliku.Text = " Wczytaj ramkę z pliku...";
			this.ladujRamkeZpliku.TextAlign = ContentAlignment.MiddleLeft;
			this.ladujRamkeZpliku.UseVisualStyleBackColor = true;
			this.ladujRamkeZpliku.Click += new EventHandler(this.ladujRamkeZpliku_Click);
			this.richTextBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
			this.richTextBox1.BackColor = Color.FromArgb(0, 89, 132);
			this.richTextBox1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.richTextBox1.ForeColor = SystemColors.Info;
			this.richTextBox1.Location = new Point(5, 346);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new Size(140, 61);
			this.richTextBox1.TabIndex = 10;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "";
			this.wykresPanel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.wykresPanel.BackColor = Color.Snow;
			this.wykresPanel.BorderStyle = BorderStyle.Fixed3D;
			this.wykresPanel.Controls.Add(this.hScrollBarWykres);
			this.wykresPanel.Location = new Point(155, 174);
			this.wykresPanel.Name = "wykresPanel";
			this.wykresPanel.Size = new Size(736, 170);
			this.wykresPanel.TabIndex = 7;
			this.groupBox1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.groupBox1.Controls.Add(this.buttonZoomMinus);
			this.groupBox1.Controls.Add(this.buttonZoomPlus);
			this.groupBox1.Controls.Add(this.labelPowiekszenie);
			this.groupBox1.Controls.Add(this.trackBarZoom);
			this.groupBox1.Controls.Add(this.etykietyWartosci);
			this.groupBox1.Controls.Add(this.buttonOdswiezWykres);
			this.groupBox1.ForeColor = SystemColors.Window;
			this.groupBox1.Location = new Point(155, 346);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(544, 61);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Opcje wykresu";
			this.buttonZoomMinus.FlatAppearance.BorderSize = 0;
			this.buttonZoomMinus.FlatStyle = FlatStyle.Flat;
			this.buttonZoomMinus.ForeColor = SystemColors.ControlText;
			this.buttonZoomMinus.Image = (Image)resources.GetObject("buttonZoomMinus.Image");
			this.buttonZoomMinus.Location = new Point(9, 17);
			this.buttonZoomMinus.Name = "buttonZoomMinus";
			this.buttonZoomMinus.Size = new Size(31, 31);
			this.buttonZoomMinus.TabIndex = 15;
			this.buttonZoomMinus.UseVisualStyleBackColor = true;
			this.buttonZoomMinus.Click += new EventHandler(this.buttonZoomMinus_Click);
			this.buttonZoomMinus.MouseDown += new MouseEventHandler(this.buttonZoomMinus_MouseDown);
			this.buttonZoomMinus.MouseUp += new MouseEventHandler(this.buttonZoom_MouseUp);
			this.buttonZoomPlus.FlatAppearance.BorderSize = 0;
			this.buttonZoomPlus.FlatStyle = FlatStyle.Flat;
			this.buttonZoomPlus.ForeColor = SystemColors.ControlText;
			this.buttonZoomPlus.Image = (Image)resources.GetObject("buttonZoomPlus.Image");
			this.buttonZoomPlus.Location = new Point(396, 17);
			this.buttonZoomPlus.Name = "buttonZoomPlus";
			this.buttonZoomPlus.Size = new Size(31, 31);
			this.buttonZoomPlus.TabIndex = 15;
			this.buttonZoomPlus.UseVisualStyleBackColor = true;
			this.buttonZoomPlus.Click += new EventHandler(this.buttonZoomPlus_Click);
			this.buttonZoomPlus.MouseDown += new MouseEventHandler(this.buttonZoomPlus_MouseDown);
			this.buttonZoomPlus.MouseUp += new MouseEventHandler(this.buttonZoom_MouseUp);
			this.labelPowiekszenie.AutoSize = true;
			this.labelPowiekszenie.Location = new Point(183, 42);
			this.labelPowiekszenie.Name = "labelPowiekszenie";
			this.labelPowiekszenie.Size = new Size(72, 13);
			this.labelPowiekszenie.TabIndex = 14;
			this.labelPowiekszenie.Text = "Powiększenie";
			this.trackBarZoom.Location = new Point(39, 14);
			this.trackBarZoom.Maximum = 300;
			this.trackBarZoom.Name = "trackBarZoom";
			this.trackBarZoom.Size = new Size(358, 45);
			this.trackBarZoom.TabIndex = 1;
			this.trackBarZoom.TickFrequency = 10;
			this.trackBarZoom.Value = 265;
			this.trackBarZoom.Scroll += new EventHandler(this.trackBarZoom_Scroll);
			this.buttonWyslijRamke.ForeColor = SystemColors.ControlText;
			this.buttonWyslijRamke.Location = new Point(85, 18);
			this.buttonWyslijRamke.Name = "buttonWyslijRamke";
			this.buttonWyslijRamke.Size = new Size(52, 42);
			this.buttonWyslijRamke.TabIndex = 2;
			this.buttonWyslijRamke.Text = "Wyślij\r\ni nadaj";
			this.buttonWyslijRamke.UseVisualStyleBackColor = true;
			this.buttonWyslijRamke.Click += new EventHandler(this.buttonWyslijRamke_Click);
			this.checkBoxCleanUC.AutoSize = true;
			this.checkBoxCleanUC.Checked = true;
			this.checkBoxCleanUC.CheckState = CheckState.Checked;
			this.checkBoxCleanUC.Location = new Point(10, 95);
			this.checkBoxCleanUC.Name = "checkBoxCleanUC";
			this.checkBoxCleanUC.Size = new Size(121, 17);
			this.checkBoxCleanUC.TabIndex = 5;
			this.checkBoxCleanUC.Text = "Zeruj automatycznie";
			this.checkBoxCleanUC.UseVisualStyleBackColor = true;
			this.ButtonOdbierzDane.ForeColor = SystemColors.ControlText;
			this.ButtonOdbierzDane.Location = new Point(7, 18);
			this.ButtonOdbierzDane.Name = "ButtonOdbierzDane";
			this.ButtonOdbierzDane.Size = new Size(75, 42);
			this.ButtonOdbierzDane.TabIndex = 1;
			this.ButtonOdbierzDane.Text = "Odbierz\r\ndane";
			this.ButtonOdbierzDane.UseVisualStyleBackColor = true;
			this.ButtonOdbierzDane.Click += new EventHandler(this.ButtonOdbierzDane_Click);
			this.buttonZerujBuforWuC.ForeColor = SystemColors.ControlText;
			this.buttonZerujBuforWuC.Location = new Point(7, 63);
			this.buttonZerujBuforWuC.Name = "buttonZerujBuforWuC";
			this.buttonZerujBuforWuC.Size = new Size(130, 28);
			this.buttonZerujBuforWuC.TabIndex = 4;
			this.buttonZerujBuforWuC.Text = "Zeruj bufor w nadajniku";
			this.buttonZerujBuforWuC.UseVisualStyleBackColor = true;
			this.buttonZerujBuforWuC.Click += new EventHandler(this.buttonZerujBuforWuC_Click);
			this.groupBox2.Controls.Add(this.buttonWyslijRamke);
			this.groupBox2.Controls.Add(this.comboBoxNrNadajnika);
			this.groupBox2.Controls.Add(this.buttonZerujBuforWuC);
			this.groupBox2.Controls.Add(this.checkBoxDetekcjaRamki);
			this.groupBox2.Controls.Add(this.checkBoxCleanUC);
			this.groupBox2.Controls.Add(this.ButtonOdbierzDane);
			this.groupBox2.Controls.Add(this.labelUzyj);
			this.groupBox2.ForeColor = SystemColors.Window;
			this.groupBox2.Location = new Point(155, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(144, 161);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Odbieranie i nadawanie";
			this.comboBoxNrNadajnika.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNrNadajnika.FormattingEnabled = true;
			this.comboBoxNrNadajnika.Location = new Point(64, 133);
			this.comboBoxNrNadajnika.Name = "comboBoxNrNadajnika";
			this.comboBoxNrNadajnika.Size = new Size(72, 21);
			this.comboBoxNrNadajnika.TabIndex = 9;
			this.comboBoxNrNadajnika.SelectedIndexChanged += new EventHandler(this.comboBoxNrNadajnika_SelectedIndexChanged);
			this.checkBoxDetekcjaRamki.AutoSize = true;
			this.checkBoxDetekcjaRamki.Checked = true;
			this.checkBoxDetekcjaRamki.CheckState = CheckState.Checked;
			this.checkBoxDetekcjaRamki.Location = new Point(10, 114);
			this.checkBoxDetekcjaRamki.Name = "checkBoxDetekcjaRamki";
			this.checkBoxDetekcjaRamki.Size = new Size(97, 17);
			this.checkBoxDetekcjaRamki.TabIndex = 6;
			this.checkBoxDetekcjaRamki.Text = "Detekcja ramki";
			this.checkBoxDetekcjaRamki.UseVisualStyleBackColor = true;
			this.checkBoxDetekcjaRamki.CheckedChanged += new EventHandler(this.checkBoxDetekcjaRamki_CheckedChanged);
			this.labelUzyj.AutoSize = true;
			this.labelUzyj.Location = new Point(7, 138);
			this.labelUzyj.Name = "labelUzyj";
			this.labelUzyj.Size = new Size(49, 13);
			this.labelUzyj.TabIndex = 1;
			this.labelUzyj.Text = "Nadajnik";
			this.buttonZapiszRamkeDoPliku.ForeColor = SystemColors.ControlText;
			this.buttonZapiszRamkeDoPliku.Location = new Point(8, 16);
			this.buttonZapiszRamkeDoPliku.Name = "buttonZapiszRamkeDoPliku";
			this.buttonZapiszRamkeDoPliku.Size = new Size(138, 21);
			this.buttonZapiszRamkeDoPliku.TabIndex = 3;
			this.buttonZapiszRamkeDoPliku.Text = " Zapisz ramkę do pliku...";
			this.buttonZapiszRamkeDoPliku.TextAlign = ContentAlignment.MiddleLeft;
			this.buttonZapiszRamkeDoPliku.UseVisualStyleBackColor = true;
			this.buttonZapiszRamkeDoPliku.Click += new EventHandler(this.zapiszRamkeDoPliku_Click);
			this.groupBox4.Controls.Add(this.ladujRamkeZpliku);
			this.groupBox4.Controls.Add(this.buttonZapiszRamkeDoPliku);
			this.groupBox4.ForeColor = SystemColors.Window;
			this.groupBox4.Location = new Point(424, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(153, 66);
			this.groupBox4.TabIndex = 6;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Zapis i odczyt ramki z pliku";
			this.buttonAnuluj.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.buttonAnuluj.DialogResult = DialogResult.Cancel;
			this.buttonAnuluj.Location = new Point(709, 357);
			this.buttonAnuluj.Name = "buttonAnuluj";
			this.buttonAnuluj.Size = new Size(88, 43);
			this.buttonAnuluj.TabIndex = 2;
			this.buttonAnuluj.Text = "Anuluj";
			this.buttonAnuluj.UseVisualStyleBackColor = true;
			this.groupBoxNazwaKlawisza.Controls.Add(this.textBoxKeyName);
			this.groupBoxNazwaKlawisza.ForeColor = SystemColors.Window;
			this.groupBoxNazwaKlawisza.Location = new Point(584, 8);
			this.groupBoxNazwaKlawisza.Name = "groupBoxNazwaKlawisza";
			this.groupBoxNazwaKlawisza.Size = new Size(141, 45);
			this.groupBoxNazwaKlawisza.TabIndex = 7;
			this.groupBoxNazwaKlawisza.TabStop = false;
			this.groupBoxNazwaKlawisza.Text = "Nazwa klawisza";
			this.textBoxKeyName.BackColor = Color.Snow;
			this.textBoxKeyName.ForeColor = SystemColors.InfoText;
			this.textBoxKeyName.Location = new Point(8, 17);
			this.textBoxKeyName.Name = "textBoxKeyName";
			this.textBoxKeyName.Size = new Size(125, 20);
			this.textBoxKeyName.TabIndex = 1;
			this.dataGridViewRamka.AllowUserToAddRows = false;
			this.dataGridViewRamka.AllowUserToDeleteRows = false;
			this.dataGridViewRamka.AllowUserToOrderColumns = true;
			this.dataGridViewRamka.AllowUserToResizeColumns = false;
			this.dataGridViewRamka.AllowUserToResizeRows = false;
			this.dataGridViewRamka.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dataGridViewRamka.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewRamka.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8f);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridViewRamka.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dataGridViewRamka.ColumnHeadersHeight = 21;
			this.dataGridViewRamka.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8f);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dataGridViewRamka.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewRamka.Location = new Point(6, 7);
			this.dataGridViewRamka.MaximumSize = new Size(138, 336);
			this.dataGridViewRamka.MinimumSize = new Size(138, 336);
			this.dataGridViewRamka.Name = "dataGridViewRamka";
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dataGridViewRamka.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewRamka.RowHeadersVisible = false;
			this.dataGridViewRamka.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
			this.dataGridViewRamka.RowTemplate.Height = 15;
			this.dataGridViewRamka.Size = new Size(138, 336);
			this.dataGridViewRamka.TabIndex = 9;
			this.dataGridViewRamka.TabStop = false;
			this.dataGridViewRamka.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewRamka_CellValueChanged);
			this.dataGridViewRamka.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewRamka_DataError);
			this.buttonZastosuj.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.buttonZastosuj.DialogResult = DialogResult.OK;
			this.buttonZastosuj.Location = new Point(803, 357);
			this.buttonZastosuj.Name = "buttonZastosuj";
			this.buttonZastosuj.Size = new Size(88, 43);
			this.buttonZastosuj.TabIndex = 1;
			this.buttonZastosuj.Text = "Zastosuj";
			this.buttonZastosuj.UseVisualStyleBackColor = true;
			this.buttonZastosuj.Click += new EventHandler(this.buttonZastosuj_Click);
			this.groupBoxPowtarzanie.Controls.Add(this.numericUpDownOdstep);
			this.groupBoxPowtarzanie.Controls.Add(this.numericUpDownWielokrotnosc);
			this.groupBoxPowtarzanie.Controls.Add(this.labelMs);
			this.groupBoxPowtarzanie.Controls.Add(this.labelCo);
			this.groupBoxPowtarzanie.Controls.Add(this.labelRazy);
			this.groupBoxPowtarzanie.Controls.Add(this.labelSend);
			this.groupBoxPowtarzanie.ForeColor = SystemColors.Window;
			this.groupBoxPowtarzanie.Location = new Point(305, 8);
			this.groupBoxPowtarzanie.Name = "groupBoxPowtarzanie";
			this.groupBoxPowtarzanie.Size = new Size(111, 66);
			this.groupBoxPowtarzanie.TabIndex = 4;
			this.groupBoxPowtarzanie.TabStop = false;
			this.groupBoxPowtarzanie.Text = "Powtarzanie";
			this.numericUpDownOdstep.BackColor = Color.Snow;
			this.numericUpDownOdstep.Location = new Point(39, 40);
			this.numericUpDownOdstep.Maximum = new decimal(new int[]
			{
				999,
				0,
				0,
				0
			});
			this.numericUpDownOdstep.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numericUpDownOdstep.Name = "numericUpDownOdstep";
			this.numericUpDownOdstep.Size = new Size(38, 20);
			this.numericUpDownOdstep.TabIndex = 0;
			this.numericUpDownOdstep.TextAlign = HorizontalAlignment.Right;
			this.numericUpDownOdstep.UpDownAlign = LeftRightAlignment.Left;
			this.numericUpDownOdstep.Value = new decimal(new int[]
			{
				60,
				0,
				0,
				0
			});
			this.numericUpDownWielokrotnosc.BackColor = Color.Snow;
			this.numericUpDownWielokrotnosc.Location = new Point(39, 15);
			this.numericUpDownWielokrotnosc.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numericUpDownWielokrotnosc.Name = "numericUpDownWielokrotnosc";
			this.numericUpDownWielokrotnosc.Size = new Size(38, 20);
			this.numericUpDownWielokrotnosc.TabIndex = 1;
			this.numericUpDownWielokrotnosc.TextAlign = HorizontalAlignment.Right;
			this.numericUpDownWielokrotnosc.UpDownAlign = LeftRightAlignment.Left;
			this.numericUpDownWielokrotnosc.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.numericUpDownWielokrotnosc.ValueChanged += new EventHandler(this.numericUpDownWielokrotnosc_ValueChanged);
			this.labelMs.AutoSize = true;
			this.labelMs.Location = new Point(78, 43);
			this.labelMs.Name = "labelMs";
			this.labelMs.Size = new Size(20, 13);
			this.labelMs.TabIndex = 1;
			this.labelMs.Text = "ms";
			this.labelCo.Location = new Point(6, 43);
			this.labelCo.Name = "labelCo";
			this.labelCo.Size = new Size(33, 13);
			this.labelCo.TabIndex = 1;
			this.labelCo.Text = "co";
			this.labelCo.TextAlign = ContentAlignment.MiddleRight;
			this.labelRazy.AutoSize = true;
			this.labelRazy.Location = new Point(78, 18);
			this.labelRazy.Name = "labelRazy";
			this.labelRazy.Size = new Size(21, 13);
			this.labelRazy.TabIndex = 1;
			this.labelRazy.Text = "raz";
			this.labelSend.Location = new Point(4, 18);
			this.labelSend.Name = "labelSend";
			this.labelSend.Size = new Size(35, 13);
			this.labelSend.TabIndex = 1;
			this.labelSend.Text = "Nadaj";
			this.labelSend.TextAlign = ContentAlignment.MiddleRight;
			this.groupBoxHotKeys.Controls.Add(this.textBoxKey);
			this.groupBoxHotKeys.ForeColor = SystemColors.Window;
			this.groupBoxHotKeys.Location = new Point(731, 8);
			this.groupBoxHotKeys.Name = "groupBoxHotKeys";
			this.groupBoxHotKeys.Size = new Size(160, 45);
			this.groupBoxHotKeys.TabIndex = 8;
			this.groupBoxHotKeys.TabStop = false;
			this.groupBoxHotKeys.Text = "Globalny klawisz skrótu";
			this.textBoxKey.BackColor = Color.Snow;
			this.textBoxKey.Location = new Point(8, 17);
			this.textBoxKey.Name = "textBoxKey";
			this.textBoxKey.ReadOnly = true;
			this.textBoxKey.Size = new Size(144, 20);
			this.textBoxKey.TabIndex = 1;
			this.textBoxKey.Text = "Brak";
			this.textBoxKey.Click += new EventHandler(this.textBoxKey_Click);
			this.textBoxKey.KeyDown += new KeyEventHandler(this.textBoxKey_KeyDown);
			this.textBoxKey.KeyUp += new KeyEventHandler(this.textBoxKey_KeyUp);
			this.labelMakro.ForeColor = SystemColors.Window;
			this.labelMakro.Location = new Point(582, 62);
			this.labelMakro.Name = "labelMakro";
			this.labelMakro.Size = new Size(85, 13);
			this.labelMakro.TabIndex = 1;
			this.labelMakro.Text = "Uruchom makro:";
			this.labelMakro.TextAlign = ContentAlignment.MiddleRight;
			this.comboBoxMacro.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxMacro.FormattingEnabled = true;
			this.comboBoxMacro.Location = new Point(668, 58);
			this.comboBoxMacro.Name = "comboBoxMacro";
			this.comboBoxMacro.Size = new Size(194, 21);
			this.comboBoxMacro.TabIndex = 9;
			this.comboBoxMacro.SelectedIndexChanged += new EventHandler(this.comboBoxMacro_SelectedIndexChanged);
			this.buttonZerujWyborMakro.Location = new Point(868, 57);
			this.buttonZerujWyborMakro.Name = "buttonZerujWyborMakro";
			this.buttonZerujWyborMakro.Size = new Size(24, 22);
			this.buttonZerujWyborMakro.TabIndex = 10;
			this.buttonZerujWyborMakro.Text = "x";
			this.buttonZerujWyborMakro.UseVisualStyleBackColor = true;
			this.buttonZerujWyborMakro.Click += new EventHandler(this.buttonZerujWyborMakro_Click);
			this.groupBoxNosna.Controls.Add(this.comboBoxNosna);
			this.groupBoxNosna.ForeColor = SystemColors.Window;
			this.groupBoxNosna.Location = new Point(305, 78);
			this.groupBoxNosna.Name = "groupBoxNosna";
			this.groupBoxNosna.Size = new Size(111, 45);
			this.groupBoxNosna.TabIndex = 5;
			this.groupBoxNosna.TabStop = false;
			this.groupBoxNosna.Text = "Nośna sygnału";
			this.comboBoxNosna.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxNosna.FormattingEnabled = true;
			this.comboBoxNosna.Items.AddRange(new object[]
			{
				"36 kHz",
				"38 kHz",
				"40 kHz",
				"42 kHz",
				"44 kHz",
				"46 kHz",
				"48 kHz",
				"50 kHz",
				"52 kHz",
				"54 kHz",
				"56 kHz",
				"58 kHz",
				"60 kHz"
			});
			this.comboBoxNosna.Location = new Point(10, 17);
			this.comboBoxNosna.Name = "comboBoxNosna";
			this.comboBoxNosna.Size = new Size(91, 21);
			this.comboBoxNosna.TabIndex = 1;
			this.groupBoxKolorKlawisza.Controls.Add(this.buttonDefaultIndividualColorKeys);
			this.groupBoxKolorKlawisza.Controls.Add(this.panelIndividualColorKeys);
			this.groupBoxKolorKlawisza.ForeColor = SystemColors.Window;
			this.groupBoxKolorKlawisza.Location = new Point(305, 124);
			this.groupBoxKolorKlawisza.Name = "groupBoxKolorKlawisza";
			this.groupBoxKolorKlawisza.Size = new Size(111, 45);
			this.groupBoxKolorKlawisza.TabIndex = 5;
			this.groupBoxKolorKlawisza.TabStop = false;
			this.groupBoxKolorKlawisza.Text = "Kolor klawisza";
			this.buttonDefaultIndividualColorKeys.ForeColor = SystemColors.ControlText;
			this.buttonDefaultIndividualColorKeys.Location = new Point(38, 17);
			this.buttonDefaultIndividualColorKeys.Name = "buttonDefaultIndividualColorKeys";
			this.buttonDefaultIndividualColorKeys.Size = new Size(64, 22);
			this.buttonDefaultIndividualColorKeys.TabIndex = 11;
			this.buttonDefaultIndividualColorKeys.Text = "Domyślny";
			this.buttonDefaultIndividualColorKeys.UseVisualStyleBackColor = true;
			this.buttonDefaultIndividualColorKeys.Click += new EventHandler(this.buttonDefaultIndividualColorKeys_Click);
			this.panelIndividualColorKeys.BorderStyle = BorderStyle.FixedSingle;
			this.panelIndividualColorKeys.Location = new Point(12, 19);
			this.panelIndividualColorKeys.Name = "panelIndividualColorKeys";
			this.panelIndividualColorKeys.Size = new Size(18, 18);
			this.panelIndividualColorKeys.TabIndex = 1;
			this.panelIndividualColorKeys.Click += new EventHandler(this.panelIndividualColorKeys_Click);
			this.timerZoom.Interval = 500;
			this.timerZoom.Tick += new EventHandler(this.timerZoom_Tick);
			this.labelAdres.AutoSize = true;
			this.labelAdres.ForeColor = SystemColors.Window;
			this.labelAdres.Location = new Point(55, 31);
			this.labelAdres.Name = "labelAdres";
			this.labelAdres.Size = new Size(34, 13);
			this.labelAdres.TabIndex = 17;
			this.labelAdres.Text = "Adres";
			this.labelAdres.TextAlign = ContentAlignment.MiddleCenter;
			this.CmdDec.BackColor = Color.Snow;
			this.CmdDec.Location = new Point(115, 67);
			this.CmdDec.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.CmdDec.Name = "CmdDec";
			this.CmdDec.Size = new Size(50, 20);
			this.CmdDec.TabIndex = 20;
			this.CmdDec.TextAlign = HorizontalAlignment.Center;
			this.CmdDec.ValueChanged += new EventHandler(this.CmdDec_ValueChanged);
			this.Cmd.BackColor = Color.Snow;
			this.Cmd.Hexadecimal = true;
			this.Cmd.Location = new Point(115, 45);
			this.Cmd.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.Cmd.Name = "Cmd";
			this.Cmd.Size = new Size(50, 20);
			this.Cmd.TabIndex = 19;
			this.Cmd.TextAlign = HorizontalAlignment.Center;
			this.Cmd.ValueChanged += new EventHandler(this.Cmd_ValueChanged);
			this.AdrDec.BackColor = Color.Snow;
			this.AdrDec.Location = new Point(31, 67);
			this.AdrDec.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.AdrDec.Name = "AdrDec";
			this.AdrDec.Size = new Size(50, 20);
			this.AdrDec.TabIndex = 20;
			this.AdrDec.TextAlign = HorizontalAlignment.Center;
			this.AdrDec.ValueChanged += new EventHandler(this.AdrDec_ValueChanged);
			this.T0b.BackColor = Color.Snow;
			this.T0b.Enabled = false;
			this.T0b.Increment = new decimal(new int[]
			{
				2,
				0,
				0,
				0
			});
			this.T0b.Location = new Point(415, 67);
			this.T0b.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.T0b.Name = "T0b";
			this.T0b.Size = new Size(49, 20);
			this.T0b.TabIndex = 18;
			this.T0b.TextAlign = HorizontalAlignment.Center;
			this.T0b.Value = new decimal(new int[]
			{
				888,
				0,
				0,
				0
			});
			this.T0b.ValueChanged += new EventHandler(this.T0b_ValueChanged);
			this.T1b.BackColor = Color.Snow;
			this.T1b.Enabled = false;
			this.T1b.Increment = new decimal(new int[]
			{
				2,
				0,
				0,
				0
			});
			this.T1b.Location = new Point(363, 67);
			this.T1b.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.T1b.Name = "T1b";
			this.T1b.Size = new Size(49, 20);
			this.T1b.TabIndex = 18;
			this.T1b.TextAlign = HorizontalAlignment.Center;
			this.T1b.Value = new decimal(new int[]
			{
				889,
				0,
				0,
				0
			});
			this.T1b.ValueChanged += new EventHandler(this.T1b_ValueChanged);
			this.T0a.BackColor = Color.Snow;
			this.T0a.Enabled = false;
			this.T0a.Increment = new decimal(new int[]
			{
				2,
				0,
				0,
				0
			});
			this.T0a.Location = new Point(415, 45);
			this.T0a.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.T0a.Name = "T0a";
			this.T0a.Size = new Size(49, 20);
			this.T0a.TabIndex = 18;
			this.T0a.TextAlign = HorizontalAlignment.Center;
			this.T0a.Value = new decimal(new int[]
			{
				889,
				0,
				0,
				0
			});
			this.T0a.ValueChanged += new EventHandler(this.T0a_ValueChanged);
			this.T1a.BackColor = Color.Snow;
			this.T1a.Enabled = false;
			this.T1a.Increment = new decimal(new int[]
			{
				2,
				0,
				0,
				0
			});
			this.T1a.Location = new Point(363, 45);
			this.T1a.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.T1a.Name = "T1a";
			this.T1a.Size = new Size(49, 20);
			this.T1a.TabIndex = 18;
			this.T1a.TextAlign = HorizontalAlignment.Center;
			this.T1a.Value = new decimal(new int[]
			{
				888,
				0,
				0,
				0
			});
			this.T1a.ValueChanged += new EventHandler(this.T1a_ValueChanged);
			this.Adr.BackColor = Color.Snow;
			this.Adr.Hexadecimal = true;
			this.Adr.Location = new Point(31, 45);
			this.Adr.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.Adr.Name = "Adr";
			this.Adr.Size = new Size(50, 20);
			this.Adr.TabIndex = 18;
			this.Adr.TextAlign = HorizontalAlignment.Center;
			this.Adr.ValueChanged += new EventHandler(this.Adr_ValueChanged);
			this.label1.AutoSize = true;
			this.label1.ForeColor = SystemColors.Window;
			this.label1.Location = new Point(1, 70);
			this.label1.Name = "label1";
			this.label1.Size = new Size(32, 13);
			this.label1.TabIndex = 17;
			this.label1.Text = "DEC:";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			this.label3.AutoSize = true;
			this.label3.ForeColor = SystemColors.Window;
			this.label3.Location = new Point(1, 48);
			this.label3.Name = "label3";
			this.label3.Size = new Size(32, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "HEX:";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			this.label4.AutoSize = true;
			this.label4.ForeColor = SystemColors.Window;
			this.label4.Location = new Point(423, 31);
			this.label4.Name = "label4";
			this.label4.Size = new Size(23, 13);
			this.label4.TabIndex = 17;
			this.label4.Text = "\"0\"";
			this.label4.TextAlign = ContentAlignment.MiddleCenter;
			this.label2.AutoSize = true;
			this.label2.ForeColor = SystemColors.Window;
			this.label2.Location = new Point(372, 31);
			this.label2.Name = "label2";
			this.label2.Size = new Size(23, 13);
			this.label2.TabIndex = 17;
			this.label2.Text = "\"1\"";
			this.label2.TextAlign = ContentAlignment.MiddleCenter;
			this.labelKomenda.AutoSize = true;
			this.labelKomenda.ForeColor = SystemColors.Window;
			this.labelKomenda.Location = new Point(130, 31);
			this.labelKomenda.Name = "labelKomenda";
			this.labelKomenda.Size = new Size(52, 13);
			this.labelKomenda.TabIndex = 16;
			this.labelKomenda.Text = "Komenda";
			this.labelKomenda.TextAlign = ContentAlignment.MiddleCenter;
			this.buttonGenerujSendCmd.ForeColor = SystemColors.ControlText;
			this.buttonGenerujSendCmd.Location = new Point(166, 44);
			this.buttonGenerujSendCmd.Name = "buttonGenerujSendCmd";
			this.buttonGenerujSendCmd.Size = new Size(28, 22);
			this.buttonGenerujSendCmd.TabIndex = 33;
			this.buttonGenerujSendCmd.Text = "++";
			this.buttonGenerujSendCmd.UseVisualStyleBackColor = true;
			this.buttonGenerujSendCmd.Click += new EventHandler(this.buttonGenerujSend_Click);
			this.buttonGenerujSend.ForeColor = SystemColors.ControlText;
			this.buttonGenerujSend.Location = new Point(82, 44);
			this.buttonGenerujSend.Name = "buttonGenerujSend";
			this.buttonGenerujSend.Size = new Size(28, 22);
			this.buttonGenerujSend.TabIndex = 32;
			this.buttonGenerujSend.Text = "++";
			this.buttonGenerujSend.UseVisualStyleBackColor = true;
			this.buttonGenerujSend.Click += new EventHandler(this.buttonGenerujSend_Click);
			this.buttonAnalizuj.ForeColor = SystemColors.ControlText;
			this.buttonAnalizuj.Location = new Point(413, 9);
			this.buttonAnalizuj.Name = "buttonAnalizuj";
			this.buttonAnalizuj.Size = new Size(52, 22);
			this.buttonAnalizuj.TabIndex = 21;
			this.buttonAnalizuj.Text = "Analizuj";
			this.buttonAnalizuj.UseVisualStyleBackColor = true;
			this.buttonAnalizuj.Click += new EventHandler(this.buttonAnalizuj_Click);
			this.buttonGeneruj.ForeColor = SystemColors.ControlText;
			this.buttonGeneruj.Location = new Point(352, 9);
			this.buttonGeneruj.Name = "buttonGeneruj";
			this.buttonGeneruj.Size = new Size(60, 22);
			this.buttonGeneruj.TabIndex = 21;
			this.buttonGeneruj.Text = "Generuj";
			this.buttonGeneruj.UseVisualStyleBackColor = true;
			this.buttonGeneruj.Click += new EventHandler(this.buttonGeneruj_Click);
			this.label7.AutoSize = true;
			this.label7.ForeColor = SystemColors.Window;
			this.label7.Location = new Point(290, 70);
			this.label7.Name = "label7";
			this.label7.Size = new Size(23, 13);
			this.label7.TabIndex = 17;
			this.label7.Text = "T2:";
			this.label7.TextAlign = ContentAlignment.MiddleRight;
			this.label6.AutoSize = true;
			this.label6.ForeColor = SystemColors.Window;
			this.label6.Location = new Point(290, 49);
			this.label6.Name = "label6";
			this.label6.Size = new Size(23, 13);
			this.label6.TabIndex = 17;
			this.label6.Text = "T1:";
			this.label6.TextAlign = ContentAlignment.MiddleRight;
			this.groupBoxGeneratory.Controls.Add(this.Struktura);
			this.groupBoxGeneratory.Controls.Add(this.ExDec);
			this.groupBoxGeneratory.Controls.Add(this.CmdDec);
			this.groupBoxGeneratory.Controls.Add(this.Ex);
			this.groupBoxGeneratory.Controls.Add(this.Cmd);
			this.groupBoxGeneratory.Controls.Add(this.AdrDec);
			this.groupBoxGeneratory.Controls.Add(this.T0b);
			this.groupBoxGeneratory.Controls.Add(this.labelAdres);
			this.groupBoxGeneratory.Controls.Add(this.StartB);
			this.groupBoxGeneratory.Controls.Add(this.buttonGeneruj);
			this.groupBoxGeneratory.Controls.Add(this.T1b);
			this.groupBoxGeneratory.Controls.Add(this.T0a);
			this.groupBoxGeneratory.Controls.Add(this.StartA);
			this.groupBoxGeneratory.Controls.Add(this.T1a);
			this.groupBoxGeneratory.Controls.Add(this.buttonAnalizuj);
			this.groupBoxGeneratory.Controls.Add(this.buttonGenerujSendMinus);
			this.groupBoxGeneratory.Controls.Add(this.Adr);
			this.groupBoxGeneratory.Controls.Add(this.comboBoxGeneratory);
			this.groupBoxGeneratory.Controls.Add(this.buttonExMinus);
			this.groupBoxGeneratory.Controls.Add(this.buttonExPlus);
			this.groupBoxGeneratory.Controls.Add(this.label1);
			this.groupBoxGeneratory.Controls.Add(this.buttonGenerujSendCmd);
			this.groupBoxGeneratory.Controls.Add(this.buttonGenerujSend);
			this.groupBoxGeneratory.Controls.Add(this.label3);
			this.groupBoxGeneratory.Controls.Add(this.buttonGenerujSendCmdMinus);
			this.groupBoxGeneratory.Controls.Add(this.labelEkstra);
			this.groupBoxGeneratory.Controls.Add(this.labelStruktura);
			this.groupBoxGeneratory.Controls.Add(this.labelKomenda);
			this.groupBoxGeneratory.Controls.Add(this.label4);
			this.groupBoxGeneratory.Controls.Add(this.label8);
			this.groupBoxGeneratory.Controls.Add(this.label2);
			this.groupBoxGeneratory.Controls.Add(this.label6);
			this.groupBoxGeneratory.Controls.Add(this.label7);
			this.groupBoxGeneratory.Controls.Add(this.labelProtokol);
			this.groupBoxGeneratory.ForeColor = SystemColors.Window;
			this.groupBoxGeneratory.Location = new Point(424, 78);
			this.groupBoxGeneratory.Name = "groupBoxGeneratory";
			this.groupBoxGeneratory.Size = new Size(468, 91);
			this.groupBoxGeneratory.TabIndex = 21;
			this.groupBoxGeneratory.TabStop = false;
			this.groupBoxGeneratory.Text = "Generatory";
			this.Struktura.BackColor = Color.Snow;
			this.Struktura.Enabled = false;
			this.Struktura.ForeColor = SystemColors.InfoText;
			this.Struktura.Location = new Point(232, 10);
			this.Struktura.Name = "Struktura";
			this.Struktura.ReadOnly = true;
			this.Struktura.Size = new Size(118, 20);
			this.Struktura.TabIndex = 1;
			this.Struktura.Text = "S|S|1|A5M|C6M";
			this.Struktura.Click += new EventHandler(this.Struktura_Click);
			this.Struktura.TextChanged += new EventHandler(this.Struktura_TextChanged);
			this.ExDec.BackColor = Color.Snow;
			this.ExDec.Enabled = false;
			this.ExDec.Location = new Point(199, 67);
			this.ExDec.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.ExDec.Name = "ExDec";
			this.ExDec.Size = new Size(50, 20);
			this.ExDec.TabIndex = 20;
			this.ExDec.TextAlign = HorizontalAlignment.Center;
			this.ExDec.ValueChanged += new EventHandler(this.ExDec_ValueChanged);
			this.Ex.BackColor = Color.Snow;
			this.Ex.Enabled = false;
			this.Ex.Hexadecimal = true;
			this.Ex.Location = new Point(199, 45);
			this.Ex.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.Ex.Name = "Ex";
			this.Ex.Size = new Size(50, 20);
			this.Ex.TabIndex = 19;
			this.Ex.TextAlign = HorizontalAlignment.Center;
			this.Ex.ValueChanged += new EventHandler(this.Ex_ValueChanged);
			this.StartB.BackColor = Color.Snow;
			this.StartB.Enabled = false;
			this.StartB.Increment = new decimal(new int[]
			{
				2,
				0,
				0,
				0
			});
			this.StartB.Location = new Point(311, 67);
			this.StartB.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.StartB.Name = "StartB";
			this.StartB.Size = new Size(49, 20);
			this.StartB.TabIndex = 18;
			this.StartB.TextAlign = HorizontalAlignment.Center;
			this.StartB.Value = new decimal(new int[]
			{
				889,
				0,
				0,
				0
			});
			this.StartB.ValueChanged += new EventHandler(this.StartB_ValueChanged);
			this.StartA.BackColor = Color.Snow;
			this.StartA.Enabled = false;
			this.StartA.Increment = new decimal(new int[]
			{
				2,
				0,
				0,
				0
			});
			this.StartA.Location = new Point(311, 45);
			this.StartA.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.StartA.Name = "StartA";
			this.StartA.Size = new Size(49, 20);
			this.StartA.TabIndex = 18;
			this.StartA.TextAlign = HorizontalAlignment.Center;
			this.StartA.Value = new decimal(new int[]
			{
				888,
				0,
				0,
				0
			});
			this.StartA.ValueChanged += new EventHandler(this.StartA_ValueChanged);
			this.buttonGenerujSendMinus.ForeColor = SystemColors.ControlText;
			this.buttonGenerujSendMinus.Location = new Point(82, 66);
			this.buttonGenerujSendMinus.Name = "buttonGenerujSendMinus";
			this.buttonGenerujSendMinus.Size = new Size(28, 22);
			this.buttonGenerujSendMinus.TabIndex = 32;
			this.buttonGenerujSendMinus.Text = "- -";
			this.buttonGenerujSendMinus.UseVisualStyleBackColor = true;
			this.buttonGenerujSendMinus.Click += new EventHandler(this.buttonGenerujSend_Click);
			this.comboBoxGeneratory.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxGeneratory.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.comboBoxGeneratory.FormattingEnabled = true;
			this.comboBoxGeneratory.Items.AddRange(new object[]
			{
				"Philips RC-5",
				"Philips RC-6 (mode 0)",
				"Sony SIRC (12-bit)",
				"Sony SIRC (15-bit)",
				"Sony SIRC (20-bit)",
				"NEC",
				"NEC Extended",
				"Sharp",
				"RCA",
				"JVC",
				"X-Sat / Mitsubishi",
				"Własny..."
			});
			this.comboBoxGeneratory.Location = new Point(72, 10);
			this.comboBoxGeneratory.Name = "comboBoxGeneratory";
			this.comboBoxGeneratory.Size = new Size(105, 21);
			this.comboBoxGeneratory.TabIndex = 4;
			this.comboBoxGeneratory.SelectedIndexChanged += new EventHandler(this.comboBoxGeneratory_SelectedIndexChanged);
			this.buttonExMinus.Enabled = false;
			this.buttonExMinus.ForeColor = SystemColors.ControlText;
			this.buttonExMinus.Location = new Point(250, 66);
			this.buttonExMinus.Name = "buttonExMinus";
			this.buttonExMinus.Size = new Size(28, 22);
			this.buttonExMinus.TabIndex = 33;
			this.buttonExMinus.Text = "- -";
			this.buttonExMinus.UseVisualStyleBackColor = true;
			this.buttonExMinus.Click += new EventHandler(this.buttonGenerujSend_Click);
			this.buttonExPlus.Enabled = false;
			this.buttonExPlus.ForeColor = SystemColors.ControlText;
			this.buttonExPlus.Location = new Point(250, 44);
			this.buttonExPlus.Name = "buttonExPlus";
			this.buttonExPlus.Size = new Size(28, 22);
			this.buttonExPlus.TabIndex = 33;
			this.buttonExPlus.Text = "++";
			this.buttonExPlus.UseVisualStyleBackColor = true;
			this.buttonExPlus.Click += new EventHandler(this.buttonGenerujSend_Click);
			this.buttonGenerujSendCmdMinus.ForeColor = SystemColors.ControlText;
			this.buttonGenerujSendCmdMinus.Location = new Point(166, 66);
			this.buttonGenerujSendCmdMinus.Name = "buttonGenerujSendCmdMinus";
			this.buttonGenerujSendCmdMinus.Size = new Size(28, 22);
			this.buttonGenerujSendCmdMinus.TabIndex = 33;
			this.buttonGenerujSendCmdMinus.Text = "- -";
			this.buttonGenerujSendCmdMinus.UseVisualStyleBackColor = true;
			this.buttonGenerujSendCmdMinus.Click += new EventHandler(this.buttonGenerujSend_Click);
			this.labelEkstra.AutoSize = true;
			this.labelEkstra.Enabled = false;
			this.labelEkstra.ForeColor = SystemColors.Window;
			this.labelEkstra.Location = new Point(197, 31);
			this.labelEkstra.Name = "labelEkstra";
			this.labelEkstra.Size = new Size(84, 13);
			this.labelEkstra.TabIndex = 16;
			this.labelEkstra.Text = "Ekstra komenda";
			this.labelEkstra.TextAlign = ContentAlignment.MiddleCenter;
			this.labelStruktura.AutoSize = true;
			this.labelStruktura.ForeColor = SystemColors.Window;
			this.labelStruktura.Location = new Point(181, 13);
			this.labelStruktura.Name = "labelStruktura";
			this.labelStruktura.Size = new Size(53, 13);
			this.labelStruktura.TabIndex = 16;
			this.labelStruktura.Text = "Struktura:";
			this.labelStruktura.TextAlign = ContentAlignment.MiddleCenter;
			this.label8.AutoSize = true;
			this.label8.ForeColor = SystemColors.Window;
			this.label8.Location = new Point(319, 31);
			this.label8.Name = "label8";
			this.label8.Size = new Size(29, 13);
			this.label8.TabIndex = 17;
			this.label8.Text = "Start";
			this.label8.TextAlign = ContentAlignment.MiddleCenter;
			this.labelProtokol.AutoSize = true;
			this.labelProtokol.ForeColor = SystemColors.Window;
			this.labelProtokol.Location = new Point(21, 15);
			this.labelProtokol.Name = "labelProtokol";
			this.labelProtokol.Size = new Size(51, 13);
			this.labelProtokol.TabIndex = 16;
			this.labelProtokol.Text = "Protokół:";
			this.labelProtokol.TextAlign = ContentAlignment.MiddleCenter;
			base.AcceptButton = this.buttonZastosuj;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(0, 89, 132);
			base.ClientSize = new Size(896, 431);
			base.Controls.Add(this.groupBoxGeneratory);
			base.Controls.Add(this.buttonZerujWyborMakro);
			base.Controls.Add(this.comboBoxMacro);
			base.Controls.Add(this.dataGridViewRamka);
			base.Controls.Add(this.buttonAnuluj);
			base.Controls.Add(this.labelMakro);
			base.Controls.Add(this.groupBoxHotKeys);
			base.Controls.Add(this.groupBoxNazwaKlawisza);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.buttonZastosuj);
			base.Controls.Add(this.groupBoxKolorKlawisza);
			base.Controls.Add(this.groupBoxNosna);
			base.Controls.Add(this.groupBoxPowtarzanie);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.richTextBox1);
			base.Controls.Add(this.wykresPanel);
			base.Controls.Add(this.Status);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MaximumSize = new Size(4000, 470);
			base.MinimizeBox = false;
			base.MinimumSize = new Size(912, 470);
			base.Name = "KeySettings";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Ustawienia klawiszy funkcyjnych";
			base.Activated += new EventHandler(this.KeySettings_Activated);
			base.Load += new EventHandler(this.KeySettings_Load);
			base.Shown += new EventHandler(this.KeySettingsShown);
			base.KeyDown += new KeyEventHandler(this.KeySettings_KeyDown);
			this.Status.ResumeLayout(false);
			this.Status.PerformLayout();
			this.wykresPanel.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)this.trackBarZoom).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBoxNazwaKlawisza.ResumeLayout(false);
			this.groupBoxNazwaKlawisza.PerformLayout();
			((ISupportInitialize)this.dataGridViewRamka).EndInit();
			this.groupBoxPowtarzanie.ResumeLayout(false);
			this.groupBoxPowtarzanie.PerformLayout();
			((ISupportInitialize)this.numericUpDownOdstep).EndInit();
			((ISupportInitialize)this.numericUpDownWielokrotnosc).EndInit();
			this.groupBoxHotKeys.ResumeLayout(false);
			this.groupBoxHotKeys.PerformLayout();
			this.groupBoxNosna.ResumeLayout(false);
			this.groupBoxKolorKlawisza.ResumeLayout(false);
			((ISupportInitialize)this.CmdDec).EndInit();
			((ISupportInitialize)this.Cmd).EndInit();
			((ISupportInitialize)this.AdrDec).EndInit();
			((ISupportInitialize)this.T0b).EndInit();
			((ISupportInitialize)this.T1b).EndInit();
			((ISupportInitialize)this.T0a).EndInit();
			((ISupportInitialize)this.T1a).EndInit();
			((ISupportInitialize)this.Adr).EndInit();
			this.groupBoxGeneratory.ResumeLayout(false);
			this.groupBoxGeneratory.PerformLayout();
			((ISupportInitialize)this.ExDec).EndInit();
			((ISupportInitialize)this.Ex).EndInit();
			((ISupportInitialize)this.StartB).EndInit();
			((ISupportInitialize)this.StartA).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		protected override void WndProc(ref Message m)
		{
			// 537 is 0x0219, the Windows device-change message. When a device is plugged in or
			// removed, the transmitter list is rebuilt before default processing continues.
			if (m.Msg == 537)
			{
				this.WyliczNadajniki();
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Appends text to the read-only log box and scrolls to the caret so the newest line stays
		/// visible.
		/// </summary>
		private void dodajTekst(string tekst)
		{
			this.richTextBox1.AppendText(tekst);
			this.richTextBox1.ScrollToCaret();
		}

		private void dodajTekstEnter(string tekst)
		{
			this.richTextBox1.AppendText(tekst + "\n");
			this.richTextBox1.ScrollToCaret();
		}

		private void LoadLocalization()
		{
			this.statusDevice.Text = Module1.GetLangText("statusDevice");
			this.statusKodowanie.Text = Module1.GetLangText("PILOT") + ":";
			this.etykietyWartosci.Text = Module1.GetLangText("etykietyWartosci");
			this.buttonOdswiezWykres.Text = Module1.GetLangText("buttonOdswiezWykres");
			this.ladujRamkeZpliku.Text = Module1.GetLangText("ladujRamkeZpliku");
			this.groupBox1.Text = Module1.GetLangText("groupBox1");
			this.labelPowiekszenie.Text = Module1.GetLangText("labelPowiekszenie");
			this.buttonWyslijRamke.Text = Module1.GetLangText("buttonWyslijRamke");
			this.checkBoxCleanUC.Text = Module1.GetLangText("checkBoxCleanUC");
			this.ButtonOdbierzDane.Text = Module1.GetLangText("ButtonOdbierzDane");
			this.buttonZerujBuforWuC.Text = Module1.GetLangText("buttonZerujBuforWuC");
			this.groupBox2.Text = Module1.GetLangText("groupBox2");
			this.checkBoxDetekcjaRamki.Text = Module1.GetLangText("checkBoxDetekcjaRamki");
			this.labelUzyj.Text = Module1.GetLangText("labelUzyj");
			this.buttonZapiszRamkeDoPliku.Text = Module1.GetLangText("buttonZapiszRamkeDoPliku");
			this.groupBox4.Text = Module1.GetLangText("groupBox4");
			this.buttonAnuluj.Text = Module1.GetLangText("buttonAnuluj");
			this.groupBoxNazwaKlawisza.Text = Module1.GetLangText("groupBoxNazwaKlawisza");
			this.buttonZastosuj.Text = Module1.GetLangText("buttonZastosuj");
			this.groupBoxPowtarzanie.Text = Module1.GetLangText("groupBoxPowtarzanie");
			this.labelMs.Text = Module1.GetLangText("labelMs");
			this.labelCo.Text = Module1.GetLangText("labelCo");
			this.labelRazy.Text = Module1.GetLangText("raz");
			this.labelSend.Text = Module1.GetLangText("labelSend");
			this.groupBoxHotKeys.Text = Module1.GetLangText("groupBoxHotKeys");
			this.textBoxKey.Text = Module1.GetLangText("brak");
			this.labelMakro.Text = Module1.GetLangText("labelMakro");
			this.groupBoxNosna.Text = Module1.GetLangText("groupBoxNosna");
			this.groupBoxKolorKlawisza.Text = Module1.GetLangText("groupBoxKolorKlawisza");
			this.buttonDefaultIndividualColorKeys.Text = Module1.GetLangText("buttonDefaultIndividualColorKeys");
			this.groupBoxGeneratory.Text = Module1.GetLangText("generatory");
			this.buttonGeneruj.Text = Module1.GetLangText("buttonGenerujRamke");
			this.buttonAnalizuj.Text = Module1.GetLangText("buttonAnalizujRamke");
			this.labelKomenda.Text = Module1.GetLangText("labelKomenda");
			this.labelEkstra.Text = Module1.GetLangText("labelEkstra");
			this.labelAdres.Text = Module1.GetLangText("labelAdres");
			this.labelStruktura.Text = Module1.GetLangText("labelStruktura") + ":";
			this.labelProtokol.Text = Module1.GetLangText("labelProtokol") + ":";
			// Only the last protocol entry, the custom one, is translated; the others keep their
			// fixed names because ZmienGenerator compares against those names.
			int index = this.comboBoxGeneratory.Items.Count - 1;
			this.comboBoxGeneratory.Items[index] = Module1.GetLangText("wlasny") + "...";
		}

		/// <summary>
		/// Reads the device's report first and then writes the command. Both steps share one try
		/// block, so a failure in either one marks the device closed and updates the status bar.
		/// </summary>
		private void ReadAndWriteToDevice(sbyte komenda)
		{
			if (!Module1.nadajnikOtwarty)
			{
				// Module1.nadajnikOtwarty marks an open device. A failed transfer clears it, so the next
				// attempt searches for the device again.
				Module1.nadajnikOtwarty = this.FindTheHID((short)this.PobierzNrNadajnika());
			}
			if (Module1.nadajnikOtwarty)
			{
				try
				{
					this.ReadFeatureReport();
					this.WriteFeatureReport(komenda);
				}
				catch (Exception e)
				{
					MessageBox.Show("BŁĄD ZAPISU LUB ODCZYTU Z URZĄDZENIA!!\n\nSZCZEGÓŁY:\n" + e, Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					Module1.nadajnikOtwarty = false;
					this.AktualizacjaStatusu();
				}
			}
		}

		/// <summary>
		/// Same flow as ReadAndWriteToDevice but it only writes, for commands that need no data
		/// returned.
		/// </summary>
		private void WriteToDevice(sbyte komenda)
		{
			if (!Module1.nadajnikOtwarty)
			{
				Module1.nadajnikOtwarty = this.FindTheHID((short)this.PobierzNrNadajnika());
			}
			if (Module1.nadajnikOtwarty)
			{
				try
				{
					this.WriteFeatureReport(komenda);
				}
				catch (Exception)
				{
					MessageBox.Show(Module1.GetLangText("nieMoznaZapisacDoUrzadzenia") + "!!", Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					Module1.nadajnikOtwarty = false;
					this.AktualizacjaStatusu();
				}
			}
		}

		/// <summary>
		/// (void*)(-1) is the Win32 invalid-handle value and marks a slot as empty; each slot is
		/// reset after closing, so calling this again closes nothing twice.
		/// </summary>
		private unsafe void CloseHandles()
		{
			if (Module1.uchwytNadajnika != (void*)(-1))
			{
				Module1.CloseHandle(Module1.uchwytNadajnika);
				Module1.uchwytNadajnika = (void*)(-1);
			}
			if (Module1.uchwytNadajnika2 != (void*)(-1))
			{
				Module1.CloseHandle(Module1.uchwytNadajnika2);
				Module1.uchwytNadajnika2 = (void*)(-1);
			}
			if (Module1.uchwytNadajnika3 != (void*)(-1))
			{
				Module1.CloseHandle(Module1.uchwytNadajnika3);
				Module1.uchwytNadajnika3 = (void*)(-1);
			}
		}

		/// <summary>
		/// The status bar text and colour follow Module1.nadajnikOtwarty; the text turns red when
		/// no device is open.
		/// </summary>
		private void AktualizacjaStatusu()
		{
			if (Module1.nadajnikOtwarty)
			{
				this.statusDevice.Text = Module1.GetLangText("urzadzeniePodlaczone");
				this.statusDevice.ForeColor = SystemColors.ControlText;
				return;
			}
			this.statusDevice.Text = Module1.GetLangText("urzadzenieOdlaczone");
			this.statusDevice.ForeColor = Color.Red;
		}

		private void KeySettingsShown(object sender, EventArgs e)
		{
			this.RysujWykres();
		}

		private int PobierzNrNadajnika()
		{
			// With nothing selected (the list not filled yet) the default transmitter is used.
			if (this.comboBoxNrNadajnika.SelectedItem == null || this.comboBoxNrNadajnika.SelectedItem.ToString() == Module1.GetLangText("nadajnikDomyslny"))
			{
				return 0;
			}
			// Returned codes: 0 for the default transmitter, 10 for all of them, otherwise the
			// number after "T/2/" plus 512, so "T/2/3" gives 515.
			if (this.comboBoxNrNadajnika.SelectedItem.ToString() == Module1.GetLangText("wszystkieNadajniki"))
			{
				return 10;
			}
			return Convert.ToInt16(this.comboBoxNrNadajnika.SelectedItem.ToString().Replace("T/2/", "")) + 512;
		}

		/// <summary>
		/// Reverse of PobierzNrNadajnika. Code 10 selects the "all" entry and opens the default
		/// device. Any other code is opened and, if found, its "T/2/" entry is selected, so 515
		/// matches "T/2/3". If it is not found, a message names it and the default is used.
		/// </summary>
		private void UstawNrNadajnika(short nr)
		{
			if (nr == 10)
			{
				this.comboBoxNrNadajnika.SelectedIndex = 1;
				this.FindTheHID(0);
				return;
			}
			if (this.FindTheHID(nr))
			{
				if (nr != 0)
				{
					int count = this.comboBoxNrNadajnika.Items.Count;
					for (int i = 0; i < count; i++)
					{
						if (this.comboBoxNrNadajnika.Items[i].ToString().Replace("T/2/", "") == (nr - 512).ToString())
						{
							this.comboBoxNrNadajnika.SelectedIndex = i;
						}
					}
				}
				else
				{
					this.comboBoxNrNadajnika.SelectedIndex = 0;
					this.FindTheHID(0);
				}
			}
			else
			{
				if (nr != 0)
				{
					string nazwaNadajnika = "T/2/" + (nr - 512).ToString();
					MessageBox.Show(Module1.GetLangText("nieZnalezionoNadajnika").Replace("%s1", nazwaNadajnika), Module1.GetLangText("brakNadajnikaRalleRo").Replace("%s1", nazwaNadajnika), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.FindTheHID(0);
					this.comboBoxNrNadajnika.SelectedIndex = 0;
					return;
				}
				this.comboBoxNrNadajnika.SelectedIndex = 0;
				this.FindTheHID(0);
			}
		}

		/// <summary>
		/// Names 0 to 39 go to the per-remote file and 40 to 49 to the global file. The shared
		/// counter i carries on from the first loop into the second; a failed first write sets it
		/// to 40, so the global file still gets only names 40 to 49.
		/// </summary>
		private void ZapiszNazwy()
		{
			int i = 0;
			try
			{
				using (StreamWriter plik = File.CreateText(KeySettings.commandsPath + "\\Pilot_" + this.Kodowanie.ToString() + "\\KeysNames.txt"))
				{
					while (i < 40)
					{
						plik.WriteLine(this.NazwyKlawiszy[i]);
						i++;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(Module1.GetLangText("bladZapisuNazwKlawiszyFunkDoPliku") + "!!", Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				i = 40;
			}
			try
			{
				using (StreamWriter plik = File.CreateText(KeySettings.commandsPath + "\\Global\\KeysNamesGlobal.txt"))
				{
					while (i < 50)
					{
						plik.WriteLine(this.NazwyKlawiszy[i]);
						i++;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(Module1.GetLangText("bladZapisuNazwKlawiszyGlobalnychDoPliku") + "!!", Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Mirrors ZapiszNazwy with the same carried-over counter. ReadLine returns null past the
		/// end of a file, so a short file leaves the remaining names null.
		/// </summary>
		private void WczytajNazwy()
		{
			int i = 0;
			try
			{
				using (StreamReader plik = File.OpenText(KeySettings.commandsPath + "\\Pilot_" + this.Kodowanie.ToString() + "\\KeysNames.txt"))
				{
					while (i < 40)
					{
						this.NazwyKlawiszy[i] = plik.ReadLine();
						i++;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(Module1.GetLangText("bladOdczytuNazwKlawiszyFunkZpliku") + "!!", Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				i = 40;
			}
			try
			{
				using (StreamReader plik = File.OpenText(KeySettings.commandsPath + "\\Global\\KeysNamesGlobal.txt"))
				{
					while (i < 50)
					{
						this.NazwyKlawiszy[i] = plik.ReadLine();
						i++;
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(Module1.GetLangText("bladOdczytuNazwKlawiszyGlobalnychZpliku") + "!!", Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Starts the save dialog in commandsPath with doubled backslashes collapsed and suggests
		/// the key name as the file name. The write itself is done by the path overload.
		/// </summary>
		private void ZapiszRamke()
		{
			this.saveFDRamka.InitialDirectory = KeySettings.commandsPath.Replace("\\\\", "\\");
			if (this.textBoxKeyName.Text != "")
			{
				this.saveFDRamka.FileName = this.textBoxKeyName.Text + ".fir";
			}
			if (this.saveFDRamka.ShowDialog() == DialogResult.OK && this.saveFDRamka.FileName.Length > 0)
			{
				this.ZapiszRamke(this.saveFDRamka.FileName);
			}
		}

		/// <summary>
		/// After a successful load the key name is taken from the file name without its extension,
		/// but only when the name box is shown.
		/// </summary>
		private void WczytajRamke()
		{
			this.openFDRamka.InitialDirectory = KeySettings.commandsPath.Replace("\\\\", "\\");
			if (this.textBoxKeyName.Text != "")
			{
				this.openFDRamka.FileName = this.textBoxKeyName.Text + ".fir";
			}
			if (this.openFDRamka.ShowDialog() == DialogResult.OK && this.openFDRamka.FileName.Length > 0)
			{
				this.WczytajRamke(this.openFDRamka.FileName);
				if (this.textBoxKeyName.Visible)
				{
					this.textBoxKeyName.Text = Module1.NazwaPlikuZpathBezRozszerzenia(this.openFDRamka.FileName);
				}
			}
		}

		/// <summary>
		/// Loading only fills the table, so the frame is then listed in the log and redrawn
		/// explicitly.
		/// </summary>
		private void ladujRamkeZpliku_Click(object sender, EventArgs e)
		{
			this.WczytajRamke();
			this.WypiszRamke();
			this.RysujWykres();
		}

		private void zapiszRamkeDoPliku_Click(object sender, EventArgs e)
		{
			this.ZapiszRamke();
		}

		/// <summary>
		/// Converts the chosen carrier into an 8-bit divisor, round(16000000 / (2 * kHz * 1000) -
		/// 1). For example, 36 kHz gives 221.2, rounded to 221, and 60 kHz gives 132. A result over
		/// 255 falls back to 221.
		/// </summary>
		private ushort PobierzNosna()
		{
			ushort dzielnik = 221;
			if (Convert.ToUInt32(this.comboBoxNosna.SelectedItem.ToString().Replace(" kHz", "")) > 0u)
			{
				dzielnik = (ushort)Math.Round(16000000.0 / (2u * Convert.ToUInt32(this.comboBoxNosna.SelectedItem.ToString().Replace(" kHz", "")) * 1000u) - 1.0, 0, MidpointRounding.AwayFromZero);
				if (dzielnik > 255)
				{
					return 221;
				}
			}
			return dzielnik;
		}

		/// <summary>
		/// Reverse of PobierzNosna: selects the entry whose divisor equals the stored value, so 210
		/// selects 38 kHz. If no entry matches, the first entry (36 kHz) stays selected.
		/// </summary>
		private void UstawNosna(ushort nosna255)
		{
			double czestotliwosc = 0.0;
			this.comboBoxNosna.SelectedIndex = 0;
			for (int i = 0; i < this.comboBoxNosna.Items.Count; i++)
			{
				czestotliwosc = Convert.ToUInt32(this.comboBoxNosna.Items[i].ToString().Replace(" kHz", ""));
				double dzielnik = Math.Round(16000000.0 / (2.0 * czestotliwosc * 1000.0) - 1.0, 0, MidpointRounding.AwayFromZero);
				if (nosna255 == dzielnik)
				{
					this.comboBoxNosna.SelectedIndex = i;
				}
			}
		}

		private void trackBarZoom_Scroll(object sender, EventArgs e)
		{
			this.RysujWykres();
		}

		private void buttonOdswiezWykres_Click(object sender, EventArgs e)
		{
			this.RysujWykres();
		}

		private void etykietyWartosci_CheckedChanged(object sender, EventArgs e)
		{
			this.RysujWykres();
		}

		private void hScrollBarWykres_Scroll(object sender, ScrollEventArgs e)
		{
			this.RysujWykres();
		}

		/// <summary>
		/// Applies the current step and clamps at the track bar minimum. Click is raised before
		/// MouseUp resets the step, so a single click moves by one step of 5.
		/// </summary>
		private void buttonZoomMinus_Click(object sender, EventArgs e)
		{
			if (KeySettings.zoomProgress + this.trackBarZoom.Value < this.trackBarZoom.Minimum)
			{
				this.trackBarZoom.Value = this.trackBarZoom.Minimum;
			}
			else
			{
				this.trackBarZoom.Value += KeySettings.zoomProgress;
			}
			this.RysujWykres();
		}

		private void buttonZoomPlus_Click(object sender, EventArgs e)
		{
			// Clamps at the maximum of 300; from a value of 298 a +5 step gives 300 rather than
			// 303.
			if (KeySettings.zoomProgress + this.trackBarZoom.Value > this.trackBarZoom.Maximum)
			{
				this.trackBarZoom.Value = this.trackBarZoom.Maximum;
			}
			else
			{
				this.trackBarZoom.Value += KeySettings.zoomProgress;
			}
			this.RysujWykres();
		}

		/// <summary>
		/// Holding a zoom button starts the timer. The first tick comes after 500 ms and later
		/// ticks every 50 ms, and each tick repeats the click.
		/// </summary>
		private void buttonZoomMinus_MouseDown(object sender, MouseEventArgs e)
		{
			KeySettings.zoomProgress = -5;
			this.timerZoom.Enabled = true;
		}

		/// <summary>
		/// Release resets both the step and the interval, so the next press again waits 500 ms
		/// before repeating.
		/// </summary>
		private void buttonZoom_MouseUp(object sender, MouseEventArgs e)
		{
			KeySettings.zoomProgress = 0;
			this.timerZoom.Interval = 500;
			this.timerZoom.Enabled = false;
		}

		private void buttonZoomPlus_MouseDown(object sender, MouseEventArgs e)
		{
			KeySettings.zoomProgress = 5;
			this.timerZoom.Enabled = true;
		}

		/// <summary>
		/// After the first tick the interval drops to 50 ms; with a step of 0 a tick does nothing.
		/// </summary>
		private void timerZoom_Tick(object sender, EventArgs e)
		{
			this.timerZoom.Interval = 50;
			if (KeySettings.zoomProgress < 0)
			{
				this.buttonZoomMinus_Click(sender, e);
				return;
			}
			if (KeySettings.zoomProgress > 0)
			{
				this.buttonZoomPlus_Click(sender, e);
			}
		}

		/// <summary>
		/// Builds the command from flags: 8 clears the device buffer and 16 turns on frame
		/// detection, so with both boxes ticked the command is 24. The received frame is then
		/// listed and drawn.
		/// </summary>
		private void ButtonOdbierzDane_Click(object sender, EventArgs e)
		{
			sbyte komenda = 0;
			if (this.checkBoxCleanUC.Checked)
			{
				komenda += 8;
			}
			if (this.checkBoxDetekcjaRamki.Checked)
			{
				komenda += 16;
			}
			this.ReadAndWriteToDevice(komenda);
			this.WypiszRamke();
			this.RysujWykres();
		}

		private void buttonZerujBuforWuC_Click(object sender, EventArgs e)
		{
			// This button always clears; "Zeruj automatycznie" is about the receive button.
			sbyte komenda = 8;
			if (this.checkBoxDetekcjaRamki.Checked)
			{
				komenda += 16;
			}
			this.WriteToDevice(komenda);
		}

		private void buttonWyslijRamke_Click(object sender, EventArgs e)
		{
			this.WyslijRamke();
		}

		/// <summary>
		/// Keys 40-45 are saved in the Global folder and all other keys in the Pilot_N folder, for
		/// example key7.fir. The name table is then rewritten. The button's DialogResult is OK, so
		/// the form closes after this handler runs.
		/// </summary>
		private void buttonZastosuj_Click(object sender, EventArgs e)
		{
			if (this.Kodowanie != 0)
			{
				if (this.KeyNr < 40 || this.KeyNr >= 46)
				{
					this.ZapiszRamke(KeySettings.commandsPath + "\\Pilot_" + this.Kodowanie.ToString() + "\\key" + this.KeyNr.ToString() + ".fir");
				}
				else
				{
					this.ZapiszRamke(KeySettings.commandsPath + "\\Global\\key" + this.KeyNr.ToString() + ".fir");
				}
				this.NazwyKlawiszy[this.KeyNr] = this.textBoxKeyName.Text;
				this.ZapiszNazwy();
			}
			// DekodujSkrot is run on the recorded shortcut, so a modifier-only entry is cleared to
			// "none" here before the caller reads it.
			this.textBoxKey.Text = KeySettings.DekodujSkrot(KeySettings.LastKeys);
		}

		/// <summary>
		/// The frame length is divided by 1000 for the millisecond label, so 67500 is shown as
		/// "67.50".
		/// </summary>
		private void WypiszDlugoscRamki()
		{
			float milisekundy = (float)this.DlugoscRamki() / 1000f;
			this.dodajTekst(Module1.GetLangText("dlugosc") + ": " + milisekundy.ToString("0.00") + " " + Module1.GetLangText("labelMs") + " ");
		}

		/// <summary>
		/// Editing a cell refreshes the frame data from the table and then redraws the chart.
		/// </summary>
		private void dataGridViewRamka_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			this.OdswiezDaneRamki();
			this.RysujWykres();
		}

		private void dataGridViewRamka_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			MessageBox.Show(Module1.GetLangText("wprowadzonoNiepoprawneDane") + "!!\n\n" + Module1.GetLangText("poprawneWartosciKomorek").Replace("%stan", Module1.GetLangText("irStan")).Replace("%czas", Module1.GetLangText("irCzas")), Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		private void KeySettings_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				base.Close();
			}
		}

		private void KeySettings_Activated(object sender, EventArgs e)
		{
			this.RysujWykres();
		}

		private void numericUpDownWielokrotnosc_ValueChanged(object sender, EventArgs e)
		{
			this.aktualizacjaPowtarzania();
		}

		/// <summary>
		/// Chooses the singular label for exactly 1 repetition and the plural label for any other
		/// count.
		/// </summary>
		private void aktualizacjaPowtarzania()
		{
			if (this.numericUpDownWielokrotnosc.Value == 1m)
			{
				this.labelRazy.Text = Module1.GetLangText("raz");
				return;
			}
			this.labelRazy.Text = Module1.GetLangText("razy");
		}

		/// <summary>
		/// Records the pressed combination in LastKeys and shows it as text. For Ctrl+Shift+F5,
		/// LastKeys is 0x40000 | 0x20000 | 0x74 = 0x60074, and this hex value is also logged.
		/// </summary>
		private void WyswietlWcisniety(KeyEventArgs e)
		{
			string skrot = "";
			KeySettings.LastKeys = 0u;
			if (e.Shift)
			{
				skrot = "Shift + ";
				KeySettings.LastKeys |= 262144u;
			}
			if (e.Control)
			{
				skrot += "Ctrl + ";
				KeySettings.LastKeys |= 131072u;
			}
			if (e.Alt)
			{
				skrot += "Alt + ";
				KeySettings.LastKeys |= 65536u;
			}
			KeySettings.LastKeys = (Convert.ToUInt32(e.KeyCode) | KeySettings.LastKeys);
			string nazwaKlawisza = Convert.ToString(e.KeyCode);
			// Pressing only a modifier key leaves that key out of the text; its code is still
			// OR'ed into LastKeys, and KeyUp later clears it.
			if (nazwaKlawisza != "ShiftKey" && nazwaKlawisza != "ControlKey" && nazwaKlawisza != "AltKey" && nazwaKlawisza != "Menu")
			{
				skrot += Convert.ToString(e.KeyCode);
			}
			this.dodajTekstEnter(KeySettings.LastKeys.ToString("X"));
			this.textBoxKey.Text = skrot;
		}

		/// <summary>
		/// Turns a stored shortcut back into text, so 0x60074 gives "Shift + Ctrl + F5". As a side
		/// effect, a modifier-only value resets the static LastKeys to 0.
		/// </summary>
		internal static string DekodujSkrot(uint k)
		{
			if (k == 0u)
			{
				return Module1.GetLangText("brak");
			}
			string skrot = "";
			if ((k & 262144u) != 0u)
			{
				skrot += "Shift + ";
			}
			if ((k & 131072u) != 0u)
			{
				skrot += "Ctrl + ";
			}
			if ((k & 65536u) != 0u)
			{
				skrot += "Alt + ";
			}
			string nazwaKlawisza = Convert.ToString((Keys)(k & 65535u));
			if (nazwaKlawisza != "ShiftKey" && nazwaKlawisza != "ControlKey" && nazwaKlawisza != "AltKey" && nazwaKlawisza != "Menu")
			{
				return skrot + nazwaKlawisza;
			}
			KeySettings.LastKeys = 0u;
			return Module1.GetLangText("brak");
		}

		private void textBoxKey_KeyDown(object sender, KeyEventArgs e)
		{
			this.WyswietlWcisniety(e);
		}

		private void textBoxKey_KeyUp(object sender, KeyEventArgs e)
		{
			// 0xFFFF0000 selects the modifier flags; key codes 16-18 are ShiftKey, ControlKey and
			// Menu (Alt). Releasing a combination made only of modifiers therefore clears it.
			if ((KeySettings.LastKeys & 4294901760u) != 0u)
			{
				uint klawisz = KeySettings.LastKeys & 65535u;
				if (klawisz >= 16u && klawisz <= 18u)
				{
					this.textBoxKey.Text = Module1.GetLangText("brak");
					KeySettings.LastKeys = 0u;
				}
			}
		}

		private void textBoxKey_Click(object sender, EventArgs e)
		{
			this.textBoxKey.Text = KeySettings.DekodujSkrot(KeySettings.LastKeys);
		}

		/// <summary>
		/// Shows the message in a modal InfoBox and disposes it once the box is closed.
		/// </summary>
		private void info(string tekstInfo)
		{
			InfoBox infoBox = new InfoBox();
			infoBox.tekst(tekstInfo);
			infoBox.ShowDialog();
			infoBox.Dispose();
		}

		private void info(string tytul, string tekstInfo)
		{
			InfoBox infoBox = new InfoBox();
			infoBox.tytul(tytul);
			infoBox.tekst(tekstInfo);
			infoBox.ShowDialog();
			infoBox.Dispose();
		}

		/// <summary>
		/// Lists every .irm file under Macro, including subfolders, by relative name without
		/// extension, so "&lt;commandsPath&gt;\Macro\Tv\On.irm" becomes "Tv\On". It returns false
		/// when the folder is missing or holds no macros; when the folder is missing the old list
		/// is kept.
		/// </summary>
		private bool WczytajMakra()
		{
			if (!Directory.Exists(KeySettings.commandsPath + "\\Macro"))
			{
				return false;
			}
			this.comboBoxMacro.Items.Clear();
			string[] files = Directory.GetFiles(KeySettings.commandsPath + "\\Macro", "*.irm", SearchOption.AllDirectories);
			int liczbaPlikow = files.GetLength(0);
			if (liczbaPlikow <= 0)
			{
				return false;
			}
			for (int i = 0; i < liczbaPlikow; i++)
			{
				files[i] = files[i].Replace('/', '\\').Replace(KeySettings.commandsPath.Replace('/', '\\') + "\\Macro\\", "");
				files[i] = files[i].Replace(".irm", "");
				this.comboBoxMacro.Items.Add(files[i]);
			}
			return true;
		}

		/// <summary>
		/// Selects the macro only if its file exists and its name is in the current list; otherwise
		/// it returns false and leaves the selection unchanged.
		/// </summary>
		private bool UstawAktualneMakro(string makroName)
		{
			if (File.Exists(KeySettings.commandsPath + "\\Macro\\" + makroName + ".irm"))
			{
				int count = this.comboBoxMacro.Items.Count;
				for (int i = 0; i < count; i++)
				{
					if (this.comboBoxMacro.Items[i].ToString() == makroName)
					{
						this.comboBoxMacro.SelectedIndex = i;
						return true;
					}
				}
			}
			return false;
		}

		private void comboBoxMacro_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An index of -1 comes from clearing the choice and is ignored. A macro whose file has
			// disappeared triggers a message and a reload of the list.
			if (this.comboBoxMacro.SelectedIndex >= 0)
			{
				string path = this.comboBoxMacro.SelectedItem.ToString();
				path = KeySettings.commandsPath + "\\Macro\\" + path + ".irm";
				if (File.Exists(path))
				{
					this.buttonZastosuj.Enabled = true;
					KeySettings.macroPath = this.comboBoxMacro.SelectedItem.ToString();
					return;
				}
				this.info(Module1.GetLangText("blad"), Module1.GetLangText("nieOdnalezionoMakraPrzeladowanoListe"));
				this.WczytajMakra();
			}
		}

		private void buttonZerujWyborMakro_Click(object sender, EventArgs e)
		{
			this.comboBoxMacro.SelectedIndex = -1;
			KeySettings.macroPath = "";
		}

		/// <summary>
		/// Public so the caller can attach tooltips after construction. The %s1 placeholders are
		/// filled with the localized names of related controls.
		/// </summary>
		public void LadujDymki()
		{
			this.tt = new ToolTip();
			this.tt.AutoPopDelay = 10000;
			this.tt.InitialDelay = 1000;
			this.tt.ReshowDelay = 1000;
			this.tt.ShowAlways = true;
			this.tt.SetToolTip(this.comboBoxMacro, Module1.GetLangText("comboBoxMacroToolTip"));
			this.tt.SetToolTip(this.buttonZerujWyborMakro, Module1.GetLangText("buttonZerujWyborMakroToolTip"));
			this.tt.SetToolTip(this.textBoxKey, Module1.GetLangText("textBoxKeyToolTip"));
			this.tt.SetToolTip(this.ButtonOdbierzDane, Module1.GetLangText("ButtonOdbierzDaneToolTip").Replace("%s1", Module1.GetLangText("checkBoxCleanUC")));
			this.tt.SetToolTip(this.buttonZerujBuforWuC, Module1.GetLangText("buttonZerujBuforWuCToolTip"));
			this.tt.SetToolTip(this.checkBoxDetekcjaRamki, Module1.GetLangText("checkBoxDetekcjaRamkiToolTip"));
			this.tt.SetToolTip(this.checkBoxCleanUC, Module1.GetLangText("checkBoxCleanUCToolTip").Replace("%s1", Module1.GetLangText("ButtonOdbierzDane").Replace("\n", " ")));
			this.tt.SetToolTip(this.buttonWyslijRamke, Module1.GetLangText("buttonWyslijRamkeToolTip"));
			this.tt.SetToolTip(this.textBoxKeyName, Module1.GetLangText("textBoxKeyNameToolTip"));
			this.tt.SetToolTip(this.buttonZoomPlus, Module1.GetLangText("labelPowieksz"));
			this.tt.SetToolTip(this.buttonZoomMinus, Module1.GetLangText("labelZmniejsz"));
			this.tt.SetToolTip(this.buttonZapiszRamkeDoPliku, Module1.GetLangText("buttonZapiszRamkeDoPlikuToolTip"));
			this.tt.SetToolTip(this.ladujRamkeZpliku, Module1.GetLangText("ladujRamkeZplikuToolTip"));
			this.tt.SetToolTip(this.buttonAnalizuj, Module1.GetLangText("buttonAnalizujRamkeToolTip"));
			this.tt.SetToolTip(this.buttonGenerujSend, Module1.GetLangText("buttonInkrementujAdresGenerujRamkeTT"));
			this.tt.SetToolTip(this.buttonGenerujSendCmd, Module1.GetLangText("buttonInkrementujKomendeGenerujRamkeTT"));
			this.tt.SetToolTip(this.buttonGenerujSendMinus, Module1.GetLangText("buttonDekrementujAdresGenerujRamkeTT"));
			this.tt.SetToolTip(this.buttonGenerujSendCmdMinus, Module1.GetLangText("buttonDekrementujKomendeGenerujRamkeTT"));
			this.tt.SetToolTip(this.buttonExPlus, Module1.GetLangText("buttonInkrementujExGenerujRamkeTT"));
			this.tt.SetToolTip(this.buttonExMinus, Module1.GetLangText("buttonDekrementujExGenerujRamkeTT"));
			this.tt.SetToolTip(this.Struktura, Module1.GetLangText("labelStrukturaG"));
		}

		/// <summary>
		/// Sends the detection flag to the device at once: 16 when ticked and 0 when not.
		/// </summary>
		private void checkBoxDetekcjaRamki_CheckedChanged(object sender, EventArgs e)
		{
			sbyte bKomenda = 0;
			if (this.checkBoxDetekcjaRamki.Checked)
			{
				bKomenda = 16;
			}
			this.WriteToDevice(bKomenda);
		}

		private void panelIndividualColorKeys_Click(object sender, EventArgs e)
		{
			this.colorDialog.Color = this.panelIndividualColorKeys.BackColor;
			try
			{
				if (this.colorDialog.ShowDialog() == DialogResult.OK)
				{
					this.panelIndividualColorKeys.BackColor = this.colorDialog.Color;
				}
			}
			catch (Exception)
			{
				MessageBox.Show(Module1.GetLangText("zlyKolor"), Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void buttonDefaultIndividualColorKeys_Click(object sender, EventArgs e)
		{
			this.panelIndividualColorKeys.BackColor = KeySettings.kolorKlawiszaFunkDomyslny;
		}

		/// <summary>
		/// Codes above 20 are specific transmitters (512 and up). Both the default code 0 and the
		/// "all" code 10 open the default device.
		/// </summary>
		private void comboBoxNrNadajnika_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.PobierzNrNadajnika() > 20)
			{
				this.FindTheHID((short)this.PobierzNrNadajnika());
				return;
			}
			this.FindTheHID(0);
		}

		/// <summary>
		/// Rebuilds the list after a device change. The "all" entry is selected again only when the
		/// remembered text equals "wszystkie"; otherwise the default entry is selected.
		/// </summary>
		private void WyliczNadajniki()
		{
			string wybrany = "";
			if (this.comboBoxNrNadajnika.Items.Count != 0)
			{
				wybrany = this.comboBoxNrNadajnika.SelectedItem.ToString();
			}
			this.ListaNadajnikow.Clear();
			this.FindTheHIDAll();
			this.ListaNadajnikow.Sort();
			this.WypelnijListeNadajnikow();
			if (wybrany == "wszystkie")
			{
				this.comboBoxNrNadajnika.SelectedIndex = 1;
				return;
			}
			this.comboBoxNrNadajnika.SelectedIndex = 0;
		}

		private void WypelnijListeNadajnikow()
		{
			this.comboBoxNrNadajnika.Items.Clear();
			this.comboBoxNrNadajnika.Items.Add(Module1.GetLangText("nadajnikDomyslny"));
			this.comboBoxNrNadajnika.Items.Add(Module1.GetLangText("wszystkieNadajniki"));
			IEnumerator enumerator = this.ListaNadajnikow.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					object current = enumerator.Current;
					// The stored value is cast to 16 bits and reduced by 512, so 515 becomes
					// "T/2/3".
					int numer = (ushort)Convert.ToInt16(current) - 512;
					string item = "T/2/" + numer.ToString();
					this.comboBoxNrNadajnika.Items.Add(item);
				}
				while (enumerator.MoveNext());
			}
			this.dodajTekstEnter(Module1.GetLangText("podlaczonych") + ": " + this.ListaNadajnikow.Count);
		}

		/// <summary>
		/// Hex and decimal boxes mirror each other. NumericUpDown raises ValueChanged only when the
		/// value really changes, so the two handlers do not loop, and only the hex handler rebuilds
		/// the frame.
		/// </summary>
		private void Adr_ValueChanged(object sender, EventArgs e)
		{
			this.AdrDec.Value = this.Adr.Value;
			this.Generuj();
		}

		private void Cmd_ValueChanged(object sender, EventArgs e)
		{
			this.CmdDec.Value = this.Cmd.Value;
			this.Generuj();
		}

		private void AdrDec_ValueChanged(object sender, EventArgs e)
		{
			this.Adr.Value = this.AdrDec.Value;
		}

		private void CmdDec_ValueChanged(object sender, EventArgs e)
		{
			this.Cmd.Value = this.CmdDec.Value;
		}

		private void buttonGeneruj_Click(object sender, EventArgs e)
		{
			this.Generuj();
		}

		/// <summary>
		/// One handler serves all six +/- buttons and identifies the button by sender. It steps the
		/// value, which rebuilds the frame through ValueChanged, and then sends the frame. At a
		/// limit nothing is stepped or sent.
		/// </summary>
		private void buttonGenerujSend_Click(object sender, EventArgs e)
		{
			if (sender == this.buttonGenerujSendCmd && this.Cmd.Value < this.Cmd.Maximum)
			{
				this.Cmd.Value++;
				this.WyslijRamke();
				return;
			}
			if (sender == this.buttonGenerujSendCmdMinus && this.Cmd.Value > this.Cmd.Minimum)
			{
				this.Cmd.Value--;
				this.WyslijRamke();
				return;
			}
			if (sender == this.buttonGenerujSend && this.AdrDec.Value < this.AdrDec.Maximum)
			{
				this.AdrDec.Value++;
				this.WyslijRamke();
				return;
			}
			if (sender == this.buttonGenerujSendMinus && this.AdrDec.Value > this.AdrDec.Minimum)
			{
				this.AdrDec.Value--;
				this.WyslijRamke();
				return;
			}
			if (sender == this.buttonExPlus && this.Ex.Value < this.Ex.Maximum)
			{
				this.Ex.Value++;
				this.WyslijRamke();
				return;
			}
			if (sender == this.buttonExMinus && this.Ex.Value > this.Ex.Minimum)
			{
				this.Ex.Value--;
				this.WyslijRamke();
			}
		}

		private void T1a_ValueChanged(object sender, EventArgs e)
		{
			this.Generuj();
		}

		private void T0a_ValueChanged(object sender, EventArgs e)
		{
			this.Generuj();
		}

		private void T1b_ValueChanged(object sender, EventArgs e)
		{
			this.Generuj();
		}

		private void T0b_ValueChanged(object sender, EventArgs e)
		{
			this.Generuj();
		}

		private void SetProperLevel(NumericUpDown nud, ushort value)
		{
		}

		private void buttonAnalizuj_Click(object sender, EventArgs e)
		{
			this.AnalizujRamke();
		}

		private void StartA_ValueChanged(object sender, EventArgs e)
		{
			this.Generuj();
		}

		private void StartB_ValueChanged(object sender, EventArgs e)
		{
			this.Generuj();
		}

		/// <summary>
		/// Sets the allowed range of each A, C or E field from its bit count, maximum = (1 &lt;&lt;
		/// bits) - 1. For example, "A5M" gives 31, "C8L" gives 255 and "A16L" gives 65535. Parts
		/// with no letter-and-digits match, such as "0;40000", are skipped.
		/// </summary>
		private void Struktura_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int maksimum = 0;
				string[] pola = this.Struktura.Text.Split(new char[]
				{
					'|'
				});
				string pattern = "([ACE]{1})(\\d+)";
				for (int i = 0; i < pola.Length; i++)
				{
					if (Regex.IsMatch(pola[i], pattern))
					{
						string pole = Regex.Match(pola[i], pattern).ToString();
						char litera = pole[0];
						pole = pole.Remove(0, 1);
						int bity = Convert.ToInt32(pole);
						maksimum = (1 << bity) - 1;
						if (litera == 'A')
						{
							this.Adr.Maximum = maksimum;
							this.AdrDec.Maximum = maksimum;
						}
						else if (litera == 'C')
						{
							this.Cmd.Maximum = maksimum;
							this.CmdDec.Maximum = maksimum;
						}
						else if (litera == 'E')
						{
							this.Ex.Maximum = maksimum;
							this.ExDec.Maximum = maksimum;
						}
					}
				}
			}
			catch (Exception)
			{
				MessageBox.Show(Module1.GetLangText("nipoprawneArgumenty") + "!!!", Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Rebuilds the frame from the generator fields, then lists and redraws it. This is skipped
		/// while a preset is being applied.
		/// </summary>
		private void Generuj()
		{
			if (!KeySettings.lockGeneruj)
			{
				this.GenerujRamke();
				this.WypiszRamke();
				this.RysujWykres();
			}
		}

		/// <summary>
		/// The structure, start and bit-timing fields can be edited only for the custom protocol;
		/// presets fill them in.
		/// </summary>
		private void UstawPolaGenerator(bool dostepne)
		{
			this.Struktura.Enabled = dostepne;
			this.StartA.Enabled = dostepne;
			this.StartB.Enabled = dostepne;
			this.T1a.Enabled = dostepne;
			this.T1b.Enabled = dostepne;
			this.T0a.Enabled = dostepne;
			this.T0b.Enabled = dostepne;
		}

		/// <summary>
		/// The extra-command fields are enabled for the custom protocol and for Sony SIRC 20-bit,
		/// whose structure contains an E8L field.
		/// </summary>
		public void UstawPolaDodatkowejKomendy()
		{
			int indeksWlasnego = this.comboBoxGeneratory.Items.Count - 1;
			bool enabled;
			if (this.comboBoxGeneratory.SelectedIndex != indeksWlasnego && this.comboBoxGeneratory.SelectedItem != (object)"Sony SIRC (20-bit)")
			{
				enabled = false;
			}
			else
			{
				enabled = true;
			}
			this.buttonExPlus.Enabled = enabled;
			this.buttonExMinus.Enabled = enabled;
			this.Ex.Enabled = enabled;
			this.ExDec.Enabled = enabled;
			this.labelEkstra.Enabled = enabled;
		}

		/// <summary>
		/// The structure editor opens only for the custom protocol. The frame is rebuilt whether
		/// the editor is confirmed or cancelled.
		/// </summary>
		private void Struktura_Click(object sender, EventArgs e)
		{
			int indeksWlasnego = this.comboBoxGeneratory.Items.Count - 1;
			if (KeySettings.prevStandard == indeksWlasnego)
			{
				StrukturaGeneratora strukturaGeneratora = new StrukturaGeneratora();
				strukturaGeneratora.Text = Module1.GetLangText("StrukturaGeneratoraText");
				strukturaGeneratora.Struktura.Text = this.Struktura.Text;
				strukturaGeneratora.StrukturaLegenda.Text = Module1.GetLangText("StrukturaLegenda");
				strukturaGeneratora.labelStruktura.Text = Module1.GetLangText("labelStrukturaG") + ":";
				strukturaGeneratora.buttonZastosuj.Text = Module1.GetLangText("buttonZastosuj");
				strukturaGeneratora.buttonAnuluj.Text = Module1.GetLangText("buttonAnuluj");
				if (strukturaGeneratora.ShowDialog() == DialogResult.OK)
				{
					this.Struktura.Text = strukturaGeneratora.Struktura.Text;
				}
				this.Generuj();
			}
		}

		/// <summary>
		/// If the selection changes while generation is locked, the preset is still applied but no
		/// frame is built.
		/// </summary>
		private void comboBoxGeneratory_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (KeySettings.lockGeneruj)
			{
				this.ZmienGenerator(true, false);
				return;
			}
			this.ZmienGenerator(true, true);
		}

		private void ZmienGenerator(bool sprawdzPoprzedni, bool generujRamkePoZmianie)
		{
			// With sprawdzPoprzedni set, choosing the protocol that is already applied does
			// nothing. The constructor passes false to force the preset.
			if (!sprawdzPoprzedni || KeySettings.prevStandard != this.comboBoxGeneratory.SelectedIndex)
			{
				KeySettings.lockGeneruj = true;
				int indeksWlasnego = this.comboBoxGeneratory.Items.Count - 1;
				// Leaving the custom protocol makes its fields read-only again before a preset
				// overwrites them.
				if (KeySettings.prevStandard == indeksWlasnego)
				{
					this.UstawPolaGenerator(false);
				}
				this.UstawPolaDodatkowejKomendy();
				string protokol = this.comboBoxGeneratory.SelectedItem.ToString();
				if (protokol == "Philips RC-5")
				{
					this.trackBarZoom.Value = 266;
					this.Struktura.Text = "S|S|1|A5M|C6M";
					this.StartA.Value = 888;
					this.StartB.Value = 889;
					this.T1a.Value = 888;
					this.T1b.Value = 889;
					this.T0a.Value = 889;
					this.T0b.Value = 880;
					// Carrier indexes refer to the list of carrier frequencies: 0 is 36 kHz, 1 is
					// 38 kHz, 2 is 40 kHz and 10 is 56 kHz.
					this.comboBoxNosna.SelectedIndex = 0;
				}
				else if (protokol == "Philips RC-6 (mode 0)")
				{
					this.trackBarZoom.Value = 268;
					this.Struktura.Text = "S|1|E3M|889;888|A8M|C8M";
					this.StartA.Value = 2667;
					this.StartB.Value = 888;
					this.T1a.Value = 445;
					this.T1b.Value = 444;
					this.T0a.Value = 444;
					this.T0b.Value = 443;
					this.Ex.Value = 0;
					this.comboBoxNosna.SelectedIndex = 0;
				}
				else if (protokol == "Sony SIRC (12-bit)")
				{
					this.trackBarZoom.Value = 266;
					this.Struktura.Text = "S|C7L|A5L";
					this.StartA.Value = 2401;
					this.StartB.Value = 600;
					this.T1a.Value = 1201;
					this.T1b.Value = 600;
					this.T0a.Value = 599;
					this.T0b.Value = 600;
					this.comboBoxNosna.SelectedIndex = 2;
				}
				else if (protokol == "Sony SIRC (15-bit)")
				{
					this.trackBarZoom.Value = 257;
					this.Struktura.Text = "S|C7L|A8L";
					this.StartA.Value = 2401;
					this.StartB.Value = 600;
					this.T1a.Value = 1201;
					this.T1b.Value = 600;
					this.T0a.Value = 599;
					this.T0b.Value = 600;
					this.comboBoxNosna.SelectedIndex = 2;
				}
				else if (protokol == "Sony SIRC (20-bit)")
				{
					this.trackBarZoom.Value = 245;
					this.Struktura.Text = "S|C7L|A5L|E8L";
					this.StartA.Value = 2401;
					this.StartB.Value = 600;
					this.T1a.Value = 1201;
					this.T1b.Value = 600;
					this.T0a.Value = 599;
					this.T0b.Value = 600;
					this.comboBoxNosna.SelectedIndex = 2;
				}
				else if (protokol == "Sharp")
				{
					this.trackBarZoom.Value = 267;
					this.Struktura.Text = "A5L|C8L|1|0|0;40000|A5L|~C8L|0|1";
					this.StartA.Value = 0;
					this.StartB.Value = 0;
					this.T1a.Value = 321;
					this.T1b.Value = 1678;
					this.T0a.Value = 321;
					this.T0b.Value = 680;
					this.comboBoxNosna.SelectedIndex = 1;
				}
				else if (protokol == "RCA")
				{
					this.trackBarZoom.Value = 220;
					this.Struktura.Text = "S|A4M|C8M|~A4M|~C8M|0";
					this.StartA.Value = 4001;
					this.StartB.Value = 4000;
					this.T1a.Value = 501;
					this.T1b.Value = 1998;
					this.T0a.Value = 501;
					this.T0b.Value = 1000;
					this.comboBoxNosna.SelectedIndex = 10;
				}
				else if (protokol == "X-Sat / Mitsubishi")
				{
					this.trackBarZoom.Value = 231;
					this.Struktura.Text = "S|A8L|527;4000|C8L|0";
					this.StartA.Value = 8001;
					this.StartB.Value = 4000;
					this.T1a.Value = 527;
					this.T1b.Value = 1472;
					this.T0a.Value = 527;
					this.T0b.Value = 474;
					this.comboBoxNosna.SelectedIndex = 1;
				}
				else if (protokol == "JVC")
				{
					this.trackBarZoom.Value = 231;
					this.Struktura.Text = "S|A8L|C8L|0";
					this.StartA.Value = 8401;
					this.StartB.Value = 4200;
					this.T1a.Value = 527;
					this.T1b.Value = 1572;
					this.T0a.Value = 527;
					this.T0b.Value = 524;
					this.comboBoxNosna.SelectedIndex = 1;
				}
				else if (protokol == "NEC" || protokol == "NEC Extended")
				{
					if (protokol == "NEC Extended")
					{
						this.trackBarZoom.Value = 193;
						this.Struktura.Text = "S|A16L|C8L|~C8L|0";
					}
					else
					{
						this.trackBarZoom.Value = 205;
						this.Struktura.Text = "S|A8L|~A8L|C8L|~C8L|0";
					}
					this.StartA.Value = 9001;
					this.StartB.Value = 4500;
					this.T1a.Value = 561;
					this.T1b.Value = 1690;
					this.T0a.Value = 561;
					this.T0b.Value = 560;
					this.comboBoxNosna.SelectedIndex = 1;
				}
				else
				{
					// The custom protocol keeps whatever values are already in the fields and only
					// makes them editable.
					this.UstawPolaGenerator(true);
				}
				// The preset index is recorded and the lock released before the optional single
				// rebuild, because Generuj would do nothing while locked.
				KeySettings.prevStandard = this.comboBoxGeneratory.SelectedIndex;
				KeySettings.lockGeneruj = false;
				if (generujRamkePoZmianie)
				{
					this.Generuj();
				}
			}
		}

		private void Ex_ValueChanged(object sender, EventArgs e)
		{
			this.ExDec.Value = this.Ex.Value;
			this.Generuj();
		}

		private void ExDec_ValueChanged(object sender, EventArgs e)
		{
			this.Ex.Value = this.ExDec.Value;
		}

		/// <summary>
		/// The try/finally makes sure base.Dispose(true) still runs if releasing the components
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ZwolnijZasoby();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
