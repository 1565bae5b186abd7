/*
 * Main window whose menu opens the goods (Zbozi) and receipt (Prijem) windows and a modal
 * password-change dialog. Each of the two windows is created on first use and reused afterwards.
 * On closing, every opened child is first asked through IForm.LzeUkoncit and the close is
 * cancelled if any refuses; otherwise each child is marked with Konec and closed.
 */
using System;
using System.Windows.Forms;

namespace SkladEvidence
{
    /// <summary>
    /// Hlavní okno aplikace
    /// </summary>
    internal class Main : Form
    {
        private Util util;
        private Zbozi zbozi = null;
        private Prijem prijem = null;
        private MenuStrip menu;
        private ToolStripMenuItem miZbozi;
        private ToolStripMenuItem miPrijem;
        private ToolStripMenuItem miZmenaHesla;

        public Main()
        {
            util = new Util();   // připojení k databázi a přihlášení

            InitializeComponent();
        }

        private void miZbozi_Click(object sender, EventArgs e)
        {
            // The field is never cleared, so later clicks reuse the same instance instead of
            // creating another.
            if (zbozi == null) zbozi = new Zbozi(util);
            zbozi.Show();
            zbozi.Activate();
        }

        private void miPrijem_Click(object sender, EventArgs e)
        {
            if (prijem == null) prijem = new Prijem(util);
            prijem.Show();
            prijem.Activate();
        }

        private void miZmenaHesla_Click(object sender, EventArgs e)
        {
            using (ZmenaHesla frm = new ZmenaHesla(util)) frm.ShowDialog(this);
        }

        /// <summary>
        /// ukončení aplikace, otevřené formy se nejprve zeptají, zda je lze ukončit
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            int iKde = 10000;

            try
            {
                // Null entries are children never opened; both passes skip them.
                IForm[] arrFormy = { zbozi, prijem };
                foreach (IForm frm in arrFormy)
                {
                    // All children are asked before any is closed, so one refusal leaves every
                    // window open.
                    if (frm != null && !frm.LzeUkoncit)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                iKde = 10001;
                foreach (IForm frm in arrFormy)
                {
                    if (frm == null) continue;
                    // Konec is set before Close on each child; MainTest expects both children to
                    // be disposed once the main window has closed.
                    frm.Konec = true;
                    ((Form)frm).Close();
                }
            }
            catch (Exception ex)
            {
                util.PisLog("Hlavní okno " + iKde + ": " + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Části generované návrháře
        private void InitializeComponent()
        {
            this.menu = new System.Windows.Forms.MenuStrip();
            this.miZbozi = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrijem = new System.Windows.Forms.ToolStripMenuItem();
            this.miZmenaHesla = new System.Windows.Forms.ToolStripMenuItem();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miZbozi,
            this.miPrijem,
            this.miZmenaHesla});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(484, 24);
            this.menu.TabIndex = 0;
            // 
            // miZbozi
            // 
            this.miZbozi.Name = "miZbozi";
            this.miZbozi.Text = "Zboží";
            this.miZbozi.Click += new System.EventHandler(this.miZbozi_Click);
            // 
            // miPrijem
            // 
            this.miPrijem.Name = "miPrijem";
            this.miPrijem.Text = "Příjem";
            this.miPrijem.Click += new System.EventHandler(this.miPrijem_Click);
            // 
            // miZmenaHesla
            // 
            this.miZmenaHesla.Name = "miZmenaHesla";
            this.miZmenaHesla.Text = "Změna hesla";
            this.miZmenaHesla.Click += new System.EventHandler(this.miZmenaHesla_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.ClientSize = new System.Drawing.Size(484, 261);
            this.Controls.Add(this.menu);
            this.MainMenuStrip = this.menu;
            this.Name = "Main";
            this.Text = "SkladEvidence";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
