/*
 * Data holder pairing a number with a symbol and a name.
 */
namespace Obiadek43
{
    class NazwyWydrukow
    {
        int nr;
        string symbol;
        string nazwa;

        public int Nr { get => nr; set => nr = value;}
        public string Symbol { get => symbol; set => symbol = value;}
        public string Nazwa { get => nazwa; set => nazwa = value; }
    }

   
}
