/*
 * Opens the modal dialogs for meal groups, their meal definitions, combined meals and forecast
 * diner counts. It also loads meal groups, norm groups and a group's meal definitions from static
 * data classes into named DataSet tables. The group add and change dialogs receive this
 * controller, and the group each dialog returns is kept in grupaPosilkow as well as handed back to
 * the caller.
 */
using Infralib;
using Narzedzia;
using ObiadekKlasyDto.Klient;
using ObiadekKlasyDto.Klient.Data;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace Obiadek43
{
    class ParametryCntrl
    {
        /// <summary>
        /// Group returned by the last DodajGrupePosilkow or ZmienGrupePosilkow call, replaced on
        /// each call.
        /// </summary>
        public GrupyPosilkowDto grupaPosilkow = null;
        public GrupyNorm grupaNorm = null;

        public void PokazGrupy()
        {
            // The form gets this controller, so its actions route back through these methods.
            using (GrupyPosilkowFrm frm = new GrupyPosilkowFrm(this))
            {
                frm.ShowDialog();
            }
        }

        public void PokazDefOsobNaPosilkach(GlownaCntrl pGlownaCntrl)
        {
            using (FrmPrognozowaneIlosciJedzacych frm = new FrmPrognozowaneIlosciJedzacych(this, pGlownaCntrl))
            {
                frm.ShowDialog();
            }
        }

        public void PokazPosilkiPolaczone(System.Windows.Forms.IWin32Window okno)
        {
            using (FrmDefPosilkiPolaczone f = new FrmDefPosilkiPolaczone())
            {
                f.ShowDialog(okno);
            }
        }


        public GrupyPosilkowDto ZmienGrupePosilkow(GrupyPosilkowDto pGrupaPosilkow, System.Windows.Forms.IWin32Window okno)
        {
            using (GrupyPosilkowDMFrm frm = new GrupyPosilkowDMFrm(this))
            {
                // The form's result is stored in the field before it is returned, so holders of
                // this controller see the same group.
                grupaPosilkow = frm.Zmien(pGrupaPosilkow, okno);
                return grupaPosilkow;
            }
        }

        public GrupyPosilkowDto DodajGrupePosilkow(System.Windows.Forms.IWin32Window okno)
        {
            using (GrupyPosilkowDMFrm frm = new GrupyPosilkowDMFrm(this))
            {
                grupaPosilkow = frm.Dodaj(okno);
                return grupaPosilkow;
            }
        }

        public async Task UsunGrupePosilkow(GrupyPosilkowDto pGrupaPosilkow)
        {
            await GrupyPosilkow.Usun(pGrupaPosilkow);
        }

        public async Task UsunPosilek( GrupyPosilkowDto pGrupaPosilkow, DefPosilkowDto pPosilek)
        {
            await DefPosilkow.Usun(pPosilek);
        }

        public async Task DajGrupyPosilkow(DataSet ds)
        {
            // The table does not exist before the first load; after that its rows are cleared so a
            // reload refills it from scratch.
            if (ds.Tables.Contains("GrupyPosilkow")) ds.Tables["GrupyPosilkow"].Clear();

            GrupyPosilkowDto[] grupy =
                              await GrupyPosilkow.DajWszystkoBezInwentaryzacji();

            Pomoc.ConvertToDataSet(grupy, ds, "GrupyPosilkow");
        
        }

        public async Task DajGrupyNorm(DataSet ds)
        {
            GrupyNormDto[] wynik = await GrupyNorm.DajWszystko();
            Pomoc.ConvertToDataSet(wynik, ds, "GrupyNorm");
        }

        public async Task<int> DajOstatniNastepnyGrupyPosilkow()
        {
            // The next group number is the last number plus one, so a last number of 7 gives 8.
            return await GrupyPosilkow.DajOstatniNumerGrupy() + 1;
        }

        public async Task DajDefPosilkow(int pIdGrupy, DataSet ds)
        {
            // As with groups, old rows are cleared so the table holds only the definitions of the
            // requested group.
            if (ds.Tables.Contains("DefPosilkow")) ds.Tables["DefPosilkow"].Clear();

            DefPosilkowDto[] dp = await DefPosilkow.DajWszystkoGrupa(pIdGrupy);
            Pomoc.ConvertToDataSet(dp, ds, "DefPosilkow");
        }

        public void PosilkiGrupyPosilkow(GrupyPosilkowDto pGrupaPosilkow, System.Windows.Forms.IWin32Window okno)
        {
            using (DefPosilkowFrm frm = new DefPosilkowFrm(pGrupaPosilkow,this))
            {
                frm.ShowDialog(okno);
            }
        }

        public async Task IlosciGrupyPosilkow(GrupyPosilkowDto pGrupaPosilkow, System.Windows.Forms.IWin32Window okno)
        {
            using (GrupyPosilkowIlosciOsobFrm frm = new GrupyPosilkowIlosciOsobFrm(false, pGrupaPosilkow, null))
            {
                frm.ShowDialog(okno);
            }

            // After the dialog closes, the current group is fetched again by its id so
            // Module1.aktGrupaPosilkow reflects changes made in the dialog. This is skipped when
            // no group is current.
            GrupyPosilkowDto gpn = Module1.aktGrupaPosilkow;

            if (gpn != null)
                Module1.aktGrupaPosilkow = await GrupyPosilkow.DajObiekt(gpn.IdGrupy);
        }


        public DefPosilkowDto DodajDefPosilku(GrupyPosilkowDto pGrupaPosilkow, System.Windows.Forms.IWin32Window okno)
        {
            using (DefPosilkowDMFrm frm = new DefPosilkowDMFrm(pGrupaPosilkow))
            {
                // The value is taken from the dialog before the using block disposes the form.
                return frm.Dodaj(okno);
            }
        }

        public DefPosilkowDto ZmienDefPosilkow(GrupyPosilkowDto pGrupaPosilkow, DefPosilkowDto ent, System.Windows.Forms.IWin32Window okno)
        {           
            using (DefPosilkowDMFrm frm = new DefPosilkowDMFrm(pGrupaPosilkow))
            {
                return frm.Zmien(ent, okno); 
            }
        }
    }
}
