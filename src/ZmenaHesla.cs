/*
 * Lets the signed-in user change their password in three ordered stages: check the original,
 * validate the new pair, then save. UlozData checks the typed original against util.Desifr of
 * util.ClsUziv.sHeslo. It then requires a non-empty new password typed the same twice, and
 * updates the user's row in tuzivatele inside the transaction that comes with the command from
 * util.PripojDb. Every failure is reported through util.PisLog, and the connection is always
 * handed back to util.OdpojDb.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SkladEvidence
{
    internal class ZmenaHesla : Form
    {
        /// <summary>
        /// Set only in the constructor; it supplies the current user, the Sifr/Desifr transform, logging
        /// and the database connection to every save.
        /// </summary>
        private Util util;
        private Button btnStorno;
        private Button btnOk;
        private Button btnZobrazit;
        private Label labHesloZnovu;
        private Label labHeslo;
        private TextBox tbHesloZnovu;
        private TextBox tbHeslo;
        private Label label1;
        private TextBox tbHesloPuvodni;

        private IContainer components = null;

        public ZmenaHesla(Util pUtil)
        {
            InitializeComponent();

            util = pUtil;
        }

        #region EventHandlery
        /// <summary>
        /// MouseDown and MouseUp together unmask tbHeslo only while the button is held; the other
        /// two boxes stay masked.
        /// </summary>
        private void btnZobrazit_MouseDown(object sender, MouseEventArgs e)
        {
            tbHeslo.UseSystemPasswordChar = false;
        }

        private void btnZobrazit_MouseUp(object sender, MouseEventArgs e)
        {
            tbHeslo.UseSystemPasswordChar = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            UlozData();
        }
        #endregion

        private bool UlozData()
        {
            // iChyba is advanced before each stage so the catch block's message shows which stage
            // threw.
            int iChyba = 13100;
            string sMsgChyba;
            FirebirdSql.Data.FirebirdClient.FbCommand cmd = null;

            try
            {
                iChyba = 13101;
                // The checks run in order; the first to fail logs, returns false and leaves all
                // typed text in place.
                if (util.Desifr(util.ClsUziv.sHeslo) != tbHesloPuvodni.Text)
                {
                    util.PisLog("Chybně vyplněné původní heslo.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbHesloPuvodni.Focus();
                    return false;
                }

                if (tbHeslo.Text == "")
                {
                    util.PisLog("Heslo musí být zadané.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbHeslo.Focus();
                    return false;
                }

                if (tbHeslo.Text != tbHesloZnovu.Text)
                {
                    util.PisLog("Nesouhlasí heslo a opakované heslo.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbHeslo.Focus();
                    return false;
                }

                iChyba = 13102;
                if (util.PripojDb(out cmd, out sMsgChyba) == false)
                {
                    iChyba = 13103;
                    util.PisLog("Změna hesla " + iChyba + ": " + sMsgChyba, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                iChyba = 13104;
                cmd.CommandText = "update tuzivatele set HESLO = @heslo where id = @id";
                // The stored value is encrypted by Sifr and kept in util.ClsUziv after the commit,
                // so the next change must enter this password as the original.
                string sHeslo = util.Sifr(tbHeslo.Text);
                cmd.Parameters.Add("@heslo", FirebirdSql.Data.FirebirdClient.FbDbType.VarChar, 200).Value = sHeslo;
                cmd.Parameters.Add("@id", FirebirdSql.Data.FirebirdClient.FbDbType.Integer).Value = util.ClsUziv.iId;
                cmd.ExecuteNonQuery();
                // The update becomes permanent only through this commit of the command's
                // transaction.
                cmd.Transaction.Commit();
                util.ClsUziv.sHeslo = sHeslo;

                // Success clears all three boxes but leaves the dialog open.
                tbHeslo.Text = tbHesloPuvodni.Text = tbHesloZnovu.Text = "";
                return true;
            }
            catch (Exception ex)
            {
                util.PisLog("Změna hesla " + iChyba + ". " + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on every path, including the validation returns, where cmd is still null.
                util.OdpojDb(cmd);
            }
        }

        #region Části generované návrháře
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three password boxes get MaxLength 30, so any password reaching Sifr has at most 30
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZmenaHesla));
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnZobrazit = new System.Windows.Forms.Button();
            this.labHesloZnovu = new System.Windows.Forms.Label();
            this.labHeslo = new System.Windows.Forms.Label();
            this.tbHesloZnovu = new System.Windows.Forms.TextBox();
            this.tbHeslo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbHesloPuvodni = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnStorno
            // 
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Location = new System.Drawing.Point(168, 110);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 11;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(63, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnZobrazit
            // 
            this.btnZobrazit.Location = new System.Drawing.Point(241, 48);
            this.btnZobrazit.Name = "btnZobrazit";
            this.btnZobrazit.Size = new System.Drawing.Size(56, 23);
            this.btnZobrazit.TabIndex = 56;
            this.btnZobrazit.Text = "Zobrazit";
            this.btnZobrazit.UseVisualStyleBackColor = true;
            this.btnZobrazit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZobrazit_MouseDown);
            this.btnZobrazit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZobrazit_MouseUp);
            // 
            // labHesloZnovu
            // 
            this.labHesloZnovu.AutoSize = true;
            this.labHesloZnovu.Location = new System.Drawing.Point(21, 80);
            this.labHesloZnovu.Name = "labHesloZnovu";
            this.labHesloZnovu.Size = new System.Drawing.Size(69, 13);
            this.labHesloZnovu.TabIndex = 55;
            this.labHesloZnovu.Text = "Heslo znovu:";
            // 
            // labHeslo
            // 
            this.labHeslo.AutoSize = true;
            this.labHeslo.Location = new System.Drawing.Point(26, 53);
            this.labHeslo.Name = "labHeslo";
            this.labHeslo.Size = new System.Drawing.Size(64, 13);
            this.labHeslo.TabIndex = 54;
            this.labHeslo.Text = "Nové heslo:";
            // 
            // tbHesloZnovu
            // 
            this.tbHesloZnovu.Location = new System.Drawing.Point(96, 77);
            this.tbHesloZnovu.MaxLength = 30;
            this.tbHesloZnovu.Name = "tbHesloZnovu";
            this.tbHesloZnovu.Size = new System.Drawing.Size(139, 20);
            this.tbHesloZnovu.TabIndex = 53;
            this.tbHesloZnovu.UseSystemPasswordChar = true;
            // 
            // tbHeslo
            // 
            this.tbHeslo.Location = new System.Drawing.Point(96, 50);
            this.tbHeslo.MaxLength = 30;
            this.tbHeslo.Name = "tbHeslo";
            this.tbHeslo.Size = new System.Drawing.Size(139, 20);
            this.tbHeslo.TabIndex = 52;
            this.tbHeslo.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "Původní heslo:";
            // 
            // tbHesloPuvodni
            // 
            this.tbHesloPuvodni.Location = new System.Drawing.Point(96, 24);
            this.tbHesloPuvodni.MaxLength = 30;
            this.tbHesloPuvodni.Name = "tbHesloPuvodni";
            this.tbHesloPuvodni.Size = new System.Drawing.Size(139, 20);
            this.tbHesloPuvodni.TabIndex = 57;
            this.tbHesloPuvodni.UseSystemPasswordChar = true;
            // 
            // ZmenaHesla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(310, 156);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbHesloPuvodni);
            this.Controls.Add(this.btnZobrazit);
            this.Controls.Add(this.labHesloZnovu);
            this.Controls.Add(this.labHeslo);
            this.Controls.Add(this.tbHesloZnovu);
            this.Controls.Add(this.tbHeslo);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ZmenaHesla";
            this.Text = "Změna hesla";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
