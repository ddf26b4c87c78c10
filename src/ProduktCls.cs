/*
 * Quantity, unit and Zlozony flag stored per key in MagazynCls.
 */
namespace Obiadek43
{
    public class ProduktCls
    {
        public decimal StanMag;
        public string Jedn;
        public bool Zlozony;

    }
}
