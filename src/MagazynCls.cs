/*
 * Keeps an in-memory table of product quantities and writes WydanieDto records that take a product
 * out of chosen deliveries. WydanieZMagazynu first makes sure the meals involved exist, then walks
 * the marked rows of the DSDostawyDoWydania set in order and hands the amount still outstanding to
 * WydanieZMagazynu1Dostawa for each marked delivery. That method works out what the delivery still
 * holds from its earlier records and takes what it can. It writes one record, or splits the amount
 * over the linked meals by head-count weight. The dictionary is the shared state: DodajProdukt
 * stores entries under "p" plus the id, and every other method takes that full key.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ObiadekKlasyDto.Klient;
using Infralib.Tekst;

namespace Obiadek43
{
    public class MagazynCls
    {
        /// <summary>
        /// Used to create meals and to compute the per-person norms that weight the split between
        /// linked meals.
        /// </summary>
        GlownaCntrl glownaCntrl;

        /// <summary>
        /// Keys have the form "p" plus the numeric id, for example "p7"; lookups by any other
        /// string fail.
        /// </summary>
        System.Collections.Generic.Dictionary<string, ProduktCls> produktyCol;
        internal MagazynCls(GlownaCntrl glownaCntrl)
        {

            produktyCol = new Dictionary<string, ProduktCls>();

            this.glownaCntrl = glownaCntrl;
        }

        public void Wyczysc()
        {
            produktyCol.Clear();

        }

        /// <summary>
        /// Returns false instead of throwing when the key already exists, because Dictionary.Add
        /// throws on a duplicate key and the catch swallows it; adding id 7 twice leaves the first
        /// entry in place.
        /// </summary>
        public bool DodajProdukt(int id, decimal stan, string Jedn, bool Zlozony)
        {
            bool ok = false;

            try
            {
                ProduktCls p = new ProduktCls();

                p.StanMag = stan;
                p.Jedn = Jedn;
                p.Zlozony = Zlozony;
                produktyCol.Add("p" + id.ToString(), p);
                p = null;
                ok = true;
            }
            catch {
                ok = false;
            }

            return ok;

        }

        /// <summary>
        /// Removing a key that is not present does nothing.
        /// </summary>
        public void UsunProdukt(string ids)
        {
            produktyCol.Remove(ids);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown key, unlike ZmienStan, which reports failure
        /// through its result.
        /// </summary>
        public decimal DajStan(string ids)
        {
            return produktyCol[ids].StanMag;
        }

        public string DajStanP(string ids)
        {
            ProduktCls p = produktyCol[ids];
            // The decimal is formatted with the current culture, so 2.5 in "kg" may read "2,5
            // (kg)".
            return p.StanMag.ToString() + " ("+ p.Jedn + ")";
        }

        /// <summary>
        /// Adds dst to the stored quantity, so a negative dst lowers it: 10 plus -3 gives 7. A
        /// missing key yields false rather than an exception.
        /// </summary>
        public bool ZmienStan(string ids,decimal dst)
        {
            bool ok = false;
            try
            {
                produktyCol[ids].StanMag = produktyCol[ids].StanMag + dst;
                ok=true;
            }
            catch {
                ok = false;
            }
           
            return ok;
        }

        public void UstawStan(string ids,decimal st)
        {

            produktyCol[ids].StanMag = st;


        }

        /// <summary>
        /// Returns the stored object itself, so changes made through it change the table.
        /// </summary>
        public ProduktCls Produkt(string ids)
        {
            return produktyCol[ids];
        }


        /// <summary>
        /// The current meal type is created last with aktGrupaPosilkow; linked meals of other types
        /// are created first. The loop relies on the marked rows together holding at least
        /// pIloscWydana.
        /// </summary>
        public async Task WydanieZMagazynu(int pIdProduktu,decimal pStanAktualny,decimal pIloscWydana,decimal pProcOdpadu, DateTime pDataWydania,
            DSDostawyDoWydania ds, PosilkiPowiazaneDto[] posilkiPowiazane,bool jestGramatura)
        {

            if (posilkiPowiazane != null)
            {
                for (int ip = 0; ip < posilkiPowiazane.Length; ip++)
                {
                    if (posilkiPowiazane[ip].Typ1 != Module1.TypPosilku)
                    {

                        GrupyPosilkowDto gp = await GrupyPosilkow.DajObiekt(posilkiPowiazane[ip].IdGrupy1);
                        await glownaCntrl.UtworzPosilek(posilkiPowiazane[ip].Typ1, gp);
                    }
                }
            }

            await glownaCntrl.UtworzPosilek(Module1.TypPosilku, Module1.aktGrupaPosilkow);
            decimal il = pIloscWydana;
            decimal doWydania = pIloscWydana;
            int i = 0;
            while(doWydania > 0)
            {
                DSDostawyDoWydania.SWydRow w = (DSDostawyDoWydania.SWydRow)ds.SWyd.Rows[i];
                if (!w.Zaznaczona)
                {
                    i++;
                    continue;
                }

                decimal popStan = w.Stan;

                // The result is the amount still outstanding: needing 5 from a delivery with 3
                // left returns 2, and the loop moves on to the next marked row.
                doWydania = await WydanieZMagazynu1Dostawa(doWydania, pDataWydania, pProcOdpadu,w.IdDostawy, Module1.TypPosilku, posilkiPowiazane) ; 

                i++;
            }
        }


        /// <summary>
        /// Returns pDoWydaniaIlosc minus the amount actually taken from this delivery, so zero
        /// means the request was fully covered.
        /// </summary>
        public async Task<decimal> WydanieZMagazynu1Dostawa(decimal pDoWydaniaIlosc, DateTime pDataRozchodu,
            decimal pProcOdpadu, int pIdDostawy, int pTypPosilku,PosilkiPowiazaneDto[] posilkiPowiazane)
        {
            decimal doWydaniaIlosc = pDoWydaniaIlosc;
            DostawyDto dostawa=await Dostawy.DajObiekt(pIdDostawy);
            decimal vWartPozostala = dostawa.Wartosc;
            decimal vIloscpozostala = dostawa.Ilosc;

            // The wide fixed date range counts every earlier record of the delivery, so the
            // remainder reflects all that was already taken.
            foreach (WydanieDto wyd in await Wydanie.ZDostawyZaOkres(pIdDostawy, new DateTime(1900, 1, 1), new DateTime(2200, 12, 31)))
            {
                vWartPozostala -= wyd.WartoscP;
                vIloscpozostala -= wyd.Ilosc;
            }

            decimal doWydaniaWartosc;
            // Taking everything left uses the exact remaining value, so any rounding residue of
            // the delivery is used up. A partial take prices the quantity at the unit price
            // rounded to cents, for example 3.35 × 1.5 = 5.025, which gives 5.03.
            if (doWydaniaIlosc >= vIloscpozostala)
            {
                doWydaniaIlosc = vIloscpozostala;
                doWydaniaWartosc = vWartPozostala;
            }
            else
                doWydaniaWartosc = Math.Round(dostawa.CenaJedn * doWydaniaIlosc, 2, MidpointRounding.AwayFromZero);

            if (posilkiPowiazane == null || posilkiPowiazane.Length == 0)
            {
                WydanieDto wydanie = new WydanieDto();
                wydanie.DataPosilku = pDataRozchodu;
                wydanie.IdDostawy = pIdDostawy;
                wydanie.Ilosc = doWydaniaIlosc;
                wydanie.Podmiot = Module1.podmiot;
                // The percentage is turned into a fraction rounded to three places and subtracted
                // from 1: 12.34 gives 0.123 and thus 0.877.
                wydanie.ProcSpozycia = 1 - Math.Round(pProcOdpadu / 100, 3,  MidpointRounding.AwayFromZero);
                wydanie.Typ = (short)pTypPosilku;
                wydanie.WartoscP = doWydaniaWartosc;

                await Wydanie.Dopisz(wydanie);

            }
            else
            {
                // The four arrays are parallel and indexed by position in posilkiPowiazane.
                decimal[] wspolczynnik = new decimal[posilkiPowiazane.Length];
                PosilkiDto[] posilki = new PosilkiDto[posilkiPowiazane.Length];
                decimal[] iloscWydana = new decimal[posilkiPowiazane.Length];
                decimal[] wartoscWydana = new decimal[posilkiPowiazane.Length];

                // Each linked meal is created if needed and then loaded for BIEZACA_DATA so its
                // head counts can be read.
                for (int i=0;i<posilkiPowiazane.Length;i++)
                {
                    await glownaCntrl.UtworzPosilek(posilkiPowiazane[i].Typ1,await GrupyPosilkow.DajObiekt(posilkiPowiazane[i].IdGrupy1));

                    posilki[i] = await Posilki.DajObiekt(Module1.BIEZACA_DATA, posilkiPowiazane[i].Typ1);
                }

                decimal suma = 0;
                SkladnikiNormaWykonanie[] skladnikiNormaWykonanie = new SkladnikiNormaWykonanie[Module1.LiczbaSkladnikow];

                for (int i = 0; i < posilkiPowiazane.Length; i++)
                {
                    skladnikiNormaWykonanie = await glownaCntrl.ObliczNormyWykonanie(posilkiPowiazane[i].Typ1, await GrupyPosilkow.DajObiekt(posilkiPowiazane[i].IdGrupy1));

                    // The weight is the first component's daily per-person norm times all people
                    // fed: norm 200 with 20 + 3 + 2 people gives 5000.
                    wspolczynnik[i] = skladnikiNormaWykonanie[0].NormaDzienNaOs * (posilki[i].IloscDzieci + posilki[i].IloscPersonelu + posilki[i].IloscPozost);
                    suma += wspolczynnik[i];
                }

                decimal sumProc = 0;
                decimal maxWart = -1;
                int maxInd = -1;

                for (int i = 0; i < wspolczynnik.Length; i++)
                {
                    // Shares are rounded to two decimals, so they may not add up to 100; with no
                    // weights at all (suma zero) the meals share equally.
                    wspolczynnik[i] = Math.Round(suma == 0 ? 100m / wspolczynnik.Length : wspolczynnik[i] * 100 / suma, 2, MidpointRounding.AwayFromZero);
                    sumProc += wspolczynnik[i];
                    // The strict comparison leaves maxInd on the earliest of several equal largest
                    // shares.
                    if (maxWart < wspolczynnik[i])
                    {
                        maxWart = wspolczynnik[i];
                        maxInd = i;
                    }
                }

                // Three equal weights round to 33.33 each, summing to 99.99, so index 0 becomes
                // 33.34 and the shares total exactly 100.
                if(sumProc != 100)
                {
                    wspolczynnik[maxInd] += 100 - sumProc;
                }

                suma = 0;
                decimal sumaWart = 0;

                for (int i = 0; i < iloscWydana.Length; i++)
                {
                    // Quantities are rounded to three places and values are priced per share at
                    // the delivery's unit price, rounded to cents.
                    iloscWydana[i] = Math.Round(doWydaniaIlosc * wspolczynnik[i] / 100, 3, MidpointRounding.AwayFromZero);

                    wartoscWydana[i] = Math.Round(dostawa.CenaJedn * iloscWydana[i], 2, MidpointRounding.AwayFromZero);
                    suma += iloscWydana[i];
                    sumaWart += wartoscWydana[i];
                }

                // Residues go to the largest share so the records add up exactly to the amount and
                // value taken. With 1.000 split 33.34/33.33/33.33, each share rounds to 0.333, and
                // index 0 gets the missing 0.001.
                iloscWydana[maxInd] += doWydaniaIlosc - suma;
                wartoscWydana[maxInd] += doWydaniaWartosc - sumaWart;

                for (int i = 0; i < iloscWydana.Length; i++)
                {
                    // Shares that come out as zero, such as a meal with no people, produce no
                    // record. Written records carry the meal's own type and Powiazanie set to
                    // true.
                    if (iloscWydana[i] > 0)
                    {
                        WydanieDto wydanie = new WydanieDto();
                        wydanie.DataPosilku = pDataRozchodu;
                        wydanie.IdDostawy = pIdDostawy;
                        wydanie.Ilosc = iloscWydana[i];
                        wydanie.Podmiot = Module1.podmiot;
                        wydanie.ProcSpozycia = 1 - Math.Round(pProcOdpadu / 100, 3, MidpointRounding.AwayFromZero);
                        wydanie.Typ = posilki[i].Typ;
                        wydanie.WartoscP = wartoscWydana[i];
                        wydanie.Powiazanie = true;

                        await Wydanie.Dopisz(wydanie);

                    }


                }

            }


            return pDoWydaniaIlosc - doWydaniaIlosc;
        }



    }
}
