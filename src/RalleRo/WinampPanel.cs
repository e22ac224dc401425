using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalleRo
{
	/// <summary>
	/// Summary description for WinampPanel.
	/// </summary>
	public unsafe partial class WinampPanel : System.Windows.Forms.Form
	{
		private static short IndeksKursora = 0;
		public static bool AutomatyczneKlikniecieEnabled = true;

		//Komunikaty Windows i Winampa:
		private const uint WM_USER = 1024;
		private const uint WM_COMMAND = 273;
		private const int IPC_ISPLAYING = 104;
		private const int IPC_GET_SHUFFLE = 250;
		private const int IPC_GET_REPEAT = 251;
		private const uint IPC_WINAMP_CLOSE = 40001;
		private const uint IPC_REPEAT_BUTTON = 40022;
		private const uint IPC_SHUFFLE_BUTTON = 40023;
		private const uint IPC_PREV_BUTTON = 40044;
		private const uint IPC_PLAY_BUTTON = 40045;
		private const uint IPC_PAUSE_BUTTON = 40046;
		private const uint IPC_STOP_BUTTON = 40047;
		private const uint IPC_NEXT_BUTTON = 40048;
		private const uint IPC_VOLUME_UP = 40058;
		private const uint IPC_VOLUME_DOWN = 40059;
		private const uint IPC_RWD_BUTTON = 40144;
		private const uint IPC_FWD_BUTTON = 40148;
		private const uint MOUSEEVENTF_LEFTDOWN = 2;
		private const uint MOUSEEVENTF_LEFTUP = 4;

		///Kursory:
		private System.Windows.Forms.Cursor[] cursors;
		public static string m_path = "";
		/// <summary>
		/// Klawisze:
		/// </summary>
		private System.Windows.Forms.Button[] keys;//- tablica klawiszy
		/// <summary>
		/// Klawisze:
		/// </summary>
		private System.Windows.Forms.Button button_repeat;
		private System.Windows.Forms.Button button_winampOn;
		private System.Windows.Forms.Button button_winampClose;
		private System.Windows.Forms.Button button_symbol;
		private System.Windows.Forms.Timer timerCheckWinamp;
		private System.Windows.Forms.Button button_random;

		// wymiary okna w momencie utworzenia okna
		static Size rozmiarOkna = new Size();
		public static bool wyswietlanieTytulu = true;
		public static bool blokowanieResize = false;
		public static short nrKursora = 1;
		static short liczbaKursorow = 0;
		public System.Windows.Forms.Timer timerKursor;
		private System.Windows.Forms.Button button_previousTrack;
		private System.Windows.Forms.Button button_nextTrack;
		private System.Windows.Forms.Button button_fastRewind;
		private System.Windows.Forms.Button button_fastForward;
		private System.Windows.Forms.Button button_volumeDown;
		private System.Windows.Forms.Button button_stop;
		private System.Windows.Forms.Button button_pause;
		private System.Windows.Forms.Button button_play;
		private System.Windows.Forms.Button button_volumeUp;
		private System.Windows.Forms.Button button_zamknijPanel;
		public System.Windows.Forms.Label labelOdtwarzane;
		private System.ComponentModel.IContainer components;

		#region INICJALIZACJA
		public WinampPanel()
        {
            bool utworzono = false;
            // Autoscaling to a font or DPI other than the designer's resizes the form inside
            // InitializeComponent, before keys[] is filled, so the resize handler is held off
            // until construction ends.
            bool blokada = blokowanieResize;
            blokowanieResize = true;
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                //Zapamietanie rozmiaru okna
                rozmiarOkna = this.Size;

                /// <summary>
                /// Kursory:
                /// </summary>
                cursors = new Cursor[32];

                /// <summary>
                /// Tablica klawiszy:
                /// </summary>
                keys = new System.Windows.Forms.Button[15];//- tablica z klawiszami
			
                InicjalizacjaKlawiszy();
                utworzono = true;
            }
            finally
            {
                blokowanieResize = blokada;
                // If InitializeComponent or key setup throws, the part-built form is disposed
                // before the exception leaves the constructor.
                if (!utworzono)
                    base.Dispose(true);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                // The finally makes the base form dispose its own resources even if disposing the
                // timers in components throws.
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinampPanel));
			this.labelOdtwarzane = new System.Windows.Forms.Label();
			this.button_repeat = new System.Windows.Forms.Button();
			this.button_winampOn = new System.Windows.Forms.Button();
			this.button_winampClose = new System.Windows.Forms.Button();
			this.button_symbol = new System.Windows.Forms.Button();
			this.timerCheckWinamp = new System.Windows.Forms.Timer(this.components);
			this.button_random = new System.Windows.Forms.Button();
			this.timerKursor = new System.Windows.Forms.Timer(this.components);
			this.button_previousTrack = new System.Windows.Forms.Button();
			this.button_nextTrack = new System.Windows.Forms.Button();
			this.button_fastRewind = new System.Windows.Forms.Button();
			this.button_fastForward = new System.Windows.Forms.Button();
			this.button_volumeDown = new System.Windows.Forms.Button();
			this.button_stop = new System.Windows.Forms.Button();
			this.button_pause = new System.Windows.Forms.Button();
			this.button_play = new System.Windows.Forms.Button();
			this.button_volumeUp = new System.Windows.Forms.Button();
			this.button_zamknijPanel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelOdtwarzane
			// 
			this.labelOdtwarzane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelOdtwarzane.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelOdtwarzane.ForeColor = System.Drawing.SystemColors.Window;
			this.labelOdtwarzane.Location = new System.Drawing.Point(8, 1);
			this.labelOdtwarzane.Name = "labelOdtwarzane";
			this.labelOdtwarzane.Size = new System.Drawing.Size(924, 47);
			this.labelOdtwarzane.TabIndex = 6;
			this.labelOdtwarzane.Text = "(...)";
			this.labelOdtwarzane.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_repeat
			// 
			this.button_repeat.Enabled = false;
			this.button_repeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_repeat.Image = ((System.Drawing.Image)(resources.GetObject("button_repeat.Image")));
			this.button_repeat.Location = new System.Drawing.Point(380, 380);
			this.button_repeat.Name = "button_repeat";
			this.button_repeat.Size = new System.Drawing.Size(180, 160);
			this.button_repeat.TabIndex = 13;
			this.button_repeat.Text = "POWTARZAJ UTWÓR";
			this.button_repeat.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_repeat.UseVisualStyleBackColor = true;
			this.button_repeat.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_repeat.Click += new System.EventHandler(this.button_repeat_Click);
			this.button_repeat.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_winampOn
			// 
			this.button_winampOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_winampOn.Image = ((System.Drawing.Image)(resources.GetObject("button_winampOn.Image")));
			this.button_winampOn.Location = new System.Drawing.Point(752, 48);
			this.button_winampOn.Name = "button_winampOn";
			this.button_winampOn.Size = new System.Drawing.Size(180, 160);
			this.button_winampOn.TabIndex = 5;
			this.button_winampOn.Text = "WŁĄCZ WINAMPA";
			this.button_winampOn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_winampOn.UseVisualStyleBackColor = true;
			this.button_winampOn.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_winampOn.Click += new System.EventHandler(this.button_winampOn_Click);
			this.button_winampOn.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_winampClose
			// 
			this.button_winampClose.Enabled = false;
			this.button_winampClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_winampClose.Image = ((System.Drawing.Image)(resources.GetObject("button_winampClose.Image")));
			this.button_winampClose.Location = new System.Drawing.Point(752, 214);
			this.button_winampClose.Name = "button_winampClose";
			this.button_winampClose.Size = new System.Drawing.Size(180, 160);
			this.button_winampClose.TabIndex = 10;
			this.button_winampClose.Text = "WYŁĄCZ WINAMPA";
			this.button_winampClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_winampClose.UseVisualStyleBackColor = true;
			this.button_winampClose.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_winampClose.Click += new System.EventHandler(this.button_winampClose_Click);
			this.button_winampClose.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_symbol
			// 
			this.button_symbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_symbol.Image = ((System.Drawing.Image)(resources.GetObject("button_symbol.Image")));
			this.button_symbol.Location = new System.Drawing.Point(566, 48);
			this.button_symbol.Name = "button_symbol";
			this.button_symbol.Size = new System.Drawing.Size(180, 160);
			this.button_symbol.TabIndex = 4;
			this.button_symbol.Text = "ETYKIETY";
			this.button_symbol.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_symbol.UseVisualStyleBackColor = true;
			this.button_symbol.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_symbol.Click += new System.EventHandler(this.button_symbol_Click);
			this.button_symbol.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// timerCheckWinamp
			// 
			this.timerCheckWinamp.Enabled = true;
			this.timerCheckWinamp.Interval = 1000;
			this.timerCheckWinamp.Tick += new System.EventHandler(this.timerCheckWinamp_Tick);
			// 
			// button_random
			// 
			this.button_random.Enabled = false;
			this.button_random.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_random.Image = ((System.Drawing.Image)(resources.GetObject("button_random.Image")));
			this.button_random.Location = new System.Drawing.Point(566, 380);
			this.button_random.Name = "button_random";
			this.button_random.Size = new System.Drawing.Size(180, 160);
			this.button_random.TabIndex = 14;
			this.button_random.Text = "LOSOWO";
			this.button_random.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_random.UseVisualStyleBackColor = true;
			this.button_random.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_random.Click += new System.EventHandler(this.button_random_Click);
			this.button_random.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// timerKursor
			// 
			this.timerKursor.Tick += new System.EventHandler(this.timerKursor_Tick);
			// 
			// button_previousTrack
			// 
			this.button_previousTrack.Enabled = false;
			this.button_previousTrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_previousTrack.Image = ((System.Drawing.Image)(resources.GetObject("button_previousTrack.Image")));
			this.button_previousTrack.Location = new System.Drawing.Point(8, 214);
			this.button_previousTrack.Name = "button_previousTrack";
			this.button_previousTrack.Size = new System.Drawing.Size(180, 160);
			this.button_previousTrack.TabIndex = 6;
			this.button_previousTrack.Text = "POPRZEDNI UTWÓR";
			this.button_previousTrack.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_previousTrack.UseVisualStyleBackColor = true;
			this.button_previousTrack.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_previousTrack.Click += new System.EventHandler(this.button_previousTrack_Click);
			this.button_previousTrack.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_nextTrack
			// 
			this.button_nextTrack.Enabled = false;
			this.button_nextTrack.FlatAppearance.BorderSize = 4;
			this.button_nextTrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_nextTrack.Image = ((System.Drawing.Image)(resources.GetObject("button_nextTrack.Image")));
			this.button_nextTrack.Location = new System.Drawing.Point(566, 214);
			this.button_nextTrack.Name = "button_nextTrack";
			this.button_nextTrack.Size = new System.Drawing.Size(180, 160);
			this.button_nextTrack.TabIndex = 9;
			this.button_nextTrack.Text = "NASTĘPNY UTWÓR";
			this.button_nextTrack.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_nextTrack.UseVisualStyleBackColor = true;
			this.button_nextTrack.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_nextTrack.Click += new System.EventHandler(this.button_nextTrack_Click);
			this.button_nextTrack.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_fastRewind
			// 
			this.button_fastRewind.Enabled = false;
			this.button_fastRewind.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_fastRewind.Image = ((System.Drawing.Image)(resources.GetObject("button_fastRewind.Image")));
			this.button_fastRewind.Location = new System.Drawing.Point(194, 214);
			this.button_fastRewind.Name = "button_fastRewind";
			this.button_fastRewind.Size = new System.Drawing.Size(180, 160);
			this.button_fastRewind.TabIndex = 7;
			this.button_fastRewind.Text = "PRZEWIŃ W TYŁ";
			this.button_fastRewind.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_fastRewind.UseVisualStyleBackColor = true;
			this.button_fastRewind.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_fastRewind.Click += new System.EventHandler(this.button_fastRewind_Click);
			this.button_fastRewind.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_fastForward
			// 
			this.button_fastForward.Enabled = false;
			this.button_fastForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_fastForward.Image = ((System.Drawing.Image)(resources.GetObject("button_fastForward.Image")));
			this.button_fastForward.Location = new System.Drawing.Point(380, 214);
			this.button_fastForward.Name = "button_fastForward";
			this.button_fastForward.Size = new System.Drawing.Size(180, 160);
			this.button_fastForward.TabIndex = 8;
			this.button_fastForward.Text = "PRZEWIŃ W PRZÓD";
			this.button_fastForward.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_fastForward.UseVisualStyleBackColor = true;
			this.button_fastForward.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_fastForward.Click += new System.EventHandler(this.button_fastForward_Click);
			this.button_fastForward.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_volumeDown
			// 
			this.button_volumeDown.Enabled = false;
			this.button_volumeDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_volumeDown.Image = ((System.Drawing.Image)(resources.GetObject("button_volumeDown.Image")));
			this.button_volumeDown.Location = new System.Drawing.Point(8, 380);
			this.button_volumeDown.Name = "button_volumeDown";
			this.button_volumeDown.Size = new System.Drawing.Size(180, 160);
			this.button_volumeDown.TabIndex = 11;
			this.button_volumeDown.Text = "GŁOŚNOŚĆ --";
			this.button_volumeDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_volumeDown.UseVisualStyleBackColor = true;
			this.button_volumeDown.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_volumeDown.Click += new System.EventHandler(this.button_volumeDown_Click);
			this.button_volumeDown.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_stop
			// 
			this.button_stop.Enabled = false;
			this.button_stop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_stop.Image = ((System.Drawing.Image)(resources.GetObject("button_stop.Image")));
			this.button_stop.Location = new System.Drawing.Point(8, 48);
			this.button_stop.Name = "button_stop";
			this.button_stop.Size = new System.Drawing.Size(180, 160);
			this.button_stop.TabIndex = 1;
			this.button_stop.Text = "STOP";
			this.button_stop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_stop.UseVisualStyleBackColor = true;
			this.button_stop.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
			this.button_stop.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_pause
			// 
			this.button_pause.Enabled = false;
			this.button_pause.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_pause.Image = ((System.Drawing.Image)(resources.GetObject("button_pause.Image")));
			this.button_pause.Location = new System.Drawing.Point(380, 48);
			this.button_pause.Name = "button_pause";
			this.button_pause.Size = new System.Drawing.Size(180, 160);
			this.button_pause.TabIndex = 3;
			this.button_pause.Text = "PAUSE";
			this.button_pause.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_pause.UseVisualStyleBackColor = true;
			this.button_pause.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_pause.Click += new System.EventHandler(this.button_pause_Click);
			this.button_pause.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_play
			// 
			this.button_play.Enabled = false;
			this.button_play.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_play.Image = ((System.Drawing.Image)(resources.GetObject("button_play.Image")));
			this.button_play.Location = new System.Drawing.Point(194, 48);
			this.button_play.Name = "button_play";
			this.button_play.Size = new System.Drawing.Size(180, 160);
			this.button_play.TabIndex = 2;
			this.button_play.Text = "ODTWARZAJ";
			this.button_play.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_play.UseVisualStyleBackColor = true;
			this.button_play.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_play.Click += new System.EventHandler(this.button_play_Click);
			this.button_play.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_volumeUp
			// 
			this.button_volumeUp.Enabled = false;
			this.button_volumeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_volumeUp.Image = ((System.Drawing.Image)(resources.GetObject("button_volumeUp.Image")));
			this.button_volumeUp.Location = new System.Drawing.Point(194, 380);
			this.button_volumeUp.Name = "button_volumeUp";
			this.button_volumeUp.Size = new System.Drawing.Size(180, 160);
			this.button_volumeUp.TabIndex = 12;
			this.button_volumeUp.Text = "GŁOŚNOŚĆ ++";
			this.button_volumeUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_volumeUp.UseVisualStyleBackColor = true;
			this.button_volumeUp.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_volumeUp.Click += new System.EventHandler(this.button_volumeUp_Click);
			this.button_volumeUp.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// button_zamknijPanel
			// 
			this.button_zamknijPanel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_zamknijPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.button_zamknijPanel.Image = ((System.Drawing.Image)(resources.GetObject("button_zamknijPanel.Image")));
			this.button_zamknijPanel.Location = new System.Drawing.Point(752, 380);
			this.button_zamknijPanel.Name = "button_zamknijPanel";
			this.button_zamknijPanel.Size = new System.Drawing.Size(180, 160);
			this.button_zamknijPanel.TabIndex = 15;
			this.button_zamknijPanel.Text = "ZAMKNIJ PANEL";
			this.button_zamknijPanel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button_zamknijPanel.UseVisualStyleBackColor = true;
			this.button_zamknijPanel.MouseLeave += new System.EventHandler(this.Winamp_MouseLeave);
			this.button_zamknijPanel.MouseHover += new System.EventHandler(this.Winamp_MouseHover);
			// 
			// WinampPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
			this.ClientSize = new System.Drawing.Size(938, 548);
			this.Controls.Add(this.button_repeat);
			this.Controls.Add(this.button_winampOn);
			this.Controls.Add(this.button_winampClose);
			this.Controls.Add(this.button_symbol);
			this.Controls.Add(this.button_random);
			this.Controls.Add(this.button_previousTrack);
			this.Controls.Add(this.button_nextTrack);
			this.Controls.Add(this.button_fastRewind);
			this.Controls.Add(this.button_fastForward);
			this.Controls.Add(this.button_volumeDown);
			this.Controls.Add(this.button_stop);
			this.Controls.Add(this.button_pause);
			this.Controls.Add(this.button_play);
			this.Controls.Add(this.button_volumeUp);
			this.Controls.Add(this.button_zamknijPanel);
			this.Controls.Add(this.labelOdtwarzane);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(200, 100);
			this.Name = "WinampPanel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Panel sterowania Winamp'em";
			this.Load += new System.EventHandler(this.WinampPanel_Load);
			this.Resize += new System.EventHandler(this.WinampPanel_Resize);
			this.ResizeEnd += new System.EventHandler(this.WinampPanel_ResizeEnd);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#region ZMIANA KURSORA PO UMIESZCZENIU NA PRZYCISKU
		//Metoda inicjalizuje kursory
		private void InicjalizacjaKursorow()
		{
			string curFileName;
			liczbaKursorow = 0;

			// Cursor files must be numbered cursor_0, cursor_1, … with no gaps; the first missing
			// number ends the scan. cursors has 32 slots; a 33rd file fails to load and ends it.
			while (true)
			{
                curFileName = m_path + "Cursors\\Cursors_" +nrKursora + "\\cursor_" + liczbaKursorow + ".cur";

				//Jesli pliki o danej nazwie nie istnieja w folderze:
				if( !System.IO.File.Exists(curFileName) ) break;
				
				//Jeśli istnieją to jest inicjowany kursor:
				try
				{
                    IntPtr hCur = new IntPtr(Module1.LoadCursorFromFileW(Module1.String2LPCWSTR(curFileName)));
					cursors[liczbaKursorow] = new System.Windows.Forms.Cursor( hCur );
					liczbaKursorow++;
				}
				catch (Exception ex)
				{
					// A file that fails to load ends the scan after one message box; the frames
					// loaded before it stay in use.
					MessageBox.Show("Błąd ładowania kursora:\n" + curFileName.Replace("\\\\","\\")
						+ "\n\nSZCZEGÓŁY: (Executor)\n"+ex,Module1.GetLangText("blad"), MessageBoxButtons.OK, MessageBoxIcon.Error) ;
					break;
				}//CATCH
			}//WHILE

			// With no frames loaded, auto-click is turned off for every panel, because the flag is
			// static. The hover, leave and tick handlers then do nothing.
			if( liczbaKursorow == 0 ) AutomatyczneKlikniecieEnabled = false;
		}
		#endregion
		#region INICJALIZACJA KLAWISZY
		private void InicjalizacjaKlawiszy()
		{
			keys[0] = button_stop;
			keys[1] = button_play;
			keys[2] = button_pause;
			keys[3] = button_symbol;
			keys[4] = button_winampOn;
			keys[5] = button_previousTrack;
			keys[6] = button_fastRewind;
			keys[7] = button_fastForward;
			keys[8] = button_nextTrack;
			keys[9] = button_winampClose;
			keys[10] = button_volumeDown;
			keys[11] = button_volumeUp;
			keys[12] = button_repeat;
			keys[13] = button_random;
			keys[14] = button_zamknijPanel;
		}
		#endregion
		#region ODŚWIEŻANIE STANU KLAWISZY
		//Metoda dokonuje odswiezenia stanow klawiszy
		private void OdswiezKlawisze()
		{
			//Jesli istnieje okno aplikacji Winamp to sprawdza wsszystkie
			//stany klawiszy:
			if( SprawdzWinampa() )
			{
				//Od poczatku nastąpi przejrzenie wszystkich klawiszy

				if( button_winampOn.Enabled==true )
				{
					//Pętla przechodzi po klawiszach 0..13,
					//nie uwzględnia się klawisza nr. 4:
					for(int i=0; i<14; i++) //14
					{
						if( i!=4 ) //dla wszystkich klawiszy oprócz button_winampOn
						{
							keys[i].Enabled=true;
							Color kolor = System.Drawing.SystemColors.Control;
                            ZmianaKoloruKlawisza(i,false,kolor);

						}else//dla klawisza button_winampOn
						{
							keys[4].Enabled=false;
						}//if, dla każdego klawisza
					}//for, przeglada klawisze
				}//if(button_winampOn.Enabled == true)
									
				//dla zmiennej c o wartosci 0, zmienia kolor klawsza STOP:
				if( Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_ISPLAYING) != 1
					&& Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_ISPLAYING) != 3
					&& button_stop.UseVisualStyleBackColor)
				{
					//Gdy UseVisualStyleBackColor=true, nastepnie jesli koloruje sie na nowy
					//kolor, UseVisualStyleBackColor=false i glowny kolor klawisza zostanie utracony (bialy).
					System.Drawing.Color kolor = System.Drawing.SystemColors.ActiveCaption;
                    // Checking UseVisualStyleBackColor means the colour is changed only when the
                    // highlight really flips, not on every one-second tick. The flag itself
                    // records whether a button is highlighted.
                    ZmianaKoloruKlawisza(0, true, kolor);	
				}						
				else if( Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_ISPLAYING) == 1
					|| Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_ISPLAYING) == 3)
				{
					// Going back to normal resets BackColor to Control and turns visual styles on
					// again, which restores the themed look.
					if( !button_stop.UseVisualStyleBackColor )
					{
						System.Drawing.Color kolor = System.Drawing.SystemColors.Control;
                        ZmianaKoloruKlawisza(0, false, kolor);	
					}
				}

				//dla zmiennej i rownej 1, zmienia kolor klawisza PLAY:
				if( Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_ISPLAYING) == 1 && button_play.UseVisualStyleBackColor )
				{
					//Gdy UseVisualStyleBackColor = true, nastepnie jesli koloruje sie na nowy
					//kolor, UseVisualStyleBackColor = false i glowny kolorklawisza zostanie utracony (bialy).
					System.Drawing.Color kolor = System.Drawing.SystemColors.ActiveCaption;
                    ZmianaKoloruKlawisza(1, true, kolor);	
				}						
				else if( Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_ISPLAYING) != 1
					&& !button_play.UseVisualStyleBackColor )
				{
					System.Drawing.Color kolor = System.Drawing.SystemColors.Control;
                    ZmianaKoloruKlawisza(1, false, kolor);	
				}

				//dla zmiennej i rownej 2, zmienia kolor klawisza PAUSE:
				if( Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_ISPLAYING) == 3 && button_pause.UseVisualStyleBackColor )
				{
					//Gdy UseVisualStyleBackColor = true, nastepnie jesli koloruje sie na nowy
					//kolor, UseVisualStyleBackColor = false i glowny kolorklawisza zostanie utracony (bialy).
					System.Drawing.Color kolor = System.Drawing.SystemColors.ActiveCaption;
                    ZmianaKoloruKlawisza(2, true, kolor); //2
				}						
				else if( Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_ISPLAYING) != 3
					&& !button_pause.UseVisualStyleBackColor )
				{
					System.Drawing.Color kolor = System.Drawing.SystemColors.Control;
                    ZmianaKoloruKlawisza(2, false, kolor);	
				}

				//dla zmiennej i rownej 13, zmienia kolor klawisza RANDOM:
				if( Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_GET_SHUFFLE) == 1 && button_random.UseVisualStyleBackColor )
				{
					//Gdy UseVisualStyleBackColor = true, nastepnie jesli koloruje sie na nowy
					//kolor, UseVisualStyleBackColor = false i glowny kolorklawisza zostanie utracony (bialy).
					System.Drawing.Color kolor = System.Drawing.SystemColors.ActiveCaption;
                    ZmianaKoloruKlawisza(13, true, kolor); //13
				}						
				else if( Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_GET_SHUFFLE) != 1
					&& !button_random.UseVisualStyleBackColor )
				{
					System.Drawing.Color kolor = System.Drawing.SystemColors.Control;
                    ZmianaKoloruKlawisza(13, false, kolor);	
				}

				//dla zmiennej i rownej 12, zmienia kolor klawisza REPEAT:
				if(Module1.SendMessageW(Module1.uchwytWinampa,WM_USER,0,IPC_GET_REPEAT) == 1 && button_repeat.UseVisualStyleBackColor )
				{
					//Gdy UseVisualStyleBackColor = true, nastepnie jesli koloruje sie na nowy
					//kolor, UseVisualStyleBackColor = false i glowny kolorklawisza zostanie utracony (bialy).
					System.Drawing.Color kolor = System.Drawing.SystemColors.ActiveCaption;
                    ZmianaKoloruKlawisza(12, true, kolor); //12
				}
                else if (Module1.SendMessageW(Module1.uchwytWinampa, WM_USER, 0, IPC_GET_REPEAT) != 1
					&& !button_repeat.UseVisualStyleBackColor )
				{
					System.Drawing.Color kolor = System.Drawing.SystemColors.Control;
                    ZmianaKoloruKlawisza(12, false, kolor);	
				}
			}
			else
			{
				/*Jesli nie istnieje okno Winamp nastąpi wyłączenie niektórych klawiszy
				 * oraz zmiana ich kolorów z powrotem na oryginalny: */
				if(button_winampOn.Enabled==false )
				{
					for(int i=0; i<14; i++)//14
					{
						switch (i)//umozliwia ponowe wlaczenie niektorych klawiszy:
						{
							case 3: //button_symbol
							case 4: //button_winampOn
								keys[i].Enabled=true;
								break;
							default: 
								keys[i].Enabled=false;

								//Kolor klawisza blokowanego zmienia sie na kolor podstawowy SystemColors.Control
								System.Drawing.Color kolor = System.Drawing.SystemColors.Control;
								ZmianaKoloruKlawisza(i,false,kolor);
								break;
						}
					}
				}
			}//if(SprawdzWinampa())
		}

		//Przeciążenie ZmianaKoloruKlawisza
		private void ZmianaKoloruKlawisza(int keyNr, bool stan, Color kolor)
		{
			// Both branches set BackColor. Only the visual-style flag differs, and the refresh
			// code reads that flag as the highlight state. A custom BackColor is shown only while
			// UseVisualStyleBackColor is false.
			if(stan==true)
			{
				keys[keyNr].BackColor=kolor;
				keys[keyNr].UseVisualStyleBackColor = false;
			}
			else
			{
				keys[keyNr].BackColor=kolor;
				keys[keyNr].UseVisualStyleBackColor = true;
			}
		}
		#endregion
		#region ZMIANA KURSORA PO POZYCJONOWANIU MYSZY NA KLAWISZU
		//Odbywa się po ustawieniu myszy na klawiszu:
		private void Winamp_MouseHover(object sender, System.EventArgs e)
		{
			if(AutomatyczneKlikniecieEnabled)
			{
				timerKursor.Enabled = true;
			}
		}
		//Odbywa się po opuszczeniu klawisza:
		private void Winamp_MouseLeave(object sender, System.EventArgs e)
		{
			if(AutomatyczneKlikniecieEnabled)
			{
				timerKursor.Enabled = false;
				// Leaving a button puts back frame 0 and restarts the animation from the start on
				// the next hover.
				this.Cursor = cursors[0];//- ustawienie kursora pierwotnego
				IndeksKursora = 0;
			}
		}
		//Obsługa zdarzenia deklarowanego przez klase System.Timer:
		private void timerKursor_Tick(object sender, System.EventArgs e)
		{
			if(AutomatyczneKlikniecieEnabled)
			{
				// Each tick moves one frame forward. At the last frame the tick sends a left click
				// at the current pointer position and stops the timer, so one hover gives exactly
				// one click.
				int maxKursor = liczbaKursorow-1;

				if(IndeksKursora < maxKursor)
				{
					IndeksKursora++;
				}else
				{
					Module1.mouse_event(MOUSEEVENTF_LEFTDOWN,0,0,0,0);
					Module1.mouse_event(MOUSEEVENTF_LEFTUP,0,0,0,0);
					timerKursor.Enabled = false;
				}
				this.Cursor = cursors[IndeksKursora];//- ustawienie kursora numer 1..8
			}
		}
		//Metoda ktora zatrzymuje kursor na stanie nr.0
		private void ResetujKursor()
		{
			// Buttons that are usually pressed again and again (volume, seek) call this after
			// acting. It restarts the timer from frame 0, so resting on the button keeps clicking
			// it.
			if(AutomatyczneKlikniecieEnabled)
			{
				timerKursor.Enabled = true;
				IndeksKursora = 0;
			}
		}
		#endregion
		#region ZMIANA FUNKCJI PRZYCISKÓW

		//--------------------------------------------------------
		// Poszczególne metody do obsługi przycisków wewnątrz okna
		//--------------------------------------------------------

		//--------------------------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym przyciskiem myszki na
		// przycisku WYŁĄCZ WINAMPA
		private void button_winampClose_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_WINAMP_CLOSE,1);
				labelOdtwarzane.Text = "";
				this.Text = "Panel sterowania Winamp'em";
				OdswiezKlawisze();
			}
		}  
		//-------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym
		// przyciskiem myszki na przycisku GŁOŚNOŚĆ ++
		private void button_volumeUp_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				// The do/while sends the volume command three times per press. The count drops to
				// zero after the third send.
				uint wsk = 3;
				do {
					Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_VOLUME_UP,1);
				}while(--wsk > 0);
				ResetujKursor();
			}
		}
		//-------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym
		// przyciskiem myszki na przycisku GŁOŚNOŚĆ --
		private void button_volumeDown_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )
			{
				uint wsk = 3;
				do {
					Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_VOLUME_DOWN,1);
				}while(--wsk > 0);
				ResetujKursor();
			}
		}

		//-------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym
		// przyciskiem myszki na przycisku ODTWARZAJ
		private void button_play_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_PLAY_BUTTON,1);
				OdswiezKlawisze();
				UstawAktualnieOdtwarzany();
			}
		}
		//-------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym
		// przyciskiem myszki na przycisku PAUSE
		private void button_pause_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_PAUSE_BUTTON,1);
				OdswiezKlawisze();
				UstawAktualnieOdtwarzany();
			}
		}
		//-------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym
		// przyciskiem myszki na przycisku STOP
		private void button_stop_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_STOP_BUTTON,1);
				// Stop updates the title before refreshing the buttons, the reverse of play and
				// pause.
				UstawAktualnieOdtwarzany();
				OdswiezKlawisze();
			}
		}
		//--------------------------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym przyciskiem myszki na
		// przycisku LOSOWO
		private void button_random_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_SHUFFLE_BUTTON,1);
				OdswiezKlawisze();
			}
		}
		//-------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym
		// przyciskiem myszki na przycisku POPRZEDNI UTWÓR
		private void button_previousTrack_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_PREV_BUTTON,1);
				UstawAktualnieOdtwarzany();
			}
		}
		//-------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym
		// przyciskiem myszki na przycisku PRZEWIŃ W PRZÓD
		private void button_fastForward_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_FWD_BUTTON,1);
				ResetujKursor();
			}
		}
		//-------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym przyciskiem
		// myszki na przycisku PRZEWIŃ W TYŁ
		private void button_fastRewind_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_RWD_BUTTON,1);
				ResetujKursor();
			}
		}

		//--------------------------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym przyciskiem myszki na
		// przycisku NASTĘPNY UTWÓR
		private void button_nextTrack_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_NEXT_BUTTON,1);
				UstawAktualnieOdtwarzany();
			}
		}
		//--------------------------------------------------------------------
		// Metoda wykonuje się po naciśnienciu lewym przyciskiem myszki na
		// przycisku POWTARZAJ UTWÓR
		private void button_repeat_Click(object sender, System.EventArgs e)
		{
			if( SprawdzWinampa() )                  
			{
				Module1.SendMessageA(Module1.uchwytWinampa,WM_COMMAND,IPC_REPEAT_BUTTON ,1);
			}

			// The refresh runs even when no player is found, so the buttons are disabled at once
			// instead of on the next timer tick.
			OdswiezKlawisze();
		}
		/// <summary>
		/// Cykliczne sprawdzanie czy Winamp nie został wyłączony
		/// </summary>
		private void timerCheckWinamp_Tick(object sender, System.EventArgs e)
		{
			OdswiezKlawisze();
			if(SprawdzWinampa())
			{
				UstawAktualnieOdtwarzany();
			}
		}

		//--------------------------------------------------------
		// Metody do obsługi zdarzeń zmiany rozmiaru okna programu
		//--------------------------------------------------------

		//Metoda (obsługuje zdarzenie) po (zakończeniu) zmianie rozmiaru okna programu (lub jego ominięciu):
		private void WinampPanel_ResizeEnd(object sender, System.EventArgs e)
		{
			//Ustawia poniższy rozmiar okna: (ten z konstruktora klasy)
			Size = rozmiarOkna;
		}

		//Metoda obsługuje zdarzenie :
		private void WinampPanel_Resize(object sender, System.EventArgs e)
		{
			if(WindowState != System.Windows.Forms.FormWindowState.Minimized && !blokowanieResize )
			{
				//Szerokość okna zmienia się zawsze o wielokrotność 5,
				//a wysokość o wielokrotność 3 (po jednej części na każdą kolumnę i wiersz przycisków)

				#region przesunięcie klawiszy jeżeli jest zmiana o 5px
				
				int n;
				uint x;
				// The 5 and 3 thresholds match the column and row counts, so each column and row
				// gains at least one pixel per step. Smaller changes are ignored until ResizeEnd
				// restores the stored size.
				if(Math.Abs(this.Size.Width - rozmiarOkna.Width) >= 5 || Math.Abs(this.Size.Height - rozmiarOkna.Height) >= 3)
				{
					int poczatekRzedu = 0;//- indeks pierwszego klawisza w rzędzie
					int przesuniecieY= 0;//- przesuniecie gornej krawedzi przyclisków

					// Integer division rounds toward zero, so the window grows in whole steps of 5
					// px across and 3 px down. Example: widening by 13 px gives przyrostX = 2, so
					// each of the five columns gets 2 px wider and rozmiarOkna.Width grows by 10.
					// The 3 leftover px are dropped and ResizeEnd snaps the window back to
					// rozmiarOkna.
					int przyrostX = (this.Size.Width - rozmiarOkna.Width)/5;
					int przyrostY = (this.Size.Height - rozmiarOkna.Height)/3;

					rozmiarOkna = new Size(rozmiarOkna.Width + przyrostX*5,
						rozmiarOkna.Height + przyrostY*3);

					for(int j=0; j<3; j++)          //przechodzi po wierszach
					{
						n= 0;//- 'n' zawiera przesuniecie lewej krawedzi rzędów przyclisków
									
						for(x=0; x<5; x++)//- przechodzi po kolumnach
						{
							// keys[] is read as three rows of five buttons, index = row*5 +
							// column, so the order set in InicjalizacjaKlawiszy must match the
							// on-screen grid. Each button grows by przyrostX/przyrostY and moves
							// right by the growth of the buttons to its left (n) and down by the
							// growth of the rows above (przesuniecieY).
							keys[x+poczatekRzedu].Size = new Size(keys[x+poczatekRzedu].Size.Width+przyrostX,
													keys[x+poczatekRzedu].Size.Height+przyrostY);
							keys[x+poczatekRzedu].Location = new Point(keys[x+poczatekRzedu].Location.X + n,
													keys[x+poczatekRzedu].Location.Y + przesuniecieY);
							n += przyrostX;
						}
						przesuniecieY += przyrostY;
						// After the inner loop x is 5, so poczatekRzedu moves to the first index of
						// the next row: 0, 5, 10.
						poczatekRzedu += (int)x;
					}

					//Wyłączanie etykiet przycisków, gdy rozmiar okna okna jest mały:
					if( rozmiarOkna.Width>=650 && rozmiarOkna.Height>=400 )
					{
						Etykiety(true);
					}
					else
					{
						Etykiety(false);
					}
				#endregion
				#region WYŚWIETLANIE PANELU TYTUŁU ALBO JEGO USUNIĘCIE Z OKNA
					//Przełączanie między dwiema pozycjami panelu (wyświetlanie tytułu lub jego index)
					if(rozmiarOkna.Width>=400 && rozmiarOkna.Height>=300)
					{
						if( rozmiarOkna.Width>=400 && rozmiarOkna.Height>=300  && !wyswietlanieTytulu)
						{
							// wyswietlanieTytulu keeps the 40 px shift from being applied twice;
							// each direction runs only when the flag is in the opposite state.
							TytulMiejsce(true);
							wyswietlanieTytulu = true;
						}
					}
					else if( wyswietlanieTytulu )
					{
						TytulMiejsce(false);
						wyswietlanieTytulu = false;
					}				   
				#endregion
				}//IF (>=5 | >=3)
			}
		}
		//-------------------------------------------------------
		// Metoda wykonuje się w momencie ładowania okna programu
		//-------------------------------------------------------

		#region wyswietlanie PANELOW INFORMACYJNYCH
		private void WinampPanel_Load(object sender, System.EventArgs e)
		{
			OdswiezKlawisze();
			if(SprawdzWinampa())
			{
				UstawAktualnieOdtwarzany();
			}
			InicjalizacjaKursorow();
			// This needs InicjalizacjaKursorow to have filled slot 0. With no cursor files,
			// cursors[0] is still null.
			this.Cursor = cursors[0];//- ustawienie kursora nr 1 (czyli nr 0)
            // Windows are positioned manually (StartPosition.Manual). If the saved spot is not on
            // an existing monitor, the window is clipped to or centred on one.
            if (!Module1.CzyNaIstniejacym(UchwytOkna(this)))
                Module1.ClipOrCenterWindowToMonitor(UchwytOkna(this), 1);
		}
		#endregion
		private unsafe HWND__* UchwytOkna(object okno)
        {
            return (HWND__*)((Form)okno).Handle.ToPointer();
        }
		#endregion

		#region Wyświetlanie etykiet klawiszy
		private void button_symbol_Click(object sender, System.EventArgs e)
		{
			// An empty ETYKIETY caption means labels are hidden, so the same button toggles them
			// on and off.
			if(button_symbol.Text=="")
			{
				Etykiety(true);
			}
			else
			{
				Etykiety(false);
			}
		}

		private void Etykiety(bool czyWlaczyc)
		{			
			if( czyWlaczyc )
			{
				button_stop.Text="STOP";
				button_play.Text="ODTWARZAJ";
				button_pause.Text="PAUSE";
				button_symbol.Text="ETYKIETY";
				button_winampOn.Text="WŁĄCZ WINAMPA";
				button_winampClose.Text="WYŁĄCZ WINAMPA";
				button_zamknijPanel.Text="ZAMKNIJ PANEL";
				button_previousTrack.Text="POPRZEDNI UTWÓR";
				button_fastRewind.Text="PRZEWIŃ W TYŁ";
				button_fastForward.Text="PRZEWIŃ W PRZÓD";
				button_nextTrack.Text="NASTĘPNY UTWÓR";
				button_volumeDown.Text="GŁOŚNOŚĆ --";
				button_volumeUp.Text="GŁOŚNOŚĆ ++";
				button_repeat.Text="POWTARZAJ UTWÓR";
				button_random.Text="LOSUJ";
			}
            else
            {
                // Hiding labels empties all 15 keys, ETYKIETY included. That empty text is what
                // button_symbol_Click checks.
                for (int i = 0; i < 15; i++)
                    keys[i].Text="";
            }
		}
		#endregion

		#region Umieszczanie panelu wyświetlania tytułu utworu
        private void TytulMiejsce(bool wyswietl)
        {
            int przesuniecie;
            if (wyswietl)
            {
                this.labelOdtwarzane.Visible = true;
                przesuniecie = 40;
                this.MaximizeBox = true;
            }
            else
            {
                this.labelOdtwarzane.Visible = false;
                przesuniecie = -40;
                this.MaximizeBox = false;
            }//if

            for (int i = 0; i < 15; i++)
                keys[i].Top += przesuniecie;

            // Moving the buttons by 40 px also changes the window height by 40, so the label strip
            // appears or vanishes without shrinking the buttons. The Size assignment raises Resize
            // again, and wyswietlanieTytulu is set only after this call returns.
            rozmiarOkna.Height = this.Height + przesuniecie;
            this.Size = rozmiarOkna;
        }
		#endregion
	}
}
