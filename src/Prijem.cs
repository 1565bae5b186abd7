/*
 * Records a goods receipt from a supplier. NactiData fills tabZbo and tabDod from the tzbozi and
 * tdodavatele tables and lists their names in the combo boxes. btnPridej_Click adds further goods,
 * quantity and price rows below the designer-made row 0, and btnZrusit_Click removes one of them.
 * Every row control is found by a name prefix plus a number from 0 to pocet, so pocet has to match
 * the highest row number on the form. UlozData adds each row's quantity to stock, writes one
 * summary line into tprijem and commits; then Obnov and NactiData bring the form back to one empty
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace SkladEvidence
{
    /// <summary>
    /// Implements IForm. LzeUkoncit always returns true, and Konec sets bkonec. Until bkonec is
    /// true, Prijem_FormClosing cancels the close and only hides the form.
    /// </summary>
    class Prijem : Form, IForm
    {
        /// <summary>
        /// Count of added rows. Row 0 comes from the designer, so the form shows pocet + 1 rows,
        /// and the added controls carry the suffixes 1 to pocet.
        /// </summary>
        private int pocet = 0;
        /// <summary>
        /// Stock quantity read from tabZbo for the row being saved, set back to 0 after each row.
        /// </summary>
        private int mnozstviSkladem = 0;
        /// <summary>
        /// Running row counter while UlozData scans tabZbo for the chosen goods name.
        /// </summary>
        private int pozice = 0;
        private Util util = null;
        /// <summary>
        /// Each x/y pair caches a control's location just before it is shifted. The letters follow
        /// the shown code: z for the goods combo, m quantity, c price, p btnPridej, o btnOK, s
        /// btnStorno, h btnHistorie.
        /// </summary>
        private int xz = 0;
        private int yz = 0;
        private int xm = 0;
        private int ym = 0;
        private int xo = 0;
        private int yo = 0;
        private int xc = 0;
        private int yc = 0;
        private int xp = 0;
        private int yp = 0;
        private int xs = 0;
        private int ys = 0;
        private int xh = 0;
        private int yh = 0;
        /// <summary>
        /// Summary text of one receipt, built row by row in UlozData and stored in tprijem.
        /// </summary>
        private String prijem = "";
        /// <summary>
        /// Hold the controls most recently created by btnPridej_Click.
        /// </summary>
        private ComboBox comboBox = null;
        private NumericUpDown numericUpDown = null;
        private TextBox textBox = null;
        private Button button = null;
        private ComboBox cbZbozi0;
        private DataSet dsZbo;
        private System.Data.DataTable tabZbo;
        private DataColumn dataColumn1;
        private DataColumn dataColumn4;
        private DataColumn dataColumn8;
        private DataColumn dataColumn13;
        private DataColumn dataColumn2;
        private DataSet dsDod;
        private System.Data.DataTable tabDod;
        private DataColumn dataColumn3;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private ComboBox cbDodavatel;
        private Label label1;
        private Label label2;
        private NumericUpDown nuMnozstvi0;
        private Label label3;
        private TextBox tbCena0;
        private Label label4;
        private Button btnPridej;
        private Button btnHistorie;
        private Button btnStorno;
        private Button btnOK;
        private bool bkonec = false;
        /// <summary>
        /// Position in tabZbo of the matched goods name, used to read its stock.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Vertical spacing in pixels between rows. Row n sits mezera * n below row 0, so row 2's
        /// combo is at y 45 + 60 = 105.
        /// </summary>
        private int mezera = 30;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="pUtil"></param>
        public Prijem(Util pUtil)
        {
            // Must run first, because it creates tabZbo, tabDod and the row 0 controls that
            // NactiData and the row handlers use.
            InitializeComponent();

            util = pUtil;
        }

        /// <summary>
        /// Zda je povoleno ukončit aplikaci
        /// </summary>
        public bool LzeUkoncit
        {
            // Always true, so this form never blocks the application from ending.
            get { return true; }
        }

        /// <summary>
        /// Nastaveni ukonceni z hlavniho formu
        /// </summary>
        public bool Konec
        {
            // Write-only; the value is read only in Prijem_FormClosing.
            set { bkonec = value; }
        }

        /// <summary>
        /// uzavření okna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Prijem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // zruší se ukončení
            if (e.Cancel = !bkonec)
                this.Hide();
        }

        /// <summary>
        /// načtení formu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Prijem_Load(object sender, EventArgs e)
        {
            // načtení dat
            NactiData();
        }

        /// <summary>
        /// Nacteni dat z databáze pro dodavatele a zbozi
        /// </summary>
        /// <returns>Vraci ano nebo ne podle uspechu</returns>
        private bool NactiData()
        {
            // číslo chyby
            int iKde = 9000;
            // Declared outside try so that finally can dispose the adapter and hand cmd to
            // util.OdpojDb on every path.
            FbCommand cmd = null;
            FbDataAdapter da = null;

            try
            {
                string message;

                // pripojeni k db
                if (!util.PripojDb(out cmd, out message))
                {
                    // iKde goes into each logged message, so the code shows which stage failed;
                    // 9001 means no connection.
                    iKde = 9001;
                    util.PisLog("Příjem " + iKde + ": " + message, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // vycisteni parametru
                cmd.Parameters.Clear();

                // celkove vyprazdneni tabulek s modelem
                tabZbo.Clear();
                // Tables and item lists are emptied before refilling, so a reload after a save or
                // Storno does not list names twice.
                tabDod.Clear();

                cbZbozi0.Items.Clear();
                cbDodavatel.Items.Clear();

                // zbozi
                string strColls = "ID, NAZEV, POPIS, CENA, MNOZSTVI ";
                // Both queries fetch full rows, but only nazev is read here; UlozData also reads
                // mnozstvi from tabZbo.
                string strColls2 = "ID, NAZEV, ICO, DIC, PRIJMENI, JMENO, ULICE, MESTO, PSC, TELEFON, EMAIL, KDOZMENIL ";

                // Ordered by nazev, so combo item i corresponds to row i of tabZbo.
                cmd.CommandText = "select " + strColls + "from tzbozi order by nazev";
                da = new FbDataAdapter(cmd);
                da.Fill(tabZbo);

                for (int i = 0; i < tabZbo.Rows.Count; i++)
                {
                    // A NULL name arrives as DBNull, and casting it to String throws. The
                    // exception lands in the catch with iKde still 9000.
                    cbZbozi0.Items.Add((String)tabZbo.Rows[i]["nazev"]);
                }

                // dodavatele
                cmd.CommandText = "select " + strColls2 + "from tdodavatele order by nazev";
                da = new FbDataAdapter(cmd);
                da.Fill(tabDod);

                for (int i = 0; i < tabDod.Rows.Count; i++)
                {
                    cbDodavatel.Items.Add((String)tabDod.Rows[i]["nazev"]);
                }
                // True only when both goods and suppliers were loaded.
                return true;
            }
            catch (Exception e)
            {
                // Logs the full exception text with the stage code and returns false, so the lists
                // may be partly filled.
                util.PisLog("Příjem " + iKde + ": " + e.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs after both success and failure, so the connection handed out by PripojDb is
                // always passed back.
                if (da != null) da.Dispose();

                // uzavření db
                util.OdpojDb(cmd, null);
            }
        }

        /// <summary>
        /// přidá na formulář další řádek prvků
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPridej_Click(object sender, EventArgs e)
        {
            // pocitadlo teto nuly, zdá se mi lepší začínat od jedničky
            pocet += 1;

            // prvek comboboxu
            xz = cbZbozi0.Location.X;
            // Positions are read from row 0 each time. The new row goes mezera * pocet below it:
            // first click 45 + 30 = 75, second 45 + 60 = 105.
            yz = cbZbozi0.Location.Y;
            comboBox = new ComboBox();
            comboBox.Location = new Point(xz, yz + mezera * pocet);
            comboBox.Size = new Size(cbZbozi0.Size.Width, cbZbozi0.Size.Height);
            // This name is the only link between the control and its row; btnZrusit_Click,
            // UlozData and Obnov look it up through Controls by name.
            comboBox.Name = "cbZbozi" + pocet;

            // prida se do comboboxu zdroj pro napovedu
            for (int i = 0; i < tabZbo.Rows.Count; i++)
            {
                // Each new combo gets the same goods names as row 0.
                comboBox.Items.Add((String)tabZbo.Rows[i]["nazev"]);
            }

            // pridani comboboxu na form
            Controls.Add(comboBox);

            // prvek numericupdownu pro mnozstvi
            xm = nuMnozstvi0.Location.X;
            ym = nuMnozstvi0.Location.Y;
            numericUpDown = new NumericUpDown();
            numericUpDown.Location = new Point(xm, ym + mezera * pocet);
            numericUpDown.Size = new Size(nuMnozstvi0.Size.Width, nuMnozstvi0.Size.Height);
            // Copies the designer maximum of 1000; the minimum stays at the control default.
            numericUpDown.Maximum = nuMnozstvi0.Maximum;
            numericUpDown.Name = "nuMnozstvi" + pocet;
            Controls.Add(numericUpDown);

            // prvek textboxu pro cenu
            xc = tbCena0.Location.X;
            yc = tbCena0.Location.Y;
            textBox = new TextBox();
            textBox.Location = new Point(xc, yc + mezera * pocet);
            textBox.Size = new Size(tbCena0.Size.Width, tbCena0.Size.Height);
            textBox.Name = "tbCena" + pocet;
            Controls.Add(textBox);

            // presune vlastniho button dole o stejny pocet pixelu jako vyse ziskane prvky
            xp = btnPridej.Location.X;
            yp = btnPridej.Location.Y;
            // btnPridej moves down one spacing per added row, so it stays beside the newest row: y
            // 43 becomes 73 on the first click.
            btnPridej.Location = new Point(xp, yp + mezera);

            //pridá button na rušení záznamu a přidá na form
            button = new Button();
            // The cancel button sits 80 px left of btnPridej on the new row, at x 610 - 80 = 530
            // with the designer layout.
            button.Location = new Point(xp - 80, yp + mezera);
            button.Size = new Size(btnPridej.Size.Width, btnPridej.Size.Height);
            // All cancel buttons share one handler; it gets the row back from the button's name.
            button.Click += new EventHandler(this.btnZrusit_Click);
            button.BackColor = Color.LightGray;
            button.Text = "Zrušit";
            // The suffix matches the row's other controls, e.g. btnZrusit2 next to cbZbozi2.
            button.Name = "btnZrusit" + pocet;
            Controls.Add(button);

            // naposledy se presune potvrzeci a storno
            xo = btnOK.Location.X;
            yo = btnOK.Location.Y;
            // OK, Storno and Historie also move down one spacing, from y 102 to 132 on the first
            // click.
            btnOK.Location = new Point(xo, yo + mezera);

            xs = btnStorno.Location.X;
            ys = btnStorno.Location.Y;
            btnStorno.Location = new Point(xs, ys + mezera);

            xh = btnHistorie.Location.X;
            yh = btnHistorie.Location.Y;
            btnHistorie.Location = new Point(xh, yh + mezera);
        }

        /// <summary>
        /// Button ruší záznam, musí najít, který button má být zrušen a posunout typy o jednu pozici nahoru
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZrusit_Click(object sender, EventArgs e)
        {
            // zjisteni prvku ktery ma byt zrusen
            Button button_sender = (Button)sender;
            // Substring(9) skips the nine characters of "btnZrusit", so "btnZrusit3" gives row 3.
            int radek = Convert.ToInt32(button_sender.Name.Substring(9));

            // uprava vracenych hodnot u prvku u kterych je nutno provest presun od nejvyssiho poradi
            // vse az do zrusovaneho prvku
            while (radek < pocet)
            {
                // Each row below the removed one takes the values of the row after it. With pocet
                // 3, cancelling row 1 copies row 2 into 1 and row 3 into 2. Then only the last
                // row's controls are disposed, which keeps the suffixes contiguous.
                int dalsi = radek + 1;
                Controls["tbCena" + radek].Text = Controls["tbCena" + dalsi].Text.Trim();
                // The quantity is copied through Text, as a string, like the other two fields.
                Controls["nuMnozstvi" + radek].Text = Controls["nuMnozstvi" + dalsi].Text.Trim();
                Controls["cbZbozi" + radek].Text = Controls["cbZbozi" + dalsi].Text.Trim();
                radek++;
            }

            // znicení prvků od posledního
            Controls["tbCena" + pocet].Dispose();
            // Disposing a control also removes it from the form's Controls collection, so these
            // names can be created again by the next btnPridej_Click.
            Controls["nuMnozstvi" + pocet].Dispose();
            Controls["cbZbozi" + pocet].Dispose();
            Controls["btnZrusit" + pocet].Dispose();

            // nacteni aktualnich poloh tlacitek
            xp = btnPridej.Location.X;
            // Locations are reread because earlier clicks have already shifted these buttons.
            yp = btnPridej.Location.Y;
            xo = btnOK.Location.X;
            yo = btnOK.Location.Y;
            xs = btnStorno.Location.X;
            ys = btnStorno.Location.Y;
            xh = btnHistorie.Location.X;
            yh = btnHistorie.Location.Y;

            // presun tlacitek spatne na misto
            button.Location = new Point(xp - 80, yp - mezera);
            // Moves up by one spacing, the reverse of the shift in btnPridej_Click.
            btnPridej.Location = new Point(xp, yp - mezera);
            btnOK.Location = new Point(xo, yo - mezera);
            btnStorno.Location = new Point(xs, ys - mezera);
            btnHistorie.Location = new Point(xh, yh - mezera);

            // snizeni pocetniho stavu prvku
            pocet -= 1;
        }

        /// <summary>
        /// button pro uložení dat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // zpracování uložení dat do databáze
            UlozData();
        }

        /// <summary>
        /// button pro otevreni formu s historii
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHistorie_Click(object sender, EventArgs e)
        {
            // otevreni noveho formu pro ukazdku historie
            using (PrijemHistorie ph = new PrijemHistorie(util))
                ph.ShowDialog();
        }

        /// <summary>
        /// metoda pro zpracování uložení dat
        /// </summary>
        /// <returns>vrací true, false</returns>
        private bool UlozData()
        {
            // číslo chyby
            int iKde = 9100;
            // Stays null until the first row is validated, so the connection is opened at most
            // once per save.
            FbCommand cmd = null;
            string message;

            try
            {
                iKde = 9101;
                // Cleared so the summary holds only this receipt's rows.
                prijem = "";
                // test prázdných prvků
                if (cbDodavatel.Text == "")
                {
                    // The supplier is checked before anything touches the database.
                    util.PisLog("Dodavatel musí být zadán.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbDodavatel.Focus();
                    return false;
                }

                // zjisti prvku pocet prvků bez ComboBoxu cbDodavatel
                for (int i = 0; i <= pocet; i++)
                {
                    // test prázdných prvků cbZbozi
                    if (Controls["cbZbozi" + i].Text == "")
                    {
                        util.PisLog("zboží musí být zadáno.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Focus goes to the first empty goods combo, checked in row order from 0.
                        Controls["cbZbozi" + i].Focus();
                        return false;
                    }

                    // test prázdných prvků nuMnozstvi
                    if (Controls["nuMnozstvi" + i].Text == "")
                    {
                        util.PisLog("množství musí být zadáno.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Controls["nuMnozstvi" + i].Focus();
                        return false;
                    }

                    // A row is checked and then written before the next row is checked. A later
                    // empty row stops the save after earlier rows were already sent to the
                    // database.
                    iKde = 9102;
                    // pripojeni k db, jedno spojeni a transakce pro cely prijem
                    if (cmd == null && !util.PripojDb(out cmd, out message))
                    {
                        // Connection failure on the first row returns before any update.
                        iKde = 9103;
                        util.PisLog("Příjem " + iKde + ": " + message, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // Reset for each row. The scan covers every row of tabZbo and keeps the
                    // position of the last exact match with the trimmed combo text.
                    pozice = 0;
                    // projde se dataTable, najde se index pozice, shodnost mezi hledaným termínem a termínem v tabulce
                    foreach (DataRow dr in tabZbo.Rows)
                    {
                        if (dr["nazev"].ToString() == Controls["cbZbozi" + i].Text.Trim())
                            index = pozice;

                        pozice++;
                    }

                    // do proměnné se uloží stav změřených věcí na skladě
                    mnozstviSkladem = Convert.ToInt32(tabZbo.Rows[index]["mnozstvi"]);

                    // update tabulky zbozi podle hodnot ve formu
                    cmd.CommandText = "update tzbozi set MNOZSTVI = MNOZSTVI + @mnozstvi, DODAVATEL = @dodavatel, KDOZMENIL = @kdozmenil where NAZEV = @nazev";
                    // The database adds the received quantity to its own stored value: stock 12
                    // plus 5 received gives 17.
                    cmd.Parameters.Add("@mnozstvi", FbDbType.Integer).Value = Convert.ToInt32(Controls["nuMnozstvi" + i].Text.Trim());
                    cmd.Parameters.Add("@dodavatel", FbDbType.VarChar, 30).Value = cbDodavatel.Text.Trim();
                    cmd.Parameters.Add("@kdozmenil", FbDbType.VarChar, 200).Value = util.KdoZmenil;
                    // The update matches by NAZEV, so every goods row with that name is changed.
                    cmd.Parameters.Add("@nazev", FbDbType.VarChar, 100).Value = Controls["cbZbozi" + i].Text.Trim();

                    cmd.ExecuteNonQuery();

                    // Text and parameters are cleared so the next row, and the insert after the
                    // loop, can add parameters with the same names again.
                    cmd.CommandText = "";
                    cmd.Parameters.Clear();

                    // Each row adds one segment such as "Zboží: X Množství: 5 Cena: 10 | ". The
                    // price is only recorded here and is never written to tzbozi.
                    prijem += "Zboží: " + Controls["cbZbozi" + i].Text.Trim() + " Množství: " + Controls["nuMnozstvi" + i].Text.Trim() +
                        " Cena: " + Controls["tbCena" + i].Text.Trim() + " | ";

                    mnozstviSkladem = 0;
                }

                // New stage code for the tprijem insert, so a failure here logs 9200 or 9201.
                iKde = 9200;
                // pripojeni k db
                if (cmd == null && !util.PripojDb(out cmd, out message))
                {
                    iKde = 9201;
                    util.PisLog("Příjem " + iKde + ": " + message, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // update tabulky příjmu podle hodnot ve formu
                cmd.CommandText = "insert into tprijem (DODAVATEL, PRIJEM, KDOZMENIL) values (@DODAVATEL, @PRIJEM, @KDOZMENIL)";
                // One tprijem row per save holds the supplier, the full summary text and
                // util.KdoZmenil.
                cmd.Parameters.Add("@dodavatel", FbDbType.VarChar, 30).Value = cbDodavatel.Text.Trim();
                cmd.Parameters.Add("@kdozmenil", FbDbType.VarChar, 200).Value = util.KdoZmenil;
                cmd.Parameters.Add("@prijem", FbDbType.VarChar, 1000).Value = prijem;

                cmd.ExecuteNonQuery();
                // The goods updates and this insert go through the same command and its
                // transaction, so they become permanent together here. An exception before this
                // point skips the commit.
                cmd.Transaction.Commit();

                // následně se uvolní prvky
                Obnov();

                // a data se opět načtou z databáze
                NactiData();
                // Reached only after the commit, the reset and the reload.
                return true;
            }
            catch (Exception e)
            {
                // iKde shows the last stage reached before the exception.
                util.PisLog("Příjem " + iKde + ". " + e.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // uzavření db
                util.OdpojDb(cmd, null);
            }
        }

        /// <summary>
        /// metoda která provede obvyklé reinicializace po uložení nebo resetu
        /// zbaví prvků, vrátí pozice tlacitek na standard, vynuluje ostatní prvky a obnoví pocet
        /// </summary>
        private void Obnov()
        {
            // nyní se zruší veškeré vytvořené prvky
            for (int i = 1; i <= pocet; i++)
            {
                // Starts at 1, so the designer row 0 survives and is only cleared below.
                Controls["tbCena" + i].Dispose();
                Controls["nuMnozstvi" + i].Dispose();
                Controls["cbZbozi" + i].Dispose();
                Controls["btnZrusit" + i].Dispose();
            }

            // vraceni tlacitek na zacatek
            btnOK.Location = new Point(29, 102);
            btnStorno.Location = new Point(121, 102);
            btnHistorie.Location = new Point(212, 102);
            btnPridej.Location = new Point(610, 43);

            // vynulovani textboxu
            cbDodavatel.Text = "";
            cbZbozi0.Text = "";
            // ResetText returns the quantity control to its default display instead of setting a
            // number.
            nuMnozstvi0.ResetText();
            tbCena0.Text = "";

            // nulovani pocitadla
            pocet = 0;
            // pocet back to 0 means btnPridej_Click starts numbering new rows at 1 again.
            prijem = "";
        }

        /// <summary>
        /// button pro reset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStorno_Click(object sender, EventArgs e)
        {
            // obnova stavu
            Obnov();

            // nacteni dat
            NactiData();
        }

        /// <summary>
        /// Disposes the designer components container, then lets the base Form dispose its
        /// controls, including any added rows still on the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: row 0 at y 45, buttons at y 102. tabZbo types id, cena and mnozstvi as
        /// int, and nuMnozstvi0 has a maximum of 1000.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Prijem));
            this.cbZbozi0 = new System.Windows.Forms.ComboBox();
            this.dsZbo = new System.Data.DataSet();
            this.tabZbo = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dsDod = new System.Data.DataSet();
            this.tabDod = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.cbDodavatel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nuMnozstvi0 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCena0 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPridej = new System.Windows.Forms.Button();
            this.btnHistorie = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dsZbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabZbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMnozstvi0)).BeginInit();
            this.SuspendLayout();
            // 
            // cbZbozi0
            // 
            this.cbZbozi0.FormattingEnabled = true;
            this.cbZbozi0.Location = new System.Drawing.Point(178, 45);
            this.cbZbozi0.Name = "cbZbozi0";
            this.cbZbozi0.Size = new System.Drawing.Size(139, 21);
            this.cbZbozi0.TabIndex = 1;
            // 
            // dsZbo
            // 
            this.dsZbo.DataSetName = "dsZbo";
            this.dsZbo.Tables.AddRange(new System.Data.DataTable[] {
            this.tabZbo});
            // 
            // tabZbo
            // 
            this.tabZbo.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn4,
            this.dataColumn8,
            this.dataColumn13,
            this.dataColumn2});
            this.tabZbo.TableName = "tabZbo";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "nazev";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "popis";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "cena";
            this.dataColumn8.DataType = typeof(int);
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "id";
            this.dataColumn13.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "mnozstvi";
            this.dataColumn2.DataType = typeof(int);
            // 
            // dsDod
            // 
            this.dsDod.DataSetName = "dsDod";
            this.dsDod.Tables.AddRange(new System.Data.DataTable[] {
            this.tabDod});
            // 
            // tabDod
            // 
            this.tabDod.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16});
            this.tabDod.TableName = "tabDod";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "nazev";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "ico";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "dic";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "jmeno";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "prijmeni";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "ulice";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "mesto";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "psc";
            this.dataColumn12.DataType = typeof(int);
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "telefon";
            this.dataColumn14.DataType = typeof(int);
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "email";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "id";
            this.dataColumn16.DataType = typeof(int);
            // 
            // cbDodavatel
            // 
            this.cbDodavatel.FormattingEnabled = true;
            this.cbDodavatel.Location = new System.Drawing.Point(29, 45);
            this.cbDodavatel.Name = "cbDodavatel";
            this.cbDodavatel.Size = new System.Drawing.Size(139, 21);
            this.cbDodavatel.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Dodavatel";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Zboží";
            // 
            // nuMnozstvi0
            // 
            this.nuMnozstvi0.Location = new System.Drawing.Point(327, 45);
            this.nuMnozstvi0.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nuMnozstvi0.Name = "nuMnozstvi0";
            this.nuMnozstvi0.Size = new System.Drawing.Size(90, 20);
            this.nuMnozstvi0.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(324, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Množství";
            // 
            // tbCena0
            // 
            this.tbCena0.Location = new System.Drawing.Point(428, 45);
            this.tbCena0.Name = "tbCena0";
            this.tbCena0.Size = new System.Drawing.Size(90, 20);
            this.tbCena0.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(425, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Cena";
            // 
            // btnPridej
            // 
            this.btnPridej.Location = new System.Drawing.Point(610, 43);
            this.btnPridej.Name = "btnPridej";
            this.btnPridej.Size = new System.Drawing.Size(75, 23);
            this.btnPridej.TabIndex = 46;
            this.btnPridej.Text = "Přidej";
            this.btnPridej.UseVisualStyleBackColor = true;
            this.btnPridej.Click += new System.EventHandler(this.btnPridej_Click);
            // 
            // btnHistorie
            // 
            this.btnHistorie.Location = new System.Drawing.Point(212, 102);
            this.btnHistorie.Name = "btnHistorie";
            this.btnHistorie.Size = new System.Drawing.Size(75, 23);
            this.btnHistorie.TabIndex = 112;
            this.btnHistorie.Text = "Historie";
            this.btnHistorie.UseVisualStyleBackColor = true;
            this.btnHistorie.Click += new System.EventHandler(this.btnHistorie_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.Location = new System.Drawing.Point(121, 102);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 111;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(29, 102);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 110;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Prijem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(716, 311);
            this.Controls.Add(this.btnHistorie);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPridej);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbCena0);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nuMnozstvi0);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbDodavatel);
            this.Controls.Add(this.cbZbozi0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Prijem";
            this.Text = "Příjem";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Prijem_FormClosing);
            this.Load += new System.EventHandler(this.Prijem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsZbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabZbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMnozstvi0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
