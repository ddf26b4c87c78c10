/*
 * Drives the meal-group windows against a new podmiot per test. The tests cover adding and editing
 * groups, refusing deletion of a group that has meals, default head counts, meal definitions with
 * their percentages, links between meals of two groups, and forecast head counts by period. Child
 * dialogs are handled by Gdy: it registers an Okna.GdyOtwarte handler and starts its own timer,
 * acting only once the dialog reports it has loaded. Okna.Odpowiadaj is called before each Gdy
 * because it clears both queued answers and registered handlers. The parent button is clicked
 * afterwards, and results are checked through the server API as well as the grids.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Formy;
using ObiadekKlasyDto.Klient;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Grupy posiłków z ich posiłkami i domyślnymi ilościami jedzących, posiłki połączone,
    /// prognozowane ilości jedzących: przez okna programu.
    /// </summary>
    [Collection("Serwer")]
    public class PosilkiTests
    {
        private static T W<T>(Task<T> t) => Okna.Wykonaj(t);

        /// <summary>
        /// Gdy otworzy się okno T i spełni warunek (np. skończy wczytywanie), wykonuje akcję z
        /// własnego zegara, więc zegar Okna obsługuje okna i komunikaty otwierane przez akcję.
        /// </summary>
        private static void Gdy<T>(Func<T, bool> gotowe, Action<T> akcja) where T : Form
        {
            Okna.GdyOtwarte<T>(f => Okna.Gdy(() => gotowe(f), () => akcja(f)));
        }

        private static InfraNumericEdit Pole(Form f, string nazwa) => Okna.Pole<InfraNumericEdit>(f, nazwa);
        /// <summary>
        /// Subtracts 2 from the grid's Rows.Count; the waits compare the result with the number of
        /// stored records.
        /// </summary>
        private static int Wiersze(Form f, string siatka) => Okna.Pole<InfraFlexGrid>(f, siatka).Rows.Count - 2;

        /// <summary>
        /// Group ids are 1-based positions in the argument list, so Grupy("Dzieci", "Personel")
        /// creates ids 1 and 2.
        /// </summary>
        private static void Grupy(params string[] nazwy)
        {
            for (int i = 0; i < nazwy.Length; i++)
                W(GrupyPosilkow.Dopisz(new GrupyPosilkowDto { IdGrupy = i + 1, NazwaGrupy = nazwy[i] }));
        }

        private static void Posilek(short typ, int grupa, string nazwa) =>
            W(DefPosilkow.Dopisz(new DefPosilkowDto { Typ = typ, IdGrupy = grupa, NazwaPosilku = nazwa }));

        [Fact]
        public void GrupaDodanaIZmieniona()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                Module1.wybranoZywnosc = true;
                using (GrupyPosilkowFrm frm = new GrupyPosilkowFrm(new ParametryCntrl()))
                {
                    frm.Show();
                    // Numer nowej grupy podpowiada program (ostatni + 1); bez nazwy grupa nie jest zapisywana.
                    foreach (string nazwa in new[] { "Przedszkole", "Szkoła" })
                    {
                        // Each pass first saves with an empty name, which must raise Podaj nazwę,
                        // then fills the name and 20 children and saves again; the handler waits
                        // until the id field holds the suggested number.
                        Okna.Odpowiadaj();
                        Gdy<GrupyPosilkowDMFrm>(f => (decimal)Pole(f, "txtIdGrupy").Value > 0, f =>
                        {
                            Okna.Kliknij(f, "ZapiszBtn");
                            Okna.Pole<TextBox>(f, "txtNazwa").Text = nazwa;
                            Pole(f, "txtDzieci").Value = 20;
                            Okna.Kliknij(f, "ZapiszBtn");
                        });
                        frm.DodajBtn.PerformClick();
                        // The first pass waits for one row and the second for two; Single()
                        // confirms the empty-name warning was the only message.
                        Okna.Czekaj(() => Wiersze(frm, "dgMain") == (nazwa == "Szkoła" ? 2 : 1));
                        Assert.Contains("Podaj nazwę", Okna.Komunikaty.Single());
                    }
                    // Both groups are stored with norm N1, which the test never set, and with 20
                    // default children.
                    Assert.Equal(new[] { "1 Przedszkole N1 20", "2 Szkoła N1 20" },
                        W(GrupyPosilkow.DajWszystko()).Select(g => $"{g.IdGrupy} {g.NazwaGrupy} {g.GrupaNorm} {g.DomyslnaIloscDzieci}"));

                    Okna.Odpowiadaj();
                    // The edit dialog is treated as ready once its name field has been filled from
                    // the selected record.
                    Gdy<GrupyPosilkowDMFrm>(f => Okna.Pole<TextBox>(f, "txtNazwa").Text != "", f =>
                    {
                        // In edit mode the id field is read-only.
                        Assert.True(Pole(f, "txtIdGrupy").ReadOnly);
                        Okna.Pole<TextBox>(f, "txtNazwa").Text = "Szkoła podstawowa";
                        Okna.Pole<ComboBox>(f, "cbxGrupaNorm").SelectedValue = "N2";
                        Okna.Kliknij(f, "ZapiszBtn");
                    });
                    // Group 2 is selected in the grid before the edit dialog is opened for it.
                    Okna.Pole<InfraFlexGrid>(frm, "dgMain")._UstawNaWierszu("IdGrupy", "2");
                    frm.ZmienKatBtn.PerformClick();
                    Okna.Czekaj(() => Okna.Pole<InfraFlexGrid>(frm, "dgMain")._BiezacyRekord?["NazwaGrupy"].ToString() == "Szkoła podstawowa");
                    GrupyPosilkowDto g2 = W(GrupyPosilkow.DajObiekt(2));
                    Assert.Equal("N2", g2.GrupaNorm);
                    // Default children remain 20 because the edit did not touch them.
                    Assert.Equal(20, g2.DomyslnaIloscDzieci);
                }
            });
        }

        [Fact]
        public void GrupyZWydaniamiNieMoznaUsunac()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                Grupy("Dzieci", "Personel");
                Posilek(1, 1, "Obiad");
                // Only group 1 gets a meal row, through meal type 1; group 2 has none.
                W(Posilki.Dopisz(new PosilkiDto { DataPosilku = new DateTime(2024, 5, 6), Typ = 1, IloscDzieci = 10 }));
                using (GrupyPosilkowFrm frm = new GrupyPosilkowFrm(new ParametryCntrl()))
                {
                    frm.Show();
                    InfraFlexGrid siatka = Okna.Pole<InfraFlexGrid>(frm, "dgMain");
                    Okna.Czekaj(() => Wiersze(frm, "dgMain") == 2);
                    foreach (string id in new[] { "1", "2" })
                    {
                        // Yes answers each delete confirmation; Komunikaty is cleared on every
                        // pass.
                        Okna.Odpowiadaj(DialogResult.Yes);
                        siatka._UstawNaWierszu("IdGrupy", id);
                        frm.UsunKatBtn.PerformClick();
                        // The wait ends on a second message (refusal) or on the grid dropping to
                        // one row (deletion).
                        Okna.Czekaj(() => Okna.Komunikaty.Count == 2 || Wiersze(frm, "dgMain") == 1);
                        if (id == "1")
                            Assert.Contains("były już wydannia - usuwanie niemożliwe", Okna.Komunikaty[1]);
                    }
                    // Only group 1, the one with a meal row, remains.
                    Assert.Equal(new[] { 1 }, W(GrupyPosilkow.DajWszystko()).Select(g => g.IdGrupy));
                }
            });
        }

        /// <summary>
        /// Po zmianie ilości grupy bieżąca grupa (Module1.aktGrupaPosilkow) jest wczytywana
        /// ponownie; bez bieżącej grupy (nowy podmiot) zmiana też się udaje.
        /// </summary>
        [Fact]
        public void DomyslneIlosciJedzacychGrupy()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                Grupy("Dzieci", "Personel");
                Module1.wstepnaDefOsob = false;
                using (GrupyPosilkowFrm frm = new GrupyPosilkowFrm(new ParametryCntrl()))
                {
                    frm.Show();
                    Okna.Czekaj(() => Wiersze(frm, "dgMain") == 2);
                    foreach (int dzieci in new[] { 25, 26 })
                    {
                        // The pass with 25 runs with no current group, and the pass with 26 runs
                        // with group 1 as current, so the final 26 shows the current group was
                        // reloaded.
                        Module1.aktGrupaPosilkow = dzieci == 25 ? null : W(GrupyPosilkow.DajObiekt(1));
                        Okna.Odpowiadaj();
                        // The dialog is filled as soon as it opens: 25 or 26 children, 4 staff and
                        // the distribution 3:1.
                        Gdy<GrupyPosilkowIlosciOsobFrm>(f => true, f =>
                        {
                            Pole(f, "txtDzieci").Value = dzieci;
                            Pole(f, "txtPersonel").Value = 4;
                            Okna.Pole<TextBox>(f, "txtRozklad").Text = "3:1";
                            Okna.Kliknij(f, "ZapiszBtn");
                        });
                        Okna.Pole<InfraFlexGrid>(frm, "dgMain")._UstawNaWierszu("IdGrupy", "1");
                        frm.btnDomIlosci.PerformClick();
                        // Equals compares the boxed cell value with an int, and == true also
                        // covers a null current record.
                        Okna.Czekaj(() => Okna.Pole<InfraFlexGrid>(frm, "dgMain")._BiezacyRekord?["DomyslnaIloscDzieci"].Equals(dzieci) == true);
                        // Neither pass may show any message box.
                        Assert.Empty(Okna.Komunikaty);
                    }
                    Assert.Equal(26, Module1.aktGrupaPosilkow.DomyslnaIloscDzieci);
                    GrupyPosilkowDto g = W(GrupyPosilkow.DajObiekt(1));
                    // Others stay 0 because they were never entered.
                    Assert.Equal("26 4 0 3:1", $"{g.DomyslnaIloscDzieci} {g.DomyslnaIloscPersonelu} {g.DomyslnaIloscPozost} {g.DomyslnyRozklad}");
                    // Resets the shared static so later tests do not start with a current group.
                    Module1.aktGrupaPosilkow = null;
                }
            });
        }

        /// <summary>
        /// Lista grup → Posiłki → dwa posiłki; suma ich procentów (najwyżej 100) staje się udziałem grupy.
        /// </summary>
        [Fact]
        public void DwaPosilkiGrupySumowaneWGrupie()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                Grupy("Dzieci");
                Okna.Odpowiadaj();
                // Handles the meal-definition list opened from the groups form; a nested Gdy
                // inside it fills each add dialog.
                Gdy<DefPosilkowFrm>(f => true, lista =>
                {
                    foreach (var (nazwa, procenty) in new[] { ("Śniadanie", new[] { 25m }), ("Obiad", new[] { 80m, 35m }) })
                    {
                        // Breakfast is saved at 25%. Obiad is first tried at 80%, refused because
                        // the total would reach 105, then saved at 35%.
                        Gdy<DefPosilkowDMFrm>(f => (decimal)Pole(f, "txtTyp").Value > 0, f =>
                        {
                            Okna.Pole<TextBox>(f, "txtNazwa").Text = nazwa;
                            foreach (decimal p in procenty)
                            {
                                Pole(f, "txtProc").Value = p;
                                Okna.Kliknij(f, "ZapiszBtn");
                                // After each save, waits for either a message or the dialog
                                // closing.
                                Okna.Czekaj(() => Okna.Komunikaty.Count > 0 || !f.Visible);
                            }
                        });
                        Okna.Kliknij(lista, "DodajBtn");
                        // The list holds one row after the first add and two after the second.
                        Okna.Czekaj(() => Wiersze(lista, "dgMain") == (nazwa == "Obiad" ? 2 : 1));
                    }
                    lista.Close();
                });
                using (GrupyPosilkowFrm frm = new GrupyPosilkowFrm(new ParametryCntrl()))
                {
                    frm.Show();
                    InfraFlexGrid siatka = Okna.Pole<InfraFlexGrid>(frm, "dgMain");
                    Okna.Czekaj(() => Wiersze(frm, "dgMain") == 1);
                    // Selects row 0 before opening the meal list for that group.
                    siatka._UstawNaWierszu(0, false);
                    frm.btnPosilki.PerformClick();
                    // 25 + 35 = 60 is shown in the grid and stored on the group as 0.6.
                    Okna.Czekaj(() => siatka._BiezacyRekord?["ProcDziennegoSpoz"].Equals(60m) == true);
                }
                // The single message reports the refused total: 25 + 80 = 105.
                Assert.Contains("wyniosłaby 105", Okna.Komunikaty.Single());
                Assert.Equal(0.6m, W(GrupyPosilkow.DajObiekt(1)).ProcDziennegoSpoz);
                Assert.Equal(new[] { "1 Śniadanie 25", "2 Obiad 35" },
                    W(DefPosilkow.DajWszystkoGrupa(1)).Select(d => $"{d.Typ} {d.NazwaPosilku} {d.ProcDziennegoSpozycia:0}"));
            });
        }

        /// <summary>
        /// Połączenie obiadu dzieci z obiadem personelu; kolacja personelu jest już posiłkiem, na
        /// który wydaje się dla innego połączenia, więc nie może być posiłkiem powiązanym.
        /// </summary>
        [Fact]
        public void PolaczeniePosilkowDwochGrup()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                Grupy("Dzieci", "Personel", "Pozostali");
                Posilek(1, 1, "Obiad dzieci");
                Posilek(2, 2, "Obiad personelu");
                Posilek(3, 2, "Kolacja personelu");
                Posilek(4, 3, "Kolacja pozostałych");
                // This link ends at DateTime.MaxValue.Date, which the final check prints as
                // Bezterminowo.
                W(PosilkiPowiazane.Dopisz(new PosilkiPowiazaneDto { Typ1 = 3, IdGrupy1 = 2, Typ2 = 4, IdGrupy2 = 3, DataOd = new DateTime(2024, 1, 1), DataDo = DateTime.MaxValue.Date }));
                using (FrmDefPosilkiPolaczone lista = new FrmDefPosilkiPolaczone())
                {
                    lista.Show();
                    Okna.Czekaj(() => Wiersze(lista, "dgMain") == 1);
                    foreach (short typ2 in new short[] { 2, 3 })
                    {
                        // The pass with meal 2 is saved; the pass with meal 3 is refused because
                        // meal 3 already belongs to the existing link.
                        Okna.Odpowiadaj();
                        // The dialog is ready when the group combo lists all three groups.
                        Gdy<FrmDefPosilkowPolaczonychDM>(f => Okna.Pole<ComboBox>(f, "cbxGrupaPosilkow").Items.Count == 3, f =>
                        {
                            ComboBox posilek2 = Okna.Pole<ComboBox>(f, "cbxPosilek2");
                            Okna.Pole<ComboBox>(f, "cbxGrupaPosilkow").SelectedValue = 1;
                            // Grupy powiązane to grupy o wyższym numerze.
                            Okna.Czekaj(() => Okna.Pole<ComboBox>(f, "cbxPosilek").Items.Count == 1 && Okna.Pole<ComboBox>(f, "cbxGrupyPosilkow2").Items.Count == 2);
                            Okna.Pole<ComboBox>(f, "cbxGrupyPosilkow2").SelectedValue = 2;
                            // Posiłek już powiązany (2) znika z listy posiłków powiązanych.
                            Okna.Czekaj(() => posilek2.Items.Count == (typ2 == 2 ? 2 : 1));
                            posilek2.SelectedValue = typ2;
                            Okna.Kliknij(f, "btnOK");
                            Okna.Czekaj(() => Okna.Komunikaty.Count > 0 || !f.Visible);
                            // If a message kept the dialog open, btnExit closes it so the next
                            // pass starts with no dialog open.
                            if (f.Visible)
                                Okna.Kliknij(f, "btnExit");
                        });
                        Okna.Kliknij(lista, "DodajBtn");
                        // Waits until no link dialog remains open before the next pass.
                        Okna.Czekaj(() => !Application.OpenForms.OfType<FrmDefPosilkowPolaczonychDM>().Any());
                    }
                    Assert.Contains("już jest wykorzystany w innym połączeniu", Okna.Komunikaty.Single());
                    Okna.Czekaj(() => Wiersze(lista, "dgMain") == 2);
                    // The new link is expected to start today with no end date; the strings are
                    // sorted so the comparison does not depend on API order.
                    Assert.Equal(new[] { "1/1-2/2 " + DateTime.Today.ToString("yyyy-MM-dd") + " Bezterminowo", "3/2-4/3 2024-01-01 Bezterminowo" },
                        W(CallObiadekApi.PosilkiPowiazaneDajWszystko()).Select(p => $"{p.Typ1}/{p.IdGrupy1}-{p.Typ2}/{p.IdGrupy2} {p.DataOd:yyyy-MM-dd} "
                            + (p.DataDo == DateTime.MaxValue.Date ? "Bezterminowo" : "?")).OrderBy(s => s));
                    // Grid cell [3, "Posilek2"] must show the name of linked meal type 2.
                    Assert.Equal("Obiad personelu", Okna.Pole<InfraFlexGrid>(lista, "dgMain")[3, "Posilek2"]);
                }
            });
        }

        [Fact]
        public void PrognozaIlosciJedzacychGrupyWOkresie()
        {
            Okna.Uruchom(() =>
            {
                SerwerFixture.NowyPodmiot();
                Grupy("Dzieci", "Personel");
                using (FrmPrognozowaneIlosciJedzacych frm = new FrmPrognozowaneIlosciJedzacych(new ParametryCntrl(), new GlownaCntrl()))
                {
                    frm.Show();
                    Okna.Odpowiadaj();
                    Okna.Czekaj(() => Okna.Pole<ComboBox>(frm, "cbxGrupa").Items.Count == 2);
                    // Forecasts are entered for group 2.
                    Okna.Pole<ComboBox>(frm, "cbxGrupa").SelectedValue = 2;
                    // Drugi okres zachodzi na pierwszy i nie jest zapisywany; trzeci jest.
                    foreach (var (od, @do, dzieci) in new[] { ("2024-09-01", "2024-12-20", 30), ("2024-12-01", "2025-01-31", 29), ("2025-01-02", "2025-06-30", 28) })
                    {
                        // The first period is saved, the second overlaps it and is refused with a
                        // message, and the third starts after the first ends and is saved.
                        Okna.Pole<InfraDateEdit>(frm, "dtpOd").Value = DateTime.Parse(od);
                        Okna.Pole<InfraDateEdit>(frm, "dtpDo").Value = DateTime.Parse(@do);
                        Pole(frm, "txtDzieci").Value = dzieci;
                        Pole(frm, "txtPersonel").Value = 5;
                        Okna.Kliknij(frm, "ZapiszBtn");
                        // Messages accumulate because Odpowiadaj is not called again: rows are 1,
                        // 1, 2 and messages 0, 1, 1 after each save.
                        Okna.Czekaj(() => Wiersze(frm, "dgOkresy") == (dzieci == 28 ? 2 : 1) && Okna.Komunikaty.Count == (dzieci == 30 ? 0 : 1));
                    }
                    Assert.Contains("Okres zachodzi na okres 2024-09-01 - 2024-12-20", Okna.Komunikaty.Single());
                    Assert.Equal(new[] { "2024-09-01 2024-12-20 30 5", "2025-01-02 2025-06-30 28 5" },
                        W(CallObiadekApi.DefOsobNaPosilkachDajWszystkoDlaGrupyPosilkow(2)).Select(o => $"{o.DataOd:yyyy-MM-dd} {o.DataDo:yyyy-MM-dd} {o.IloscDzieci} {o.IloscPersonelu}"));
                    // Group 1 receives no periods.
                    Assert.Empty(W(CallObiadekApi.DefOsobNaPosilkachDajWszystkoDlaGrupyPosilkow(1)));

                    // Okres wybrany w siatce wraca do pól.
                    Okna.Pole<InfraFlexGrid>(frm, "dgOkresy")._UstawNaWierszu(0, false);
                    // Selecting row 0 loads the first period back into the fields: 30 children and
                    // its end date.
                    Assert.Equal(30m, Pole(frm, "txtDzieci").Value);
                    Assert.Equal(new DateTime(2024, 12, 20), Okna.Pole<InfraDateEdit>(frm, "dtpDo").Value);
                }
            });
        }
    }
}
