/*
 * Checks the main window after login against data seeded on the server: one meal group with one
 * meal definition, and one product in one category with two deliveries. It opens the window, waits
 * until the product node in the warehouse tree carries its stock, then compares the working date,
 * the current group, the node's text and the stock read from Module1.MagObj.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ObiadekKlasyDto.Klient;
using Xunit;

namespace Obiadek43.Tests
{
    [Collection("Serwer")]
    public class GlownaTests
    {
        /// <summary>
        /// Okno główne po zalogowaniu: data robocza z okna logowania, bieżąca grupa i posiłek,
        /// drzewo magazynu z produktami pod ich kategoriami i ich stanem na datę roboczą.
        /// </summary>
        [Fact]
        public void OknoGlownePokazujeDateGrupeIStanMagazynu()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                // Working date 5 March: the 1 March delivery counts toward stock, the 9 March one
                // does not.
                Module1.BIEZACA_DATA = new DateTime(2024, 3, 5);
                Okna.Wykonaj(GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = 1, NazwaGrupy = "Przedszkole" }));
                Okna.Wykonaj(DefPosilkow.Dopisz(new DefPosilkowDto { Typ = 3, IdGrupy = 1, NazwaPosilku = "Obiad" }));
                KategorieDto kategoria = Okna.Wykonaj(Kategorie.Dopisz(new KategorieDto { Nr = 1, Nazwa = "Warzywa" }));
                ProduktyDto marchew = Okna.Wykonaj(Produkty.Dopisz(new ProduktyDto { Nazwa = "Marchew", Jedn = "kg", Przelicz = 1 }));
                Okna.Wykonaj(PrzydzialKategorii.Dopisz(new PrzydzialKategoriiDto { IdProduktu = marchew.IdProduktu, IdKategorii = kategoria.IdKategorii, Procent = 1 }));
                DostawcyDto dostawca = Okna.Wykonaj(Dostawcy.Dopisz(new DostawcyDto { IdDostawcy = "HURT" }));
                Okna.Wykonaj(Dostawy.Dopisz(new DostawyDto { IdProduktu = marchew.IdProduktu, IdentDostawcy = dostawca.IdentDostawcy, DataDostawy = new DateTime(2024, 3, 1), Faktura = "FV/1", Ilosc = 12.5m, CenaJedn = 2, Wartosc = 25 }));
                // Dostawa po dacie roboczej nie wchodzi do stanu.
                Okna.Wykonaj(Dostawy.Dopisz(new DostawyDto { IdProduktu = marchew.IdProduktu, IdentDostawcy = dostawca.IdentDostawcy, DataDostawy = new DateTime(2024, 3, 9), Faktura = "FV/2", Ilosc = 4, CenaJedn = 2, Wartosc = 8 }));

                using (ObiadekGlowna okno = new ObiadekGlowna())
                {
                    okno.Show();
                    // Stan przy produkcie to ostatni krok startu okna.
                    string klucz = "p" + marchew.IdProduktu + "k" + kategoria.IdKategorii;
                    // Node keys are "p" + product id + "k" + category id; a non-null Tag on that
                    // node shows stock loading has finished.
                    Okna.Czekaj(() => okno.MagTree.Nodes.Find(klucz, true).FirstOrDefault()?.Tag != null);

                    Assert.Equal(new DateTime(2024, 3, 5), Okna.Pole<DateTimePicker>(okno, "datRobocza").Value.Date);
                    Assert.Equal("Przedszkole", Module1.aktGrupaPosilkow.NazwaGrupy);
                    TreeNode produkt = okno.MagTree.Nodes["ROOT"].Nodes["k" + kategoria.IdKategorii].Nodes.Cast<TreeNode>().Single();
                    Assert.StartsWith("Marchew", produkt.Text);
                    Assert.Contains("12,5", produkt.Text);
                    // 12.5 is the 1 March delivery alone; the 4 kg from 9 March are left out.
                    Assert.Equal(12.5m, Module1.MagObj.DajStan("p" + marchew.IdProduktu));
                }
            });
        }
    }
}
