/*
 * Shows the receipt history read-only. The constructor builds the designer controls, keeps the
 * shared Util and loads tprijem once through NactiData. The grid is bound to tabpri through ds, so
 * filling that table is all it takes to display the rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

namespace SkladEvidence
{
  internal partial class PrijemHistorie : Form
  {
    private Util util;
    private DataSet ds;
    private DataGridView gr;
    private DataTable tabpri;
    private DataColumn dataColumn1;
    private DataColumn dataColumn2;
    private DataColumn dataColumn3;
    private DataGridViewTextBoxColumn dodavatel;
    private DataGridViewTextBoxColumn prijem;
    private DataGridViewTextBoxColumn kdyzmenil;

    public PrijemHistorie(Util util)
    {
      this.InitializeComponent();
      this.util = util;

      NactiData();
    }

    private bool NactiData()
    {
      int iKde = 11000;
      FbCommand cmd = null;
      FbDataAdapter dtp = null;

      // Gives prijem the width the other two columns leave, minus 25 pixels. For example, a
      // 784-pixel grid with both other columns at 100 gives prijem 559.
      prijem.Width = gr.ClientSize.Width - kdyzmenil.Width - dodavatel.Width - 25;

      try
      {
        if (!util.PripojDb(out cmd, out string err))
        {
          iKde = 11001;
          util.PisLog("Příjem historie " + iKde.ToString() + ": " + err, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }

        // Clearing first keeps a repeated load from appending duplicate rows.
        tabpri.Clear();

        string sql = "KDYZMENIL, DODAVATEL, PRIJEM  ";
        iKde = 11002;
        cmd.CommandText = "select " + sql + "from tprijem order by kdyzmenil";
        dtp = new FbDataAdapter(cmd);
        dtp.Fill(tabpri);

        return true;
      }
      catch (Exception ex)
      {
        util.PisLog("Příjem historie " + iKde.ToString() + ": " + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      finally
      {
        // Runs on every path, including the failed-connection return. It frees the adapter, and
        // OdpojDb rolls back the read transaction and closes the connection.
        dtp?.Dispose();
        util.OdpojDb(cmd);
      }
    }
  }
}
