using System.Windows.Forms;
namespace SkladEvidence
{
    internal partial class PrijemHistorie : Form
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrijemHistorie));
            this.ds = new System.Data.DataSet();
            this.tabpri = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.gr = new System.Windows.Forms.DataGridView();
            this.dodavatel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prijem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kdyzmenil = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabpri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr)).BeginInit();
            this.SuspendLayout();
            this.ds.DataSetName = "ds";
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.tabpri});
            this.tabpri.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.tabpri.TableName = "tabpri";
            this.dataColumn1.Caption = "dodavatel";
            this.dataColumn1.ColumnName = "dodavatel";
            this.dataColumn2.Caption = "prijem";
            this.dataColumn2.ColumnName = "prijem";
            this.dataColumn3.Caption = "kdyzmenil";
            this.dataColumn3.ColumnName = "kdyzmenil";
            this.gr.AllowUserToAddRows = false;
            this.gr.AllowUserToDeleteRows = false;
            this.gr.AllowUserToOrderColumns = true;
            this.gr.AutoGenerateColumns = false;
            this.gr.BackgroundColor = System.Drawing.Color.White;
            this.gr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dodavatel,
            this.prijem,
            this.kdyzmenil});
            this.gr.DataMember = "tabpri";
            this.gr.DataSource = this.ds;
            this.gr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gr.Location = new System.Drawing.Point(0, 0);
            this.gr.Name = "gr";
            this.gr.ReadOnly = true;
            this.gr.Size = new System.Drawing.Size(784, 261);
            this.gr.TabIndex = 0;
            this.dodavatel.DataPropertyName = "dodavatel";
            this.dodavatel.HeaderText = "Dodavatel";
            this.dodavatel.Name = "dodavatel";
            this.dodavatel.ReadOnly = true;
            this.prijem.DataPropertyName = "prijem";
            this.prijem.HeaderText = "Příjem";
            this.prijem.Name = "prijem";
            this.prijem.ReadOnly = true;
            this.kdyzmenil.DataPropertyName = "kdyzmenil";
            this.kdyzmenil.HeaderText = "Datum";
            this.kdyzmenil.Name = "kdyzmenil";
            this.kdyzmenil.ReadOnly = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 261);
            this.Controls.Add(this.gr);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrijemHistorie";
            this.Text = "Příjem";
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabpri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
