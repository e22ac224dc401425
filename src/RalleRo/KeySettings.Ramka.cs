using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace RalleRo
{
	public partial class KeySettings
	{
		/// <summary>
		/// The frame as the transmitter and the .fir file hold it: w0 = number of segments (at most
		/// 256), w1 = carrier divisor, w2.. = segment times in µs with the level in the lowest bit
		/// (odd = carrier on), the rest 0.
		/// </summary>
		private ushort[] ramka = new ushort[303];

		/// <summary>
		/// Feature report length of the device open in Module1.uchwytNadajnika, from its caps.
		/// </summary>
		private static ushort dlugoscRaportu;

		/// <summary>
		/// A field of the structure that stands for n bits of Adr, Cmd or Ex: [~]X n M|L.
		/// </summary>
		private const string WzorPola = "^(~?)([ACE])(\\d+)([ML])$";

		private void KeySettings_Load(object sender, EventArgs e)
		{
			this.WyliczNadajniki();
			this.AktualizacjaStatusu();
			if (this.Kodowanie != 0)
			{
				this.WczytajNazwy();
				this.textBoxKeyName.Text = this.NazwyKlawiszy[this.KeyNr];
				this.statusKodowanie.Text = Module1.GetLangText("PILOT") + ": " + this.Kodowanie.ToString();
				// Keys 40 to 45 live in the Global folder, as buttonZastosuj_Click saves them.
				string sciezka = KeySettings.commandsPath + ((this.KeyNr >= 40 && this.KeyNr < 46) ? "\\Global" : ("\\Pilot_" + this.Kodowanie.ToString())) + "\\key" + this.KeyNr.ToString() + ".fir";
				if (File.Exists(sciezka))
				{
					this.WczytajRamke(sciezka);
				}
			}
			if (this.WczytajMakra())
			{
				this.UstawAktualneMakro(KeySettings.macroPath);
			}
			this.textBoxKey.Text = KeySettings.DekodujSkrot(KeySettings.LastKeys);
			this.WypiszRamke();
			this.aktualizacjaPowtarzania();
		}

		/// <summary>
		/// Opens transmitter nrNadajnika (512 + n; 0 and 10, all, open the first found) into
		/// Module1.uchwytNadajnika after closing the one open before, and shows the outcome in the
		/// status.
		/// </summary>
		private unsafe bool FindTheHID(short nrNadajnika)
		{
			this.CloseHandles();
			ushort dlugosc = 0;
			Module1.uchwytNadajnika = Module1.OtworzNadajnik((short)((nrNadajnika > 20) ? nrNadajnika : 0), &dlugosc);
			KeySettings.dlugoscRaportu = dlugosc;
			Module1.nadajnikOtwarty = (Module1.uchwytNadajnika != (void*)(-1));
			this.AktualizacjaStatusu();
			return Module1.nadajnikOtwarty;
		}

		private unsafe void FindTheHIDAll()
		{
			this.ListaNadajnikow.AddRange(Module1.PobierzListeNadajnikow(null));
		}

		/// <summary>
		/// Reads the capture buffer in the layout of Module1.WyslijRaport: byte 2 = w0 - 1, word k
		/// at bytes 2k + 1 and 2k + 2. An answer without words from w2 on is an empty frame.
		/// </summary>
		private unsafe void ReadFeatureReport()
		{
			byte[] raport = new byte[KeySettings.dlugoscRaportu];
			fixed (byte* p = raport)
			{
				if (Module1.HidD_GetFeature(Module1.uchwytNadajnika, p, (uint)raport.Length) == 0)
				{
					throw new Win32Exception();
				}
			}
			for (int k = 1; k < 303; k++)
			{
				this.ramka[k] = (ushort)(raport[2 * k + 1] | (raport[2 * k + 2] << 8));
			}
			this.ramka[0] = (ushort)((this.ramka[2] != 0) ? (raport[2] + 1) : 0);
		}

		private unsafe void WriteFeatureReport(sbyte komenda)
		{
			byte[] raport = new byte[KeySettings.dlugoscRaportu];
			raport[1] = (byte)komenda;
			raport[2] = (byte)(this.ramka[0] - 1);
			for (int k = 1; k < 303; k++)
			{
				raport[2 * k + 1] = (byte)this.ramka[k];
				raport[2 * k + 2] = (byte)(this.ramka[k] >> 8);
			}
			fixed (byte* p = raport)
			{
				if (Module1.HidD_SetFeature(Module1.uchwytNadajnika, p, (uint)raport.Length) == 0)
				{
					throw new Win32Exception();
				}
			}
		}

		/// <summary>
		/// The .fir file: 303 lines w0 to w302, then the repeat count, the interval in ms and the
		/// transmitter number (0, 10 or 512 + n).
		/// </summary>
		private void WczytajRamke(string sciezka)
		{
			string[] linie = File.ReadAllLines(sciezka);
			for (int i = 0; i < 303; i++)
			{
				this.ramka[i] = Convert.ToUInt16(linie[i]);
			}
			this.UstawNosna(this.ramka[1]);
			this.numericUpDownWielokrotnosc.Value = Convert.ToDecimal(linie[303]);
			this.numericUpDownOdstep.Value = Convert.ToDecimal(linie[304]);
			this.UstawNrNadajnika(Convert.ToInt16(linie[305]));
		}

		private void ZapiszRamke(string sciezka)
		{
			this.ramka[1] = this.PobierzNosna();
			using (StreamWriter plik = File.CreateText(sciezka))
			{
				for (int i = 0; i < 303; i++)
				{
					plik.WriteLine(this.ramka[i]);
				}
				plik.WriteLine((int)this.numericUpDownWielokrotnosc.Value);
				plik.WriteLine((int)this.numericUpDownOdstep.Value);
				plik.WriteLine(this.PobierzNrNadajnika());
			}
		}

		private void WypiszRamke()
		{
			// The words are copied first: filling the table may raise CellValueChanged, which
			// reads the table back into the frame.
			ushort[] slowa = (ushort[])this.ramka.Clone();
			KeySettings.dataRamka.Clear();
			for (int i = 0; i < slowa[0]; i++)
			{
				KeySettings.dataRamka.Rows.Add((ushort)(i + 1), (ushort)(slowa[i + 2] & 1), (ushort)(slowa[i + 2] & 0xFFFE));
			}
			this.ramka = slowa;
			this.WypiszDlugoscRamki();
		}

		private void OdswiezDaneRamki()
		{
			// Columns by index: their names are localized and the grid may show them reordered.
			this.ramka[0] = (ushort)KeySettings.dataRamka.Rows.Count;
			for (int i = 0; i < this.ramka[0]; i++)
			{
				DataRow dataRow = KeySettings.dataRamka.Rows[i];
				ushort czas = dataRow.IsNull(2) ? (ushort)0 : (ushort)dataRow[2];
				this.ramka[i + 2] = (ushort)((czas & 0xFFFE) | ((!dataRow.IsNull(1) && (ushort)dataRow[1] != 0) ? 1 : 0));
			}
		}

		private int DlugoscRamki()
		{
			int suma = 0;
			for (int i = 0; i < this.ramka[0]; i++)
			{
				suma += this.ramka[i + 2] & 0xFFFE;
			}
			return suma;
		}

		/// <summary>
		/// Draws the frame as the background of wykresPanel (so a repaint keeps it), carrier on
		/// high: the zoom gives 301 - zoom µs a pixel, the scroll bar moves along the frame, and
		/// with etykietyWartosci each segment wide enough gets its time.
		/// </summary>
		private void RysujWykres()
		{
			int skala = 301 - this.trackBarZoom.Value;
			int szerokosc = this.wykresPanel.ClientSize.Width;
			int gora = 25;
			int dol = this.wykresPanel.ClientSize.Height - this.hScrollBarWykres.Height - 20;
			this.hScrollBarWykres.LargeChange = szerokosc;
			this.hScrollBarWykres.Maximum = this.DlugoscRamki() / skala + 20;
			int x = 10 - this.hScrollBarWykres.Value;
			int y = dol;
			Bitmap bitmap = new Bitmap(szerokosc, this.wykresPanel.ClientSize.Height);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(this.wykresPanel.BackColor);
				graphics.DrawLine(Pens.LightGray, 0, dol, szerokosc, dol);
				for (int i = 0; i < this.ramka[0]; i++)
				{
					int czas = this.ramka[i + 2] & 0xFFFE;
					int poziom = ((this.ramka[i + 2] & 1) != 0) ? gora : dol;
					int x2 = x + czas / skala;
					graphics.DrawLine(Pens.Blue, x, y, x, poziom);
					graphics.DrawLine(Pens.Blue, x, poziom, x2, poziom);
					string etykieta = czas.ToString();
					if (this.etykietyWartosci.Checked && graphics.MeasureString(etykieta, this.Font).Width < x2 - x)
					{
						graphics.DrawString(etykieta, this.Font, Brushes.Black, (float)x, (float)(poziom - 15));
					}
					x = x2;
					y = poziom;
				}
			}
			Image image = this.wykresPanel.BackgroundImage;
			this.wykresPanel.BackgroundImage = bitmap;
			if (image != null)
			{
				image.Dispose();
			}
		}

		/// <summary>
		/// Builds the frame from Struktura by the grammar of StrukturaGeneratora: S = StartA, StartB;
		/// 1 and 0 = the T1 and T0 pairs; a;b = that pair of times; [~]X n M|L = n bits of Adr, Cmd or
		/// Ex (complemented with ~), most or least significant first, each as the 1 or 0 pair.
		/// Zero times are left out.
		/// </summary>
		private void GenerujRamke()
		{
			List<ushort> segmenty = new List<ushort>();
			foreach (string pole in this.Struktura.Text.Split(new char[] { '|' }))
			{
				Match match = Regex.Match(pole, KeySettings.WzorPola);
				if (!match.Success)
				{
					segmenty.AddRange(this.Symbol(pole));
					continue;
				}
				int n = Convert.ToInt32(match.Groups[3].Value);
				ulong wartosc = (ulong)this.PoleGeneratora(match.Groups[2].Value[0]).Value;
				if (match.Groups[1].Value == "~")
				{
					wartosc = ~wartosc;
				}
				for (int i = 0; i < n; i++)
				{
					int bit = (match.Groups[4].Value == "M") ? (n - 1 - i) : i;
					segmenty.AddRange(this.Symbol(((wartosc >> bit) & 1) != 0 ? "1" : "0"));
				}
			}
			Array.Clear(this.ramka, 0, this.ramka.Length);
			this.ramka[0] = (ushort)Math.Min(segmenty.Count, 256);
			this.ramka[1] = this.PobierzNosna();
			segmenty.CopyTo(0, this.ramka, 2, this.ramka[0]);
		}

		/// <summary>
		/// Reads Adr, Cmd and Ex back from the frame for the chosen protocol. Bit by bit the 1 pair
		/// is tried, then the 0 pair; a choice must agree with the frame so far, compared as runs of
		/// one level (so merged half bits of RC-5 and RC-6 match too). The first field of a letter
		/// gives its value; later ones, like the complements of NEC, only have to agree.
		/// </summary>
		private void AnalizujRamke()
		{
			List<int> odebrane = KeySettings.Przebiegi(new ArraySegment<ushort>(this.ramka, 2, this.ramka[0]));
			List<ushort> oczekiwane = new List<ushort>();
			Dictionary<char, ulong> wartosci = new Dictionary<char, ulong>();
			foreach (string pole in this.Struktura.Text.Split(new char[] { '|' }))
			{
				Match match = Regex.Match(pole, KeySettings.WzorPola);
				if (!match.Success)
				{
					oczekiwane.AddRange(this.Symbol(pole));
					continue;
				}
				int n = Convert.ToInt32(match.Groups[3].Value);
				ulong wartosc = 0UL;
				for (int i = 0; i < n; i++)
				{
					List<ushort> jedynka = new List<ushort>(oczekiwane);
					jedynka.AddRange(this.Symbol("1"));
					bool jeden = KeySettings.Zgodne(KeySettings.Przebiegi(jedynka), odebrane);
					if (jeden)
					{
						oczekiwane = jedynka;
						wartosc |= 1UL << ((match.Groups[4].Value == "M") ? (n - 1 - i) : i);
						continue;
					}
					oczekiwane.AddRange(this.Symbol("0"));
					if (!KeySettings.Zgodne(KeySettings.Przebiegi(oczekiwane), odebrane))
					{
						this.dodajTekstEnter(Module1.GetLangText("blad"));
						return;
					}
				}
				if (match.Groups[1].Value == "~")
				{
					wartosc = ~wartosc & ((1UL << n) - 1UL);
				}
				if (!wartosci.ContainsKey(match.Groups[2].Value[0]))
				{
					wartosci[match.Groups[2].Value[0]] = wartosc;
				}
			}
			// Without the lock the new values would regenerate the frame just analysed.
			KeySettings.lockGeneruj = true;
			foreach (KeyValuePair<char, ulong> para in wartosci)
			{
				NumericUpDown numericUpDown = this.PoleGeneratora(para.Key);
				numericUpDown.Value = Math.Min((decimal)para.Value, numericUpDown.Maximum);
				this.dodajTekstEnter(((para.Key == 'A') ? this.labelAdres : ((para.Key == 'C') ? this.labelKomenda : this.labelEkstra)).Text + ": 0x" + para.Value.ToString("X"));
			}
			KeySettings.lockGeneruj = false;
		}

		private NumericUpDown PoleGeneratora(char litera)
		{
			if (litera == 'A')
			{
				return this.Adr;
			}
			return (litera == 'C') ? this.Cmd : this.Ex;
		}

		/// <summary>
		/// The times of a field that is not a bit field: S, 1, 0 or a;b (other text gives none).
		/// </summary>
		private List<ushort> Symbol(string pole)
		{
			decimal[] para = new decimal[0];
			Match match = Regex.Match(pole, "^(\\d+);(\\d+)$");
			if (pole == "S")
			{
				para = new decimal[] { this.StartA.Value, this.StartB.Value };
			}
			else if (pole == "1")
			{
				para = new decimal[] { this.T1a.Value, this.T1b.Value };
			}
			else if (pole == "0")
			{
				para = new decimal[] { this.T0a.Value, this.T0b.Value };
			}
			else if (match.Success)
			{
				para = new decimal[] { Convert.ToDecimal(match.Groups[1].Value), Convert.ToDecimal(match.Groups[2].Value) };
			}
			List<ushort> list = new List<ushort>();
			foreach (decimal czas in para)
			{
				if (czas != 0m)
				{
					list.Add((ushort)czas);
				}
			}
			return list;
		}

		/// <summary>
		/// Segments as runs of one level, starting with the first carrier: times of one level in a
		/// row are added up, zero times and leading spaces dropped; the low bit keeps the level.
		/// </summary>
		private static List<int> Przebiegi(IEnumerable<ushort> segmenty)
		{
			List<int> list = new List<int>();
			foreach (ushort segment in segmenty)
			{
				if ((segment & 0xFFFE) == 0 || (list.Count == 0 && (segment & 1) == 0))
				{
					continue;
				}
				if (list.Count > 0 && (list[list.Count - 1] & 1) == (segment & 1))
				{
					list[list.Count - 1] += segment & 0xFFFE;
				}
				else
				{
					list.Add(segment);
				}
			}
			return list;
		}

		/// <summary>
		/// True when the expected runs agree with the received ones within a quarter: every run but
		/// the last to its length, the last no longer than the received one (what follows may
		/// lengthen it).
		/// </summary>
		private static bool Zgodne(List<int> oczekiwane, List<int> odebrane)
		{
			// One space past the received frame may stay: a receiver ends with the last carrier.
			if (oczekiwane.Count > odebrane.Count + 1 || (oczekiwane.Count > odebrane.Count && (oczekiwane[oczekiwane.Count - 1] & 1) != 0))
			{
				return false;
			}
			for (int i = 0; i < oczekiwane.Count && i < odebrane.Count; i++)
			{
				int czas = oczekiwane[i] & 0xFFFE;
				int odebrany = odebrane[i] & 0xFFFE;
				if ((i < oczekiwane.Count - 1) ? (Math.Abs(czas - odebrany) > czas / 4) : (czas - czas / 4 > odebrany))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Sends the frame with command 6 (load and transmit) to the chosen transmitter, the repeat
		/// count times, the interval apart. An empty frame sends nothing.
		/// </summary>
		private void WyslijRamke()
		{
			this.ramka[1] = this.PobierzNosna();
			for (int i = 0; this.ramka[0] != 0 && i < (int)this.numericUpDownWielokrotnosc.Value; i++)
			{
				if (i > 0)
				{
					Thread.Sleep((int)this.numericUpDownOdstep.Value);
				}
				this.WriteToDevice(6);
			}
		}
	}
}
