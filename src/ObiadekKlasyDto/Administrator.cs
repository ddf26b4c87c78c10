/*
 * Plain data carriers for administrative messages, replies and stored files, with no logic of
 * their own. Message bodies and file contents travel as byte arrays, not text.
 */
using System;

namespace ObiadekKlasyDto.Administrator
{
    // Komunikaty dostawcy programu, odpowiedzi podmiotów i pliki pomocy (część administracyjna usługi).

    public class KomunikatyDto
    {
        public DateTime DataKomunikatu { get; set; }
        public int Lp { get; set; }
        public string TypKomunikatu { get; set; }
        /// <summary>
        /// A byte array, so any text inside it must be decoded by the code that reads it.
        /// </summary>
        public byte[] Komunikat { get; set; }
    }

    public class OdpowiedziDto
    {
        public int NrEwid { get; set; }
        public int LpOdpowiedzi { get; set; }
        public string TematOdpowiedzi { get; set; }
        public string TrescOdpowiedzi { get; set; }
        public string Oper { get; set; }
        public DateTime DataCzas { get; set; }
    }

    public class QAPlikiDto
    {
        public string Symbol { get; set; }
        public string Opis { get; set; }
        public byte[] Plik { get; set; }
    }
}
