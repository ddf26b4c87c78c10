namespace Obiadek43.ObiadekAPI
{
    /// <summary>
    /// Licencja podmiotu zwracana przez usługę: numer ewidencyjny i data ważności licencji.
    /// </summary>
    public class ObiadekDto
    {
        public int NrEwid { get; set; }
        public System.DateTime DataLicencjiDo { get; set; }
    }
}
