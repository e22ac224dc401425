using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace RalleRo
{
    /// <summary>
    /// Klasa odpowiadająca za okno wyboru struktury ramki.
    /// </summary>
    public partial class StrukturaGeneratora : Form
    {
        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public StrukturaGeneratora()
        {
            // The default text is set before the handler is attached, so it is not checked and the
            // apply button starts enabled.
            InitializeComponent();
        }

        private void buttonZastosuj_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Obsługa zdarzenia zmiany wyrażenia w polu do wprowadzania struktury ramki.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Struktura_TextChanged(object sender, EventArgs e)
        {
            int i;
            string[] Pola = Struktura.Text.Split('|');
            string PoleValid = @"^([~]?)([ACE]{1})(\d+)([ML]{1})$";
            string PoleLengthValid = @"^(\d+);(\d+)$";
            // Stops at the first invalid field; empty text or a trailing pipe gives an empty
            // field, which fails.
            for (i = 0; i < Pola.Length; i++)
                if (Regex.IsMatch(Pola[i], PoleValid) || Regex.IsMatch(Pola[i], PoleLengthValid) || Pola[i] == "S" || Pola[i] == "1" || Pola[i] == "0")
                    continue;
                else
                    break;
            if (i != Pola.Length)
                buttonZastosuj.Enabled = false;
            else
                buttonZastosuj.Enabled = true;
        }
    } //Koniec klasy
}
#pragma warning restore 1591
