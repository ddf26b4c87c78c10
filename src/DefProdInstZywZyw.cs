using ObiadekKlasyDto.Klient;
using System;
using System.Threading.Tasks;

namespace Obiadek43
{
    public class DefProdInstZywZyw
    {
        /// <summary>
        /// Dopisuje nowy obiekt w tabeli DefProdInstZywZyw
        /// </summary>
        /// <param name="defProdInstZywZywDto">Obiekt tabeli DefProdInstZywZyw</param>
        /// <returns>Dopisany obiekt wraz z datą i czasem dopisania</returns>
        public static async Task<DefProdInstZywZywDto> Dopisz(DefProdInstZywZywDto defProdInstZywZywDto)
        {
            // The service's reply replaces the argument, so callers must use the returned object
            // to get the values it filled in.
            return await CallObiadekApi.DefProdInstZywZyw_Dopisz(defProdInstZywZywDto);
        }

        /// <summary>
        /// Modyfikuje obiekt tabeli DefProdInstZywZyw, klucz nie może być modyfikowane
        /// </summary>
        /// <param name="defProdInstZywZywDto">Obiekt tabeli DefProdInstZywZyw</param>
        /// <returns>Czy operacja wykonana</returns>
        public static async Task<bool> Modyfikuj(DefProdInstZywZywDto defProdInstZywZywDto)
        {
            // True is returned whenever the call does not throw; failures reach the caller as
            // exceptions rather than false.
            await CallObiadekApi.DefProdInstZywZyw_Modyfikuj(defProdInstZywZywDto);
            return true;
        }

        /// <summary>
        /// Usuwa objekt tabeli DefProdInstZywZyw
        /// </summary>
        /// <param name="defProdInstZywZywDto">Obiekt tabeli DefProdInstZywZyw</param>
        /// <returns>Czy operacja wykonana</returns>
        public static async Task<bool> Usun(DefProdInstZywZywDto defProdInstZywZywDto)
        {
            // The timestamp and operator are set on the caller's object, but only IdProduktu is
            // sent to the service.
            defProdInstZywZywDto.DataCzas = DateTime.Now;
            defProdInstZywZywDto.Oper = "Obiadek";
            try
            {
                await CallObiadekApi.DefProdInstZywZyw_Usun(defProdInstZywZywDto.IdProduktu);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return true;
        }

        /// <summary>
        /// Zwraca wszystkie obiekty jako tablice
        /// </summary>
        /// <returns>Wszystkie obiekty</returns>
        public static async Task<DefProdInstZywZywDto[]> DajWszystko()
        {
            return await CallObiadekApi.DefProdInstZywZyw_DajWszystko();
        }
    }
}
