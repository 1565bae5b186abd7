/*
 * Shows a login dialog that looks up the typed login in tuzivatele through a command obtained from
 * util.PripojDb. It compares the stored HESLO, after util.Desifr, with the typed password. On a
 * match it copies the row into a new ClsUzivatel and sets DialogResult to OK, which closes the
 * dialog. Failures are reported through util.PisLog with a numeric iKde marker, and util.OdpojDb
 * releases the command and reader in finally, on the early returns too.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace SkladEvidence
{
    /// <summary>
    /// Přihlášení uživatele podle tabulky tuzivatele
    /// </summary>
    internal class Login : Form
    {
        private Util util;
        /// <summary>
        /// Starts as an empty ClsUzivatel, so ClsUziv is never null; it is replaced only after a
        /// successful match.
        /// </summary>
        private ClsUzivatel clsUziv = new ClsUzivatel();
        private Label labLogin;
        private Label labHeslo;
        private TextBox tbLogin;
        private TextBox tbHeslo;
        private Button btnOK;
        private Button btnStorno;

        public Login(Util pUtil)
        {
            InitializeComponent();

            util = pUtil;
        }

        /// <summary>
        /// Přihlášený uživatel
        /// </summary>
        internal ClsUzivatel ClsUziv => clsUziv;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // iKde records the last step reached, so a logged exception shows whether it came from
            // connecting (12000), querying (12002), comparing the password (12003) or reading
            // columns (12004).
            int iKde = 12000;
            FbCommand cmd = null;
            FbDataReader dtr = null;

            try
            {
                if (!util.PripojDb(out cmd, out string sChyba))
                {
                    iKde = 12001;
                    util.PisLog("Přihlášení " + iKde + ": " + sChyba, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                iKde = 12002;
                cmd.CommandText = "select ID, LOGIN, PRIJMENI, JMENO, TITULPRED, TITULZA, HESLO, B_ADMIN, B_STANICE from tuzivatele where login = @login";
                cmd.Parameters.Add("@login", FbDbType.VarChar, 30).Value = tbLogin.Text.Trim();
                dtr = cmd.ExecuteReader();
                // No row means the login is unknown; DialogResult stays unset, so the dialog
                // remains open for another try.
                if (!dtr.Read())
                {
                    util.PisLog("Uživatel \"" + tbLogin.Text.Trim() + "\" neexistuje.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbLogin.Focus();
                    return;
                }

                iKde = 12003;
                // The login is trimmed but the password is compared exactly as typed, so leading
                // or trailing spaces matter.
                if (util.Desifr((string)dtr["HESLO"]) != tbHeslo.Text)
                {
                    util.PisLog("Chybně zadané heslo uživatele \"" + tbLogin.Text.Trim() + "\".", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbHeslo.Focus();
                    return;
                }

                iKde = 12004;
                clsUziv = new ClsUzivatel();
                // Direct casts throw on a NULL column (DBNull); the catch logs that with marker
                // 12004 and the login does not complete.
                clsUziv.iId = (int)dtr["ID"];
                clsUziv.sLogin = (string)dtr["LOGIN"];
                clsUziv.sPrijmeni = (string)dtr["PRIJMENI"];
                clsUziv.sJmeno = (string)dtr["JMENO"];
                clsUziv.sTitulPredJmenem = (string)dtr["TITULPRED"];
                clsUziv.sTitulZaJmenem = (string)dtr["TITULZA"];
                clsUziv.sHeslo = (string)dtr["HESLO"];
                // The B_ flags are text columns where only "A" means true; any other value gives
                // false.
                clsUziv.bAdmin = (string)dtr["B_ADMIN"] == "A";
                clsUziv.bStanice = (string)dtr["B_STANICE"] == "A";
                // Setting DialogResult on a modal form closes it; btnOK has no DialogResult of its
                // own, so failed checks leave the form open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                util.PisLog("Přihlášení " + iKde + ": " + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                util.OdpojDb(cmd, dtr);
            }
        }

        #region Části generované návrháře
        private void InitializeComponent()
        {
            this.labLogin = new System.Windows.Forms.Label();
            this.labHeslo = new System.Windows.Forms.Label();
            this.tbLogin = new System.Windows.Forms.TextBox();
            this.tbHeslo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labLogin
            // 
            this.labLogin.AutoSize = true;
            this.labLogin.Location = new System.Drawing.Point(12, 15);
            this.labLogin.Name = "labLogin";
            this.labLogin.Text = "Login:";
            // 
            // labHeslo
            // 
            this.labHeslo.AutoSize = true;
            this.labHeslo.Location = new System.Drawing.Point(12, 41);
            this.labHeslo.Name = "labHeslo";
            this.labHeslo.Text = "Heslo:";
            // 
            // tbLogin
            // 
            this.tbLogin.Location = new System.Drawing.Point(70, 12);
            this.tbLogin.MaxLength = 30;
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(139, 20);
            this.tbLogin.TabIndex = 1;
            // 
            // tbHeslo
            // 
            this.tbHeslo.Location = new System.Drawing.Point(70, 38);
            this.tbHeslo.MaxLength = 30;
            this.tbHeslo.Name = "tbHeslo";
            this.tbHeslo.Size = new System.Drawing.Size(139, 20);
            this.tbHeslo.TabIndex = 2;
            this.tbHeslo.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(40, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(130, 72);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 4;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // Login
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnStorno;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(234, 110);
            this.Controls.Add(this.labLogin);
            this.Controls.Add(this.labHeslo);
            this.Controls.Add(this.tbLogin);
            this.Controls.Add(this.tbHeslo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnStorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Přihlášení";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
