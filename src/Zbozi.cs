/*
 * Manages the goods list stored in a Firebird database. It loads rows into the grid's bound table,
 * lets authorised users insert, edit and cancel items, shows one item's history or the cancelled
 * items, and imports goods from a text file on a background worker. NactiData is the shared
 * refresh path that most actions end with; it finishes by calling ZmenaRadku, which copies the
 * current grid row into the edit fields and sets iId. The Edit and Historie properties switch
 * which buttons show, while bBlokZmenaRadku, Edit and iRowInd decide when a row change may
 * overwrite the edit fields. Each database action gets its own command from util.PripojDb and
 * releases it through util.OdpojDb in a finally block; writes commit only after every statement
 * has succeeded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace SkladEvidence
{
    partial class Zbozi : Form, IForm
    {
        Util util;
        private Panel panel1;
        private DataGridView gr;
        private DataSet ds;
        private DataTable tabZbo;
        private DataColumn dataColumn1;
        private DataColumn dataColumn4;
        private DataColumn dataColumn8;
        private DataColumn dataColumn13;
        private Label label1;
        private NumericUpDown nuMnozstvi;
        private Label label5;
        private Label label4;
        private Label lbNazev;
        private Button btnZavritHist;
        private CheckBox chbZrusene;
        private Button btnObnovit;
        private Button btnHistorie;
        private Button btnStorno;
        private Button btnOK;
        private Button btnZrusit;
        private Button btnUpravit;
        private Button btnVlozit;
        private TextBox tbPopis;
        private TextBox tbCena;
        private TextBox tbNazev;
        private DataColumn dataColumn2;
        private OpenFileDialog openDlg;
        private BackgroundWorker bw;
        private Label labPocet;
        private Button btnNahrad;
        private DataGridViewTextBoxColumn nazev;
        private DataGridViewTextBoxColumn popis;
        private DataGridViewTextBoxColumn cena;
        private DataGridViewTextBoxColumn mnozstvi;
        private DataGridViewTextBoxColumn dodavatel;
        private DataGridViewTextBoxColumn id;
        /// <summary>
        /// Set through Konec; while false, closing the form only hides it, so the same instance is
        /// shown again later.
        /// </summary>
        private bool bKonec = false;
        private bool bHistorie = false;
        private bool bEdit = false;
        private bool bInsert = false;
        /// <summary>
        /// Raised while NactiData refills tabZbo, so the CurrentCellChanged events fired by Clear
        /// and Fill do not copy half-loaded rows into the edit fields.
        /// </summary>
        private bool bBlokZmenaRadku = false;
        private bool bEdAdmin = false;
        private bool bZmena = false;
        private DataColumn dataColumn3;
        /// <summary>
        /// Path of the file chosen for import; set on the UI thread before the worker starts and
        /// read by bw_DoWork.
        /// </summary>
        string sSoub = "";
        /// <summary>
        /// Also the row that NactiData selects after a reload, so setting it before NactiData moves
        /// the selection.
        /// </summary>
        int iId = -1;   // id aktuálního zboží
        /// <summary>
        /// Compared in ZmenaRadku with the new row index; -1 or -2 never matches a real index,
        /// which forces the fields to be refilled.
        /// </summary>
        int iRowInd = -1; // aktualni radek gridu
        /// <summary>
        /// Code page used to read the import file.
        /// </summary>
        private System.Text.Encoding enc = null;
        /// <summary>
        /// Collects import errors on the worker thread; they are shown only in
        /// bw_RunWorkerCompleted, on the UI thread.
        /// </summary>
        StringBuilder sbErr = new StringBuilder();

        public Zbozi(Util pUtil)
        {
            InitializeComponent();
            util = pUtil;
            // Runs both setters to put the buttons and read-only flags into browse mode; Historie
            // is assigned first, then Edit.
            Edit = Historie = false;
            enc = System.Text.Encoding.GetEncoding(1250);
        }

        /// <summary>
        /// True when no import is running, or when the user answers Yes to stopping it. The worker
        /// itself is not cancelled here.
        /// </summary>
        public bool LzeUkoncit => !bw.IsBusy || util.PisLog("Právě se nahrává zboží. Má se nahrávání ukončit?", true, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;


        public bool Konec { set => bKonec = value; }  // true ... ukončení aplikace
        private void Zbozi_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close unless Konec was set to true, and hides the window in that case
            // instead.
            if (e.Cancel = !bKonec) Hide();
        }
        //=========================================================================
        private void Zbozi_Load(object sender, EventArgs e)
        {
            // OK and Zavřít historii sit where Vložit is, and Storno where Upravit is. The setters
            // never show a pair of buttons that share a spot at the same time.
            btnOK.Location = btnZavritHist.Location = btnVlozit.Location;
            btnStorno.Location = btnUpravit.Location;
            NactiData();
        }
        /// <summary>
        /// Edit mode shows OK and Storno and unlocks the input fields; browse mode locks them.
        /// Vložit, Upravit, Nahrát and Zrušit appear only in browse mode and only while cancelled
        /// items are not shown.
        /// </summary>
        private bool Edit
        {
            get => bEdit;
            set
            {
                btnOK.Visible = btnStorno.Visible = bEdit = value;
                btnObnovit.Visible = btnHistorie.Visible =
                tbNazev.ReadOnly = tbPopis.ReadOnly = tbCena.ReadOnly = nuMnozstvi.ReadOnly = 
                chbZrusene.Visible = !value;
                btnUpravit.Visible = btnVlozit.Visible = btnNahrad.Visible = btnZrusit.Visible = !chbZrusene.Checked && !value;
            }
        }
        /// <summary>
        /// History mode shows Zavřít historii and hides the editing buttons, the Historie button
        /// and the cancelled-items checkbox, so only one mode can be active.
        /// </summary>
        private bool Historie
        {
            get => bHistorie;
            set
            {
                btnZavritHist.Visible = bHistorie = value;
                btnVlozit.Visible = btnUpravit.Visible = btnZrusit.Visible = btnNahrad.Visible = !chbZrusene.Checked && !value;
                btnHistorie.Visible = chbZrusene.Visible = !value;
            }
        }
        /// <summary>
        ///  Nacte data do gridu
        /// </summary>
        /// <returns>true, pokud proběhlo bez chyb</returns>
        private bool  NactiData()
        {
            // iKde records the last step reached, so an error message shows where the failure
            // happened.
            int iKde = 8000;
            FbCommand cmd = null;
            FbDataAdapter fda = null;

            try
            {
                // Blocks ZmenaRadku until the finally block has reloaded and repositioned the
                // grid.
                bBlokZmenaRadku = true;
                string sChyba;
                if (!util.PripojDb(out cmd, out sChyba))
                {
                    iKde = 8001;
                    util.PisLog($"Zboží {iKde}: {sChyba}", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string sCommand;
                int iPrvniRadek;
                int iPrvniSloupec;

                // Remembers the top-left visible cell, so the scroll position can be restored
                // after the refill; -1 when the grid is empty.
                iPrvniRadek = gr?.FirstDisplayedCell?.RowIndex ?? -1;
                iPrvniSloupec = gr?.FirstDisplayedCell?.ColumnIndex ?? -1;

                cmd.Parameters.Clear();
                tabZbo.Clear();
                sCommand = "KDYZMENIL, ID, NAZEV, POPIS, CENA, MNOZSTVI, DODAVATEL ";
                iKde = 8002;
                if (!Historie)
                {
                    if (!chbZrusene.Checked)
                    {
                        iKde = 3;
                        dodavatel.Visible = false;
                        // Current goods, ordered by name; the supplier column stays hidden.
                        cmd.CommandText = "select " + sCommand + "from tzbozi order by nazev";
                    }
                    else
                    {
                        iKde = 8004;
                        dodavatel.Visible = true;
                        // Cancelled goods are read from the history table, filtered by b_zrus =
                        // 'A'.
                        cmd.CommandText = "select " + sCommand + "from tzbozihis uh where b_zrus = 'A'";
                    }
                }
                else
                {
                    iKde = 8005;
                    dodavatel.Visible = true;
                    // The union joins the current row of item iId with its history rows; "order by
                    // 1 desc" sorts on the first selected column, KDYZMENIL, so the newest version
                    // comes first.
                    cmd.CommandText = "select " + sCommand + "from tzbozi where id = @id union select " + sCommand + "from tzbozihis where id = @id order by 1 desc";
                    cmd.Parameters.Add("@id", FbDbType.Integer).Value = iId;
                }

                fda = new FbDataAdapter(cmd);
                fda.Fill(tabZbo);

                // Scroll is restored only if the saved cell still exists; with fewer rows after
                // the reload, the grid keeps its default position.
                if (iPrvniRadek >= 0 && iPrvniSloupec >= 0 && iPrvniRadek < gr.RowCount && iPrvniSloupec < gr.ColumnCount)
                    gr.FirstDisplayedCell = gr[iPrvniSloupec, iPrvniRadek];
                if (iId > 0)
                {
                    int i;
                    // Linear search for the row whose id equals iId; i ends at gr.RowCount when
                    // that row is missing, and then the selection is left as it is.
                    for (i = 0; i < gr.RowCount && (int)gr["id", i].Value != iId; i++) ;
                    if (i < gr.RowCount) gr.CurrentCell = gr[iPrvniSloupec < 0 || iPrvniSloupec >= gr.ColumnCount ? 0 : iPrvniSloupec, i];

                }
                return true;

            }
            catch (Exception e)
            {
                util.PisLog($"Zboží {iKde}: {e.ToString()}", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on success, on an early return and on an exception. Resetting iRowInd to -1
                // makes ZmenaRadku reload the edit fields from the current row, and Rsz adapts the
                // column widths to the visibility of the supplier column.
                bBlokZmenaRadku = false;
                iRowInd = -1;
                ZmenaRadku();
                Rsz();
                fda?.Dispose();
                util.OdpojDb(cmd, null);
            }

        }


        private void Zbozi_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F5 refreshes even while a child control has focus.
            if (e.KeyCode == Keys.F5)
                NactiData();
        }
        private void btnObnovit_Click(object sender, EventArgs e)
        {
            NactiData();
        }
        private void chbZrusene_CheckedChanged(object sender, EventArgs e)
        {
            // While cancelled items are shown, the buttons that change data stay hidden.
            btnVlozit.Visible = btnUpravit.Visible = btnNahrad.Visible = btnZrusit.Visible = !chbZrusene.Checked;
            NactiData();
        }
        private void btnHistorie_Click(object sender, EventArgs e)
        {
            // The setter must run first, because NactiData chooses its query from Historie and
            // uses the iId of the selected row.
            Historie = true;
            NactiData();
        }
        private void btnZavritHist_Click(object sender, EventArgs e)
        {
            Historie = false;
            NactiData();
        }
        //==============================================================
        private void btnVlozit_Click(object sender, EventArgs e)
        {
            if (!util.ClsUziv.bStanice && !util.ClsUziv.bAdmin)
            {
                util.PisLog("Vkládat zboží může administrátor, nebo správa stanice.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Empties the inputs for a new item; bInsert tells UlozData to run an insert rather
            // than an update.
            bEdAdmin = false;
            tbNazev.Text = tbPopis.Text = tbCena.Text = nuMnozstvi.Text =  "";
            Edit = bInsert = true;
        }

        private void btnUpravit_Click(object sender, EventArgs e)
        {
            if (!util.ClsUziv.bStanice && !util.ClsUziv.bAdmin)
            {
                util.PisLog("Editovat zboží může administrátor, nebo správa stanice.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bInsert = false;
            // The inputs keep the values of the selected row, and UlozData updates the row with id
            // iId.
            Edit = true;

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            UlozData();
        }
        private bool UlozData()
        {
            int iKde = 8100;
            string sChyba;
            FbCommand cmd = null;
            FbParameter parId = null;
            try
            {
                //----- kontrola vyplnění -----
                iKde = 8101;
                // The three checks test only for empty text. A price the provider cannot convert
                // to an integer fails at ExecuteNonQuery and lands in the catch block, so edit
                // mode stays on.
                if (tbNazev.Text == "")
                {
                    util.PisLog("Název zboží musí být zadán.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbNazev.Focus();
                    return false;
                }

                if (tbCena.Text == "")
                {
                    util.PisLog("Cena zboží musí být zadána.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbCena.Focus();
                    return false;
                }
                if (nuMnozstvi.Text == "")
                {
                    util.PisLog("Množství zboží musí být zadáno.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    nuMnozstvi.Focus();
                    return false;
                }
                iKde = 8102;
                if (!util.PripojDb(out cmd, out sChyba))
                {
                    iKde = 8103;
                    util.PisLog($"Zboží {iKde}: {sChyba}", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (bInsert)
                {
                    iKde = 8104;
                    // "returning id" hands back the id that the database generated, through the
                    // output parameter parId.
                    cmd.CommandText = "insert into tzbozi (NAZEV, POPIS, CENA, MNOZSTVI, KDOZMENIL) values (@NAZEV, @POPIS, @CENA, @MNOZSTVI, @KDOZMENIL) returning id";
                    parId = new FbParameter();
                    parId.Direction = ParameterDirection.Output;
                    parId.DbType = DbType.Int32;
                    parId.SourceColumn = "id";
                    cmd.Parameters.Add(parId);
                }
                else
                {
                    iKde = 8105;
                    cmd.CommandText = "update tzbozi set NAZEV = @nazev, POPIS = @popis, CENA = @cena, MNOZSTVI = @mnozstvi, KDOZMENIL = @kdozmenil where id = @id";
                    // Updates the item whose id ZmenaRadku stored when that row was selected.
                    cmd.Parameters.Add("@id", FbDbType.Integer).Value = iId;
                }
                cmd.Parameters.Add("@nazev", FbDbType.VarChar,100).Value = tbNazev.Text.Trim();
                cmd.Parameters.Add("@popis", FbDbType.VarChar, 100).Value = tbPopis.Text.Trim();
                cmd.Parameters.Add("@cena", FbDbType.Integer).Value = tbCena.Text.Trim();
                cmd.Parameters.Add("@mnozstvi", FbDbType.Integer).Value = nuMnozstvi.Text.Trim();
                // Stores util.KdoZmenil as the author of the change.
                cmd.Parameters.Add("@kdozmenil", FbDbType.VarChar, 200).Value = util.KdoZmenil;
                cmd.ExecuteNonQuery();
                iKde = 8106;
                if (bInsert)
                {
                    iKde = 8107;
                    // Taking the new id makes NactiData select the inserted row after the reload.
                    iId = (int)parId.Value;
                }
                iKde = 8108;
                cmd.Transaction.Commit();
                // Edit mode is left only after a successful commit; on any error the user can
                // correct the inputs and press OK again.
                Edit = bZmena = false;
                NactiData();
                return true;
            }
            catch (Exception e)
            {
                util.PisLog($"Zboží {iKde}. {e.ToString()}", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                util.OdpojDb(cmd, null);
            }
        }

        private void btnZrusit_Click(object sender, EventArgs e)
        {
            int iKde = 8200;
            FbCommand cmd = null;
            try
            {
                if (!util.ClsUziv.bStanice && !util.ClsUziv.bAdmin)
                {
                    util.PisLog("Rušit zboží může administrátor, nebo správa stanice.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                iKde = 8201;
                // Asks for confirmation, naming the item shown in the edit fields, which is the
                // selected row.
                if (util.PisLog($"Opravdu chcete zrušit zboží \"{tbNazev.Text}\"?", true, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                iKde = 8202;
                string sChyba;
                if (!util.PripojDb(out cmd, out sChyba))
                {
                    iKde = 8203;
                    util.PisLog($"Zboží {iKde}: {sChyba}", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Marks the item as cancelled with b_zrus = 'A' rather than deleting the row.
                cmd.CommandText = "update tzbozi set b_zrus = 'A', kdozmenil = @kdozmenil where id = @id";
                cmd.Parameters.Add("@kdozmenil", FbDbType.VarChar, 2000).Value = util.KdoZmenil;
                cmd.Parameters.Add("@id", FbDbType.Integer).Value = iId;
                cmd.ExecuteNonQuery();
                cmd.Transaction.Commit();

                // Moves iId to the next row, or to the previous one when the cancelled row was
                // last, so NactiData selects a neighbour. When only one row exists, iId stays
                // unchanged.
                if (gr.RowCount > gr.CurrentRow.Index + 1)
                    iId = (int)gr["id", gr.CurrentRow.Index + 1].Value;
                else
                    if (gr.CurrentRow.Index > 0)
                    iId = (int)gr["id", gr.CurrentRow.Index - 1].Value;


                NactiData();
            }
            catch (Exception ex)
            {
                util.PisLog($"Uzivatele {iKde}: {ex.ToString()}", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                util.OdpojDb(cmd, null);
            }
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Setting Edit to false first lets ZmenaRadku run; iRowInd = -2 never equals a row
            // index, so the original values are copied back over the edited text.
            bZmena = Edit = false;
            iRowInd = -2;   // aby to přineslo zpět text z tabulky
            ZmenaRadku();
        }

        private void gr_CurrentCellChanged(object sender, EventArgs e)
        {
            ZmenaRadku();
        }
        /// <summary>
        /// Informace o změně zobrazeného řádku tabulky
        /// </summary>
        private void ZmenaRadku()
        {
            // Skipped during a reload and during editing, so unsaved input is never overwritten by
            // a row change.
            if ((bBlokZmenaRadku || Edit) || gr.CurrentRow == null) return;
            // A cell change within the same row does not reload the fields.
            if (gr.CurrentRow.Index == iRowInd) return;
            iRowInd = gr.CurrentRow.Index;
            iId = (int)gr["id", iRowInd].Value;
            //--- zobraz data v modifikačních controlech ---
            if (!Edit)
            {
                tbNazev.Text = (string)gr.CurrentRow.Cells["nazev"].Value;
                tbPopis.Text = (string)gr.CurrentRow.Cells["popis"].Value;
                // Price and quantity are int columns, so they are converted to text for the
                // inputs.
                tbCena.Text = Convert.ToString(gr.CurrentRow.Cells["cena"].Value);
                nuMnozstvi.Text = Convert.ToString(gr.CurrentRow.Cells["mnozstvi"].Value);
            }
        }
        private void gr_Resize(object sender, EventArgs e)
        {
            Rsz();
        }
        /// <summary>
        /// Resize sloupců
        /// </summary>
        private void Rsz()
        {
            // Popis takes up the width the other columns leave, minus 25. With the grid's 610
            // width and other columns at the default 100: 610-100-100-100-25 = 285, or 185 when
            // the supplier column is also shown.
            if (chbZrusene.Checked || Historie)
            {
                popis.Width = gr.ClientSize.Width - nazev.Width - cena.Width - mnozstvi.Width - dodavatel.Width - 25;
            }
            else
                popis.Width = gr.ClientSize.Width - nazev.Width - cena.Width - mnozstvi.Width - 25;
        }

        private void btnNahrat_Click(object sender, EventArgs e)
        {
            // Only one import may run at a time.
            if (bw.IsBusy)
            {
                util.PisLog("Právě probíhá nahrávání číselníků.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Unlike inserting or editing, an import is allowed for the administrator only, not
            // for station management.
            if (!util.ClsUziv.bAdmin)
            {
                util.PisLog("Číselníky může nahrávat jen administrátor.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (openDlg.ShowDialog() != DialogResult.OK) return;
            sSoub = openDlg.FileName;

            // Errors from an earlier import are cleared, so the completion message reports only
            // this run.
            sbErr.Clear();
            bw.RunWorkerAsync();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            int iKde = 8300;
            FbCommand cmd = null;
            string sChyba;

            try
            {
// načtení souboru do pole
                iKde = 8301;
                string[] arrRadky;
                // The whole file is read into memory with the chosen encoding; each line becomes
                // one item.
                arrRadky = System.IO.File.ReadAllLines(sSoub, enc);
// připojení funkce k DB
                iKde = 8002;
                if (!util.PripojDb(out cmd, out sChyba))
                {
                    iKde = 8003;
                    sbErr.AppendLine($"Zboží {iKde}: {sChyba}");
                    return;
                }
                iKde = 8004;
                // The import replaces all goods: the table is emptied and the id sequence
                // restarted before the inserts.
                cmd.CommandText = "delete from  tzbozi";
                cmd.ExecuteNonQuery();
                iKde = 8005;
                    cmd.CommandText = "ALTER SEQUENCE g_zbozi_id RESTART WITH 0";
                    cmd.ExecuteNonQuery();
                iKde = 8006;
                // The parameters are created once; each line below only changes their values.
                cmd.CommandText = "insert into tzbozi (nazev, popis, cena, mnozstvi) values (@nazev, @popis, @cena, @mnozstvi)";
                cmd.Parameters.Add("@nazev", FbDbType.VarChar, 100);
                cmd.Parameters.Add("@popis", FbDbType.VarChar, 100);
                cmd.Parameters.Add("@cena", FbDbType.Integer);
                cmd.Parameters.Add("@mnozstvi", FbDbType.Integer);
                // smycka pres jednotlive radky souboru

                int iPoc = 0;
                string[] sSloupce;
                foreach (string radek in arrRadky)
                {
                    // On cancellation the loop returns before Commit is reached.
                    if (bw.CancellationPending)
                    {
                        sbErr.AppendLine("Nahrávání zboží bylo předčasně ukončeno.");
                        return;
                    }
                    // Reports the count of lines processed, not a percentage, every 100 lines:
                    // 100, 200 and so on.
                    if (++iPoc % 100 == 0) bw.ReportProgress(iPoc);
                    // Each line must give at least four fields (name, description, price,
                    // quantity); a shorter line raises an exception, which the catch block
                    // records, ending the import before the commit.
                    sSloupce = util.RozlozCSV(radek);
                    cmd.Parameters["@nazev"].Value = sSloupce[0];
                    cmd.Parameters["@popis"].Value = sSloupce[1];
                    cmd.Parameters["@cena"].Value = sSloupce[2];
                    cmd.Parameters["@mnozstvi"].Value = sSloupce[3];
                    cmd.ExecuteNonQuery();
                }
                // Commits only after every line has been inserted.
                cmd.Transaction.Commit();
            }
            catch (Exception ex)
            {
                sbErr.AppendLine($"Zboží {iKde}: {ex.ToString()}");
            }
            finally
            {
                util.OdpojDb(cmd, null);
            }
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage holds the line count, formatted with the current culture's group
            // separator, e.g. 1 200.
            labPocet.Text = $"Nahráno {e.ProgressPercentage:#,0} vět.";
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the worker ends, either from success, error or
            // cancellation; the result is shown from the contents of sbErr.
            labPocet.Text = "";
            if (sbErr.Length > 0)
            {
                util.PisLog($"Při nahrávání zboží \"{sSoub}\" došlo k chybám: {sbErr.ToString()}", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                util.PisLog($"Zboží \"{sSoub}\" se úspěšně nahrálo do databáze.", true, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
