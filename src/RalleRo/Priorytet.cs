/*
 * A dialog for choosing one of three transmit modes and, in the third, an ordered subset of the
 * transmitters found. The transmitter list comes from a native transport search, run at
 * construction and again on every Windows device-change message. After each search,
 * OdswiezPriorytet redraws the grid for the checked mode. The mode is kept in the static
 * PriorytetNadawania. OK turns the checked rows into PriorytetowaListaNadajnikow, in grid order,
 * by reversing the row label format.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace RalleRo
{
	public class Priorytet : Form
	{
		private const int			WM_DEVICECHANGE = 0x0219;

		protected Executor			m_executor;

		/// <summary>
		/// Passed to UtworzTransport on each search; it is static, so every instance uses the same
		/// value.
		/// </summary>
		public static string		m_path = "";
		public static DataTable		dataNadajniki = new DataTable();
		
		public DataColumn			kolumna;
		public DataRow				wiersz;

		/// <summary>
		/// Transmitter numbers the user left active, in grid order, rebuilt by OK; in mode 3 this
		/// list also sets the row order.
		/// </summary>
		public ArrayList			PriorytetowaListaNadajnikow;
		/// <summary>
		/// Numbers from the latest search; each search replaces the whole list object.
		/// </summary>
		public ArrayList			ListaNadajnikow;
		/// <summary>
		/// Mode 1 to 3, written by OdswiezPriorytet and shared by all instances.
		/// </summary>
		public static ushort		PriorytetNadawania = 1;
		
		private Button buttonUp;
		private Button buttonAnuluj;
		private Button buttonOK;
		private RadioButton radioButtonPriorytet1;
		private RadioButton radioButtonPriorytet2;
		private RadioButton radioButtonPriorytet3;
		private DataGridView dgvNadajniki;
		private GroupBox groupBoxNadajniki;
		private DataGridViewTextBoxColumn Nadajnik;
		private DataGridViewCheckBoxColumn Aktywuj;
		private Button buttonDown;
		private CheckBox checkBoxAll;
		public CheckBox checkBoxSekwencyjnie;
		private System.ComponentModel.Container components;
		
		public Priorytet()
		{
			InitializeComponent();
			
			// Both lists must exist before the search below, which clears and then reads them.
			ListaNadajnikow = new ArrayList();
			PriorytetowaListaNadajnikow = new ArrayList();
			
			Text = Module1.GetLangText("Nadawaj") + "...";
			Nadajnik.HeaderText = Module1.GetLangText("Nadajnik");
			Aktywuj.HeaderText = Module1.GetLangText("Aktywuj");
			radioButtonPriorytet1.Text = Module1.GetLangText("radioButtonPriorytet1");
			radioButtonPriorytet2.Text = Module1.GetLangText("radioButtonPriorytet2");
			radioButtonPriorytet3.Text = Module1.GetLangText("radioButtonPriorytet3");
			checkBoxAll.Text = Module1.GetLangText("checkBoxAll");
			checkBoxSekwencyjnie.Text = Module1.GetLangText("nadawajSekwencyjnie");
			
			// No radio button is checked yet, so OdswiezPriorytet changes nothing here; the grid
			// fills only once SetPriorytetNadawania or a click checks a mode.
			ZmianaUrzadzeniaUSB();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Priorytet));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.radioButtonPriorytet1 = new System.Windows.Forms.RadioButton();
			this.radioButtonPriorytet2 = new System.Windows.Forms.RadioButton();
			this.radioButtonPriorytet3 = new System.Windows.Forms.RadioButton();
			this.dgvNadajniki = new System.Windows.Forms.DataGridView();
			this.Nadajnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Aktywuj = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.buttonUp = new System.Windows.Forms.Button();
			this.groupBoxNadajniki = new System.Windows.Forms.GroupBox();
			this.checkBoxAll = new System.Windows.Forms.CheckBox();
			this.buttonDown = new System.Windows.Forms.Button();
			this.buttonAnuluj = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.checkBoxSekwencyjnie = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.dgvNadajniki)).BeginInit();
			this.groupBoxNadajniki.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButtonPriorytet1
			// 
			this.radioButtonPriorytet1.AutoSize = true;
			this.radioButtonPriorytet1.ForeColor = System.Drawing.SystemColors.Window;
			this.radioButtonPriorytet1.Location = new System.Drawing.Point(12, 12);
			this.radioButtonPriorytet1.Name = "radioButtonPriorytet1";
			this.radioButtonPriorytet1.Size = new System.Drawing.Size(250, 17);
			this.radioButtonPriorytet1.TabIndex = 1;
			this.radioButtonPriorytet1.Text = "zgodnie z ustawieniem dla klawiszy funkcyjnych";
			this.radioButtonPriorytet1.UseVisualStyleBackColor = true;
			this.radioButtonPriorytet1.CheckedChanged += new System.EventHandler(this.radioButtonPriorytet_CheckedChanged);
			// 
			// radioButtonPriorytet2
			// 
			this.radioButtonPriorytet2.AutoSize = true;
			this.radioButtonPriorytet2.ForeColor = System.Drawing.SystemColors.Window;
			this.radioButtonPriorytet2.Location = new System.Drawing.Point(12, 35);
			this.radioButtonPriorytet2.Name = "radioButtonPriorytet2";
			this.radioButtonPriorytet2.Size = new System.Drawing.Size(203, 17);
			this.radioButtonPriorytet2.TabIndex = 2;
			this.radioButtonPriorytet2.Text = "przez wszystkie podłączone nadajniki";
			this.radioButtonPriorytet2.UseVisualStyleBackColor = true;
			this.radioButtonPriorytet2.CheckedChanged += new System.EventHandler(this.radioButtonPriorytet_CheckedChanged);
			// 
			// radioButtonPriorytet3
			// 
			this.radioButtonPriorytet3.AutoSize = true;
			this.radioButtonPriorytet3.ForeColor = System.Drawing.SystemColors.Window;
			this.radioButtonPriorytet3.Location = new System.Drawing.Point(12, 58);
			this.radioButtonPriorytet3.Name = "radioButtonPriorytet3";
			this.radioButtonPriorytet3.Size = new System.Drawing.Size(191, 17);
			this.radioButtonPriorytet3.TabIndex = 3;
			this.radioButtonPriorytet3.Text = "tylko przez aktywne nadajniki z listy";
			this.radioButtonPriorytet3.UseVisualStyleBackColor = true;
			this.radioButtonPriorytet3.CheckedChanged += new System.EventHandler(this.radioButtonPriorytet_CheckedChanged);
			// 
			// dgvNadajniki
			// 
			this.dgvNadajniki.AllowUserToAddRows = false;
			this.dgvNadajniki.AllowUserToDeleteRows = false;
			this.dgvNadajniki.AllowUserToResizeColumns = false;
			this.dgvNadajniki.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Snow;
			this.dgvNadajniki.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvNadajniki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
			this.dgvNadajniki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvNadajniki.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvNadajniki.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvNadajniki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvNadajniki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Nadajnik,
            this.Aktywuj});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvNadajniki.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvNadajniki.Location = new System.Drawing.Point(14, 19);
			this.dgvNadajniki.MultiSelect = false;
			this.dgvNadajniki.Name = "dgvNadajniki";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvNadajniki.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvNadajniki.RowHeadersVisible = false;
			this.dgvNadajniki.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.dgvNadajniki.RowTemplate.Height = 20;
			this.dgvNadajniki.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvNadajniki.Size = new System.Drawing.Size(193, 179);
			this.dgvNadajniki.TabIndex = 4;
			// 
			// Nadajnik
			// 
			this.Nadajnik.FillWeight = 138.2716F;
			this.Nadajnik.HeaderText = "Nadajnik";
			this.Nadajnik.MinimumWidth = 80;
			this.Nadajnik.Name = "Nadajnik";
			this.Nadajnik.ReadOnly = true;
			this.Nadajnik.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Aktywuj
			// 
			this.Aktywuj.FillWeight = 61.72839F;
			this.Aktywuj.HeaderText = "Aktywuj";
			this.Aktywuj.MinimumWidth = 40;
			this.Aktywuj.Name = "Aktywuj";
			this.Aktywuj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// buttonUp
			// 
			this.buttonUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
			this.buttonUp.Location = new System.Drawing.Point(211, 41);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(25, 38);
			this.buttonUp.TabIndex = 20;
			this.buttonUp.UseVisualStyleBackColor = true;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// groupBoxNadajniki
			// 
			this.groupBoxNadajniki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
			this.groupBoxNadajniki.Controls.Add(this.checkBoxAll);
			this.groupBoxNadajniki.Controls.Add(this.dgvNadajniki);
			this.groupBoxNadajniki.Controls.Add(this.buttonDown);
			this.groupBoxNadajniki.Controls.Add(this.buttonUp);
			this.groupBoxNadajniki.Location = new System.Drawing.Point(17, 62);
			this.groupBoxNadajniki.Name = "groupBoxNadajniki";
			this.groupBoxNadajniki.Size = new System.Drawing.Size(245, 231);
			this.groupBoxNadajniki.TabIndex = 23;
			this.groupBoxNadajniki.TabStop = false;
			// 
			// checkBoxAll
			// 
			this.checkBoxAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxAll.AutoSize = true;
			this.checkBoxAll.Checked = true;
			this.checkBoxAll.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.checkBoxAll.ForeColor = System.Drawing.SystemColors.Window;
			this.checkBoxAll.Location = new System.Drawing.Point(14, 204);
			this.checkBoxAll.Name = "checkBoxAll";
			this.checkBoxAll.Size = new System.Drawing.Size(166, 17);
			this.checkBoxAll.TabIndex = 23;
			this.checkBoxAll.Text = "Zaznacz / odznacz wszystkie";
			this.checkBoxAll.UseVisualStyleBackColor = true;
			this.checkBoxAll.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
			// 
			// buttonDown
			// 
			this.buttonDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
			this.buttonDown.Location = new System.Drawing.Point(211, 85);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(25, 38);
			this.buttonDown.TabIndex = 21;
			this.buttonDown.UseVisualStyleBackColor = true;
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// buttonAnuluj
			// 
			this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAnuluj.Location = new System.Drawing.Point(106, 325);
			this.buttonAnuluj.Name = "buttonAnuluj";
			this.buttonAnuluj.Size = new System.Drawing.Size(75, 30);
			this.buttonAnuluj.TabIndex = 30;
			this.buttonAnuluj.Text = "Anuluj";
			this.buttonAnuluj.UseVisualStyleBackColor = true;
			this.buttonAnuluj.Click += new System.EventHandler(this.buttonAnuluj_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(187, 325);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 30);
			this.buttonOK.TabIndex = 35;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// checkBoxSekwencyjnie
			// 
			this.checkBoxSekwencyjnie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxSekwencyjnie.AutoSize = true;
			this.checkBoxSekwencyjnie.ForeColor = System.Drawing.SystemColors.Window;
			this.checkBoxSekwencyjnie.Location = new System.Drawing.Point(12, 299);
			this.checkBoxSekwencyjnie.Name = "checkBoxSekwencyjnie";
			this.checkBoxSekwencyjnie.Size = new System.Drawing.Size(135, 17);
			this.checkBoxSekwencyjnie.TabIndex = 36;
			this.checkBoxSekwencyjnie.Text = "Nadawaj sekwencyjnie";
			this.checkBoxSekwencyjnie.UseVisualStyleBackColor = true;
			// 
			// Priorytet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(132)))));
			this.ClientSize = new System.Drawing.Size(274, 364);
			this.Controls.Add(this.checkBoxSekwencyjnie);
			this.Controls.Add(this.radioButtonPriorytet3);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxNadajniki);
			this.Controls.Add(this.radioButtonPriorytet2);
			this.Controls.Add(this.radioButtonPriorytet1);
			this.Controls.Add(this.buttonAnuluj);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(12, 43);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(290, 800);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(290, 310);
			this.Name = "Priorytet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nadawaj...";
			this.Load += new System.EventHandler(this.Priorytet_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Priorytet_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dgvNadajniki)).EndInit();
			this.groupBoxNadajniki.ResumeLayout(false);
			this.groupBoxNadajniki.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void WndProc(ref Message m)
		{
			// Any device-change message, whatever its kind, triggers a full new search; the base
			// handler still runs afterwards.
			if(m.Msg == WM_DEVICECHANGE) {
				ZmianaUrzadzeniaUSB();
			}
			base.WndProc(ref m);
		}

		private unsafe void ZmianaUrzadzeniaUSB()
		{
			Transport*	tr;
			// If UtworzTransport throws, the block from @new is freed here before the exception is
			// passed on.
			Transport*	pamiec = (Transport*) Module1.@new((uint)sizeof(Transport));
			try {
				// If the allocation returns null, a null transport is passed on to the search.
				tr = pamiec != null ? Module1.UtworzTransport(pamiec, m_path) : null;
			}
			catch {
				Module1.delete((void*) pamiec);
				throw;
			}
			
			// If the search below throws, this leaves the list empty rather than stale.
			ListaNadajnikow.Clear();
				
			//wyszukanie nadajników i wstawienie ich do tabeli:
			ArrayList lista = Module1.PobierzListeNadajnikow(tr);
			// The search leaves nothing open in the transport, so its block is freed once the list
			// is read.
			Module1.delete((void*) pamiec);
			ListaNadajnikow = lista;
			
			int liczba = lista.Count;
			
			// The label is rebuilt from the base text each time, so counts do not pile up; with 3
			// transmitters it ends in " (3)".
			checkBoxAll.Text = Module1.GetLangText("checkBoxAll") + " (" + liczba + ")";

			OdswiezPriorytet();
		}

		public void UstawExecutor(Executor executor)
		{
		}

		private void Priorytet_Load(object sender, EventArgs e)
		{
		}			

		/// <summary>
		/// Moves values rather than rows: the current row's name and tick swap with the row above,
		/// and the selection follows them. On the first row it does nothing.
		/// </summary>
		private void buttonUp_Click(object sender, EventArgs e)
		{
			if (dgvNadajniki.Rows.Count > 0)
			{
				short indeks = (short) dgvNadajniki.CurrentCell.RowIndex;
				if (indeks > 0)
				{
					string nadajnik = Convert.ToString(dgvNadajniki.Rows[indeks].Cells["Nadajnik"].Value);
					bool aktywuj = Convert.ToBoolean(dgvNadajniki.Rows[indeks].Cells["Aktywuj"].Value);
					int indeks_wyzej = indeks-1;
					dgvNadajniki.Rows[indeks].Cells["Nadajnik"].Value = dgvNadajniki.Rows[indeks_wyzej].Cells["Nadajnik"].Value;
					dgvNadajniki.Rows[indeks].Cells["Aktywuj"].Value = dgvNadajniki.Rows[indeks_wyzej].Cells["Aktywuj"].Value;
					dgvNadajniki.Rows[indeks_wyzej].Cells["Nadajnik"].Value = nadajnik;
					dgvNadajniki.Rows[indeks_wyzej].Cells["Aktywuj"].Value = aktywuj;
					dgvNadajniki.CurrentCell = dgvNadajniki.Rows[indeks_wyzej].Cells["Nadajnik"];
				}
			}
		}

		/// <summary>
		/// Mirror of buttonUp_Click; on the last row it does nothing.
		/// </summary>
		private void buttonDown_Click(object sender, EventArgs e)
		{
			if (dgvNadajniki.Rows.Count > 0)
			{
				short indeks = (short) dgvNadajniki.CurrentCell.RowIndex;
				if (indeks < dgvNadajniki.Rows.Count - 1)
				{
					string nadajnik = Convert.ToString(dgvNadajniki.Rows[indeks].Cells["Nadajnik"].Value);
					bool aktywuj = Convert.ToBoolean(dgvNadajniki.Rows[indeks].Cells["Aktywuj"].Value);
					int indeks_nizej = indeks+1;
					dgvNadajniki.Rows[indeks].Cells["Nadajnik"].Value = dgvNadajniki.Rows[indeks_nizej].Cells["Nadajnik"].Value;
					dgvNadajniki.Rows[indeks].Cells["Aktywuj"].Value = dgvNadajniki.Rows[indeks_nizej].Cells["Aktywuj"].Value;
					dgvNadajniki.Rows[indeks_nizej].Cells["Nadajnik"].Value = nadajnik;
					dgvNadajniki.Rows[indeks_nizej].Cells["Aktywuj"].Value = aktywuj;
					dgvNadajniki.CurrentCell = dgvNadajniki.Rows[indeks_nizej].Cells["Nadajnik"];
				}
			}
		}

		private void buttonAnuluj_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Collects the ticked rows from top to bottom, so list order is priority order. Example:
		/// rows 3 on, 1 off, 5 on give [515, 517]. In mode 1 the grid is empty, so the list ends up
		/// empty.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			bool aktywuj = true;
			
			PriorytetowaListaNadajnikow.Clear();
			
			int liczbaWierszy = dgvNadajniki.Rows.Count;
			for (int i = 0; i < liczbaWierszy; i++)
			{
				if (Convert.ToBoolean(dgvNadajniki.Rows[i].Cells["Aktywuj"].Value) == aktywuj)
				{
					// Reverses the row label: "RalleRo T/2/3" gives 3, plus 512 gives 515. A label
					// in any other form makes Convert.ToUInt16 throw.
					ushort nadajnik = (ushort) (Convert.ToUInt16(Convert.ToString(dgvNadajniki.Rows[i].Cells["Nadajnik"].Value).Replace("RalleRo T/2/", "")) + 512);
					PriorytetowaListaNadajnikow.Add(nadajnik);
				}
			}
			
			// With nothing ticked, this falls back to mode 1. Checking the radio button fires
			// CheckedChanged, which sets PriorytetNadawania to 1.
			if (PriorytetowaListaNadajnikow.Count == 0)
			{
				radioButtonPriorytet1.Checked = true;
			}
		}

		/// <summary>
		/// Shared by all three radio buttons; it can fire both for the button losing the check and
		/// the one gaining it.
		/// </summary>
		private void radioButtonPriorytet_CheckedChanged(object sender, EventArgs e)
		{
			OdswiezPriorytet();
		}

		private void InicjalizacjaDataGrid()
		{			
		}
		
		/// <summary>
		/// Any value other than 2 or 3, including 0, selects mode 1. A button that is already
		/// checked raises no event, so no refresh follows.
		/// </summary>
		public void SetPriorytetNadawania(ushort priorytet)
		{
			switch (priorytet)
			{
				case 2:
					radioButtonPriorytet2.Checked = true;
					break;
				case 3:
					radioButtonPriorytet3.Checked = true;
					break;
				default:
					radioButtonPriorytet1.Checked = true;
					break;
			}
		}

		private void WypelnijTabeleNadajnikami(ArrayList lista, bool aktywuj)
		{
			// An empty list leaves the existing rows in place.
			if (lista.Count > 0)
			{
				dgvNadajniki.Rows.Clear();
				
				foreach (object objekt in lista)
				{
					ushort nadajnik = (ushort) Convert.ToInt16(objekt);
					object[] obj = new object[2];
					// Rows show the transmitter number less 512, as "RalleRo T/2/" plus the number;
					// buttonOK_Click strips that prefix and adds 512 back, so the two formats must
					// change together. Example: 515 is shown as "RalleRo T/2/3".
					obj[0] = "RalleRo T/2/" + (nadajnik - 512);
					obj[1] = aktywuj;
					dgvNadajniki.Rows.Add(obj);
				}
			}
		}

		/// <summary>
		/// Ticked rows come first, one for each priority number still detected, in priority order.
		/// Unticked rows follow for the other detected numbers, in search order. Priority numbers
		/// no longer detected are dropped. Example: priority [517, 515] with detected [515, 516,
		/// 517] gives 5 on, 3 on, 4 off. Only lista's count is read; the rows come from the two
		/// fields.
		/// </summary>
		private void UstawienieAktywnych(ArrayList lista)
		{
			if (lista.Count > 0)
			{
				dgvNadajniki.Rows.Clear();
				
				foreach (object objekt1 in PriorytetowaListaNadajnikow)
				{
					ushort nadajnik1 = (ushort) Convert.ToInt16(objekt1);
					foreach (object objekt2 in ListaNadajnikow)
					{
						if (nadajnik1 == (ushort) Convert.ToInt16(objekt2))
						{
							object[] obj = new object[2];
							obj[0] = "RalleRo T/2/" + (nadajnik1 - 512);
							obj[1] = true;
							dgvNadajniki.Rows.Add(obj);
						}
					}
				}
					
				foreach (object objekt1 in ListaNadajnikow)
				{
					ushort nadajnik1 = (ushort) Convert.ToInt16(objekt1);
					bool istnieje = false;
					foreach (object objekt2 in PriorytetowaListaNadajnikow)
					{
						if (nadajnik1 == (ushort) Convert.ToInt16(objekt2))
							istnieje = true;
					}
					if (istnieje == false)
					{
						object[] obj = new object[2];
						obj[0] = "RalleRo T/2/" + (nadajnik1 - 512);
						obj[1] = false;
						dgvNadajniki.Rows.Add(obj);
					}
				}
			}
			else
			{
				// With no saved priority, every detected transmitter is listed and ticked.
				WypelnijTabeleNadajnikami(ListaNadajnikow, true);
			}
		}

		private void OdswiezPriorytet()
		{
			if (radioButtonPriorytet1.Checked)
			{
				PriorytetNadawania = 1;
				// Mode 1 and mode 2 both disable the group, so rows cannot be reordered or
				// unticked.
				groupBoxNadajniki.Enabled = false;
				dgvNadajniki.Rows.Clear();
			}
			else if (radioButtonPriorytet2.Checked)
			{
				PriorytetNadawania = 2;
				groupBoxNadajniki.Enabled = false;
				WypelnijTabeleNadajnikami(ListaNadajnikow, true);
				// This keeps the box in step with the all-ticked rows; if its state changes, its
				// handler ticks every row again.
				checkBoxAll.Checked = true;
			}
			else if (radioButtonPriorytet3.Checked)
			{
				PriorytetNadawania = 3;
				// Only mode 3 lets the user reorder and tick rows.
				groupBoxNadajniki.Enabled = true;
				UstawienieAktywnych(PriorytetowaListaNadajnikow);
			}
		}
		
		private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
		{
			int liczbaWierszy = dgvNadajniki.Rows.Count;
			if (liczbaWierszy > 0)
			{
				for (int i = 0; i < liczbaWierszy; i++)
				{
					// Every row is set to the box's state, overwriting any single ticks.
					dgvNadajniki.Rows[i].Cells["Aktywuj"].Value = checkBoxAll.Checked;
				}
			}
		}
		
		private void Priorytet_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so this also works while the grid has focus. For a modal dialog,
			// Close leaves DialogResult as Cancel.
			if (e.KeyCode == Keys.Escape)
				Close();
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if(disposing) {
				// The finally makes base.Dispose run even if disposing the components throws.
				try {
					if(components != null) {
						components.Dispose();
					}
				}
				finally {
					base.Dispose(disposing);
				}
			}
			else {
				base.Dispose(disposing);
			}
		}
	}
}
