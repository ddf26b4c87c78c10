using Infra;
using ObiadekKlasyDto.Klient;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// The organisation record is a single record: it is read without a key and can only be
    /// modified, not added or deleted.
    /// </summary>
    public class Podmioty
    {
        /// <summary>
        /// Modyfikuje przekazany w parametrze obiekt 
        /// </summary>
        /// <param name="pPodmiotDto"></param>	
        public static async Task<bool> Modyfikuj(PodmiotyDto pPodmiotDto)
        {
            await CallObiadekApi.Podmioty_Modyfikuj(pPodmiotDto);

            return true;
        }

        /// <summary>
        /// Pobiera obiekt Podmioty
        /// </summary>
        /// <returns>PodmiotyDto</returns>
        public static async Task<PodmiotyDto> DajObiekt()
        {
            PodmiotyDto wynik
                = await CallObiadekApi.Podmioty_DajObiekt();

            return wynik;
        }
    }
}
