/*
 * Builds remote folders for the Unified Remote app from templates kept under m_path + "UniRem",
 * and lets the user choose key colours on a clickable preview first. The constructor stores the
 * program and commands paths in static fields, which the file readers and the generator later
 * read. The colour-label click handlers edit the MpColors and DpColors arrays through the
 * selected-tab indexes and repaint the preview. buttonPolacz_Click then reads those arrays, the
 * per-key colour table and the key-name text files, and writes meta.prop, remote.lua, layout.xml
 * and icon.png into one subfolder per checked remote.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace RalleRo
{
	/// <summary>
	/// Paths and both tab selections are static fields, so every instance of this form shares them,
	/// and each new instance overwrites the paths the earlier one reads.
	/// </summary>
	public class UniRem : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxUniRemPath;
		private System.Windows.Forms.Label labelStatusUniRem;
		private System.Windows.Forms.Button buttonWskazUniRem;
		/// <summary>
		/// Colours for the small panel, 9 entries: index 0 is the key colour of the global tab G, 1
		/// to 4 are the key colours of tabs P1 to P4, and 5 to 8 are the group-button colours of P1
		/// to P4 (pilot number + 4).
		/// </summary>
		private Color[] MpColors;
		/// <summary>
		/// Colours for the big panels, 13 entries: index 0 is group 1 of the global tab, and pilot
		/// p has group g at p + 4 * (g - 1), so pilot 3, group 3 is index 11.
		/// </summary>
		private Color[] DpColors;
		/// <summary>
		/// Folder holding Pilot_n\KeysNames.txt, Global\KeysNamesGlobal.txt and KeysColors.ini; it
		/// is also written into rallero.lua with forward slashes.
		/// </summary>
		public static string commandsPath = "";
		/// <summary>
		/// Program folder; it is joined to "UniRem" and "RalleRo.exe" with no separator added, so
		/// it has to end with one.
		/// </summary>
		public static string m_path = "";
		/// <summary>
		/// Selected small-panel tab, used directly as an index into MpColors: 0 means G, 1 to 4
		/// mean P1 to P4.
		/// </summary>
		private static char aktualnieWybranyMp;
		/// <summary>
		/// Selected big-panel tab, used as the base index into DpColors in the same way: 0 means G,
		/// 1 to 4 mean P1 to P4.
		/// </summary>
		private static char aktualnieWybranyDp;
		/// <summary>
		/// Per-key colours, 154 entries indexed by Module1.IdHotKey(pilot, key); an entry equal to
		/// the Control system colour means the key has no colour of its own.
		/// </summary>
		private Color[] tablicaKolorKlawiszyFunk;
		private System.Windows.Forms.FolderBrowserDialog UniRemPathDialog;
		/// <summary>
		/// Read-only display of the target folder; buttonPolacz_Click takes the output location
		/// from its Text, so whatever this box shows is where files go.
		/// </summary>
		public System.Windows.Forms.TextBox textBoxUniRemPath;
		private System.Windows.Forms.GroupBox groupBoxMaly;
		public System.Windows.Forms.TextBox textBoxNazwaMaly;
		private System.Windows.Forms.CheckBox checkBoxMaly;
		private System.Windows.Forms.Label labelNazwa1;
		private System.Windows.Forms.Label labelOpis1;
		public System.Windows.Forms.TextBox textBoxOpisMaly;
		/// <summary>
		/// Starts disabled, and is enabled only once a usable target folder has been found or
		/// chosen.
		/// </summary>
		private System.Windows.Forms.Button buttonPolacz;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelMp1;
		private System.Windows.Forms.Label labelMglob;
		private System.Windows.Forms.Label labelMp4;
		private System.Windows.Forms.Label labelMg3;
		private System.Windows.Forms.Label labelMp3;
		private System.Windows.Forms.Label labelMg2;
		private System.Windows.Forms.Label labelMk1;
		private System.Windows.Forms.Label labelMp2;
		private System.Windows.Forms.Label labelMg1;
		private System.Windows.Forms.Label labelMk11;
		private System.Windows.Forms.Label labelMk5;
		private System.Windows.Forms.Label labelMk4;
		private System.Windows.Forms.Label labelMk7;
		private System.Windows.Forms.Label labelMk9;
		private System.Windows.Forms.Label labelMk3;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.PictureBox pictureBoxMaly;
		private System.Windows.Forms.Label labelNazwaM;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBoxDuzy;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label labelDk0;
		private System.Windows.Forms.Label labelNazwaD;
		private System.Windows.Forms.PictureBox pictureBoxDuzy;
		private System.Windows.Forms.Label labelOpis2;
		public System.Windows.Forms.TextBox textBoxOpisDuzy;
		private System.Windows.Forms.Label labelNazwa2;
		public System.Windows.Forms.TextBox textBoxNazwaDuzy;
		private System.Windows.Forms.CheckBox checkBoxDuzy;
		private System.Windows.Forms.Label labelDk3;
		private System.Windows.Forms.Label labelDk6;
		private System.Windows.Forms.Label labelDk9;
		private System.Windows.Forms.Label labelDk1;
		private System.Windows.Forms.Label labelDk4;
		private System.Windows.Forms.Label labelDk7;
		private System.Windows.Forms.Label labelDk10;
		private System.Windows.Forms.Label labelDk2;
		private System.Windows.Forms.Label labelDk5;
		private System.Windows.Forms.Label labelDk8;
		private System.Windows.Forms.Label labelDk11;
		private System.Windows.Forms.Label labelDk12;
		private System.Windows.Forms.Label labelDk13;
		private System.Windows.Forms.Label labelDk14;
		private System.Windows.Forms.Label labelDk15;
		private System.Windows.Forms.Label labelDk16;
		private System.Windows.Forms.Label labelDk17;
		private System.Windows.Forms.Label labelDk18;
		private System.Windows.Forms.Label labelDk19;
		private System.Windows.Forms.Label labelDk20;
		private System.Windows.Forms.Label labelDk21;
		private System.Windows.Forms.Label labelDk22;
		private System.Windows.Forms.Label labelDk23;
		private System.Windows.Forms.Label labelDk24;
		private System.Windows.Forms.Label labelDk25;
		private System.Windows.Forms.Label labelDk26;
		private System.Windows.Forms.Label labelDk27;
		private System.Windows.Forms.Label labelDk28;
		private System.Windows.Forms.Label labelDk29;
		private System.Windows.Forms.Label labelDk30;
		private System.Windows.Forms.Label labelDk31;
		private System.Windows.Forms.Label labelDk32;
		private System.Windows.Forms.Label labelDk33;
		private System.Windows.Forms.Label labelDk34;
		private System.Windows.Forms.Label labelDk35;
		/// <summary>
		/// When unchecked, the small layout gets a fixed portrait orientation instead of the
		/// xx_autoRotate_xx marker.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxZezwalajObracacMaly;
		/// <summary>
		/// Adds the sample RalleRo_C remote; its name and description are fixed and do not come
		/// from any text box.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxCustom;
		/// <summary>
		/// The five bars labelMp1b to labelMp5b sit under P1 to P4 and G; each tab handler shows
		/// only its own bar, so the visible bar marks the current aktualnieWybranyMp.
		/// </summary>
		private System.Windows.Forms.Label labelMp5b;
		private System.Windows.Forms.Label labelMp4b;
		private System.Windows.Forms.Label labelMp3b;
		private System.Windows.Forms.Label labelMp2b;
		private System.Windows.Forms.Label labelMp1b;
		private System.Windows.Forms.Label labelMk8;
		private System.Windows.Forms.Label labelMk2;
		private System.Windows.Forms.Label labelMk10;
		private System.Windows.Forms.Label labelMk6;
		private System.Windows.Forms.Label labelMk0;
		/// <summary>
		/// Selection bars for the big preview; they work like labelMp1b to labelMp5b, with
		/// labelDp5b under G.
		/// </summary>
		private System.Windows.Forms.Label labelDp5b;
		private System.Windows.Forms.Label labelDp4b;
		private System.Windows.Forms.Label labelDp3b;
		private System.Windows.Forms.Label labelDp2b;
		private System.Windows.Forms.Label labelDp1b;
		private System.Windows.Forms.Label labelDglob;
		private System.Windows.Forms.Label labelDp4;
		private System.Windows.Forms.Label labelDp3;
		private System.Windows.Forms.Label labelDp2;
		private System.Windows.Forms.Label labelDp1;
		/// <summary>
		/// When checked, the small layout gives each named key its colour from
		/// tablicaKolorKlawiszyFunk, if that key has one.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxUseIndMp;
		/// <summary>
		/// The vertical big remote uses this same box too, because both big layouts share one
		/// colour editor.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxUseIndDp;
		private System.Windows.Forms.CheckBox checkBoxDuzyV;
		public System.Windows.Forms.TextBox textBoxNazwaDuzyV;
		private System.Windows.Forms.Label labelNazwa3;
		public System.Windows.Forms.TextBox textBoxOpisDuzyV;
		private System.Windows.Forms.Label labelOpis3;
		private System.Windows.Forms.GroupBox groupBoxDuzyV;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		public System.ComponentModel.Container components = null;
		/// <summary>
		/// Stores both paths, builds the controls, sets the default colours and the G/P1 state,
		/// loads the per-key colours, looks for the default remotes folder and sets up tooltips. If
		/// any step throws, the finally block disposes the half-built form and the exception still
		/// reaches the caller.
		/// </summary>
		public UniRem(String mPath, String cmdPath)
		{
			//
			// Required for Windows Form Designer support
			//
			bool bError = true;
			try
			{
				// Set before any other call because WczytajTabliceKolorowKlaw, the name readers
				// and the generator all build their paths from these statics.
				m_path = mPath;
				commandsPath = cmdPath;
				InitializeComponent();
				// Full-open mode and four preset custom colours shape the dialog that ZmienKolor
				// shows for every colour change.
				colorDialog.AllowFullOpen = true;
				colorDialog.CustomColors = new int[] { 0x00845900, 0x003020C0, 0x00919100, 0x00A19200 };
				colorDialog.ShowHelp = true;
				// Initial small-panel colours, laid out as described at MpColors; the per-pilot
				// entries are edited in place by the click handlers.
				MpColors = new Color[9] 
				{									   
					Color.FromArgb(unchecked((int)0xFF009191)),
					Color.FromArgb(unchecked((int)0xFF005984)),
					Color.FromArgb(unchecked((int)0xFF006432)),
					Color.FromArgb(unchecked((int)0xFF971A26)),
					Color.FromArgb(unchecked((int)0xFF400040)),
					Color.FromArgb(unchecked((int)0xFF0086C6)),
					Color.FromArgb(unchecked((int)0xFF009B4E)),
					Color.FromArgb(unchecked((int)0xFFDE3A4A)),
					Color.FromArgb(unchecked((int)0xFF790079))
				};
				// Initial big-panel colours: one entry for the global group plus three groups of
				// four pilots.
				DpColors = new Color[13] 
				{									   
					Color.FromArgb(unchecked((int)0xFF009191)),
					Color.FromArgb(unchecked((int)0xFF005984)),
					Color.FromArgb(unchecked((int)0xFF006432)),
					Color.FromArgb(unchecked((int)0xFF971A26)),
					Color.FromArgb(unchecked((int)0xFF400040)),
					Color.FromArgb(unchecked((int)0xFF0086C6)),
					Color.FromArgb(unchecked((int)0xFF009B4E)),
					Color.FromArgb(unchecked((int)0xFFDE3A4A)),
					Color.FromArgb(unchecked((int)0xFF790079)),
					Color.FromArgb(unchecked((int)0xFF005984)),
					Color.FromArgb(unchecked((int)0xFF006432)),
					Color.FromArgb(unchecked((int)0xFF971A26)),
					Color.FromArgb(unchecked((int)0xFF400040))
				};
				// Language Specific Text
				this.Text = Module1.GetLangText("UniRemText");
				groupBoxUniRemPath.Text = Module1.GetLangText("groupBoxUniRemPath");
				labelStatusUniRem.Text = Module1.GetLangText("labelStatusUniRemNot");
				buttonWskazUniRem.Text = Module1.GetLangText("buttonWskazUniRem");
				checkBoxMaly.Text = Module1.GetLangText("checkBoxMaly");
				checkBoxDuzy.Text = Module1.GetLangText("checkBoxDuzy");
				checkBoxDuzyV.Text = Module1.GetLangText("checkBoxDuzyV");
				checkBoxCustom.Text = Module1.GetLangText("checkBoxCustom");
				labelNazwa1.Text = Module1.GetLangText("labelNazwa");
				labelNazwa2.Text = Module1.GetLangText("labelNazwa");
				labelNazwa3.Text = Module1.GetLangText("labelNazwa");
				labelOpis1.Text = Module1.GetLangText("labelOpis");
				labelOpis2.Text = Module1.GetLangText("labelOpis");
				labelOpis3.Text = Module1.GetLangText("labelOpis");
				// Setting these texts raises TextChanged, so the preview labels labelNazwaM and
				// labelNazwaD pick up the translated names as well.
				textBoxNazwaMaly.Text = Module1.GetLangText("textBoxNazwaMaly");
				textBoxOpisMaly.Text = Module1.GetLangText("textBoxOpisMaly");
				textBoxNazwaDuzy.Text = Module1.GetLangText("textBoxNazwaDuzy");
				// The big and vertical description boxes start from the same language entry as the
				// small one.
				textBoxOpisDuzy.Text = Module1.GetLangText("textBoxOpisMaly");
				textBoxNazwaDuzyV.Text = Module1.GetLangText("textBoxNazwaDuzyV");
				textBoxOpisDuzyV.Text = Module1.GetLangText("textBoxOpisMaly");
				checkBoxZezwalajObracacMaly.Text = Module1.GetLangText("checkBoxZezwalajObracacMaly");
				buttonPolacz.Text = Module1.GetLangText("buttonPolacz");
				checkBoxUseIndMp.Text = Module1.GetLangText("checkBoxUseIndMp");
				checkBoxUseIndDp.Text = Module1.GetLangText("checkBoxUseIndDp");

				// Set defaults
				aktualnieWybranyMp = (char)1;
				UstawKolorMalyPanel(MpColors[aktualnieWybranyMp]);
				UstawKolorMalyPanelGrupy(MpColors[aktualnieWybranyMp + 4]);
				// The big preview starts on P1 too; its three groups are painted from indexes 1, 5
				// and 9.
				aktualnieWybranyDp = (char)1;
				UstawKolorDuzyPanel(DpColors[aktualnieWybranyMp], 1);
				UstawKolorDuzyPanel(DpColors[aktualnieWybranyMp + 4], 2);
				UstawKolorDuzyPanel(DpColors[aktualnieWybranyMp + 8], 3);
				// Every entry starts as SystemColors.Control (no colour of its own). Entries are only
				// overwritten when KeysColors.ini exists.
				InicjalizacjaTabIndKol();
				WczytajTabliceKolorowKlaw();
				// Looks in the default remotes folder; when a Custom subfolder is present or can
				// be created, that subfolder becomes the target and the generate button is
				// enabled.
				SprawdzUniRemPath(@"C:\ProgramData\Unified Remote\Remotes");
				// Runs after the path check because the checkBoxCustom tooltip includes the target
				// path shown at this moment.
				LadujDymki();
				bError = false;
			}
			finally
			{
				// Disposes the form only when construction stopped partway; the exception itself
				// is not caught here.
				if (bError)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposing calls release the designer container; the base class then releases
			// the form's own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		public void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UniRem));
			this.groupBoxUniRemPath = new System.Windows.Forms.GroupBox();
			this.buttonWskazUniRem = new System.Windows.Forms.Button();
			this.labelStatusUniRem = new System.Windows.Forms.Label();
			this.textBoxUniRemPath = new System.Windows.Forms.TextBox();
			this.UniRemPathDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBoxMaly = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelMp5b = new System.Windows.Forms.Label();
			this.labelMp4b = new System.Windows.Forms.Label();
			this.labelMp3b = new System.Windows.Forms.Label();
			this.labelMp2b = new System.Windows.Forms.Label();
			this.labelMp1b = new System.Windows.Forms.Label();
			this.labelMglob = new System.Windows.Forms.Label();
			this.labelMp4 = new System.Windows.Forms.Label();
			this.labelMg3 = new System.Windows.Forms.Label();
			this.labelMk11 = new System.Windows.Forms.Label();
			this.labelMk5 = new System.Windows.Forms.Label();
			this.labelMk8 = new System.Windows.Forms.Label();
			this.labelMk2 = new System.Windows.Forms.Label();
			this.labelMp3 = new System.Windows.Forms.Label();
			this.labelMg2 = new System.Windows.Forms.Label();
			this.labelMk10 = new System.Windows.Forms.Label();
			this.labelMk4 = new System.Windows.Forms.Label();
			this.labelMk7 = new System.Windows.Forms.Label();
			this.labelMk1 = new System.Windows.Forms.Label();
			this.labelMp2 = new System.Windows.Forms.Label();
			this.labelMg1 = new System.Windows.Forms.Label();
			this.labelMk9 = new System.Windows.Forms.Label();
			this.labelMk3 = new System.Windows.Forms.Label();
			this.labelMk6 = new System.Windows.Forms.Label();
			this.labelMk0 = new System.Windows.Forms.Label();
			this.labelMp1 = new System.Windows.Forms.Label();
			this.labelNazwaM = new System.Windows.Forms.Label();
			this.pictureBoxMaly = new System.Windows.Forms.PictureBox();
			this.labelOpis1 = new System.Windows.Forms.Label();
			this.textBoxOpisMaly = new System.Windows.Forms.TextBox();
			this.checkBoxUseIndMp = new System.Windows.Forms.CheckBox();
			this.checkBoxZezwalajObracacMaly = new System.Windows.Forms.CheckBox();
			this.labelNazwa1 = new System.Windows.Forms.Label();
			this.textBoxNazwaMaly = new System.Windows.Forms.TextBox();
			this.checkBoxMaly = new System.Windows.Forms.CheckBox();
			this.buttonPolacz = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.groupBoxDuzy = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelDp5b = new System.Windows.Forms.Label();
			this.labelDk35 = new System.Windows.Forms.Label();
			this.labelDp4b = new System.Windows.Forms.Label();
			this.labelDk0 = new System.Windows.Forms.Label();
			this.labelDp3b = new System.Windows.Forms.Label();
			this.labelDk12 = new System.Windows.Forms.Label();
			this.labelDp2b = new System.Windows.Forms.Label();
			this.labelDk23 = new System.Windows.Forms.Label();
			this.labelDp1b = new System.Windows.Forms.Label();
			this.labelDk24 = new System.Windows.Forms.Label();
			this.labelDglob = new System.Windows.Forms.Label();
			this.labelDk1 = new System.Windows.Forms.Label();
			this.labelDp4 = new System.Windows.Forms.Label();
			this.labelDk13 = new System.Windows.Forms.Label();
			this.labelDk11 = new System.Windows.Forms.Label();
			this.labelDk25 = new System.Windows.Forms.Label();
			this.labelDk34 = new System.Windows.Forms.Label();
			this.labelDk2 = new System.Windows.Forms.Label();
			this.labelDk14 = new System.Windows.Forms.Label();
			this.labelDp3 = new System.Windows.Forms.Label();
			this.labelDk26 = new System.Windows.Forms.Label();
			this.labelDk22 = new System.Windows.Forms.Label();
			this.labelDk3 = new System.Windows.Forms.Label();
			this.labelDk15 = new System.Windows.Forms.Label();
			this.labelDk10 = new System.Windows.Forms.Label();
			this.labelDk27 = new System.Windows.Forms.Label();
			this.labelDp2 = new System.Windows.Forms.Label();
			this.labelDk4 = new System.Windows.Forms.Label();
			this.labelDk33 = new System.Windows.Forms.Label();
			this.labelDk16 = new System.Windows.Forms.Label();
			this.labelDk28 = new System.Windows.Forms.Label();
			this.labelDk21 = new System.Windows.Forms.Label();
			this.labelDk5 = new System.Windows.Forms.Label();
			this.labelDp1 = new System.Windows.Forms.Label();
			this.labelDk17 = new System.Windows.Forms.Label();
			this.labelDk29 = new System.Windows.Forms.Label();
			this.labelDk9 = new System.Windows.Forms.Label();
			this.labelDk6 = new System.Windows.Forms.Label();
			this.labelDk32 = new System.Windows.Forms.Label();
			this.labelDk18 = new System.Windows.Forms.Label();
			this.labelDk20 = new System.Windows.Forms.Label();
			this.labelDk30 = new System.Windows.Forms.Label();
			this.labelDk8 = new System.Windows.Forms.Label();
			this.labelDk7 = new System.Windows.Forms.Label();
			this.labelDk31 = new System.Windows.Forms.Label();
			this.labelDk19 = new System.Windows.Forms.Label();
			this.labelNazwaD = new System.Windows.Forms.Label();
			this.pictureBoxDuzy = new System.Windows.Forms.PictureBox();
			this.labelOpis2 = new System.Windows.Forms.Label();
			this.textBoxOpisDuzy = new System.Windows.Forms.TextBox();
			this.checkBoxUseIndDp = new System.Windows.Forms.CheckBox();
			this.labelNazwa2 = new System.Windows.Forms.Label();
			this.textBoxNazwaDuzy = new System.Windows.Forms.TextBox();
			this.checkBoxDuzy = new System.Windows.Forms.CheckBox();
			this.checkBoxCustom = new System.Windows.Forms.CheckBox();
			this.checkBoxDuzyV = new System.Windows.Forms.CheckBox();
			this.textBoxNazwaDuzyV = new System.Windows.Forms.TextBox();
			this.labelNazwa3 = new System.Windows.Forms.Label();
			this.textBoxOpisDuzyV = new System.Windows.Forms.TextBox();
			this.labelOpis3 = new System.Windows.Forms.Label();
			this.groupBoxDuzyV = new System.Windows.Forms.GroupBox();
			this.groupBoxUniRemPath.SuspendLayout();
			this.groupBoxMaly.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMaly)).BeginInit();
			this.groupBoxDuzy.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDuzy)).BeginInit();
			this.groupBoxDuzyV.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxUniRemPath
			// 
			this.groupBoxUniRemPath.Controls.Add(this.buttonWskazUniRem);
			this.groupBoxUniRemPath.Controls.Add(this.labelStatusUniRem);
			this.groupBoxUniRemPath.Controls.Add(this.textBoxUniRemPath);
			this.groupBoxUniRemPath.ForeColor = System.Drawing.SystemColors.Window;
			this.groupBoxUniRemPath.Location = new System.Drawing.Point(12, 11);
			this.groupBoxUniRemPath.Name = "groupBoxUniRemPath";
			this.groupBoxUniRemPath.Size = new System.Drawing.Size(390, 66);
			this.groupBoxUniRemPath.TabIndex = 4;
			this.groupBoxUniRemPath.TabStop = false;
			this.groupBoxUniRemPath.Text = "Lokalizacja pilotów do Unified Remote V3";
			// 
			// buttonWskazUniRem
			// 
			this.buttonWskazUniRem.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonWskazUniRem.Location = new System.Drawing.Point(296, 34);
			this.buttonWskazUniRem.Name = "buttonWskazUniRem";
			this.buttonWskazUniRem.Size = new System.Drawing.Size(81, 21);
			this.buttonWskazUniRem.TabIndex = 5;
			this.buttonWskazUniRem.Text = "Wskaż";
			this.buttonWskazUniRem.UseVisualStyleBackColor = true;
			this.buttonWskazUniRem.Click += new System.EventHandler(this.buttonWskazUniRem_Click);
			// 
			// labelStatusUniRem
			// 
			this.labelStatusUniRem.AutoSize = true;
			this.labelStatusUniRem.Location = new System.Drawing.Point(6, 38);
			this.labelStatusUniRem.Name = "labelStatusUniRem";
			this.labelStatusUniRem.Size = new System.Drawing.Size(197, 13);
			this.labelStatusUniRem.TabIndex = 4;
			this.labelStatusUniRem.Text = "Status: NIE ZNALEZIONO KATALOGU!";
			// 
			// textBoxUniRemPath
			// 
			this.textBoxUniRemPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
			this.textBoxUniRemPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxUniRemPath.ForeColor = System.Drawing.SystemColors.Window;
			this.textBoxUniRemPath.Location = new System.Drawing.Point(9, 19);
			this.textBoxUniRemPath.Name = "textBoxUniRemPath";
			this.textBoxUniRemPath.ReadOnly = true;
			this.textBoxUniRemPath.Size = new System.Drawing.Size(372, 13);
			this.textBoxUniRemPath.TabIndex = 3;
			this.textBoxUniRemPath.TabStop = false;
			this.textBoxUniRemPath.Text = "(...)";
			// 
			// groupBoxMaly
			// 
			this.groupBoxMaly.Controls.Add(this.panel2);
			this.groupBoxMaly.Controls.Add(this.labelOpis1);
			this.groupBoxMaly.Controls.Add(this.textBoxOpisMaly);
			this.groupBoxMaly.Controls.Add(this.checkBoxUseIndMp);
			this.groupBoxMaly.Controls.Add(this.checkBoxZezwalajObracacMaly);
			this.groupBoxMaly.Controls.Add(this.labelNazwa1);
			this.groupBoxMaly.Controls.Add(this.textBoxNazwaMaly);
			this.groupBoxMaly.ForeColor = System.Drawing.SystemColors.Window;
			this.groupBoxMaly.Location = new System.Drawing.Point(12, 84);
			this.groupBoxMaly.Name = "groupBoxMaly";
			this.groupBoxMaly.Size = new System.Drawing.Size(155, 336);
			this.groupBoxMaly.TabIndex = 5;
			this.groupBoxMaly.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel1);
			this.panel2.Controls.Add(this.labelNazwaM);
			this.panel2.Controls.Add(this.pictureBoxMaly);
			this.panel2.Location = new System.Drawing.Point(20, 76);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(114, 198);
			this.panel2.TabIndex = 9;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.labelMp5b);
			this.panel1.Controls.Add(this.labelMp4b);
			this.panel1.Controls.Add(this.labelMp3b);
			this.panel1.Controls.Add(this.labelMp2b);
			this.panel1.Controls.Add(this.labelMp1b);
			this.panel1.Controls.Add(this.labelMglob);
			this.panel1.Controls.Add(this.labelMp4);
			this.panel1.Controls.Add(this.labelMg3);
			this.panel1.Controls.Add(this.labelMk11);
			this.panel1.Controls.Add(this.labelMk5);
			this.panel1.Controls.Add(this.labelMk8);
			this.panel1.Controls.Add(this.labelMk2);
			this.panel1.Controls.Add(this.labelMp3);
			this.panel1.Controls.Add(this.labelMg2);
			this.panel1.Controls.Add(this.labelMk10);
			this.panel1.Controls.Add(this.labelMk4);
			this.panel1.Controls.Add(this.labelMk7);
			this.panel1.Controls.Add(this.labelMk1);
			this.panel1.Controls.Add(this.labelMp2);
			this.panel1.Controls.Add(this.labelMg1);
			this.panel1.Controls.Add(this.labelMk9);
			this.panel1.Controls.Add(this.labelMk3);
			this.panel1.Controls.Add(this.labelMk6);
			this.panel1.Controls.Add(this.labelMk0);
			this.panel1.Controls.Add(this.labelMp1);
			this.panel1.Location = new System.Drawing.Point(10, 37);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(94, 111);
			this.panel1.TabIndex = 7;
			// 
			// labelMp5b
			// 
			this.labelMp5b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelMp5b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMp5b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMp5b.Location = new System.Drawing.Point(75, 18);
			this.labelMp5b.Margin = new System.Windows.Forms.Padding(0);
			this.labelMp5b.Name = "labelMp5b";
			this.labelMp5b.Size = new System.Drawing.Size(17, 3);
			this.labelMp5b.TabIndex = 6;
			this.labelMp5b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMp5b.Visible = false;
			// 
			// labelMp4b
			// 
			this.labelMp4b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelMp4b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMp4b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMp4b.Location = new System.Drawing.Point(57, 18);
			this.labelMp4b.Margin = new System.Windows.Forms.Padding(0);
			this.labelMp4b.Name = "labelMp4b";
			this.labelMp4b.Size = new System.Drawing.Size(17, 3);
			this.labelMp4b.TabIndex = 5;
			this.labelMp4b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMp4b.Visible = false;
			// 
			// labelMp3b
			// 
			this.labelMp3b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelMp3b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMp3b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMp3b.Location = new System.Drawing.Point(39, 18);
			this.labelMp3b.Margin = new System.Windows.Forms.Padding(0);
			this.labelMp3b.Name = "labelMp3b";
			this.labelMp3b.Size = new System.Drawing.Size(17, 3);
			this.labelMp3b.TabIndex = 4;
			this.labelMp3b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMp3b.Visible = false;
			// 
			// labelMp2b
			// 
			this.labelMp2b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelMp2b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMp2b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMp2b.Location = new System.Drawing.Point(21, 18);
			this.labelMp2b.Margin = new System.Windows.Forms.Padding(0);
			this.labelMp2b.Name = "labelMp2b";
			this.labelMp2b.Size = new System.Drawing.Size(17, 3);
			this.labelMp2b.TabIndex = 3;
			this.labelMp2b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMp2b.Visible = false;
			// 
			// labelMp1b
			// 
			this.labelMp1b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelMp1b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMp1b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMp1b.Location = new System.Drawing.Point(3, 18);
			this.labelMp1b.Margin = new System.Windows.Forms.Padding(0);
			this.labelMp1b.Name = "labelMp1b";
			this.labelMp1b.Size = new System.Drawing.Size(17, 3);
			this.labelMp1b.TabIndex = 2;
			this.labelMp1b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelMglob
			// 
			this.labelMglob.BackColor = System.Drawing.SystemColors.Control;
			this.labelMglob.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMglob.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMglob.Location = new System.Drawing.Point(75, 2);
			this.labelMglob.Name = "labelMglob";
			this.labelMglob.Size = new System.Drawing.Size(16, 16);
			this.labelMglob.TabIndex = 1;
			this.labelMglob.Text = "G";
			this.labelMglob.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMglob.Click += new System.EventHandler(this.labelMglob_Click);
			// 
			// labelMp4
			// 
			this.labelMp4.BackColor = System.Drawing.SystemColors.Control;
			this.labelMp4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMp4.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMp4.Location = new System.Drawing.Point(57, 2);
			this.labelMp4.Margin = new System.Windows.Forms.Padding(0);
			this.labelMp4.Name = "labelMp4";
			this.labelMp4.Size = new System.Drawing.Size(17, 16);
			this.labelMp4.TabIndex = 1;
			this.labelMp4.Text = "P4";
			this.labelMp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMp4.Click += new System.EventHandler(this.labelMp4_Click);
			// 
			// labelMg3
			// 
			this.labelMg3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
			this.labelMg3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMg3.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMg3.Location = new System.Drawing.Point(63, 23);
			this.labelMg3.Name = "labelMg3";
			this.labelMg3.Size = new System.Drawing.Size(28, 17);
			this.labelMg3.TabIndex = 1;
			this.labelMg3.Text = "3";
			this.labelMg3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMg3.Click += new System.EventHandler(this.labelMg1_Click);
			// 
			// labelMk11
			// 
			this.labelMk11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk11.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk11.Location = new System.Drawing.Point(63, 93);
			this.labelMk11.Name = "labelMk11";
			this.labelMk11.Size = new System.Drawing.Size(28, 15);
			this.labelMk11.TabIndex = 1;
			this.labelMk11.Text = "-";
			this.labelMk11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk11.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMk5
			// 
			this.labelMk5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk5.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk5.Location = new System.Drawing.Point(63, 59);
			this.labelMk5.Name = "labelMk5";
			this.labelMk5.Size = new System.Drawing.Size(28, 15);
			this.labelMk5.TabIndex = 1;
			this.labelMk5.Text = "-";
			this.labelMk5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk5.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMk8
			// 
			this.labelMk8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk8.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk8.Location = new System.Drawing.Point(63, 76);
			this.labelMk8.Name = "labelMk8";
			this.labelMk8.Size = new System.Drawing.Size(28, 15);
			this.labelMk8.TabIndex = 1;
			this.labelMk8.Text = "-";
			this.labelMk8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk8.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMk2
			// 
			this.labelMk2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk2.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk2.Location = new System.Drawing.Point(63, 42);
			this.labelMk2.Name = "labelMk2";
			this.labelMk2.Size = new System.Drawing.Size(28, 15);
			this.labelMk2.TabIndex = 1;
			this.labelMk2.Text = "-";
			this.labelMk2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk2.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMp3
			// 
			this.labelMp3.BackColor = System.Drawing.SystemColors.Control;
			this.labelMp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMp3.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMp3.Location = new System.Drawing.Point(39, 2);
			this.labelMp3.Margin = new System.Windows.Forms.Padding(0);
			this.labelMp3.Name = "labelMp3";
			this.labelMp3.Size = new System.Drawing.Size(17, 16);
			this.labelMp3.TabIndex = 1;
			this.labelMp3.Text = "P3";
			this.labelMp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMp3.Click += new System.EventHandler(this.labelMp3_Click);
			// 
			// labelMg2
			// 
			this.labelMg2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
			this.labelMg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMg2.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMg2.Location = new System.Drawing.Point(33, 23);
			this.labelMg2.Name = "labelMg2";
			this.labelMg2.Size = new System.Drawing.Size(28, 17);
			this.labelMg2.TabIndex = 1;
			this.labelMg2.Text = "2";
			this.labelMg2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMg2.Click += new System.EventHandler(this.labelMg1_Click);
			// 
			// labelMk10
			// 
			this.labelMk10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk10.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk10.Location = new System.Drawing.Point(33, 93);
			this.labelMk10.Name = "labelMk10";
			this.labelMk10.Size = new System.Drawing.Size(28, 15);
			this.labelMk10.TabIndex = 1;
			this.labelMk10.Text = "-";
			this.labelMk10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk10.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMk4
			// 
			this.labelMk4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk4.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk4.Location = new System.Drawing.Point(33, 59);
			this.labelMk4.Name = "labelMk4";
			this.labelMk4.Size = new System.Drawing.Size(28, 15);
			this.labelMk4.TabIndex = 1;
			this.labelMk4.Text = "-";
			this.labelMk4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk4.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMk7
			// 
			this.labelMk7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk7.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk7.Location = new System.Drawing.Point(33, 76);
			this.labelMk7.Name = "labelMk7";
			this.labelMk7.Size = new System.Drawing.Size(28, 15);
			this.labelMk7.TabIndex = 1;
			this.labelMk7.Text = "-";
			this.labelMk7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk7.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMk1
			// 
			this.labelMk1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk1.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk1.Location = new System.Drawing.Point(33, 42);
			this.labelMk1.Name = "labelMk1";
			this.labelMk1.Size = new System.Drawing.Size(28, 15);
			this.labelMk1.TabIndex = 1;
			this.labelMk1.Text = "-";
			this.labelMk1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk1.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMp2
			// 
			this.labelMp2.BackColor = System.Drawing.SystemColors.Control;
			this.labelMp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMp2.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMp2.Location = new System.Drawing.Point(21, 2);
			this.labelMp2.Margin = new System.Windows.Forms.Padding(0);
			this.labelMp2.Name = "labelMp2";
			this.labelMp2.Size = new System.Drawing.Size(17, 16);
			this.labelMp2.TabIndex = 1;
			this.labelMp2.Text = "P2";
			this.labelMp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMp2.Click += new System.EventHandler(this.labelMp2_Click);
			// 
			// labelMg1
			// 
			this.labelMg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
			this.labelMg1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMg1.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMg1.Location = new System.Drawing.Point(3, 23);
			this.labelMg1.Name = "labelMg1";
			this.labelMg1.Size = new System.Drawing.Size(28, 17);
			this.labelMg1.TabIndex = 1;
			this.labelMg1.Text = "1";
			this.labelMg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMg1.Click += new System.EventHandler(this.labelMg1_Click);
			// 
			// labelMk9
			// 
			this.labelMk9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk9.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk9.Location = new System.Drawing.Point(3, 93);
			this.labelMk9.Name = "labelMk9";
			this.labelMk9.Size = new System.Drawing.Size(28, 15);
			this.labelMk9.TabIndex = 1;
			this.labelMk9.Text = "-";
			this.labelMk9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk9.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMk3
			// 
			this.labelMk3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk3.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk3.Location = new System.Drawing.Point(3, 59);
			this.labelMk3.Name = "labelMk3";
			this.labelMk3.Size = new System.Drawing.Size(28, 15);
			this.labelMk3.TabIndex = 1;
			this.labelMk3.Text = "-";
			this.labelMk3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk3.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMk6
			// 
			this.labelMk6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk6.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk6.Location = new System.Drawing.Point(3, 76);
			this.labelMk6.Name = "labelMk6";
			this.labelMk6.Size = new System.Drawing.Size(28, 15);
			this.labelMk6.TabIndex = 1;
			this.labelMk6.Text = "-";
			this.labelMk6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk6.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMk0
			// 
			this.labelMk0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelMk0.ForeColor = System.Drawing.SystemColors.Window;
			this.labelMk0.Location = new System.Drawing.Point(3, 42);
			this.labelMk0.Name = "labelMk0";
			this.labelMk0.Size = new System.Drawing.Size(28, 15);
			this.labelMk0.TabIndex = 1;
			this.labelMk0.Text = "-";
			this.labelMk0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMk0.Click += new System.EventHandler(this.labelMk0_Click);
			// 
			// labelMp1
			// 
			this.labelMp1.BackColor = System.Drawing.SystemColors.Control;
			this.labelMp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelMp1.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelMp1.Location = new System.Drawing.Point(3, 2);
			this.labelMp1.Margin = new System.Windows.Forms.Padding(0);
			this.labelMp1.Name = "labelMp1";
			this.labelMp1.Size = new System.Drawing.Size(17, 16);
			this.labelMp1.TabIndex = 1;
			this.labelMp1.Text = "P1";
			this.labelMp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelMp1.Click += new System.EventHandler(this.labelMp1_Click);
			// 
			// labelNazwaM
			// 
			this.labelNazwaM.AutoSize = true;
			this.labelNazwaM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
			this.labelNazwaM.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelNazwaM.ForeColor = System.Drawing.SystemColors.Window;
			this.labelNazwaM.Location = new System.Drawing.Point(23, 27);
			this.labelNazwaM.Name = "labelNazwaM";
			this.labelNazwaM.Size = new System.Drawing.Size(19, 7);
			this.labelNazwaM.TabIndex = 4;
			this.labelNazwaM.Text = "RalleRo";
			// 
			// pictureBoxMaly
			// 
			this.pictureBoxMaly.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMaly.Image")));
			this.pictureBoxMaly.Location = new System.Drawing.Point(3, 0);
			this.pictureBoxMaly.Name = "pictureBoxMaly";
			this.pictureBoxMaly.Size = new System.Drawing.Size(107, 194);
			this.pictureBoxMaly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxMaly.TabIndex = 8;
			this.pictureBoxMaly.TabStop = false;
			// 
			// labelOpis1
			// 
			this.labelOpis1.AutoSize = true;
			this.labelOpis1.Location = new System.Drawing.Point(7, 49);
			this.labelOpis1.Name = "labelOpis1";
			this.labelOpis1.Size = new System.Drawing.Size(28, 13);
			this.labelOpis1.TabIndex = 4;
			this.labelOpis1.Text = "Opis";
			// 
			// textBoxOpisMaly
			// 
			this.textBoxOpisMaly.BackColor = System.Drawing.Color.White;
			this.textBoxOpisMaly.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxOpisMaly.Location = new System.Drawing.Point(53, 46);
			this.textBoxOpisMaly.Name = "textBoxOpisMaly";
			this.textBoxOpisMaly.Size = new System.Drawing.Size(92, 20);
			this.textBoxOpisMaly.TabIndex = 3;
			this.textBoxOpisMaly.Text = "Panel sterowania programem RalleRo";
			this.textBoxOpisMaly.TextChanged += new System.EventHandler(this.textBoxOpisMaly_TextChanged);
			// 
			// checkBoxUseIndMp
			// 
			this.checkBoxUseIndMp.AutoSize = true;
			this.checkBoxUseIndMp.Checked = true;
			this.checkBoxUseIndMp.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxUseIndMp.ForeColor = System.Drawing.SystemColors.Window;
			this.checkBoxUseIndMp.Location = new System.Drawing.Point(8, 281);
			this.checkBoxUseIndMp.Name = "checkBoxUseIndMp";
			this.checkBoxUseIndMp.Size = new System.Drawing.Size(137, 17);
			this.checkBoxUseIndMp.TabIndex = 6;
			this.checkBoxUseIndMp.Text = "Użyj ind. kolorów klaw. ";
			this.checkBoxUseIndMp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxUseIndMp.UseVisualStyleBackColor = true;
			// 
			// checkBoxZezwalajObracacMaly
			// 
			this.checkBoxZezwalajObracacMaly.AutoSize = true;
			this.checkBoxZezwalajObracacMaly.ForeColor = System.Drawing.SystemColors.Window;
			this.checkBoxZezwalajObracacMaly.Location = new System.Drawing.Point(8, 304);
			this.checkBoxZezwalajObracacMaly.Name = "checkBoxZezwalajObracacMaly";
			this.checkBoxZezwalajObracacMaly.Size = new System.Drawing.Size(133, 17);
			this.checkBoxZezwalajObracacMaly.TabIndex = 6;
			this.checkBoxZezwalajObracacMaly.Text = "Zezwalaj na obracanie";
			this.checkBoxZezwalajObracacMaly.UseVisualStyleBackColor = true;
			// 
			// labelNazwa1
			// 
			this.labelNazwa1.AutoSize = true;
			this.labelNazwa1.Location = new System.Drawing.Point(7, 23);
			this.labelNazwa1.Name = "labelNazwa1";
			this.labelNazwa1.Size = new System.Drawing.Size(40, 13);
			this.labelNazwa1.TabIndex = 4;
			this.labelNazwa1.Text = "Nazwa";
			// 
			// textBoxNazwaMaly
			// 
			this.textBoxNazwaMaly.BackColor = System.Drawing.Color.White;
			this.textBoxNazwaMaly.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxNazwaMaly.Location = new System.Drawing.Point(53, 20);
			this.textBoxNazwaMaly.Name = "textBoxNazwaMaly";
			this.textBoxNazwaMaly.Size = new System.Drawing.Size(92, 20);
			this.textBoxNazwaMaly.TabIndex = 3;
			this.textBoxNazwaMaly.Text = "RalleRo";
			this.textBoxNazwaMaly.TextChanged += new System.EventHandler(this.textBoxNazwaMaly_TextChanged);
			// 
			// checkBoxMaly
			// 
			this.checkBoxMaly.AutoSize = true;
			this.checkBoxMaly.Checked = true;
			this.checkBoxMaly.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxMaly.ForeColor = System.Drawing.SystemColors.Window;
			this.checkBoxMaly.Location = new System.Drawing.Point(7, 83);
			this.checkBoxMaly.Name = "checkBoxMaly";
			this.checkBoxMaly.Size = new System.Drawing.Size(79, 17);
			this.checkBoxMaly.TabIndex = 6;
			this.checkBoxMaly.Text = "Mały panel";
			this.checkBoxMaly.UseVisualStyleBackColor = true;
			this.checkBoxMaly.CheckedChanged += new System.EventHandler(this.checkBoxMaly_CheckedChanged);
			// 
			// buttonPolacz
			// 
			this.buttonPolacz.Enabled = false;
			this.buttonPolacz.Location = new System.Drawing.Point(182, 397);
			this.buttonPolacz.Name = "buttonPolacz";
			this.buttonPolacz.Size = new System.Drawing.Size(220, 24);
			this.buttonPolacz.TabIndex = 8;
			this.buttonPolacz.Text = "GENERUJ PLIKI";
			this.buttonPolacz.UseVisualStyleBackColor = true;
			this.buttonPolacz.Click += new System.EventHandler(this.buttonPolacz_Click);
			// 
			// groupBoxDuzy
			// 
			this.groupBoxDuzy.Controls.Add(this.panel3);
			this.groupBoxDuzy.Controls.Add(this.labelOpis2);
			this.groupBoxDuzy.Controls.Add(this.textBoxOpisDuzy);
			this.groupBoxDuzy.Controls.Add(this.checkBoxUseIndDp);
			this.groupBoxDuzy.Controls.Add(this.labelNazwa2);
			this.groupBoxDuzy.Controls.Add(this.textBoxNazwaDuzy);
			this.groupBoxDuzy.ForeColor = System.Drawing.SystemColors.Window;
			this.groupBoxDuzy.Location = new System.Drawing.Point(182, 84);
			this.groupBoxDuzy.Name = "groupBoxDuzy";
			this.groupBoxDuzy.Size = new System.Drawing.Size(220, 218);
			this.groupBoxDuzy.TabIndex = 5;
			this.groupBoxDuzy.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.labelNazwaD);
			this.panel3.Controls.Add(this.pictureBoxDuzy);
			this.panel3.Location = new System.Drawing.Point(4, 70);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(211, 120);
			this.panel3.TabIndex = 9;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.Controls.Add(this.labelDp5b);
			this.panel4.Controls.Add(this.labelDk35);
			this.panel4.Controls.Add(this.labelDp4b);
			this.panel4.Controls.Add(this.labelDk0);
			this.panel4.Controls.Add(this.labelDp3b);
			this.panel4.Controls.Add(this.labelDk12);
			this.panel4.Controls.Add(this.labelDp2b);
			this.panel4.Controls.Add(this.labelDk23);
			this.panel4.Controls.Add(this.labelDp1b);
			this.panel4.Controls.Add(this.labelDk24);
			this.panel4.Controls.Add(this.labelDglob);
			this.panel4.Controls.Add(this.labelDk1);
			this.panel4.Controls.Add(this.labelDp4);
			this.panel4.Controls.Add(this.labelDk13);
			this.panel4.Controls.Add(this.labelDk11);
			this.panel4.Controls.Add(this.labelDk25);
			this.panel4.Controls.Add(this.labelDk34);
			this.panel4.Controls.Add(this.labelDk2);
			this.panel4.Controls.Add(this.labelDk14);
			this.panel4.Controls.Add(this.labelDp3);
			this.panel4.Controls.Add(this.labelDk26);
			this.panel4.Controls.Add(this.labelDk22);
			this.panel4.Controls.Add(this.labelDk3);
			this.panel4.Controls.Add(this.labelDk15);
			this.panel4.Controls.Add(this.labelDk10);
			this.panel4.Controls.Add(this.labelDk27);
			this.panel4.Controls.Add(this.labelDp2);
			this.panel4.Controls.Add(this.labelDk4);
			this.panel4.Controls.Add(this.labelDk33);
			this.panel4.Controls.Add(this.labelDk16);
			this.panel4.Controls.Add(this.labelDk28);
			this.panel4.Controls.Add(this.labelDk21);
			this.panel4.Controls.Add(this.labelDk5);
			this.panel4.Controls.Add(this.labelDp1);
			this.panel4.Controls.Add(this.labelDk17);
			this.panel4.Controls.Add(this.labelDk29);
			this.panel4.Controls.Add(this.labelDk9);
			this.panel4.Controls.Add(this.labelDk6);
			this.panel4.Controls.Add(this.labelDk32);
			this.panel4.Controls.Add(this.labelDk18);
			this.panel4.Controls.Add(this.labelDk20);
			this.panel4.Controls.Add(this.labelDk30);
			this.panel4.Controls.Add(this.labelDk8);
			this.panel4.Controls.Add(this.labelDk7);
			this.panel4.Controls.Add(this.labelDk31);
			this.panel4.Controls.Add(this.labelDk19);
			this.panel4.Location = new System.Drawing.Point(23, 30);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(150, 78);
			this.panel4.TabIndex = 7;
			// 
			// labelDp5b
			// 
			this.labelDp5b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelDp5b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDp5b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDp5b.Location = new System.Drawing.Point(119, 16);
			this.labelDp5b.Margin = new System.Windows.Forms.Padding(0);
			this.labelDp5b.Name = "labelDp5b";
			this.labelDp5b.Size = new System.Drawing.Size(28, 3);
			this.labelDp5b.TabIndex = 6;
			this.labelDp5b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDp5b.Visible = false;
			// 
			// labelDk35
			// 
			this.labelDk35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk35.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk35.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk35.Location = new System.Drawing.Point(133, 63);
			this.labelDk35.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk35.Name = "labelDk35";
			this.labelDk35.Size = new System.Drawing.Size(14, 13);
			this.labelDk35.TabIndex = 1;
			this.labelDk35.Text = "-";
			this.labelDk35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk35.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDp4b
			// 
			this.labelDp4b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelDp4b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDp4b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDp4b.Location = new System.Drawing.Point(90, 16);
			this.labelDp4b.Margin = new System.Windows.Forms.Padding(0);
			this.labelDp4b.Name = "labelDp4b";
			this.labelDp4b.Size = new System.Drawing.Size(28, 3);
			this.labelDp4b.TabIndex = 5;
			this.labelDp4b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDp4b.Visible = false;
			// 
			// labelDk0
			// 
			this.labelDk0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk0.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk0.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk0.Location = new System.Drawing.Point(3, 21);
			this.labelDk0.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk0.Name = "labelDk0";
			this.labelDk0.Size = new System.Drawing.Size(14, 13);
			this.labelDk0.TabIndex = 1;
			this.labelDk0.Text = "-";
			this.labelDk0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk0.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDp3b
			// 
			this.labelDp3b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelDp3b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDp3b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDp3b.Location = new System.Drawing.Point(61, 16);
			this.labelDp3b.Margin = new System.Windows.Forms.Padding(0);
			this.labelDp3b.Name = "labelDp3b";
			this.labelDp3b.Size = new System.Drawing.Size(28, 3);
			this.labelDp3b.TabIndex = 4;
			this.labelDp3b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDp3b.Visible = false;
			// 
			// labelDk12
			// 
			this.labelDk12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk12.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk12.Location = new System.Drawing.Point(52, 21);
			this.labelDk12.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk12.Name = "labelDk12";
			this.labelDk12.Size = new System.Drawing.Size(14, 13);
			this.labelDk12.TabIndex = 1;
			this.labelDk12.Text = "-";
			this.labelDk12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk12.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDp2b
			// 
			this.labelDp2b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelDp2b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDp2b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDp2b.Location = new System.Drawing.Point(32, 16);
			this.labelDp2b.Margin = new System.Windows.Forms.Padding(0);
			this.labelDp2b.Name = "labelDp2b";
			this.labelDp2b.Size = new System.Drawing.Size(28, 3);
			this.labelDp2b.TabIndex = 3;
			this.labelDp2b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDp2b.Visible = false;
			// 
			// labelDk23
			// 
			this.labelDk23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk23.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk23.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk23.Location = new System.Drawing.Point(84, 63);
			this.labelDk23.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk23.Name = "labelDk23";
			this.labelDk23.Size = new System.Drawing.Size(14, 13);
			this.labelDk23.TabIndex = 1;
			this.labelDk23.Text = "-";
			this.labelDk23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk23.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDp1b
			// 
			this.labelDp1b.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
			this.labelDp1b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDp1b.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDp1b.Location = new System.Drawing.Point(3, 16);
			this.labelDp1b.Margin = new System.Windows.Forms.Padding(0);
			this.labelDp1b.Name = "labelDp1b";
			this.labelDp1b.Size = new System.Drawing.Size(28, 3);
			this.labelDp1b.TabIndex = 2;
			this.labelDp1b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelDk24
			// 
			this.labelDk24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk24.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk24.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk24.Location = new System.Drawing.Point(101, 21);
			this.labelDk24.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk24.Name = "labelDk24";
			this.labelDk24.Size = new System.Drawing.Size(14, 13);
			this.labelDk24.TabIndex = 1;
			this.labelDk24.Text = "-";
			this.labelDk24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk24.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDglob
			// 
			this.labelDglob.BackColor = System.Drawing.SystemColors.Control;
			this.labelDglob.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDglob.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDglob.Location = new System.Drawing.Point(119, 2);
			this.labelDglob.Margin = new System.Windows.Forms.Padding(0);
			this.labelDglob.Name = "labelDglob";
			this.labelDglob.Size = new System.Drawing.Size(28, 12);
			this.labelDglob.TabIndex = 1;
			this.labelDglob.Text = "G";
			this.labelDglob.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDglob.Click += new System.EventHandler(this.labelDglob_Click);
			// 
			// labelDk1
			// 
			this.labelDk1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk1.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk1.Location = new System.Drawing.Point(19, 21);
			this.labelDk1.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk1.Name = "labelDk1";
			this.labelDk1.Size = new System.Drawing.Size(14, 13);
			this.labelDk1.TabIndex = 1;
			this.labelDk1.Text = "-";
			this.labelDk1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk1.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDp4
			// 
			this.labelDp4.BackColor = System.Drawing.SystemColors.Control;
			this.labelDp4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDp4.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDp4.Location = new System.Drawing.Point(90, 2);
			this.labelDp4.Margin = new System.Windows.Forms.Padding(0);
			this.labelDp4.Name = "labelDp4";
			this.labelDp4.Size = new System.Drawing.Size(28, 12);
			this.labelDp4.TabIndex = 1;
			this.labelDp4.Text = "P4";
			this.labelDp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDp4.Click += new System.EventHandler(this.labelDp4_Click);
			// 
			// labelDk13
			// 
			this.labelDk13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk13.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk13.Location = new System.Drawing.Point(68, 21);
			this.labelDk13.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk13.Name = "labelDk13";
			this.labelDk13.Size = new System.Drawing.Size(14, 13);
			this.labelDk13.TabIndex = 1;
			this.labelDk13.Text = "-";
			this.labelDk13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk13.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDk11
			// 
			this.labelDk11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk11.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk11.Location = new System.Drawing.Point(35, 63);
			this.labelDk11.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk11.Name = "labelDk11";
			this.labelDk11.Size = new System.Drawing.Size(14, 13);
			this.labelDk11.TabIndex = 1;
			this.labelDk11.Text = "-";
			this.labelDk11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk11.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDk25
			// 
			this.labelDk25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk25.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk25.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk25.Location = new System.Drawing.Point(117, 21);
			this.labelDk25.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk25.Name = "labelDk25";
			this.labelDk25.Size = new System.Drawing.Size(14, 13);
			this.labelDk25.TabIndex = 1;
			this.labelDk25.Text = "-";
			this.labelDk25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk25.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDk34
			// 
			this.labelDk34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk34.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk34.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk34.Location = new System.Drawing.Point(117, 63);
			this.labelDk34.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk34.Name = "labelDk34";
			this.labelDk34.Size = new System.Drawing.Size(14, 13);
			this.labelDk34.TabIndex = 1;
			this.labelDk34.Text = "-";
			this.labelDk34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk34.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDk2
			// 
			this.labelDk2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk2.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk2.Location = new System.Drawing.Point(35, 21);
			this.labelDk2.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk2.Name = "labelDk2";
			this.labelDk2.Size = new System.Drawing.Size(14, 13);
			this.labelDk2.TabIndex = 1;
			this.labelDk2.Text = "-";
			this.labelDk2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk2.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDk14
			// 
			this.labelDk14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk14.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk14.Location = new System.Drawing.Point(84, 21);
			this.labelDk14.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk14.Name = "labelDk14";
			this.labelDk14.Size = new System.Drawing.Size(14, 13);
			this.labelDk14.TabIndex = 1;
			this.labelDk14.Text = "-";
			this.labelDk14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk14.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDp3
			// 
			this.labelDp3.BackColor = System.Drawing.SystemColors.Control;
			this.labelDp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDp3.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDp3.Location = new System.Drawing.Point(61, 2);
			this.labelDp3.Margin = new System.Windows.Forms.Padding(0);
			this.labelDp3.Name = "labelDp3";
			this.labelDp3.Size = new System.Drawing.Size(28, 12);
			this.labelDp3.TabIndex = 1;
			this.labelDp3.Text = "P3";
			this.labelDp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDp3.Click += new System.EventHandler(this.labelDp3_Click);
			// 
			// labelDk26
			// 
			this.labelDk26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk26.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk26.Location = new System.Drawing.Point(133, 21);
			this.labelDk26.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk26.Name = "labelDk26";
			this.labelDk26.Size = new System.Drawing.Size(14, 13);
			this.labelDk26.TabIndex = 1;
			this.labelDk26.Text = "-";
			this.labelDk26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk26.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDk22
			// 
			this.labelDk22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk22.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk22.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk22.Location = new System.Drawing.Point(68, 63);
			this.labelDk22.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk22.Name = "labelDk22";
			this.labelDk22.Size = new System.Drawing.Size(14, 13);
			this.labelDk22.TabIndex = 1;
			this.labelDk22.Text = "-";
			this.labelDk22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk22.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDk3
			// 
			this.labelDk3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk3.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk3.Location = new System.Drawing.Point(3, 35);
			this.labelDk3.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk3.Name = "labelDk3";
			this.labelDk3.Size = new System.Drawing.Size(14, 13);
			this.labelDk3.TabIndex = 1;
			this.labelDk3.Text = "-";
			this.labelDk3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk3.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDk15
			// 
			this.labelDk15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk15.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk15.Location = new System.Drawing.Point(52, 35);
			this.labelDk15.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk15.Name = "labelDk15";
			this.labelDk15.Size = new System.Drawing.Size(14, 13);
			this.labelDk15.TabIndex = 1;
			this.labelDk15.Text = "-";
			this.labelDk15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk15.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDk10
			// 
			this.labelDk10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk10.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk10.Location = new System.Drawing.Point(19, 63);
			this.labelDk10.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk10.Name = "labelDk10";
			this.labelDk10.Size = new System.Drawing.Size(14, 13);
			this.labelDk10.TabIndex = 1;
			this.labelDk10.Text = "-";
			this.labelDk10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk10.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDk27
			// 
			this.labelDk27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk27.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk27.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk27.Location = new System.Drawing.Point(101, 35);
			this.labelDk27.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk27.Name = "labelDk27";
			this.labelDk27.Size = new System.Drawing.Size(14, 13);
			this.labelDk27.TabIndex = 1;
			this.labelDk27.Text = "-";
			this.labelDk27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk27.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDp2
			// 
			this.labelDp2.BackColor = System.Drawing.SystemColors.Control;
			this.labelDp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDp2.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDp2.Location = new System.Drawing.Point(32, 2);
			this.labelDp2.Margin = new System.Windows.Forms.Padding(0);
			this.labelDp2.Name = "labelDp2";
			this.labelDp2.Size = new System.Drawing.Size(28, 12);
			this.labelDp2.TabIndex = 1;
			this.labelDp2.Text = "P2";
			this.labelDp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDp2.Click += new System.EventHandler(this.labelDp2_Click);
			// 
			// labelDk4
			// 
			this.labelDk4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk4.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk4.Location = new System.Drawing.Point(19, 35);
			this.labelDk4.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk4.Name = "labelDk4";
			this.labelDk4.Size = new System.Drawing.Size(14, 13);
			this.labelDk4.TabIndex = 1;
			this.labelDk4.Text = "-";
			this.labelDk4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk4.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDk33
			// 
			this.labelDk33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk33.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk33.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk33.Location = new System.Drawing.Point(101, 63);
			this.labelDk33.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk33.Name = "labelDk33";
			this.labelDk33.Size = new System.Drawing.Size(14, 13);
			this.labelDk33.TabIndex = 1;
			this.labelDk33.Text = "-";
			this.labelDk33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk33.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDk16
			// 
			this.labelDk16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk16.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk16.Location = new System.Drawing.Point(68, 35);
			this.labelDk16.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk16.Name = "labelDk16";
			this.labelDk16.Size = new System.Drawing.Size(14, 13);
			this.labelDk16.TabIndex = 1;
			this.labelDk16.Text = "-";
			this.labelDk16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk16.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDk28
			// 
			this.labelDk28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk28.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk28.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk28.Location = new System.Drawing.Point(117, 35);
			this.labelDk28.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk28.Name = "labelDk28";
			this.labelDk28.Size = new System.Drawing.Size(14, 13);
			this.labelDk28.TabIndex = 1;
			this.labelDk28.Text = "-";
			this.labelDk28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk28.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDk21
			// 
			this.labelDk21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk21.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk21.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk21.Location = new System.Drawing.Point(52, 63);
			this.labelDk21.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk21.Name = "labelDk21";
			this.labelDk21.Size = new System.Drawing.Size(14, 13);
			this.labelDk21.TabIndex = 1;
			this.labelDk21.Text = "-";
			this.labelDk21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk21.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDk5
			// 
			this.labelDk5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk5.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk5.Location = new System.Drawing.Point(35, 35);
			this.labelDk5.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk5.Name = "labelDk5";
			this.labelDk5.Size = new System.Drawing.Size(14, 13);
			this.labelDk5.TabIndex = 1;
			this.labelDk5.Text = "-";
			this.labelDk5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk5.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDp1
			// 
			this.labelDp1.BackColor = System.Drawing.SystemColors.Control;
			this.labelDp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDp1.ForeColor = System.Drawing.SystemColors.MenuText;
			this.labelDp1.Location = new System.Drawing.Point(3, 2);
			this.labelDp1.Margin = new System.Windows.Forms.Padding(0);
			this.labelDp1.Name = "labelDp1";
			this.labelDp1.Size = new System.Drawing.Size(28, 12);
			this.labelDp1.TabIndex = 1;
			this.labelDp1.Text = "P1";
			this.labelDp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDp1.Click += new System.EventHandler(this.labelDp1_Click);
			// 
			// labelDk17
			// 
			this.labelDk17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk17.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk17.Location = new System.Drawing.Point(84, 35);
			this.labelDk17.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk17.Name = "labelDk17";
			this.labelDk17.Size = new System.Drawing.Size(14, 13);
			this.labelDk17.TabIndex = 1;
			this.labelDk17.Text = "-";
			this.labelDk17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk17.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDk29
			// 
			this.labelDk29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk29.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk29.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk29.Location = new System.Drawing.Point(133, 35);
			this.labelDk29.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk29.Name = "labelDk29";
			this.labelDk29.Size = new System.Drawing.Size(14, 13);
			this.labelDk29.TabIndex = 1;
			this.labelDk29.Text = "-";
			this.labelDk29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk29.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDk9
			// 
			this.labelDk9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk9.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk9.Location = new System.Drawing.Point(3, 63);
			this.labelDk9.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk9.Name = "labelDk9";
			this.labelDk9.Size = new System.Drawing.Size(14, 13);
			this.labelDk9.TabIndex = 1;
			this.labelDk9.Text = "-";
			this.labelDk9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk9.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDk6
			// 
			this.labelDk6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk6.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk6.Location = new System.Drawing.Point(3, 49);
			this.labelDk6.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk6.Name = "labelDk6";
			this.labelDk6.Size = new System.Drawing.Size(14, 13);
			this.labelDk6.TabIndex = 1;
			this.labelDk6.Text = "-";
			this.labelDk6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk6.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDk32
			// 
			this.labelDk32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk32.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk32.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk32.Location = new System.Drawing.Point(133, 49);
			this.labelDk32.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk32.Name = "labelDk32";
			this.labelDk32.Size = new System.Drawing.Size(14, 13);
			this.labelDk32.TabIndex = 1;
			this.labelDk32.Text = "-";
			this.labelDk32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk32.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDk18
			// 
			this.labelDk18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk18.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk18.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk18.Location = new System.Drawing.Point(52, 49);
			this.labelDk18.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk18.Name = "labelDk18";
			this.labelDk18.Size = new System.Drawing.Size(14, 13);
			this.labelDk18.TabIndex = 1;
			this.labelDk18.Text = "-";
			this.labelDk18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk18.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDk20
			// 
			this.labelDk20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk20.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk20.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk20.Location = new System.Drawing.Point(84, 49);
			this.labelDk20.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk20.Name = "labelDk20";
			this.labelDk20.Size = new System.Drawing.Size(14, 13);
			this.labelDk20.TabIndex = 1;
			this.labelDk20.Text = "-";
			this.labelDk20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk20.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelDk30
			// 
			this.labelDk30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk30.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk30.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk30.Location = new System.Drawing.Point(101, 49);
			this.labelDk30.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk30.Name = "labelDk30";
			this.labelDk30.Size = new System.Drawing.Size(14, 13);
			this.labelDk30.TabIndex = 1;
			this.labelDk30.Text = "-";
			this.labelDk30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk30.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDk8
			// 
			this.labelDk8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk8.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk8.Location = new System.Drawing.Point(35, 49);
			this.labelDk8.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk8.Name = "labelDk8";
			this.labelDk8.Size = new System.Drawing.Size(14, 13);
			this.labelDk8.TabIndex = 1;
			this.labelDk8.Text = "-";
			this.labelDk8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk8.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDk7
			// 
			this.labelDk7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk7.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk7.Location = new System.Drawing.Point(19, 49);
			this.labelDk7.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk7.Name = "labelDk7";
			this.labelDk7.Size = new System.Drawing.Size(14, 13);
			this.labelDk7.TabIndex = 1;
			this.labelDk7.Text = "-";
			this.labelDk7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk7.Click += new System.EventHandler(this.labelDk0_Click);
			// 
			// labelDk31
			// 
			this.labelDk31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
			this.labelDk31.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk31.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk31.Location = new System.Drawing.Point(117, 49);
			this.labelDk31.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk31.Name = "labelDk31";
			this.labelDk31.Size = new System.Drawing.Size(14, 13);
			this.labelDk31.TabIndex = 1;
			this.labelDk31.Text = "-";
			this.labelDk31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk31.Click += new System.EventHandler(this.labelDk24_Click);
			// 
			// labelDk19
			// 
			this.labelDk19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
			this.labelDk19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelDk19.ForeColor = System.Drawing.SystemColors.Window;
			this.labelDk19.Location = new System.Drawing.Point(68, 49);
			this.labelDk19.Margin = new System.Windows.Forms.Padding(0);
			this.labelDk19.Name = "labelDk19";
			this.labelDk19.Size = new System.Drawing.Size(14, 13);
			this.labelDk19.TabIndex = 1;
			this.labelDk19.Text = "-";
			this.labelDk19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDk19.Click += new System.EventHandler(this.labelDk12_Click);
			// 
			// labelNazwaD
			// 
			this.labelNazwaD.AutoSize = true;
			this.labelNazwaD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
			this.labelNazwaD.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labelNazwaD.ForeColor = System.Drawing.SystemColors.Window;
			this.labelNazwaD.Location = new System.Drawing.Point(34, 18);
			this.labelNazwaD.Name = "labelNazwaD";
			this.labelNazwaD.Size = new System.Drawing.Size(49, 7);
			this.labelNazwaD.TabIndex = 4;
			this.labelNazwaD.Text = "RalleRo poziomo";
			// 
			// pictureBoxDuzy
			// 
			this.pictureBoxDuzy.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDuzy.Image")));
			this.pictureBoxDuzy.Location = new System.Drawing.Point(4, 3);
			this.pictureBoxDuzy.Name = "pictureBoxDuzy";
			this.pictureBoxDuzy.Size = new System.Drawing.Size(203, 113);
			this.pictureBoxDuzy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDuzy.TabIndex = 8;
			this.pictureBoxDuzy.TabStop = false;
			// 
			// labelOpis2
			// 
			this.labelOpis2.AutoSize = true;
			this.labelOpis2.Location = new System.Drawing.Point(7, 49);
			this.labelOpis2.Name = "labelOpis2";
			this.labelOpis2.Size = new System.Drawing.Size(28, 13);
			this.labelOpis2.TabIndex = 4;
			this.labelOpis2.Text = "Opis";
			// 
			// textBoxOpisDuzy
			// 
			this.textBoxOpisDuzy.BackColor = System.Drawing.Color.White;
			this.textBoxOpisDuzy.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxOpisDuzy.Location = new System.Drawing.Point(53, 46);
			this.textBoxOpisDuzy.Name = "textBoxOpisDuzy";
			this.textBoxOpisDuzy.Size = new System.Drawing.Size(154, 20);
			this.textBoxOpisDuzy.TabIndex = 3;
			this.textBoxOpisDuzy.Text = "Panel sterowania programem RalleRo";
			this.textBoxOpisDuzy.TextChanged += new System.EventHandler(this.textBoxOpisDuzy_TextChanged);
			// 
			// checkBoxUseIndDp
			// 
			this.checkBoxUseIndDp.AutoSize = true;
			this.checkBoxUseIndDp.Checked = true;
			this.checkBoxUseIndDp.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxUseIndDp.ForeColor = System.Drawing.SystemColors.Window;
			this.checkBoxUseIndDp.Location = new System.Drawing.Point(10, 190);
			this.checkBoxUseIndDp.Name = "checkBoxUseIndDp";
			this.checkBoxUseIndDp.Size = new System.Drawing.Size(206, 17);
			this.checkBoxUseIndDp.TabIndex = 6;
			this.checkBoxUseIndDp.Text = "Użyj indywidualnych kolorów klawiszy ";
			this.checkBoxUseIndDp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxUseIndDp.UseVisualStyleBackColor = true;
			// 
			// labelNazwa2
			// 
			this.labelNazwa2.AutoSize = true;
			this.labelNazwa2.Location = new System.Drawing.Point(7, 23);
			this.labelNazwa2.Name = "labelNazwa2";
			this.labelNazwa2.Size = new System.Drawing.Size(40, 13);
			this.labelNazwa2.TabIndex = 4;
			this.labelNazwa2.Text = "Nazwa";
			// 
			// textBoxNazwaDuzy
			// 
			this.textBoxNazwaDuzy.BackColor = System.Drawing.Color.White;
			this.textBoxNazwaDuzy.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxNazwaDuzy.Location = new System.Drawing.Point(53, 20);
			this.textBoxNazwaDuzy.Name = "textBoxNazwaDuzy";
			this.textBoxNazwaDuzy.Size = new System.Drawing.Size(154, 20);
			this.textBoxNazwaDuzy.TabIndex = 3;
			this.textBoxNazwaDuzy.Text = "RalleRo poziomo";
			this.textBoxNazwaDuzy.TextChanged += new System.EventHandler(this.textBoxNazwaDuzy_TextChanged);
			// 
			// checkBoxDuzy
			// 
			this.checkBoxDuzy.AutoSize = true;
			this.checkBoxDuzy.Checked = true;
			this.checkBoxDuzy.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDuzy.ForeColor = System.Drawing.SystemColors.Window;
			this.checkBoxDuzy.Location = new System.Drawing.Point(177, 83);
			this.checkBoxDuzy.Name = "checkBoxDuzy";
			this.checkBoxDuzy.Size = new System.Drawing.Size(121, 17);
			this.checkBoxDuzy.TabIndex = 6;
			this.checkBoxDuzy.Text = "Duży panel poziomo";
			this.checkBoxDuzy.UseVisualStyleBackColor = true;
			this.checkBoxDuzy.CheckedChanged += new System.EventHandler(this.checkBoxDuzy_CheckedChanged);
			// 
			// checkBoxCustom
			// 
			this.checkBoxCustom.AutoSize = true;
			this.checkBoxCustom.ForeColor = System.Drawing.SystemColors.Window;
			this.checkBoxCustom.Location = new System.Drawing.Point(177, 372);
			this.checkBoxCustom.Name = "checkBoxCustom";
			this.checkBoxCustom.Size = new System.Drawing.Size(206, 17);
			this.checkBoxCustom.TabIndex = 6;
			this.checkBoxCustom.Text = "Utwórz przykładowy pilot użytkownika";
			this.checkBoxCustom.UseVisualStyleBackColor = true;
			// 
			// checkBoxDuzyV
			// 
			this.checkBoxDuzyV.AutoSize = true;
			this.checkBoxDuzyV.Checked = true;
			this.checkBoxDuzyV.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDuzyV.ForeColor = System.Drawing.SystemColors.Window;
			this.checkBoxDuzyV.Location = new System.Drawing.Point(177, 294);
			this.checkBoxDuzyV.Name = "checkBoxDuzyV";
			this.checkBoxDuzyV.Size = new System.Drawing.Size(122, 17);
			this.checkBoxDuzyV.TabIndex = 6;
			this.checkBoxDuzyV.Text = "Duży panel pionowo";
			this.checkBoxDuzyV.UseVisualStyleBackColor = true;
			this.checkBoxDuzyV.CheckedChanged += new System.EventHandler(this.checkBoxDuzyV_CheckedChanged);
			// 
			// textBoxNazwaDuzyV
			// 
			this.textBoxNazwaDuzyV.BackColor = System.Drawing.Color.White;
			this.textBoxNazwaDuzyV.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxNazwaDuzyV.Location = new System.Drawing.Point(53, 17);
			this.textBoxNazwaDuzyV.Name = "textBoxNazwaDuzyV";
			this.textBoxNazwaDuzyV.Size = new System.Drawing.Size(154, 20);
			this.textBoxNazwaDuzyV.TabIndex = 3;
			this.textBoxNazwaDuzyV.Text = "RalleRo pionowo";
			this.textBoxNazwaDuzyV.TextChanged += new System.EventHandler(this.textBoxNazwaDuzyV_TextChanged);
			// 
			// labelNazwa3
			// 
			this.labelNazwa3.AutoSize = true;
			this.labelNazwa3.ForeColor = System.Drawing.SystemColors.Window;
			this.labelNazwa3.Location = new System.Drawing.Point(7, 20);
			this.labelNazwa3.Name = "labelNazwa3";
			this.labelNazwa3.Size = new System.Drawing.Size(40, 13);
			this.labelNazwa3.TabIndex = 4;
			this.labelNazwa3.Text = "Nazwa";
			// 
			// textBoxOpisDuzyV
			// 
			this.textBoxOpisDuzyV.BackColor = System.Drawing.Color.White;
			this.textBoxOpisDuzyV.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxOpisDuzyV.Location = new System.Drawing.Point(53, 44);
			this.textBoxOpisDuzyV.Name = "textBoxOpisDuzyV";
			this.textBoxOpisDuzyV.Size = new System.Drawing.Size(154, 20);
			this.textBoxOpisDuzyV.TabIndex = 3;
			this.textBoxOpisDuzyV.Text = "Panel sterowania programem RalleRo";
			this.textBoxOpisDuzyV.TextChanged += new System.EventHandler(this.textBoxOpisDuzyV_TextChanged);
			// 
			// labelOpis3
			// 
			this.labelOpis3.AutoSize = true;
			this.labelOpis3.ForeColor = System.Drawing.SystemColors.Window;
			this.labelOpis3.Location = new System.Drawing.Point(7, 47);
			this.labelOpis3.Name = "labelOpis3";
			this.labelOpis3.Size = new System.Drawing.Size(28, 13);
			this.labelOpis3.TabIndex = 4;
			this.labelOpis3.Text = "Opis";
			// 
			// groupBoxDuzyV
			// 
			this.groupBoxDuzyV.Controls.Add(this.textBoxOpisDuzyV);
			this.groupBoxDuzyV.Controls.Add(this.labelOpis3);
			this.groupBoxDuzyV.Controls.Add(this.textBoxNazwaDuzyV);
			this.groupBoxDuzyV.Controls.Add(this.labelNazwa3);
			this.groupBoxDuzyV.Location = new System.Drawing.Point(182, 296);
			this.groupBoxDuzyV.Name = "groupBoxDuzyV";
			this.groupBoxDuzyV.Size = new System.Drawing.Size(220, 70);
			this.groupBoxDuzyV.TabIndex = 9;
			this.groupBoxDuzyV.TabStop = false;
			// 
			// UniRem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
			this.ClientSize = new System.Drawing.Size(412, 432);
			this.Controls.Add(this.buttonPolacz);
			this.Controls.Add(this.checkBoxCustom);
			this.Controls.Add(this.checkBoxDuzyV);
			this.Controls.Add(this.checkBoxDuzy);
			this.Controls.Add(this.checkBoxMaly);
			this.Controls.Add(this.groupBoxMaly);
			this.Controls.Add(this.groupBoxUniRemPath);
			this.Controls.Add(this.groupBoxDuzyV);
			this.Controls.Add(this.groupBoxDuzy);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(428, 471);
			this.MinimumSize = new System.Drawing.Size(428, 471);
			this.Name = "UniRem";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Generowanie pilotów do programu Unified Remote V2";
			this.groupBoxUniRemPath.ResumeLayout(false);
			this.groupBoxUniRemPath.PerformLayout();
			this.groupBoxMaly.ResumeLayout(false);
			this.groupBoxMaly.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMaly)).EndInit();
			this.groupBoxDuzy.ResumeLayout(false);
			this.groupBoxDuzy.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDuzy)).EndInit();
			this.groupBoxDuzyV.ResumeLayout(false);
			this.groupBoxDuzyV.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	#endregion


		/// <summary>
		/// Returns true and sets the target to pathUM\Custom when pathUM exists and Custom exists
		/// or can be made; otherwise it returns false and leaves the generate button disabled.
		/// </summary>
		private bool SprawdzUniRemPath(String pathUM)
		{
			if (Directory.Exists(pathUM))
			{
				// A missing Custom folder is created instead of being treated as an error.
				if (!Directory.Exists(pathUM + @"\Custom"))   // V3 remotes directory
				{
					Directory.CreateDirectory(pathUM + @"\Custom");
					// After a short wait through Module1.Sleep, the folder is checked again; if it
					// still does not exist, the status shows not found and the method stops.
					Module1.Sleep(100);
					if (!Directory.Exists(pathUM + @"\Custom"))
					{
						labelStatusUniRem.Text = Module1.GetLangText("labelStatusUniRemNot");
						buttonPolacz.Enabled = false;
						return false;
					}
				}
				// The target becomes the Custom subfolder itself, so generated remotes end up
				// under Custom\RalleRo Remotes.
				textBoxUniRemPath.Text = pathUM + @"\Custom";
				// Putting the caret at the start keeps the beginning of a long path visible in the
				// narrow box.
				textBoxUniRemPath.Select(0,0);
				labelStatusUniRem.Text = Module1.GetLangText("labelStatusUniRemOk");
				buttonPolacz.Enabled = true;
				return true;
			}
			else
			{
				// A missing base folder changes neither the status text nor the path box; only the
				// button is disabled.
				buttonPolacz.Enabled = false;
				return false;
			}
		}

		/// <summary>
		/// Lets the user pick any folder as the target, starting from the current one; unlike
		/// SprawdzUniRemPath, no Custom subfolder is added here.
		/// </summary>
		private void buttonWskazUniRem_Click(object sender, System.EventArgs e)
		{
			UniRemPathDialog.Description = Module1.GetLangText("wskazUniRemFolder");
			UniRemPathDialog.SelectedPath = textBoxUniRemPath.Text;
			if (UniRemPathDialog.ShowDialog() == DialogResult.OK)
			{
				// Doubled backslashes are collapsed into single ones before the path is checked or
				// used.
				String folder = UniRemPathDialog.SelectedPath.Replace(@"\\", @"\");
				if (!Directory.Exists(folder))
				{   // Create new directory
					// A folder that does not exist is created, so choosing a new path still gives
					// a usable target.
					Directory.CreateDirectory(folder);
				}
				textBoxUniRemPath.Text = folder;
				textBoxUniRemPath.Select(0,0);
				// Checked again after the create call, so the status and button follow whether the
				// folder really exists.
				if (Directory.Exists(folder))
				{
					labelStatusUniRem.Text = Module1.GetLangText("labelStatusUniRemOk");
					buttonPolacz.Enabled = true;
				}
				else
				{
					labelStatusUniRem.Text = Module1.GetLangText("labelStatusUniRemNot");
					buttonPolacz.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Disabling the group also blocks the colour labels and text boxes of the small panel, but
		/// generation depends only on the check box.
		/// </summary>
		private void checkBoxMaly_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBoxMaly.Enabled = checkBoxMaly.Checked;
		}
      
		/// <summary>
		/// The name is passed to Module1.SprawdzPolskieZnaki first, then copied into the preview
		/// label above the small remote picture.
		/// </summary>
		private void textBoxNazwaMaly_TextChanged(object sender, System.EventArgs e)
		{
			Module1.SprawdzPolskieZnaki(textBoxNazwaMaly);
			labelNazwaM.Text = textBoxNazwaMaly.Text;
		}

		private void textBoxOpisMaly_TextChanged(object sender, System.EventArgs e)
		{
			Module1.SprawdzPolskieZnaki(textBoxOpisMaly);
		}

		/// <summary>
		/// Selects P1: only its bar is shown, the three group buttons are shown, and both key and
		/// group colours are repainted from MpColors[1] and MpColors[5].
		/// </summary>
		private void labelMp1_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyMp = (char)1;
			labelMp1b.Visible = true;
			labelMp2b.Visible = false;
			labelMp3b.Visible = false;
			labelMp4b.Visible = false;
			labelMp5b.Visible = false;
			labelMg1.Visible = true;
			labelMg2.Visible = true;
			labelMg3.Visible = true;
			UstawKolorMalyPanelGrupy(MpColors[aktualnieWybranyMp + 4]);
			UstawKolorMalyPanel(MpColors[aktualnieWybranyMp]);
		}
		/// <summary>
		/// Shared by all three group labels; it changes the group colour of the selected pilot, at
		/// index aktualnieWybranyMp + 4, e.g. 6 for P2.
		/// </summary>
		private void labelMg1_Click(object sender, System.EventArgs e)
		{
			Color kol = ZmienKolor(MpColors[aktualnieWybranyMp + 4]);
			MpColors[aktualnieWybranyMp + 4] = kol;
			UstawKolorMalyPanelGrupy(kol);
		}
		/// <summary>
		/// Selects G: the group labels are hidden and only the key colour at index 0 is repainted,
		/// so group colours can only be edited while a pilot tab is selected.
		/// </summary>
		private void labelMglob_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyMp = (char)0;
			labelMp1b.Visible = false;
			labelMp2b.Visible = false;
			labelMp3b.Visible = false;
			labelMp4b.Visible = false;
			labelMp5b.Visible = true;
			labelMg1.Visible = false;
			labelMg2.Visible = false;
			labelMg3.Visible = false;
			UstawKolorMalyPanel(MpColors[aktualnieWybranyMp]);
		}
		/// <summary>
		/// Shared by all twelve key labels of the small preview; it changes the single key colour
		/// of the selected tab, so all twelve keys get the same colour.
		/// </summary>
		private void labelMk0_Click(object sender, System.EventArgs e)
		{
			Color kol = ZmienKolor(MpColors[aktualnieWybranyMp]);
			MpColors[aktualnieWybranyMp] = kol;
			UstawKolorMalyPanel(kol);
		}

		/// <summary>
		/// The big group box stays enabled while either big remote is checked, because the vertical
		/// remote also takes its colours from this preview; only the name and description boxes
		/// follow checkBoxDuzy.
		/// </summary>
		private void checkBoxDuzy_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBoxDuzy.Enabled = checkBoxDuzy.Checked | checkBoxDuzyV.Checked;
			textBoxNazwaDuzy.Enabled = checkBoxDuzy.Checked;
			textBoxOpisDuzy.Enabled = checkBoxDuzy.Checked;
		}

		private void textBoxNazwaDuzy_TextChanged(object sender, System.EventArgs e)
		{
			Module1.SprawdzPolskieZnaki(textBoxNazwaDuzy);
			labelNazwaD.Text = textBoxNazwaDuzy.Text;
		}

		private void textBoxOpisDuzy_TextChanged(object sender, System.EventArgs e)
		{
			Module1.SprawdzPolskieZnaki(textBoxOpisDuzy);
		}

		/// <summary>
		/// Selects P1 on the big preview: groups 2 and 3 are shown and the three groups are painted
		/// from DpColors 1, 5 and 9.
		/// </summary>
		private void labelDp1_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyDp = (char)1;
			labelDp1b.Visible = true;
			labelDp2b.Visible = false;
			labelDp3b.Visible = false;
			labelDp4b.Visible = false;
			labelDp5b.Visible = false;
			SetVisible23Groups(true);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp],1);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp + 4],2);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp + 8],3);
		}
	
		/// <summary>
		/// The same as P1, but with base index 2, so groups take DpColors 2, 6 and 10.
		/// </summary>
		private void labelDp2_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyDp = (char)2;
			labelDp1b.Visible = false;
			labelDp2b.Visible = true;
			labelDp3b.Visible = false;
			labelDp4b.Visible = false;
			labelDp5b.Visible = false;
			SetVisible23Groups(true);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp],1);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp + 4],2);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp + 8],3);
		}
 
		/// <summary>
		/// Base index 3, so the groups take DpColors 3, 7 and 11.
		/// </summary>
		private void labelDp3_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyDp = (char)3;
			labelDp1b.Visible = false;
			labelDp2b.Visible = false;
			labelDp3b.Visible = true;
			labelDp4b.Visible = false;
			labelDp5b.Visible = false;
			SetVisible23Groups(true);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp],1);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp + 4],2);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp + 8],3);
		}

		/// <summary>
		/// Base index 4, so the groups take DpColors 4, 8 and 12, the last entry of the array.
		/// </summary>
		private void labelDp4_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyDp = (char)4;
			labelDp1b.Visible = false;
			labelDp2b.Visible = false;
			labelDp3b.Visible = false;
			labelDp4b.Visible = true;
			labelDp5b.Visible = false;
			SetVisible23Groups(true);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp],1);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp + 4],2);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp + 8],3);
		}

		/// <summary>
		/// G has one colour group only, so groups 2 and 3 are hidden and only group 1 is painted,
		/// from DpColors[0].
		/// </summary>
		private void labelDglob_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyDp = (char)0;
			labelDp1b.Visible = false;
			labelDp2b.Visible = false;
			labelDp3b.Visible = false;
			labelDp4b.Visible = false;
			labelDp5b.Visible = true;
			SetVisible23Groups(false);
			UstawKolorDuzyPanel(DpColors[aktualnieWybranyDp],1);
		}

		/// <summary>
		/// Shared by the twelve group 1 labels; it edits DpColors at the selected tab index, which
		/// is index 0 while G is selected.
		/// </summary>
		private void labelDk0_Click(object sender, System.EventArgs e)
		{
			Color kol = ZmienKolor(DpColors[aktualnieWybranyDp]);
			DpColors[aktualnieWybranyDp] = kol;
			UstawKolorDuzyPanel(kol,1);
		}
		/// <summary>
		/// Group 2 of the selected pilot is at base + 4; for P2 that is DpColors[6].
		/// </summary>
		private void labelDk12_Click(object sender, System.EventArgs e)
		{
			Color kol = ZmienKolor(DpColors[aktualnieWybranyDp + 4]);
			DpColors[aktualnieWybranyDp + 4] = kol;
			UstawKolorDuzyPanel(kol,2);
		}

		/// <summary>
		/// Group 3 of the selected pilot is at base + 8; for P2 that is DpColors[10].
		/// </summary>
		private void labelDk24_Click(object sender, System.EventArgs e)
		{
			Color kol = ZmienKolor(DpColors[aktualnieWybranyDp + 8]);
			DpColors[aktualnieWybranyDp + 8] = kol;
			UstawKolorDuzyPanel(kol,3);
		}

		// Zmiana koloru
		private Color ZmienKolor(Color staryKolor)
		{
			// The dialog opens on the current colour; on cancel the old colour comes back
			// unchanged, so callers may always store the result.
			colorDialog.Color = staryKolor;
			DialogResult cd = colorDialog.ShowDialog();
			if (cd == DialogResult.OK)
			{
				return colorDialog.Color;
			}
			return staryKolor;
		}

		// Get Color attribute string
		private string GetColorHex(Color kolorSys)
		{
			// Formats the colour as six uppercase hex digits RRGGBB with alpha dropped; for
			// example, red 0, green 89, blue 132 gives "005984", which callers prefix with '#'.
			return String.Format("{0:X2}{1:X2}{2:X2}", kolorSys.R, kolorSys.G, kolorSys.B);
		}

		// Uruchamia tworzenie katalogu
		private void buttonPolacz_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Templates are read from this folder; rallero.lua, icon.png and the RalleRo_S,
				// _B, _V and _C subfolders all come from here.
				String src = m_path + "UniRem";
				bool bSmallRemDone = false; bool bBigRemDone = false; bool bVBigRemDone = false; bool bCustomDone = false;
				string layout = null;
 				string szablonMaly;
				string folderMaly;
				string szablonDuzy = null;
				string szablonDuzyV = null;
				string LuaRalleRo = null; string folderDuzy = null;
				string folderCustom = null; string szablonCustom = null;
				string msg = null;
				// The shared script goes to the RalleRo Remotes folder; when the template is
				// missing, this step is skipped without a message.
				string sciezka = src + @"\rallero.lua";
				String c_newPath = textBoxUniRemPath.Text;
				// If the target folder has disappeared since it was checked, nothing is generated
				// and no message is shown.
				if (Directory.Exists(c_newPath))
				{
					// Create directory structure
					String RalleRoRemotePath = c_newPath + @"\RalleRo Remotes";
					// Every generated remote becomes a subfolder of this one, next to the shared
					// rallero.lua.
					if (!Directory.Exists(RalleRoRemotePath))
					{   // Create RalleRo new Remotes directory in main remote directory
						Directory.CreateDirectory(RalleRoRemotePath);
				    	}
					// Copy rallero.lua
					if (File.Exists(sciezka))
					{
						// Two markers in the script are filled in: the commands path with every
						// backslash turned into a forward slash, and the program path followed by
						// RalleRo.exe.
						LuaRalleRo = ReadFromFile(sciezka);
						LuaRalleRo = LuaRalleRo.Replace("xx_commandsPath_xx", commandsPath.Replace(@"\", @"/"));
						LuaRalleRo = LuaRalleRo.Replace("xx_RalleRoExePath_xx", m_path.Replace(@"\\", @"/") + "RalleRo.exe");
						WriteToFile(RalleRoRemotePath + @"\rallero.lua", LuaRalleRo);
					}

					/// ------- Small panel -------
					if (checkBoxMaly.Checked)
					{
						// Template folder for the small remote; its remote.lua and layout.xml are
						// the sources for the output.
						szablonMaly = src + @"\RalleRo_S";
						folderMaly = RalleRoRemotePath + @"\RalleRo_S";
						if (!Directory.Exists(folderMaly))
						{
							Directory.CreateDirectory(folderMaly);
						}
						// File.Copy fails when the target exists, so an existing icon is kept; a
						// missing source icon throws, and the catch at the end stops the whole
						// run.
						if (!File.Exists(folderMaly + @"\icon.png"))
						{
							File.Copy(src + @"\icon.png", folderMaly + @"\icon.png");
						}
						// An empty name shows a warning and skips meta.prop, remote.lua and the
						// layout, but the folder and icon made above are left in place.
						if (textBoxNazwaMaly.Text == "")
						{
							MessageBox.Show(Module1.GetLangText("wprowadzNazweMalego") + "!",
								Module1.GetLangText("brakNazwyPilota"), 
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						else
						{
							// Tworzy meta.prop
							CreateMetaProp(folderMaly + @"\meta.prop", textBoxNazwaMaly.Text, textBoxOpisMaly.Text);
							// Tworzy remote.lua
							CreateRemoteLua(szablonMaly + @"\remote.lua", folderMaly + @"\remote.lua");
							// Without a layout template, a message is shown and this remote does
							// not count as created.
							if (File.Exists(szablonMaly + @"\layout.xml"))
							{
								// A read failure rethrows from ReadFromFile and ends the whole run
								// in the outer catch.
								layout = ReadFromFile(szablonMaly + @"\layout.xml");
								// Przetwarza nazwy pilota
								layout = WczytajNazwyGlobalne(layout, checkBoxUseIndMp.Checked);
								// Each call fills the button placeholders of one pilot from its
								// own KeysNames.txt, after the global names above.
								layout = WczytajNazwyPilot(1, layout, checkBoxUseIndMp.Checked);
								layout = WczytajNazwyPilot(2, layout, checkBoxUseIndMp.Checked);
								layout = WczytajNazwyPilot(3, layout, checkBoxUseIndMp.Checked);
								layout = WczytajNazwyPilot(4, layout, checkBoxUseIndMp.Checked);
								// For each i from 0 to 4, tab p_i gets colour MpColors[i + 4] and
								// the marker xx_p_i_xx becomes MpColors[i]; for i = 2 these are
								// MpColors[6] and MpColors[2].
								for (int i = 0; i <= 4; i++ )
								{
									layout = layout.Replace("id=\"p_" + i + "\"", "id=\"p_" + i + "\" color=\"#" + GetColorHex(MpColors[i + 4]) + "\"");
									layout = layout.Replace("xx_p_" + i + "_xx", "color=\"#" + GetColorHex(MpColors[i]) + "\"");
								}
								// With rotation allowed the marker is removed; otherwise it
								// becomes a fixed portrait orientation attribute.
								if (checkBoxZezwalajObracacMaly.Checked)
								{
									layout = layout.Replace(@"xx_autoRotate_xx", "");
								}
								else
								{
									layout = layout.Replace(@"xx_autoRotate_xx", "orientation=\"portrait\"");
								}
								// WriteToFile reports its own errors, so the flag below is set
								// even when the write failed.
								WriteToFile(folderMaly + @"\layout.xml", layout);
								bSmallRemDone = true;
							}
							else
							{
								// Doubled backslashes are collapsed only for the path shown in the
								// message.
								MessageBox.Show(Module1.GetLangText("brakRalleRoTempFile").Replace("%s", (szablonMaly + @"\layout.xml").Replace(@"\\",@"\")), 
									Module1.GetLangText("brakPlikuZrodlowego"), 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						} // ok tekst
					} // check MALY

					/// ------- Big panel for lying -------
					if (checkBoxDuzy.Checked)
					{
						szablonDuzy = src + @"\RalleRo_B";
						// Cleared so that this remote cannot reuse the small remote's layout text.
						layout = null;
						folderDuzy = RalleRoRemotePath + @"\RalleRo_B";
						if (!Directory.Exists(folderDuzy))
						{
							Directory.CreateDirectory(folderDuzy);
						}
						if (!File.Exists(folderDuzy + @"\icon.png"))
						{
							File.Copy(src + @"\icon.png", folderDuzy + @"\icon.png");
						}
						if (textBoxNazwaDuzy.Text == "")
						{
							MessageBox.Show(Module1.GetLangText("wprowadzNazweDuzego") + "!",
								Module1.GetLangText("brakNazwyPilota"), 
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						else
						{
							// Tworzy meta.prop
							CreateMetaProp(folderDuzy + @"\meta.prop", textBoxNazwaDuzy.Text, textBoxOpisDuzy.Text);
							// Tworzy remote.lua
							CreateRemoteLua(szablonDuzy + @"\remote.lua", folderDuzy + @"\remote.lua");
							// Przetwarza layout.xml
							if (File.Exists(szablonDuzy + @"\layout.xml"))
							{
								layout = ReadFromFile(szablonDuzy + @"\layout.xml");
								layout = WczytajNazwyGlobalne(layout, checkBoxUseIndDp.Checked);
								// Przetwarza nazwy pilota
								layout = WczytajNazwyPilot(1, layout, checkBoxUseIndDp.Checked);
								layout = WczytajNazwyPilot(2, layout, checkBoxUseIndDp.Checked);
								layout = WczytajNazwyPilot(3, layout, checkBoxUseIndDp.Checked);
								layout = WczytajNazwyPilot(4, layout, checkBoxUseIndDp.Checked);
								// The global tab has a single marker filled from DpColors[0]; the
								// pilot groups are filled below.
								layout = layout.Replace("xx_p_0_xx", "color=\"#" + GetColorHex(DpColors[0]) + "\"");
								// Each g_i_j element gets DpColors[j * 4 + (i - 4)], which equals
								// i + 4 * (j - 1): pilot 1, group 1 gives 1, pilot 1, group 3
								// gives 9 and pilot 4, group 3 gives 12.
								for (int i = 1; i <= 4; i++ )
								{
									for (int j = 1; j <= 3; j++ )
										layout = layout.Replace("id=\"g_" + i + "_" + j + "\"", "id=\"g_" + i + "_" + j + "\" color=\"#" + GetColorHex(DpColors[(j * 4 + (i - 4))]) + "\"");
								}
								WriteToFile(folderDuzy + @"\layout.xml", layout);
								bBigRemDone = true;
							}
							else
							{
								MessageBox.Show(Module1.GetLangText("brakRalleRoTempFile").Replace("%s", (szablonDuzy + @"\layout.xml").Replace(@"\\",@"\")), 
									Module1.GetLangText("brakPlikuZrodlowego"), 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						} // ok nazwa
					} // check DUZY

					/// ------- Big panel for standing -------
					if (checkBoxDuzyV.Checked)
					{
						// folderDuzy is reused for the vertical remote's output folder, RalleRo_V.
						szablonDuzyV = src + @"\RalleRo_V";
						layout = null;
						folderDuzy = RalleRoRemotePath + @"\RalleRo_V";
						if (!Directory.Exists(folderDuzy))
						{
							Directory.CreateDirectory(folderDuzy);
						}
						if (!File.Exists(folderDuzy + @"\icon.png"))
						{
							File.Copy(src + @"\icon.png", folderDuzy + @"\icon.png");
						}
						if (textBoxNazwaDuzyV.Text == "")
						{
							MessageBox.Show(Module1.GetLangText("wprowadzNazweDuzego") + "!",
								Module1.GetLangText("brakNazwyPilota"), 
								MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						else
						{
							// Tworzy meta.prop
							CreateMetaProp(folderDuzy + @"\meta.prop", textBoxNazwaDuzyV.Text, textBoxOpisDuzyV.Text);
							// Tworzy remote.lua
							CreateRemoteLua(szablonDuzyV + @"\remote.lua", folderDuzy + @"\remote.lua");
							// Przetwarza layout.xml
							if (File.Exists(szablonDuzyV + @"\layout.xml"))
							{
								layout = ReadFromFile(szablonDuzyV + @"\layout.xml");
								// The vertical layout takes names from the same files and colours
								// from the same DpColors and checkBoxUseIndDp as the horizontal
								// one.
								layout = WczytajNazwyGlobalne(layout, checkBoxUseIndDp.Checked);
								// Przetwarza nazwy pilota
								layout = WczytajNazwyPilot(1, layout, checkBoxUseIndDp.Checked);
								layout = WczytajNazwyPilot(2, layout, checkBoxUseIndDp.Checked);
								layout = WczytajNazwyPilot(3, layout, checkBoxUseIndDp.Checked);
								layout = WczytajNazwyPilot(4, layout, checkBoxUseIndDp.Checked);
								layout = layout.Replace("xx_p_0_xx", "color=\"#" + GetColorHex(DpColors[0]) + "\"");
								for (int i = 1; i <= 4; i++ )
								{
									for (int j = 1; j <= 3; j++ )
										layout = layout.Replace("id=\"g_" + i + "_" + j + "\"", "id=\"g_" + i + "_" + j + "\" color=\"#" + GetColorHex(DpColors[(j * 4 + (i - 4))]) + "\"");
								}
								WriteToFile(folderDuzy + @"\layout.xml", layout);
								bVBigRemDone = true;
							}
							else
							{
								MessageBox.Show(Module1.GetLangText("brakRalleRoTempFile").Replace("%s", (szablonDuzyV + @"\layout.xml").Replace(@"\\",@"\")), 
									Module1.GetLangText("brakPlikuZrodlowego"), 
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						} // ok nazwa
					} // check DUZY

					/// ------- CUSTOM -------
					if (checkBoxCustom.Checked)
					{
						// The sample remote has no colour or name processing; only meta.prop and
						// remote.lua are written.
						szablonCustom = src + @"\RalleRo_C";
						folderCustom = RalleRoRemotePath + @"\RalleRo_C";
						if (!Directory.Exists(folderCustom))
						{
							Directory.CreateDirectory(folderCustom);
						}
						if (!File.Exists(folderCustom + @"\icon.png"))
						{
							File.Copy(src + @"\icon.png", folderCustom + @"\icon.png");
						}
						// Tworzy meta.prop
						CreateMetaProp(folderCustom + @"\meta.prop", "RalleRo TV", "Pilot RalleRo TV");
						// Tworzy remote.lua
						CreateRemoteLua(szablonCustom + @"\remote.lua", folderCustom + @"\remote.lua");
						// Tworzy layout.xml
						if (File.Exists(szablonCustom + @"\layout.xml"))
						{
							// An existing layout.xml is kept, so any changes made to the sample
							// layout survive generating again.
							if (!File.Exists(folderCustom + @"\layout.xml"))
							{
								File.Copy(szablonCustom + @"\layout.xml", folderCustom + @"\layout.xml");
							}
						}
						else
						{
							MessageBox.Show(Module1.GetLangText("brakRalleRoTempFile").Replace("%s", (szablonCustom + @"\layout.xml").Replace(@"\\",@"\")), 
								Module1.GetLangText("brakPlikuZrodlowego"), 
								MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						// The sample remote is listed in the report whenever its box is checked,
						// whether or not its layout template was found.
						bCustomDone = true;
					}

					// The report lists each remote whose flag was set, by the name in its text
					// box, followed by a closing note.
					if ((bSmallRemDone) || (bBigRemDone) || (bVBigRemDone) || (bCustomDone))
					{
						msg = Module1.GetLangText("utworzonoNastPiloty");
						if (bSmallRemDone)
						{
							msg = msg + "\n - " + textBoxNazwaMaly.Text;
			    			}
						if (bBigRemDone)
						{
							msg = msg + "\n - " + textBoxNazwaDuzy.Text;
			    			}
						if (bVBigRemDone)
						{
							msg = msg + "\n - " + textBoxNazwaDuzyV.Text;
			    			}
						if (bCustomDone)
						{
							msg = msg + "\n - " + "RalleRo TV";
			    			}
						msg = msg + "\n\n" + Module1.GetLangText("utworzonoNastPilotyInfo");
						Info(Module1.GetLangText("Raport"), msg);
			    	}
				}  // dir Exists
			}
			catch (Exception r)
			{
				// Any exception from the steps above, including the rethrow in ReadFromFile and
				// File.Copy failures, ends the run here with the full exception text; files
				// written before it stay in place.
				MessageBox.Show(Module1.GetLangText("blad") + ":\n" + r.ToString(),
					Module1.GetLangText("blad"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Load custom tool tips for components
		private void LadujDymki()
		{
			// One ToolTip instance serves every control; tooltips stay for 10000 ms and show after
			// a 500 ms delay.
			ToolTip t1 = new ToolTip();
			t1.AutoPopDelay = 10000;
			t1.InitialDelay = 500;
			t1.ReshowDelay = 500;
			t1.ShowAlways = true;
			string s1;
			// Language texts contain %w, %b and %p placeholders, which are replaced with the
			// current button captions or the target path.
			t1.SetToolTip(groupBoxUniRemPath, Module1.GetLangText("groupBoxUniRemPathTT").Replace("%w", Module1.GetLangText("buttonWskazUniRem")));
			t1.SetToolTip(labelStatusUniRem, Module1.GetLangText("labelStatusUniRemTT").Replace("%w", Module1.GetLangText("buttonWskazUniRem")).Replace("%b", Module1.GetLangText("buttonPolacz")));
			t1.SetToolTip(buttonWskazUniRem, Module1.GetLangText("buttonWskazUniRemTT"));
			t1.SetToolTip(textBoxUniRemPath, Module1.GetLangText("textBoxUniRemPathTT"));

			s1 = Module1.GetLangText("abyZmienicKolorKlawiszyPilot");   // "Aby zmienić kolor klawiszy pilota {0}, kliknij etykietę Pn" 
			t1.SetToolTip(labelMp1, s1);
			t1.SetToolTip(labelMp2, s1);
			t1.SetToolTip(labelMp3, s1);
			t1.SetToolTip(labelMp4, s1);
			t1.SetToolTip(labelMglob, s1);
			string s2 = Module1.GetLangText("abyZmienicKolorKlawiszyWyboru");   // "Aby zmienić kolor klawiszy wyboru pilota {0}, kliknij etykietę Gn" 
			t1.SetToolTip(labelMg1, s2);
			t1.SetToolTip(labelMg2, s2);
			t1.SetToolTip(labelMg3, s2);
			string s3 = Module1.GetLangText("abyZmienicKolorKlawiszyFunk");   // "Aby zmienić kolor klawiszy pilota {0}, kliknij na wybrany klawisz"
			t1.SetToolTip(labelMk0, s3);
			t1.SetToolTip(labelMk1, s3);
			t1.SetToolTip(labelMk2, s3);
			t1.SetToolTip(labelMk3, s3);
			t1.SetToolTip(labelMk4, s3);
			t1.SetToolTip(labelMk5, s3);
			t1.SetToolTip(labelMk6, s3);
			t1.SetToolTip(labelMk7, s3);
			t1.SetToolTip(labelMk8, s3);
			t1.SetToolTip(labelMk9, s3);
			t1.SetToolTip(labelMk10, s3);
			t1.SetToolTip(labelMk11, s3);
			t1.SetToolTip(checkBoxZezwalajObracacMaly, Module1.GetLangText("checkBoxZezwalajObracacMalyTT"));
			t1.SetToolTip(textBoxNazwaMaly, Module1.GetLangText("textBoxNazwaMalyTT"));
			t1.SetToolTip(textBoxOpisMaly, Module1.GetLangText("textBoxOpisMalyTT"));
			t1.SetToolTip(checkBoxMaly, Module1.GetLangText("checkBoxMalyTT"));
			t1.SetToolTip(pictureBoxMaly, Module1.GetLangText("pictureBoxMalyTT"));
			t1.SetToolTip(checkBoxUseIndMp, Module1.GetLangText("checkBoxUseInd"));
			s1 = Module1.GetLangText("abyZmienicKolorKlawiszyPilot");   // "Aby zmienić kolor klawiszy pilota {0}, kliknij etykietę Pn" 
			t1.SetToolTip(labelDp1, s1);
			t1.SetToolTip(labelDp2, s1);
			t1.SetToolTip(labelDp3, s1);
			t1.SetToolTip(labelDp4, s1);
			s3 = Module1.GetLangText("abyZmienicKolorKlawiszyGr1");   // "Aby zmienić kolor klawiszy grupy nr 1 pilota {0}, kliknij na wybrany klawisz"
			t1.SetToolTip(labelDk0, s3);
			t1.SetToolTip(labelDk1, s3);
			t1.SetToolTip(labelDk2, s3);
			t1.SetToolTip(labelDk3, s3);
			t1.SetToolTip(labelDk4, s3);
			t1.SetToolTip(labelDk5, s3);
			t1.SetToolTip(labelDk6, s3);
			t1.SetToolTip(labelDk7, s3);
			t1.SetToolTip(labelDk8, s3);
			t1.SetToolTip(labelDk9, s3);
			t1.SetToolTip(labelDk10, s3);
			t1.SetToolTip(labelDk11, s3);
			s3 = Module1.GetLangText("abyZmienicKolorKlawiszyGr2");   // "Aby zmienić kolor klawiszy grupy nr 2 pilota {0}, kliknij na wybrany klawisz"
			t1.SetToolTip(labelDk12, s3);
			t1.SetToolTip(labelDk13, s3);
			t1.SetToolTip(labelDk14, s3);
			t1.SetToolTip(labelDk15, s3);
			t1.SetToolTip(labelDk16, s3);
			t1.SetToolTip(labelDk17, s3);
			t1.SetToolTip(labelDk18, s3);
			t1.SetToolTip(labelDk19, s3);
			t1.SetToolTip(labelDk20, s3);
			t1.SetToolTip(labelDk21, s3);
			t1.SetToolTip(labelDk22, s3);
			t1.SetToolTip(labelDk23, s3);
			s3 = Module1.GetLangText("abyZmienicKolorKlawiszyGr3");   // "Aby zmienić kolor klawiszy grupy nr 3 pilota {0}, kliknij na wybrany klawisz"
			t1.SetToolTip(labelDk24, s3);
			t1.SetToolTip(labelDk25, s3);
			t1.SetToolTip(labelDk26, s3);
			t1.SetToolTip(labelDk27, s3);
			t1.SetToolTip(labelDk28, s3);
			t1.SetToolTip(labelDk29, s3);
			t1.SetToolTip(labelDk30, s3);
			t1.SetToolTip(labelDk31, s3);
			t1.SetToolTip(labelDk32, s3);
			t1.SetToolTip(labelDk33, s3);
			t1.SetToolTip(labelDk34, s3);
			t1.SetToolTip(labelDk35, s3);
			t1.SetToolTip(textBoxNazwaDuzy, Module1.GetLangText("textBoxNazwaMalyTT"));
			t1.SetToolTip(textBoxOpisDuzy, Module1.GetLangText("textBoxOpisMalyTT"));
            t1.SetToolTip(textBoxNazwaDuzyV, Module1.GetLangText("textBoxNazwaMalyTT"));
            t1.SetToolTip(textBoxOpisDuzyV, Module1.GetLangText("textBoxOpisMalyTT"));
			t1.SetToolTip(checkBoxDuzy, Module1.GetLangText("checkBoxDuzyTT"));
			t1.SetToolTip(checkBoxDuzyV, Module1.GetLangText("checkBoxDuzyVTT"));
			t1.SetToolTip(pictureBoxDuzy, Module1.GetLangText("pictureBoxMalyTT"));
			t1.SetToolTip(checkBoxUseIndDp, Module1.GetLangText("checkBoxUseInd"));
			// Built once from the target path at construction, followed by the subfolder the
			// sample remote is written to.
			t1.SetToolTip(checkBoxCustom, Module1.GetLangText("checkBoxCustomTT")
				.Replace("%b", Module1.GetLangText("buttonPolacz"))
			    .Replace("%p", textBoxUniRemPath.Text) + @"\RalleRo Remotes\RalleRo_C");

			t1.SetToolTip(buttonPolacz, Module1.GetLangText("buttonPolaczTT"));
		}

		// Others method

		// With large text
		private void Info(String tytul, String tekstInfo)
		{
            // Shows the report modally in a fixed 400 by 250 box with text aligned top left, so
            // the multi-line list reads from the first line.
            InfoBox infobox = new InfoBox();
			infobox.tytul(tytul);
            infobox.tekst(tekstInfo);
            infobox.labelInfo.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			infobox.MinimumSize = new System.Drawing.Size(400, 250);
			infobox.MaximumSize = new System.Drawing.Size(400, 250);
            infobox.ShowDialog();
			// ShowDialog does not dispose the form when it closes, so it is disposed here.
			infobox.Dispose();
		} // Info

		// Tworzy plik meta.prop
		private void CreateMetaProp(String path, String name, String description)
		{
			// Writes six "key: value" lines; only the name and description vary, and any existing
			// file is overwritten.
			System.IO.StreamWriter m_file = null;
			try
			{
				m_file = File.CreateText(path);
				m_file.WriteLine("meta.name: " + name);
				m_file.WriteLine("meta.description: " + description);
				m_file.WriteLine("meta.author: RalleRo");
				m_file.WriteLine("meta.platform: windows");
				m_file.WriteLine("meta.url: http://www.remotepanel.example");
				m_file.WriteLine("meta.version: 1");
			}
			catch (Exception)
			{
                MessageBox.Show(Module1.GetLangText("bladZapisuDoPliku") + ":\n" + path,
					Module1.GetLangText("blad"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// The writer is closed even after an error; the error itself is only shown, not
				// passed on, so generation continues.
				if (m_file != null)
					m_file.Close();
			}
		}

		// Copy remote.lua and change symbols
		private void CreateRemoteLua(string sourcePath, string destinationPath)
		{
			// Copies a remote.lua template, replacing three markers with language texts; a missing
			// template shows a message and writes no file.
			if (File.Exists(sourcePath))
			{
				string m_remotelua = ReadFromFile(sourcePath);
				m_remotelua = m_remotelua.Replace("xx_pressRemoteButton_xx", Module1.GetLangText("pressRemoteButton"));
				m_remotelua = m_remotelua.Replace("xx_numberOfRemote_xx", Module1.GetLangText("numberOfRemote"));
				m_remotelua = m_remotelua.Replace("xx_numberOfButton_xx", Module1.GetLangText("numberOfButton"));
				WriteToFile(destinationPath, m_remotelua);
			}
			else
			{
				MessageBox.Show(Module1.GetLangText("brakRalleRoTempFile").Replace("%s", sourcePath.Replace(@"\\",@"\")), Module1.GetLangText("brakPlikuZrodlowego"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		//Odczytuje nazwy funkcji i zamienia je na wartości dla xml
		private String WczytajNazwyPilot(Int32 pilot, String tekst, bool uzyjIndKolor)
		{
			int nrWiersza;
			String line = null;
			System.IO.StreamReader file = null;
			try
			{
				String sciezka = commandsPath + @"\Pilot_" + pilot + @"\KeysNames.txt";
				file = System.IO.File.OpenText(sciezka);
				line = "";
				for (nrWiersza = 0; nrWiersza <= (35); nrWiersza++)
				{
					line = file.ReadLine();
					// An empty line turns that button into a space element; a line that is not
					// empty, or the end of the file, produces a button.
					if (line == "")
					{   // Space 
						tekst = tekst.Replace("<button id=\"b_" + pilot + "_" + nrWiersza + "\"/>", "<space />");
					}
					else
					{   // Nazwa funkcji
						string m_getcol;
						if (uzyjIndKolor)
						{
							// The colour attribute is added only when individual colours are on
							// and the key has an entry of its own.
							m_getcol = GetKeyColorAsString(pilot, nrWiersza);
						}
						else
						{
							m_getcol = "";
						}
						// The key name is escaped, so a quote, ampersand or angle bracket in the
						// name keeps the XML well formed.
						tekst = tekst.Replace("<button id=\"b_" + pilot + "_" + nrWiersza + "\"/>", "<button id=\"b_" + pilot + "_" + nrWiersza + "\" onTap=\"PressButton," + pilot + "," + nrWiersza + "\" text=\"" + System.Security.SecurityElement.Escape(line) + "\"" + m_getcol + " />");
					} // fi empty line
				} // for
			}
			catch (System.Exception)
			{
				// On error, the replacements already made stay in the returned text and a message
				// is shown; the caller carries on with the other pilots.
				MessageBox.Show(Module1.GetLangText("bladOdczytuNazwKlawiszyFunkZpliku") + "!!",
					Module1.GetLangText("blad"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (file != null)
					file.Close();
			}
			return tekst;
		}

		//Odczytuje nazwy funkcji i zamienia je na wartości dla xml
		private String WczytajNazwyGlobalne(String tekst, bool uzyjIndKolor)
		{
			int nrWiersza, pilot;
			String line = null;
			System.IO.StreamReader file = null;
			try
			{
				// The first six lines name the global buttons b_40 to b_45, and the next four name
				// the pilot tabs p_1 to p_4.
				String sciezka = commandsPath + @"\Global\KeysNamesGlobal.txt";
				file = System.IO.File.OpenText(sciezka);
				line = "";
				for (nrWiersza = 40; nrWiersza <= 45; nrWiersza++)
				{
					line = file.ReadLine();
					if (line == "")
					{   // Space 
						tekst = tekst.Replace("<button id=\"b_" + nrWiersza + "\"/>", "<space />");
					}
					else
					{   // Nazwa funkcji
						string m_getcol;
						if (uzyjIndKolor)
						{
							m_getcol = GetKeyColorAsString(0, nrWiersza);
						}
						else
						{
							m_getcol = "";
						}
						tekst = tekst.Replace("<button id=\"b_" + nrWiersza + "\"/>", "<button id=\"b_" + nrWiersza + "\" onTap=\"PressButton,0," + nrWiersza + "\" text=\"" + System.Security.SecurityElement.Escape(line) + "\"" + m_getcol + " />");
					} // nazwa szary klawisz
				} // for
				// Pilot Tabs
				for (pilot = 1; pilot <= 4; pilot++)
				{					
					tekst = tekst.Replace("<tab id=\"p_" + pilot + "\">", "<tab id=\"p_" + pilot + "\" text=\"" + System.Security.SecurityElement.Escape(file.ReadLine()) + "\">");
		    	}
				// Others from translation section.
				tekst = tekst.Replace("<button id=\"b_hide\"/>","<button id=\"b_hide\" onTap=\"PressButton,0,36\" text=\"" + Module1.GetLangText("buttonUkryj") + "\"/>");
				// The hide and always-on-top buttons get fixed command numbers 36 and 37 under
				// pilot 0, with captions from the language texts.
				tekst = tekst.Replace("<button id=\"b_top\"/>","<button id=\"b_top\" onTap=\"PressButton,0,37\" text=\"" + Module1.GetLangText("buttonZawszeNaWierzchu") + "\"/>");

			} // try
			catch (System.Exception)
			{
				// Like WczytajNazwyPilot, an error leaves any replacements made so far and returns
				// the text.
				MessageBox.Show(Module1.GetLangText("bladOdczytuNazwKlawiszyGlobalnychZpliku") + "!!",
					Module1.GetLangText("blad"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			} // catch
			finally
			{
				if (file != null)
					file.Close();
			}
			return tekst;
		} // WczytajNazwyGlobalne

		// return string from file
		private String ReadFromFile(String path)
		{
			// Returns the whole file as one string; unlike the other helpers, it shows its message
			// and then rethrows, so callers stop.
			StreamReader m_reader = null;
			string m_Line = "";
			try
			{
				m_reader = File.OpenText(path);
				m_Line = m_reader.ReadToEnd();
			}
			catch (Exception)
			{
				MessageBox.Show(Module1.GetLangText("bladOdczytuPliku") + ":\n" + path,
					Module1.GetLangText("blad"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);				
				// The caller stops, so nothing is written from a template that was not read.
				throw;
			}
			finally
			{
				if (m_reader != null)
					m_reader.Close();
			}
			return m_Line;
		}

		// save strig to file
		private void WriteToFile(string path, string tekst)
		{
			System.IO.StreamWriter m_file = null;
			try
			{
				// CreateText overwrites an existing file; WriteLine adds a line break after the
				// text.
				m_file = File.CreateText(path);
				m_file.WriteLine(tekst);
			}
			catch (Exception)
			{
				MessageBox.Show(Module1.GetLangText("bladZapisuDoPliku") + ":\n" + path,
					Module1.GetLangText("blad"),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if (m_file != null)
					m_file.Close();
			}
		}

		/// <summary>
		/// The same as labelMp1_Click for P2: colours come from MpColors[2] and MpColors[6].
		/// </summary>
		private void labelMp2_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyMp = (char)2;
			labelMp1b.Visible = false;
			labelMp2b.Visible = true;
			labelMp3b.Visible = false;
			labelMp4b.Visible = false;
			labelMp5b.Visible = false;
			labelMg1.Visible = true;
			labelMg2.Visible = true;
			labelMg3.Visible = true;
			UstawKolorMalyPanelGrupy(MpColors[aktualnieWybranyMp + 4]);
			UstawKolorMalyPanel(MpColors[aktualnieWybranyMp]);
		}

		/// <summary>
		/// The same for P3, using MpColors[3] and MpColors[7].
		/// </summary>
		private void labelMp3_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyMp = (char)3;
			labelMp1b.Visible = false;
			labelMp2b.Visible = false;
			labelMp3b.Visible = true;
			labelMp4b.Visible = false;
			labelMp5b.Visible = false;
			labelMg1.Visible = true;
			labelMg2.Visible = true;
			labelMg3.Visible = true;
			UstawKolorMalyPanelGrupy(MpColors[aktualnieWybranyMp + 4]);
			UstawKolorMalyPanel(MpColors[aktualnieWybranyMp]);
		}

		/// <summary>
		/// The same for P4, using MpColors[4] and MpColors[8], the last entry.
		/// </summary>
		private void labelMp4_Click(object sender, System.EventArgs e)
		{
			aktualnieWybranyMp = (char)4;
			labelMp1b.Visible = false;
			labelMp2b.Visible = false;
			labelMp3b.Visible = false;
			labelMp4b.Visible = true;
			labelMp5b.Visible = false;
			labelMg1.Visible = true;
			labelMg2.Visible = true;
			labelMg3.Visible = true;
			UstawKolorMalyPanelGrupy(MpColors[aktualnieWybranyMp + 4]);
			UstawKolorMalyPanel(MpColors[aktualnieWybranyMp]);
		}
		// Set color and dim for small panel    
		private void UstawKolorMalyPanel(Color kolor)
		{
			// Paints all twelve small preview keys with one colour, because the small panel stores
			// a single key colour per tab.
			labelMk0.BackColor = kolor;
			labelMk1.BackColor = kolor;
			labelMk2.BackColor = kolor;
			labelMk3.BackColor = kolor;
			labelMk4.BackColor = kolor;
			labelMk5.BackColor = kolor;
			labelMk6.BackColor = kolor;
			labelMk7.BackColor = kolor;
			labelMk8.BackColor = kolor;
			labelMk9.BackColor = kolor;
			labelMk10.BackColor = kolor;
			labelMk11.BackColor = kolor;
		}

		// Set color for small panel groups    
		private void UstawKolorMalyPanelGrupy(Color kolor)
		{
			// Paints the three group-button labels of the small preview.
			labelMg1.BackColor = kolor;
			labelMg2.BackColor = kolor;
			labelMg3.BackColor = kolor;
		}
		
		// Set color for big panel    
		private void UstawKolorDuzyPanel(Color kolor, sbyte grupa)
		{
			// Group 1 is labels 0 to 11, group 2 is 12 to 23 and group 3 is 24 to 35; any other
			// group number changes nothing.
			switch (grupa)
			{
				case 1: // Group 1
					labelDk0.BackColor = kolor;
					labelDk1.BackColor = kolor;
					labelDk2.BackColor = kolor;
					labelDk3.BackColor = kolor;
					labelDk4.BackColor = kolor;
					labelDk5.BackColor = kolor;
					labelDk6.BackColor = kolor;
					labelDk7.BackColor = kolor;
					labelDk8.BackColor = kolor;
					labelDk9.BackColor = kolor;
					labelDk10.BackColor = kolor;
					labelDk11.BackColor = kolor;
					break;
				case 2: // Group 2
					labelDk12.BackColor = kolor;
					labelDk13.BackColor = kolor;
					labelDk14.BackColor = kolor;
					labelDk15.BackColor = kolor;
					labelDk16.BackColor = kolor;
					labelDk17.BackColor = kolor;
					labelDk18.BackColor = kolor;
					labelDk19.BackColor = kolor;
					labelDk20.BackColor = kolor;
					labelDk21.BackColor = kolor;
					labelDk22.BackColor = kolor;
					labelDk23.BackColor = kolor;
					break;
				case 3: // Group 3
					labelDk24.BackColor = kolor;
					labelDk25.BackColor = kolor;
					labelDk26.BackColor = kolor;
					labelDk27.BackColor = kolor;
					labelDk28.BackColor = kolor;
					labelDk29.BackColor = kolor;
					labelDk30.BackColor = kolor;
					labelDk31.BackColor = kolor;
					labelDk32.BackColor = kolor;
					labelDk33.BackColor = kolor;
					labelDk34.BackColor = kolor;
					labelDk35.BackColor = kolor;
					break;
				default:
					break;
			} // switch
		} // UstawKolorDuzyPanel

		// Ukryj lub pokaż panele 
		private void SetVisible23Groups(bool widoczne)
		{		
			// Shows or hides groups 2 and 3 of the big preview; the G tab hides them because it
			// has one group only.
			labelDk12.Visible = widoczne;
			labelDk13.Visible = widoczne;
			labelDk14.Visible = widoczne;
			labelDk15.Visible = widoczne;
			labelDk16.Visible = widoczne;
			labelDk17.Visible = widoczne;
			labelDk18.Visible = widoczne;
			labelDk19.Visible = widoczne;
			labelDk20.Visible = widoczne;
			labelDk21.Visible = widoczne;
			labelDk22.Visible = widoczne;
			labelDk23.Visible = widoczne;
			labelDk24.Visible = widoczne;
			labelDk25.Visible = widoczne;
			labelDk26.Visible = widoczne;
			labelDk27.Visible = widoczne;
			labelDk28.Visible = widoczne;
			labelDk29.Visible = widoczne;
			labelDk30.Visible = widoczne;
			labelDk31.Visible = widoczne;
			labelDk32.Visible = widoczne;
			labelDk33.Visible = widoczne;
			labelDk34.Visible = widoczne;
			labelDk35.Visible = widoczne;
		} // SetVisible23Groups

		// Wczytuje tablicę kolorów z pliku
		private void WczytajTabliceKolorowKlaw()
		{
			Int16 i;
			System.IO.StreamReader file = null;
			// Without the file, every key keeps the default colour set by InicjalizacjaTabIndKol.
			if (File.Exists(commandsPath + @"\KeysColors.ini"))
			{
				// The converter turns each line into a Color, so named colours as well as other
				// formats it accepts can be used.
				ColorConverter colConv = (ColorConverter) System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color));
				try
				{
					file = System.IO.File.OpenText(commandsPath + @"\KeysColors.ini");
					//Odczytuje wartości z pliku
					for (i = 0; i < 154; i++)
					{
						// A line that cannot be converted stops the loop, and entries already read
						// are kept. A blank line leaves the key without a colour of its own.
						String linia = file.ReadLine();
						if (linia != "")
							tablicaKolorKlawiszyFunk[i] = (Color)colConv.ConvertFromString(linia);
					}
				}
				catch (System.Exception)
				{
					MessageBox.Show(Module1.GetLangText("bladOdczytuKolorowKlawiszyDoPliku") +"!!",
						Module1.GetLangText("blad"),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					if (file != null)
						file.Close();
				}
			} // if is File
		} // WczytajTabliceKolorowKlaw

		// Inicjalizuje tabele z kolorami klawiszy
		private void InicjalizacjaTabIndKol()
		{
			// 154 entries are created, the same count the loader reads; every entry starts as the
			// colour that GetKeyColorAsString treats as having no colour of its own.
			tablicaKolorKlawiszyFunk = new Color[154];
			Int16 i;
			for (i = 0; i < 154; i++)
			{
				tablicaKolorKlawiszyFunk[i] = SystemColors.Control;
			}
		} // InicjalizacjaTabIndKol

		// Zwraca kolor klawisza jako string
		private string GetKeyColorAsString(Int32 pilot, Int32 klawisz)
		{
			// Module1.IdHotKey maps the pilot and key numbers to the table index; pilot 0 is used
			// for the global keys 40 to 45.
			Color m_key = tablicaKolorKlawiszyFunk[Module1.IdHotKey(pilot, klawisz)];
			// A key still equal to the Control colour gets no attribute, so the remote's default
			// styling applies; any other colour becomes, for example, " color=\"#005984\"".
			if (m_key != Color.FromKnownColor(KnownColor.Control))
			{
				return " color=\"#" + GetColorHex(m_key) + "\"";
			}
			else
			{
				return "";
			}
		} // GetKeyColorAsString

		// Ukryj lub pokaż panele 23
		private void checkBoxDuzyV_CheckedChanged(object sender, System.EventArgs e)
		{
			// Either big check box keeps the shared colour editor enabled; the vertical name and
			// description box follows checkBoxDuzyV only.
			groupBoxDuzy.Enabled = checkBoxDuzy.Checked | checkBoxDuzyV.Checked;
			groupBoxDuzyV.Enabled = checkBoxDuzyV.Checked;
		}

		/// <summary>
		/// The vertical remote has no preview name label, so only the check through
		/// Module1.SprawdzPolskieZnaki runs here.
		/// </summary>
		private void textBoxNazwaDuzyV_TextChanged(object sender, System.EventArgs e)
		{
			Module1.SprawdzPolskieZnaki(textBoxNazwaDuzyV);
		}

		private void textBoxOpisDuzyV_TextChanged(object sender, System.EventArgs e)
		{
			Module1.SprawdzPolskieZnaki(textBoxOpisDuzyV);
		}
	}
}
