/*
 * Lets the user define a link between a meal from one meal group and a meal from a later group,
 * with a validity period, and saves it through the API. On show it loads the groups; when editing
 * it also loads both meal lists, locks both group boxes and fills dates and selections from
 * posilkiPowiazaneDto. Picking the first group reloads its meals, narrows the second group list to
 * higher group ids, then reloads the second meal list by calling the second handler directly. The
 * start flag keeps both selection handlers idle while lists are filled in code, and OK validates,
 * builds a new DTO and adds it or replaces the old link.
 */
using System;
using ObiadekKlasyDto.Klient;
using System.Windows.Forms;

namespace Obiadek43
{
    public partial class FrmDefPosilkowPolaczonychDM : Form
    {
        /// <summary>
        /// Set by the constructor: true adds a new link with all checks, false edits the link held
        /// in posilkiPowiazaneDto.
        /// </summary>
        bool nowy;
        /// <summary>
        /// Starts true so selection changes raised while binding and preloading do not trigger
        /// reloads; cleared once Shown has loaded its data.
        /// </summary>
        private bool start = true;
        /// <summary>
        /// When editing, must be set by the caller before the form is shown, since Shown and
        /// btnOK_Click read it without a null check.
        /// </summary>
        public PosilkiPowiazaneDto posilkiPowiazaneDto;

        public FrmDefPosilkowPolaczonychDM(bool pNowy)
        {
            InitializeComponent();
            nowy = pNowy;
        }

        private async void FrmDefPosilkowPolaczonychDM_Shown(object sender, EventArgs e)
        {
            GrupyPosilkowDto[] grupyPosilkows = await GrupyPosilkow.DajWszystkoBezInwentaryzacji();
            Pomoc.ConvertToDataSet(grupyPosilkows, dsGrupyDefPosilkow, "GrupyPosilkow");
            // Leaves the first group unselected; start is still true here, so the handler returns
            // without loading meals.
            cbxGrupaPosilkow.SelectedIndex = -1;

            start = false;
            if (nowy)
            {
                dtpDataOd.Value = DateTime.Today;
            }
            else
            {
               

                // Raised again so that setting the selected values below does not run the
                // handlers, which would reload and filter the lists.
                start = true;
                DefPosilkowDto[] dp = await DefPosilkow.DajWszystkoGrupa(posilkiPowiazaneDto.IdGrupy1);
                dsGrupyDefPosilkow.DefPosilkow.Clear();
                Pomoc.ConvertToDataSet(dp, dsGrupyDefPosilkow, "DefPosilkow");

                GrupyPosilkowDto[] grupyPosilkow2 = await GrupyPosilkow.DajWszystkoBezInwentaryzacji();
                Pomoc.ConvertToDataSet(grupyPosilkow2, dsGrupyDefPosilkow, "GrupyPosilkow2");

                DefPosilkowDto[] dp2 = await DefPosilkow.DajWszystkoGrupa(posilkiPowiazaneDto.IdGrupy2);
                dsGrupyDefPosilkow.DefPosilkow2.Clear();
                Pomoc.ConvertToDataSet(dp2, dsGrupyDefPosilkow, "DefPosilkow2");

                // Groups and meals of an existing link cannot be changed here; only the dates can.
                groupBox1.Enabled = false;
                groupBox2.Enabled = false;

                dtpDataOd.Value = posilkiPowiazaneDto.DataOd;
                // The date of DateTime.MaxValue is how an open-ended link is stored (see
                // btnOK_Click), so in that case the end-date box stays empty and shows
                // Bezterminowo.
                if (posilkiPowiazaneDto.DataDo != null && posilkiPowiazaneDto.DataDo.Value.Date != DateTime.MaxValue.Date)
                {
                    dtpDataDo.Value = posilkiPowiazaneDto.DataDo.Value;
                }

                // Both meal lists were loaded from IdGrupy1 and IdGrupy2 above, so Typ1 and Typ2
                // can be found in them.
                cbxGrupaPosilkow.SelectedValue = posilkiPowiazaneDto.IdGrupy1;
                cbxGrupyPosilkow2.SelectedValue = posilkiPowiazaneDto.IdGrupy2;
                cbxPosilek.SelectedValue = posilkiPowiazaneDto.Typ1;
                cbxPosilek2.SelectedValue = posilkiPowiazaneDto.Typ2;

                start = false;
            }
            
        }

        private async void cbxGrupaPosilkow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (start) return;
            // Any failure, such as a null SelectedValue when nothing is selected, is swallowed and
            // leaves the lists as they stand.
            try
            {
                dsGrupyDefPosilkow.DefPosilkow.Clear();
                GrupyPosilkowDto grupaPosilkow = await GrupyPosilkow.DajObiekt(int.Parse(cbxGrupaPosilkow.SelectedValue.ToString()));
                DefPosilkowDto[] dp = await DefPosilkow.DajWszystkoGrupa(grupaPosilkow.IdGrupy);

                dsGrupyDefPosilkow.DefPosilkow.Clear();
                Pomoc.ConvertToDataSet(dp, dsGrupyDefPosilkow, "DefPosilkow");

                // Walks rows backwards so removing one does not shift rows still to be visited. A
                // meal is removed when a link returned for its Typ, checked from the second entry
                // on, has that Typ as Typ1.
                for (int i = dsGrupyDefPosilkow.DefPosilkow.Rows.Count - 1; i >= 0; i--)
                {
                    GrupyDefPosilkow.DefPosilkowRow dpr = dsGrupyDefPosilkow.DefPosilkow[i];
                    
                    PosilkiPowiazaneDto[] pp = await PosilkiPowiazane.DajPowiazaniaDoPosilkuDto(dpr.Typ);

                    if (pp != null && pp.Length > 0)
                    {
                        bool jest = false;
                        for (int j = 1; j < pp.Length && !jest; j++)
                        {
                            jest = pp[j].Typ1 == dpr.Typ;
                        }

                        if (jest)
                            dsGrupyDefPosilkow.DefPosilkow.RemoveDefPosilkowRow(dpr);

                    }
                }

                dsGrupyDefPosilkow.GrupyPosilkow2.Clear();
                GrupyPosilkowDto[] grupyPosilkows = await GrupyPosilkow.DajWszystkoBezInwentaryzacji();
                Pomoc.ConvertToDataSet(grupyPosilkows, dsGrupyDefPosilkow, "GrupyPosilkow2");

                // Keeps only groups with a higher id than the first group; for example with group
                // 3 chosen, groups 1, 2 and 3 are dropped and 5 stays. btnOK_Click enforces the
                // same order for new links.
                for (int i = dsGrupyDefPosilkow.GrupyPosilkow2.Rows.Count - 1; i >= 0; i--)
                {
                    GrupyDefPosilkow.GrupyPosilkow2Row w = (GrupyDefPosilkow.GrupyPosilkow2Row)dsGrupyDefPosilkow.GrupyPosilkow2.Rows[i];
                    if (w.IdGrupy <= grupaPosilkow.IdGrupy)
                        dsGrupyDefPosilkow.GrupyPosilkow2.RemoveGrupyPosilkow2Row(w);
                }

                // Reloads the second meal list for whatever group the rebuilt list now selects.
                cbxGrupyPosilkow2_SelectedIndexChanged(null, null);
            }
            catch { }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private async void cbxGrupyPosilkow2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (start) return;
            try
            {
                GrupyPosilkowDto grupaPosilkow = await GrupyPosilkow.DajObiekt(int.Parse(cbxGrupyPosilkow2.SelectedValue.ToString()));
                DefPosilkowDto[] dp = await DefPosilkow.DajWszystkoGrupa(grupaPosilkow.IdGrupy);
                // A call for a group no longer selected (the group list was rebuilt meanwhile)
                // must not replace the meals of the selected one.
                if (!grupaPosilkow.IdGrupy.Equals(cbxGrupyPosilkow2.SelectedValue)) return;

                dsGrupyDefPosilkow.DefPosilkow2.Clear();
                Pomoc.ConvertToDataSet(dp, dsGrupyDefPosilkow, "DefPosilkow2");

                // Same backward filtering as for the first meal list, applied to the linked meals.
                for (int i = dsGrupyDefPosilkow.DefPosilkow2.Rows.Count - 1; i >= 0; i--)
                {
                    GrupyDefPosilkow.DefPosilkow2Row dpr = dsGrupyDefPosilkow.DefPosilkow2[i];
                    PosilkiPowiazaneDto[] pp = await PosilkiPowiazane.DajPowiazaniaDoPosilkuDto(dpr.Typ);
                    if (pp != null && pp.Length > 0)
                    {
                        bool jest = false;
                        for (int j = 1; j < pp.Length && !jest; j++)
                        {
                            jest = pp[j].Typ1 == dpr.Typ;
                        }

                        if (jest)
                            dsGrupyDefPosilkow.DefPosilkow2.RemoveDefPosilkow2Row(dpr);

                    }
                }
            }
            catch { }
        }

        private async void btnOK_Click(object sender, EventArgs e)
        {
            // Each selection is looked up again through the API; an empty combo gives null, which
            // the checks below turn into a message.
            GrupyPosilkowDto grupaPosilkow1 = cbxGrupaPosilkow.SelectedValue == null ? null : await GrupyPosilkow.DajObiekt(int.Parse(cbxGrupaPosilkow.SelectedValue.ToString()));
            GrupyPosilkowDto grupaPosilkow2 = cbxGrupyPosilkow2.SelectedValue == null ? null : await GrupyPosilkow.DajObiekt(int.Parse(cbxGrupyPosilkow2.SelectedValue.ToString()));
            DefPosilkowDto defPosilkow1 = cbxPosilek.SelectedValue == null ? null : await DefPosilkow.DajObiekt(int.Parse(cbxPosilek.SelectedValue.ToString()));
            DefPosilkowDto defPosilkow2 = cbxPosilek2.SelectedValue == null ? null : await DefPosilkow.DajObiekt(int.Parse(cbxPosilek2.SelectedValue.ToString()));

            if (nowy)
            {
                // These checks run only for a new link; an edited link keeps its locked groups and
                // meals.
                if (grupaPosilkow1 == null || grupaPosilkow1.IdGrupy == 0)
                {
                    MessageBox.Show("Wybierz grupę posiłków", "błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (grupaPosilkow2 == null || grupaPosilkow2.IdGrupy == 0)
                {
                    MessageBox.Show("Wybierz grupę posiłków", "błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (defPosilkow1 == null || defPosilkow1.IdGrupy.Value == 0)
                {
                    MessageBox.Show("Wybierz Posiłek", "błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (defPosilkow2 == null || defPosilkow2.IdGrupy.Value == 0)
                {
                    MessageBox.Show("Wybierz posiłek", "błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The linked group must have a strictly higher id than the group issued from;
                // equal groups are rejected too.
                if (grupaPosilkow1.IdGrupy >= grupaPosilkow2.IdGrupy)
                {
                    MessageBox.Show("Grupa posiłków powiązanych musi być większa od grupy posiłków na którą wydajemy z magazynu", "błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                bool blad = false;

                // Rejects the chosen linked meal if any existing link already uses it on either
                // side.
                PosilkiPowiazaneDto[] pp = await CallObiadekApi.PosilkiPowiazaneDajWszystko();
                for (int i = 0; i < pp.Length && !blad; i++)
                {
                    blad = pp[i].Typ1 == defPosilkow2.Typ || pp[i].Typ2 == defPosilkow2.Typ;
                }

                if (blad)
                {
                    MessageBox.Show("Wybrany posiłek już jest wykorzystany w innym połączeniu jako posiłek powiązany", "błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                
            }

            DateTime dataOd = dtpDataOd.Value;
            if (dataOd == null)
            {
                MessageBox.Show("Brak daty obowiązywnia OD", "błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // DataOd keeps only the date part; Oper is fixed and DataCzas records the moment of
            // saving.
            PosilkiPowiazaneDto posilkiPowiazaneDtoNew = new PosilkiPowiazaneDto()
            {
                Podmiot = Module1.podmiot,
                Typ1 = defPosilkow1.Typ,
                IdGrupy1 = grupaPosilkow1.IdGrupy,
                Typ2 = defPosilkow2.Typ,
                IdGrupy2 = grupaPosilkow2.IdGrupy,
                DataOd = dtpDataOd.Value.Date,
                Oper = "Obiadek",
                DataCzas = DateTime.Now
            };

            DateTime? dataDo = dtpDataDo.Value;
            // An end day after the start day is stored as its date; no end day, or one not after
            // the start, becomes the date of DateTime.MaxValue, which Shown reads back as
            // open-ended.
            if (dtpDataDo.Value != null && dtpDataDo.Value.Date > dtpDataOd.Value.Date)
            {
                posilkiPowiazaneDtoNew.DataDo = dtpDataDo.Value.Date;
            }
            else
                posilkiPowiazaneDtoNew.DataDo = DateTime.MaxValue.Date;

            if (nowy)
            {
                await CallObiadekApi.PosilkiPowiazaneDopisz(posilkiPowiazaneDtoNew);
            }
            else
            {
                // Editing replaces the link: the old pair, identified by the original Typ1 and
                // Typ2, is removed first, then the new DTO is added.
                await CallObiadekApi.PosilkiPowiazaneUsun(posilkiPowiazaneDto.Typ1, posilkiPowiazaneDto.Typ2);
                await CallObiadekApi.PosilkiPowiazaneDopisz(posilkiPowiazaneDtoNew);
            }

            Close();
        }
    }
}
