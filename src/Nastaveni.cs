/*
 * Dialog for the Firebird connection parameters, which the caller reads back as a connection
 * string or persists with UlozDtb. UlozDtb writes a one-row DataSet as XML next to the executable,
 * with the password passed through util.Sifr, and reports errors with util.PisLog. OK and Storno
 * only set DialogResult, so saving is left to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace SkladEvidence
{
    /// <summary>
    /// Parametry pro připojení k databázi (server, cesta, uživatel, heslo)
    /// </summary>
    internal class Nastaveni : Form
    {
        private Util util;
        private Label labServer;
        private Label labCesta;
        private Label labUziv;
        private Label labHeslo;
        private TextBox tbServer;
        private TextBox tbCesta;
        private TextBox tbUziv;
        private TextBox tbHeslo;
        private Button btnOK;
        private Button btnStorno;

        public Nastaveni(Util pUtil)
        {
            InitializeComponent();

            util = pUtil;
        }

        /// <summary>
        /// Připojovací řetězec sestavený z vyplněných parametrů
        /// </summary>
        internal string FbConStr
        {
            get
            {
                // Built fresh on every read from the current text boxes; server, path and user are
                // trimmed, while the password is taken as typed.
                FbConnectionStringBuilder conStrBldr = new FbConnectionStringBuilder();
                conStrBldr.DataSource = tbServer.Text.Trim();
                conStrBldr.Database = tbCesta.Text.Trim();
                conStrBldr.UserID = tbUziv.Text.Trim();
                conStrBldr.Password = tbHeslo.Text;
                return conStrBldr.ToString();
            }
        }

        /// <summary>
        /// Uloží parametry do souboru SkladEvidence.dtb, heslo šifrovaně
        /// </summary>
        internal void UlozDtb()
        {
            int iKde = 14000;
            // The path is fixed to Application.StartupPath plus the file name, so every save
            // overwrites the previous file.
            string dtb = Application.StartupPath + "\\SkladEvidence.dtb";

            try
            {
                using (DataSet ds = new DataSet("SkladEvidence"))
                {
                    DataTable tab = ds.Tables.Add("dtb");
                    tab.Columns.Add("server");
                    tab.Columns.Add("cesta");
                    tab.Columns.Add("uziv");
                    tab.Columns.Add("heslo");
                    // Values follow the order of the four columns added above; only the password
                    // is transformed before writing.
                    tab.Rows.Add(tbServer.Text.Trim(), tbCesta.Text.Trim(), tbUziv.Text.Trim(), util.Sifr(tbHeslo.Text));
                    iKde = 14001;
                    // iKde moves to 14001 only after the table is built, so the logged marker
                    // separates building the data from writing the file.
                    ds.WriteXml(dtb);
                }
            }
            catch (Exception ex)
            {
                util.PisLog("Nastavení " + iKde + ": Parametry pro připojení k databázi se nepodařilo uložit do souboru \"" + dtb + "\"." + Environment.NewLine + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Části generované návrháře
        private void InitializeComponent()
        {
            this.labServer = new System.Windows.Forms.Label();
            this.labCesta = new System.Windows.Forms.Label();
            this.labUziv = new System.Windows.Forms.Label();
            this.labHeslo = new System.Windows.Forms.Label();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.tbCesta = new System.Windows.Forms.TextBox();
            this.tbUziv = new System.Windows.Forms.TextBox();
            this.tbHeslo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labServer
            // 
            this.labServer.AutoSize = true;
            this.labServer.Location = new System.Drawing.Point(12, 15);
            this.labServer.Name = "labServer";
            this.labServer.Text = "Server:";
            // 
            // labCesta
            // 
            this.labCesta.AutoSize = true;
            this.labCesta.Location = new System.Drawing.Point(12, 41);
            this.labCesta.Name = "labCesta";
            this.labCesta.Text = "Databáze:";
            // 
            // labUziv
            // 
            this.labUziv.AutoSize = true;
            this.labUziv.Location = new System.Drawing.Point(12, 67);
            this.labUziv.Name = "labUziv";
            this.labUziv.Text = "Uživatel:";
            // 
            // labHeslo
            // 
            this.labHeslo.AutoSize = true;
            this.labHeslo.Location = new System.Drawing.Point(12, 93);
            this.labHeslo.Name = "labHeslo";
            this.labHeslo.Text = "Heslo:";
            // 
            // tbServer
            // 
            this.tbServer.Location = new System.Drawing.Point(90, 12);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(300, 20);
            this.tbServer.TabIndex = 1;
            // 
            // tbCesta
            // 
            this.tbCesta.Location = new System.Drawing.Point(90, 38);
            this.tbCesta.Name = "tbCesta";
            this.tbCesta.Size = new System.Drawing.Size(300, 20);
            this.tbCesta.TabIndex = 2;
            // 
            // tbUziv
            // 
            this.tbUziv.Location = new System.Drawing.Point(90, 64);
            this.tbUziv.Name = "tbUziv";
            this.tbUziv.Size = new System.Drawing.Size(139, 20);
            this.tbUziv.TabIndex = 3;
            // 
            // tbHeslo
            // 
            this.tbHeslo.Location = new System.Drawing.Point(90, 90);
            this.tbHeslo.Name = "tbHeslo";
            this.tbHeslo.Size = new System.Drawing.Size(139, 20);
            this.tbHeslo.TabIndex = 4;
            this.tbHeslo.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(90, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(180, 125);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 6;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // Nastaveni
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnStorno;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(404, 162);
            this.Controls.Add(this.labServer);
            this.Controls.Add(this.labCesta);
            this.Controls.Add(this.labUziv);
            this.Controls.Add(this.labHeslo);
            this.Controls.Add(this.tbServer);
            this.Controls.Add(this.tbCesta);
            this.Controls.Add(this.tbUziv);
            this.Controls.Add(this.tbHeslo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnStorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Nastaveni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Připojení k databázi";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
