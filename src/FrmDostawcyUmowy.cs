/*
 * A Windows Forms window lists framework agreements with suppliers for the year of
 * Module1.BIEZACA_DATA, and lets the user add, edit or delete them. When the window is shown, it
 * fills the read-only year box and calls DajDane. DajDane loads all agreements and suppliers,
 * keeps those that belong to that year, fills in the supplier names and binds the result to the
 * grid. Each button handler works through FrmDostawcyUmowyDM or UmowyRamowe.Usun. It then reloads
 * through DajDane and tries to put the cursor back on the affected row or the earlier position.
 */
using Infra.Formy;
using Narzedzia;
using ObiadekKlasyDto.Klient;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Obiadek43
{
  public class FrmDostawcyUmowy : Form
  {
    private GlownaCntrl glownaCntrl;

    private DostawcyCntrl cntrl;

    private IContainer components = null;

    private Panel panel1;

    private LoadingCircle loadingCircle;

    private Panel panel2;

    private TextBox tbxRok;

    private InfraFlexGrid grid;

    private Label label1;

    private Label label2;

    public Button DodajDostBtn;

    public Button UsunDostBtn;

    public Button ZmienDostBtn;

    private Label label3;

    internal FrmDostawcyUmowy(DostawcyCntrl pDostawcyCntrl, GlownaCntrl pGlownaCntrl)
    {
      this.InitializeComponent();
      this.cntrl = pDostawcyCntrl;
      this.glownaCntrl = pGlownaCntrl;
    }

    private async void FrmDostawcyUmowy_Shown(object sender, EventArgs e)
    {
      this.tbxRok.Text = Module1.BIEZACA_DATA.Year.ToString();
      await this.DajDane();
    }

    private async System.Threading.Tasks.Task DajDane()
    {
      this.loadingCircle.Visible = true;
      this.loadingCircle.Active = true;
      UmowyRamoweDto[] wszystkie = await UmowyRamowe.DajWszystko();
      // Keeps only agreements that have a supplier and fall wholly inside the year. For year 2024,
      // one running 2024-03-01 to 2024-11-30 is kept, while one running 2023-12-01 to 2024-06-30
      // is dropped because it starts before 1 January.
      UmowyRamoweDto[] umowy = (from x in wszystkie
                                where x.IdentDostawcy.HasValue && x.DataOd >= new DateTime(Module1.BIEZACA_DATA.Year, 1, 1) && x.DataDo <= new DateTime(Module1.BIEZACA_DATA.Year, 12, 31)
                                select x).ToArray();
      DostawcyDto[] dosty = await Dostawcy.DajWszystko();
      for (int j = 0; j < umowy.Length; j = j + 1)
      {
        UmowyRamoweDto umowa = umowy[j];
        // Copies the name of the first supplier whose IdentDostawcy matches. NazwaSkr becomes null
        // if no supplier matches.
        umowa.NazwaSkr = (from x in dosty
                          where x.IdentDostawcy == umowa.IdentDostawcy
                          select x).FirstOrDefault()?.Nazwa;
      }
      this.grid.DataSource = new ObjectBindingList<UmowyRamoweDto>(umowy);
      this.loadingCircle.Active = false;
      this.loadingCircle.Visible = false;
    }

    private async void DodajDostBtn_Click(object sender, EventArgs e)
    {
      // Remembers the cursor row so it can be restored once DajDane has rebound the grid. If that
      // index is no longer valid, the catch moves the cursor to the last row.
      int poz = this.grid.Row;
      using (FrmDostawcyUmowyDM frm = new FrmDostawcyUmowyDM(true, null))
      {
        frm.ShowDialog(this);
      }
      await this.DajDane();
      this.grid.Select();
      try
      {
        this.grid.Row = poz;
      }
      catch (Exception)
      {
        this.grid.Row = this.grid.Rows.Count - 1;
      }
    }

    private async void ZmienDostBtn_Click(object sender, EventArgs e)
    {
      // The grid has two fixed header rows (Rows.Fixed = 2), so a Row below 2 means no agreement
      // is selected.
      if (this.grid.Row < 2)
      {
        MessageBox.Show("Wybierz pozycję do edycji.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      int poz = this.grid.Row;
      // Fetches the agreement again by IdUmowy instead of handing the dialog the object bound to
      // the grid row.
      UmowyRamoweDto umowa = await UmowyRamowe.DajObiekt((this.grid.Rows[this.grid.Row].DataSource as UmowyRamoweDto).IdUmowy);
      using (FrmDostawcyUmowyDM frm = new FrmDostawcyUmowyDM(false, umowa))
      {
        frm.ShowDialog(this);
        // Reads the dialog's agreement so its IdUmowy can be found again after the reload.
        umowa = frm.umowa;
      }
      await this.DajDane();
      this.grid.Select();
      try
      {
        // Seeks the row whose IdUmowy column holds this agreement. If that throws, the cursor
        // falls back to the remembered row, and then to the last row.
        this.grid._UstawNaWierszu(new string[]
        {
                    "IdUmowy",
                    umowa.IdUmowy
        });
      }
      catch (Exception)
      {
        try
        {
          this.grid.Row = poz;
        }
        catch (Exception)
        {
          this.grid.Row = this.grid.Rows.Count - 1;
        }
      }
    }

    private async void UsunDostBtn_Click(object sender, EventArgs e)
    {
      if (this.grid.Row < 2)
      {
        MessageBox.Show("Wybierz pozycję do usunięcia.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      int poz = this.grid.Row;
      UmowyRamoweDto umowa = await UmowyRamowe.DajObiekt((this.grid.Rows[this.grid.Row].DataSource as UmowyRamoweDto).IdUmowy);
      // Answering No leaves the agreement and the grid untouched.
      if (MessageBox.Show("Czy na pewno chcesz usunąć umowę " + umowa.IdUmowy + "?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
      {
        return;
      }
      await UmowyRamowe.Usun(umowa);
      await this.DajDane();
      this.grid.Select();
      try
      {
        this.grid._UstawNaWierszu(new string[]
        {
                    "IdUmowy",
                    umowa.IdUmowy
        });
      }
      catch (Exception)
      {
        try
        {
          this.grid.Row = poz;
        }
        catch (Exception)
        {
          this.grid.Row = this.grid.Rows.Count - 1;
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The grid is added to Controls before both panels, so the panels dock first to the bottom and
    /// top, and the grid fills the space left between them.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDostawcyUmowy));
      this.panel1 = new Panel();
      this.DodajDostBtn = new Button();
      this.UsunDostBtn = new Button();
      this.ZmienDostBtn = new Button();
      this.loadingCircle = new LoadingCircle();
      this.panel2 = new Panel();
      this.label3 = new Label();
      this.label2 = new Label();
      this.tbxRok = new TextBox();
      this.label1 = new Label();
      this.grid = new InfraFlexGrid();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.grid.BeginInit();
      base.SuspendLayout();
      this.panel1.BackColor = Color.LightCyan;
      this.panel1.BorderStyle = BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.DodajDostBtn);
      this.panel1.Controls.Add(this.UsunDostBtn);
      this.panel1.Controls.Add(this.ZmienDostBtn);
      this.panel1.Controls.Add(this.loadingCircle);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new Point(0, 522);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(1018, 65);
      this.panel1.TabIndex = 1;
      this.DodajDostBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.DodajDostBtn.BackColor = SystemColors.Control;
      this.DodajDostBtn.ForeColor = SystemColors.ControlText;
      this.DodajDostBtn.Image = (Image)resources.GetObject("DodajDostBtn.Image");
      this.DodajDostBtn.ImageAlign = ContentAlignment.MiddleLeft;
      this.DodajDostBtn.Location = new Point(681, 21);
      this.DodajDostBtn.Name = "DodajDostBtn";
      this.DodajDostBtn.Size = new Size(98, 30);
      this.DodajDostBtn.TabIndex = 33;
      this.DodajDostBtn.TabStop = false;
      this.DodajDostBtn.Text = "Dopisz";
      this.DodajDostBtn.TextAlign = ContentAlignment.MiddleRight;
      this.DodajDostBtn.UseVisualStyleBackColor = false;
      this.DodajDostBtn.Click += new EventHandler(this.DodajDostBtn_Click);
      this.UsunDostBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.UsunDostBtn.BackColor = SystemColors.Control;
      this.UsunDostBtn.ForeColor = SystemColors.ControlText;
      this.UsunDostBtn.Image = (Image)resources.GetObject("UsunDostBtn.Image");
      this.UsunDostBtn.ImageAlign = ContentAlignment.MiddleLeft;
      this.UsunDostBtn.Location = new Point(889, 21);
      this.UsunDostBtn.Name = "UsunDostBtn";
      this.UsunDostBtn.Size = new Size(109, 30);
      this.UsunDostBtn.TabIndex = 32;
      this.UsunDostBtn.TabStop = false;
      this.UsunDostBtn.Text = "Usuń";
      this.UsunDostBtn.TextAlign = ContentAlignment.MiddleRight;
      this.UsunDostBtn.UseVisualStyleBackColor = false;
      this.UsunDostBtn.Click += new EventHandler(this.UsunDostBtn_Click);
      this.ZmienDostBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
      this.ZmienDostBtn.BackColor = SystemColors.Control;
      this.ZmienDostBtn.ForeColor = SystemColors.ControlText;
      this.ZmienDostBtn.Image = (Image)resources.GetObject("ZmienDostBtn.Image");
      this.ZmienDostBtn.ImageAlign = ContentAlignment.MiddleLeft;
      this.ZmienDostBtn.Location = new Point(785, 21);
      this.ZmienDostBtn.Name = "ZmienDostBtn";
      this.ZmienDostBtn.Size = new Size(98, 30);
      this.ZmienDostBtn.TabIndex = 31;
      this.ZmienDostBtn.TabStop = false;
      this.ZmienDostBtn.Text = "Edycja";
      this.ZmienDostBtn.TextAlign = ContentAlignment.MiddleRight;
      this.ZmienDostBtn.UseVisualStyleBackColor = false;
      this.ZmienDostBtn.Click += new EventHandler(this.ZmienDostBtn_Click);
      this.loadingCircle.Active = false;
      this.loadingCircle.Color = Color.DarkOrange;
      this.loadingCircle.InnerCircleRadius = 5;
      this.loadingCircle.Location = new Point(314, 1);
      this.loadingCircle.Name = "loadingCircle";
      this.loadingCircle.NumberSpoke = 18;
      this.loadingCircle.OuterCircleRadius = 24;
      this.loadingCircle.RotationSpeed = 100;
      this.loadingCircle.Size = new Size(109, 62);
      this.loadingCircle.SpokeThickness = 2;
      this.loadingCircle.TabIndex = 30;
      this.loadingCircle.Text = "loadingCircle1";
      this.loadingCircle.Visible = false;
      this.panel2.BackColor = Color.FromArgb(200, 230, 230);
      this.panel2.Controls.Add(this.label3);
      this.panel2.Controls.Add(this.label2);
      this.panel2.Controls.Add(this.tbxRok);
      this.panel2.Controls.Add(this.label1);
      this.panel2.Dock = DockStyle.Top;
      this.panel2.Location = new Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(1018, 195);
      this.panel2.TabIndex = 2;
      this.label2.AutoSize = true;
      this.label2.Location = new Point(367, 16);
      this.label2.Name = "label2";
      this.label2.Size = new Size(38, 18);
      this.label2.TabIndex = 2;
      this.label2.Text = "roku";
      this.tbxRok.Location = new Point(296, 13);
      this.tbxRok.MaxLength = 4;
      this.tbxRok.Name = "tbxRok";
      this.tbxRok.ReadOnly = true;
      this.tbxRok.Size = new Size(65, 24);
      this.tbxRok.TabIndex = 1;
      this.label1.AutoSize = true;
      this.label1.Location = new Point(48, 16);
      this.label1.Name = "label1";
      this.label1.Size = new Size(242, 18);
      this.label1.TabIndex = 0;
      this.label1.Text = "Umowy podpisane z dostawcami w";
      this.grid.AutoSearchDelay = 5.0;
      this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
      this.grid.Dock = DockStyle.Fill;
      this.grid.FiltrIgnorujKolumne = null;
      this.grid.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
      this.grid.Location = new Point(0, 195);
      this.grid.Name = "grid";
      this.grid.OriginalFilter = "";
      this.grid.Rows.Count = 2;
      this.grid.Rows.DefaultSize = 21;
      this.grid.Rows.Fixed = 2;
      this.grid.Size = new Size(1018, 327);
      this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
      this.grid.TabIndex = 3;
      this.label3.ForeColor = Color.Navy;
      this.label3.Location = new Point(22, 47);
      this.label3.Name = "label3";
      this.label3.Size = new Size(984, 145);
      this.label3.TabIndex = 3;
      this.label3.Text = resources.GetString("label3.Text");
      base.AutoScaleDimensions = new SizeF(96f, 96f);
      base.AutoScaleMode = AutoScaleMode.Dpi;
      base.ClientSize = new Size(1018, 587);
      base.Controls.Add(this.grid);
      base.Controls.Add(this.panel2);
      base.Controls.Add(this.panel1);
      base.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
      base.Name = "FrmDostawcyUmowy";
      this.Text = "Umowy z dostawcami";
      base.Shown += new EventHandler(this.FrmDostawcyUmowy_Shown);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.grid.EndInit();
      base.ResumeLayout(false);
    }
  }
}
