namespace QuasaTo.RaceResult
{
    partial class FrmEditResult
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.editDataSet = new System.Data.DataSet();
            this.editTable = new System.Data.DataTable();
            this.colRound = new System.Data.DataColumn();
            this.colRoundid = new System.Data.DataColumn();
            this.colLaps = new System.Data.DataColumn();
            this.colTime = new System.Data.DataColumn();
            this.colBest = new System.Data.DataColumn();
            this.colAve = new System.Data.DataColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCarname = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.round = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.roundid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.laps = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.best = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.editDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // editDataSet
            // 
            this.editDataSet.DataSetName = "EditDataSet";
            this.editDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.editTable});
            // 
            // editTable
            // 
            this.editTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.colRound,
            this.colRoundid,
            this.colLaps,
            this.colTime,
            this.colBest,
            this.colAve});
            this.editTable.TableName = "EditTable";
            // 
            // colRound
            // 
            this.colRound.ColumnName = "round";
            this.colRound.DataType = typeof(int);
            // 
            // colRoundid
            // 
            this.colRoundid.ColumnName = "roundid";
            // 
            // colLaps
            // 
            this.colLaps.AllowDBNull = false;
            this.colLaps.ColumnName = "laps";
            this.colLaps.DataType = typeof(int);
            // 
            // colTime
            // 
            this.colTime.AllowDBNull = false;
            this.colTime.ColumnName = "time";
            this.colTime.DataType = typeof(double);
            // 
            // colBest
            // 
            this.colBest.AllowDBNull = false;
            this.colBest.ColumnName = "best";
            this.colBest.DataType = typeof(double);
            // 
            // colAve
            // 
            this.colAve.AllowDBNull = false;
            this.colAve.ColumnName = "ave";
            this.colAve.DataType = typeof(double);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "車名";
            // 
            // txtCarname
            // 
            this.txtCarname.Location = new System.Drawing.Point(72, 12);
            this.txtCarname.Name = "txtCarname";
            this.txtCarname.Size = new System.Drawing.Size(240, 22);
            this.txtCarname.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.round,
            this.roundid,
            this.laps,
            this.time,
            this.best,
            this.ave});
            this.dataGridView1.DataMember = "EditTable";
            this.dataGridView1.DataSource = this.editDataSet;
            this.dataGridView1.Location = new System.Drawing.Point(12, 44);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(596, 180);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // round
            // 
            this.round.DataPropertyName = "round";
            this.round.HeaderText = "Rd";
            this.round.Name = "round";
            this.round.ReadOnly = true;
            this.round.Width = 40;
            // 
            // roundid
            // 
            this.roundid.DataPropertyName = "roundid";
            this.roundid.HeaderText = "レース";
            this.roundid.Name = "roundid";
            this.roundid.ReadOnly = true;
            this.roundid.Width = 160;
            // 
            // laps
            // 
            this.laps.DataPropertyName = "laps";
            this.laps.HeaderText = "周回";
            this.laps.Name = "laps";
            this.laps.Width = 60;
            // 
            // time
            // 
            this.time.DataPropertyName = "time";
            this.time.HeaderText = "タイム(秒)";
            this.time.Name = "time";
            this.time.Width = 110;
            // 
            // best
            // 
            this.best.DataPropertyName = "best";
            this.best.HeaderText = "ベスト";
            this.best.Name = "best";
            this.best.Width = 100;
            // 
            // ave
            // 
            this.ave.DataPropertyName = "ave";
            this.ave.HeaderText = "平均";
            this.ave.Name = "ave";
            this.ave.Width = 100;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(400, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(101, 40);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(507, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmEditResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(620, 288);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtCarname);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditResult";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "結果修正";
            ((System.ComponentModel.ISupportInitialize)(this.editDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataSet editDataSet;
        private System.Data.DataTable editTable;
        private System.Data.DataColumn colRound;
        private System.Data.DataColumn colRoundid;
        private System.Data.DataColumn colLaps;
        private System.Data.DataColumn colTime;
        private System.Data.DataColumn colBest;
        private System.Data.DataColumn colAve;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCarname;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn round;
        private System.Windows.Forms.DataGridViewTextBoxColumn roundid;
        private System.Windows.Forms.DataGridViewTextBoxColumn laps;
        private System.Windows.Forms.DataGridViewTextBoxColumn time;
        private System.Windows.Forms.DataGridViewTextBoxColumn best;
        private System.Windows.Forms.DataGridViewTextBoxColumn ave;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
