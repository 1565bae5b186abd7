namespace SkladEvidence
{
    partial class Zbozi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zbozi));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labPocet = new System.Windows.Forms.Label();
            this.btnNahrad = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.nuMnozstvi = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNazev = new System.Windows.Forms.Label();
            this.btnZavritHist = new System.Windows.Forms.Button();
            this.chbZrusene = new System.Windows.Forms.CheckBox();
            this.btnObnovit = new System.Windows.Forms.Button();
            this.btnHistorie = new System.Windows.Forms.Button();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            this.btnUpravit = new System.Windows.Forms.Button();
            this.btnVlozit = new System.Windows.Forms.Button();
            this.tbPopis = new System.Windows.Forms.TextBox();
            this.tbCena = new System.Windows.Forms.TextBox();
            this.tbNazev = new System.Windows.Forms.TextBox();
            this.gr = new System.Windows.Forms.DataGridView();
            this.nazev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.popis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnozstvi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dodavatel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds = new System.Data.DataSet();
            this.tabZbo = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.openDlg = new System.Windows.Forms.OpenFileDialog();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuMnozstvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabZbo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labPocet);
            this.panel1.Controls.Add(this.btnNahrad);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.nuMnozstvi);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lbNazev);
            this.panel1.Controls.Add(this.btnZavritHist);
            this.panel1.Controls.Add(this.chbZrusene);
            this.panel1.Controls.Add(this.btnObnovit);
            this.panel1.Controls.Add(this.btnHistorie);
            this.panel1.Controls.Add(this.btnStorno);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnZrusit);
            this.panel1.Controls.Add(this.btnUpravit);
            this.panel1.Controls.Add(this.btnVlozit);
            this.panel1.Controls.Add(this.tbPopis);
            this.panel1.Controls.Add(this.tbCena);
            this.panel1.Controls.Add(this.tbNazev);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 223);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(610, 204);
            this.panel1.TabIndex = 0;
            // 
            // labPocet
            // 
            this.labPocet.AutoSize = true;
            this.labPocet.Location = new System.Drawing.Point(432, 133);
            this.labPocet.Name = "labPocet";
            this.labPocet.Size = new System.Drawing.Size(0, 13);
            this.labPocet.TabIndex = 119;
            // 
            // btnNahrad
            // 
            this.btnNahrad.Location = new System.Drawing.Point(267, 128);
            this.btnNahrad.Name = "btnNahrad";
            this.btnNahrad.Size = new System.Drawing.Size(156, 23);
            this.btnNahrad.TabIndex = 118;
            this.btnNahrad.Text = "Nahrát zboží";
            this.btnNahrad.UseVisualStyleBackColor = true;
            this.btnNahrad.Click += new System.EventHandler(this.btnNahrat_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 117;
            this.label1.Text = "Množství:";
            // 
            // nuMnozstvi
            // 
            this.nuMnozstvi.Location = new System.Drawing.Point(97, 104);
            this.nuMnozstvi.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nuMnozstvi.Name = "nuMnozstvi";
            this.nuMnozstvi.Size = new System.Drawing.Size(108, 20);
            this.nuMnozstvi.TabIndex = 116;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 115;
            this.label5.Text = "Popis boží:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(56, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 114;
            this.label4.Text = "Cena:";
            // 
            // lbNazev
            // 
            this.lbNazev.AutoSize = true;
            this.lbNazev.Location = new System.Drawing.Point(23, 20);
            this.lbNazev.Name = "lbNazev";
            this.lbNazev.Size = new System.Drawing.Size(70, 13);
            this.lbNazev.TabIndex = 113;
            this.lbNazev.Text = "Název zboží:";
            // 
            // btnZavritHist
            // 
            this.btnZavritHist.Location = new System.Drawing.Point(462, 92);
            this.btnZavritHist.Name = "btnZavritHist";
            this.btnZavritHist.Size = new System.Drawing.Size(79, 23);
            this.btnZavritHist.TabIndex = 112;
            this.btnZavritHist.Text = "Zavřít historii";
            this.btnZavritHist.UseVisualStyleBackColor = true;
            this.btnZavritHist.Click += new System.EventHandler(this.btnZavritHist_Click);
            // 
            // chbZrusene
            // 
            this.chbZrusene.AutoSize = true;
            this.chbZrusene.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbZrusene.Location = new System.Drawing.Point(469, 164);
            this.chbZrusene.Name = "chbZrusene";
            this.chbZrusene.Size = new System.Drawing.Size(107, 17);
            this.chbZrusene.TabIndex = 111;
            this.chbZrusene.Text = "Zobrazit zrušené:";
            this.chbZrusene.UseVisualStyleBackColor = true;
            this.chbZrusene.CheckedChanged += new System.EventHandler(this.chbZrusene_CheckedChanged);
            // 
            // btnObnovit
            // 
            this.btnObnovit.Location = new System.Drawing.Point(348, 164);
            this.btnObnovit.Name = "btnObnovit";
            this.btnObnovit.Size = new System.Drawing.Size(75, 23);
            this.btnObnovit.TabIndex = 110;
            this.btnObnovit.Text = "Obnovit";
            this.btnObnovit.UseVisualStyleBackColor = true;
            this.btnObnovit.Click += new System.EventHandler(this.btnObnovit_Click);
            // 
            // btnHistorie
            // 
            this.btnHistorie.Location = new System.Drawing.Point(267, 164);
            this.btnHistorie.Name = "btnHistorie";
            this.btnHistorie.Size = new System.Drawing.Size(75, 23);
            this.btnHistorie.TabIndex = 109;
            this.btnHistorie.Text = "Historie";
            this.btnHistorie.UseVisualStyleBackColor = true;
            this.btnHistorie.Click += new System.EventHandler(this.btnHistorie_Click);
            // 
            // btnStorno
            // 
            this.btnStorno.Location = new System.Drawing.Point(369, 92);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 108;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(273, 92);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 107;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.Location = new System.Drawing.Point(186, 164);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(75, 23);
            this.btnZrusit.TabIndex = 106;
            this.btnZrusit.Text = "Zrušit";
            this.btnZrusit.UseVisualStyleBackColor = true;
            this.btnZrusit.Click += new System.EventHandler(this.btnZrusit_Click);
            // 
            // btnUpravit
            // 
            this.btnUpravit.Location = new System.Drawing.Point(105, 164);
            this.btnUpravit.Name = "btnUpravit";
            this.btnUpravit.Size = new System.Drawing.Size(75, 23);
            this.btnUpravit.TabIndex = 105;
            this.btnUpravit.Text = "Upravit";
            this.btnUpravit.UseVisualStyleBackColor = true;
            this.btnUpravit.Click += new System.EventHandler(this.btnUpravit_Click);
            // 
            // btnVlozit
            // 
            this.btnVlozit.Location = new System.Drawing.Point(24, 164);
            this.btnVlozit.Name = "btnVlozit";
            this.btnVlozit.Size = new System.Drawing.Size(75, 23);
            this.btnVlozit.TabIndex = 104;
            this.btnVlozit.Text = "Vložit";
            this.btnVlozit.UseVisualStyleBackColor = true;
            this.btnVlozit.Click += new System.EventHandler(this.btnVlozit_Click);
            // 
            // tbPopis
            // 
            this.tbPopis.Location = new System.Drawing.Point(98, 46);
            this.tbPopis.MaxLength = 30;
            this.tbPopis.Name = "tbPopis";
            this.tbPopis.Size = new System.Drawing.Size(208, 20);
            this.tbPopis.TabIndex = 103;
            // 
            // tbCena
            // 
            this.tbCena.Location = new System.Drawing.Point(97, 75);
            this.tbCena.MaxLength = 30;
            this.tbCena.Name = "tbCena";
            this.tbCena.Size = new System.Drawing.Size(108, 20);
            this.tbCena.TabIndex = 102;
            // 
            // tbNazev
            // 
            this.tbNazev.Location = new System.Drawing.Point(98, 17);
            this.tbNazev.MaxLength = 30;
            this.tbNazev.Name = "tbNazev";
            this.tbNazev.Size = new System.Drawing.Size(208, 20);
            this.tbNazev.TabIndex = 101;
            // 
            // gr
            // 
            this.gr.AllowUserToAddRows = false;
            this.gr.AllowUserToDeleteRows = false;
            this.gr.AllowUserToOrderColumns = true;
            this.gr.AutoGenerateColumns = false;
            this.gr.BackgroundColor = System.Drawing.Color.White;
            this.gr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nazev,
            this.popis,
            this.cena,
            this.mnozstvi,
            this.dodavatel,
            this.id});
            this.gr.DataMember = "tabZbo";
            this.gr.DataSource = this.ds;
            this.gr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gr.Location = new System.Drawing.Point(0, 0);
            this.gr.Name = "gr";
            this.gr.ReadOnly = true;
            this.gr.Size = new System.Drawing.Size(610, 223);
            this.gr.TabIndex = 1;
            this.gr.CurrentCellChanged += new System.EventHandler(this.gr_CurrentCellChanged);
            this.gr.Resize += new System.EventHandler(this.gr_Resize);
            // 
            // nazev
            // 
            this.nazev.DataPropertyName = "nazev";
            this.nazev.Frozen = true;
            this.nazev.HeaderText = "Název";
            this.nazev.Name = "nazev";
            this.nazev.ReadOnly = true;
            // 
            // popis
            // 
            this.popis.DataPropertyName = "popis";
            this.popis.Frozen = true;
            this.popis.HeaderText = "Popis";
            this.popis.Name = "popis";
            this.popis.ReadOnly = true;
            // 
            // cena
            // 
            this.cena.DataPropertyName = "cena";
            this.cena.Frozen = true;
            this.cena.HeaderText = "Cena";
            this.cena.Name = "cena";
            this.cena.ReadOnly = true;
            // 
            // mnozstvi
            // 
            this.mnozstvi.DataPropertyName = "mnozstvi";
            this.mnozstvi.Frozen = true;
            this.mnozstvi.HeaderText = "Množství";
            this.mnozstvi.Name = "mnozstvi";
            this.mnozstvi.ReadOnly = true;
            // 
            // dodavatel
            // 
            this.dodavatel.DataPropertyName = "dodavatel";
            this.dodavatel.Frozen = true;
            this.dodavatel.HeaderText = "Dodavatel";
            this.dodavatel.Name = "dodavatel";
            this.dodavatel.ReadOnly = true;
            this.dodavatel.Visible = false;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // ds
            // 
            this.ds.DataSetName = "dsZbo";
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.tabZbo});
            // 
            // tabZbo
            // 
            this.tabZbo.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn4,
            this.dataColumn8,
            this.dataColumn13,
            this.dataColumn2,
            this.dataColumn3});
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
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "dodavatel";
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // Zbozi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(610, 427);
            this.Controls.Add(this.gr);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Zbozi";
            this.Text = "Zboží";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Zbozi_FormClosing);
            this.Load += new System.EventHandler(this.Zbozi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Zbozi_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuMnozstvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabZbo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
