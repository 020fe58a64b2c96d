namespace QuasaTo
{
    partial class frmBBS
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.raceDataGridView = new DataGridViewEx();
            this.dataGridViewRaceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewEntryNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewBest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLasttime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timediff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.topdiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freeRunDataGridView = new DataGridViewEx();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBest1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBest2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBest3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLaptime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.raceDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeRunDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(661, 57);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.Size = new System.Drawing.Size(190, 19);
            this.txtTitle.TabIndex = 9;
            this.txtTitle.Text = "Time";
            this.txtTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTitle.Visible = false;
            // 
            // raceDataGridView
            // 
            this.raceDataGridView.AllowUserToAddRows = false;
            this.raceDataGridView.AllowUserToDeleteRows = false;
            this.raceDataGridView.AllowUserToResizeColumns = false;
            this.raceDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.raceDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.raceDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.raceDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.raceDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.raceDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.raceDataGridView.CausesValidation = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.raceDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.raceDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.raceDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewRaceNo,
            this.dataGridViewEntryNo,
            this.dataGridViewName,
            this.dataGridViewLap,
            this.dataGridViewBest,
            this.dataGridViewTime,
            this.dataGridViewLasttime,
            this.timediff,
            this.topdiff});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.raceDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.raceDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.raceDataGridView.Enabled = false;
            this.raceDataGridView.GridColor = System.Drawing.Color.DimGray;
            this.raceDataGridView.Location = new System.Drawing.Point(12, 378);
            this.raceDataGridView.MultiSelect = false;
            this.raceDataGridView.Name = "raceDataGridView";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.raceDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.raceDataGridView.RowHeadersVisible = false;
            this.raceDataGridView.RowTemplate.Height = 21;
            this.raceDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.raceDataGridView.ShowCellErrors = false;
            this.raceDataGridView.ShowCellToolTips = false;
            this.raceDataGridView.ShowEditingIcon = false;
            this.raceDataGridView.ShowRowErrors = false;
            this.raceDataGridView.Size = new System.Drawing.Size(839, 177);
            this.raceDataGridView.TabIndex = 8;
            this.raceDataGridView.TabStop = false;
            this.raceDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.raceDataGridView_CellFormatting);
            // 
            // dataGridViewRaceNo
            // 
            this.dataGridViewRaceNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewRaceNo.HeaderText = "順位";
            this.dataGridViewRaceNo.Name = "dataGridViewRaceNo";
            this.dataGridViewRaceNo.Width = 72;
            // 
            // dataGridViewEntryNo
            // 
            this.dataGridViewEntryNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewEntryNo.DataPropertyName = "no";
            this.dataGridViewEntryNo.HeaderText = "NO";
            this.dataGridViewEntryNo.Name = "dataGridViewEntryNo";
            this.dataGridViewEntryNo.Width = 59;
            // 
            // dataGridViewName
            // 
            this.dataGridViewName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewName.DataPropertyName = "name";
            this.dataGridViewName.HeaderText = "Name";
            this.dataGridViewName.Name = "dataGridViewName";
            // 
            // dataGridViewLap
            // 
            this.dataGridViewLap.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewLap.DataPropertyName = "lap";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewLap.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewLap.HeaderText = "Lap";
            this.dataGridViewLap.Name = "dataGridViewLap";
            this.dataGridViewLap.Width = 62;
            // 
            // dataGridViewBest
            // 
            this.dataGridViewBest.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewBest.DataPropertyName = "bast";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N3";
            this.dataGridViewBest.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewBest.HeaderText = "BestLap";
            this.dataGridViewBest.Name = "dataGridViewBest";
            // 
            // dataGridViewTime
            // 
            this.dataGridViewTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTime.DataPropertyName = "time";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "mm:ss\\.FF";
            this.dataGridViewTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTime.HeaderText = "TotalTime";
            this.dataGridViewTime.Name = "dataGridViewTime";
            this.dataGridViewTime.Width = 114;
            // 
            // dataGridViewLasttime
            // 
            this.dataGridViewLasttime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewLasttime.DataPropertyName = "laptime";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N3";
            this.dataGridViewLasttime.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewLasttime.HeaderText = "LastLap";
            this.dataGridViewLasttime.Name = "dataGridViewLasttime";
            this.dataGridViewLasttime.Width = 97;
            // 
            // timediff
            // 
            this.timediff.DataPropertyName = "timediff";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.timediff.DefaultCellStyle = dataGridViewCellStyle9;
            this.timediff.HeaderText = "タイム差";
            this.timediff.Name = "timediff";
            this.timediff.Width = 96;
            // 
            // topdiff
            // 
            this.topdiff.DataPropertyName = "topdiff";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.topdiff.DefaultCellStyle = dataGridViewCellStyle10;
            this.topdiff.HeaderText = "トップ差";
            this.topdiff.Name = "topdiff";
            this.topdiff.Visible = false;
            this.topdiff.Width = 91;
            // 
            // freeRunDataGridView
            // 
            this.freeRunDataGridView.AllowUserToAddRows = false;
            this.freeRunDataGridView.AllowUserToDeleteRows = false;
            this.freeRunDataGridView.AllowUserToResizeColumns = false;
            this.freeRunDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.freeRunDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.freeRunDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.freeRunDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.freeRunDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.freeRunDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.freeRunDataGridView.CausesValidation = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.freeRunDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.freeRunDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.freeRunDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.colNo,
            this.colName,
            this.lap,
            this.colBest1,
            this.colBest2,
            this.colBest3,
            this.colLaptime});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.freeRunDataGridView.DefaultCellStyle = dataGridViewCellStyle13;
            this.freeRunDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.freeRunDataGridView.Enabled = false;
            this.freeRunDataGridView.GridColor = System.Drawing.Color.DimGray;
            this.freeRunDataGridView.Location = new System.Drawing.Point(29, 116);
            this.freeRunDataGridView.MultiSelect = false;
            this.freeRunDataGridView.Name = "freeRunDataGridView";
            this.freeRunDataGridView.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.freeRunDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.freeRunDataGridView.RowHeadersVisible = false;
            this.freeRunDataGridView.RowTemplate.Height = 21;
            this.freeRunDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.freeRunDataGridView.ShowCellErrors = false;
            this.freeRunDataGridView.ShowCellToolTips = false;
            this.freeRunDataGridView.ShowEditingIcon = false;
            this.freeRunDataGridView.ShowRowErrors = false;
            this.freeRunDataGridView.Size = new System.Drawing.Size(789, 177);
            this.freeRunDataGridView.TabIndex = 7;
            this.freeRunDataGridView.TabStop = false;
            this.freeRunDataGridView.Leave += new System.EventHandler(this.freeRunDataGridView_Leave);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.FillWeight = 1F;
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 28;
            // 
            // colNo
            // 
            this.colNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colNo.DataPropertyName = "no";
            this.colNo.HeaderText = "NO";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.Width = 59;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // lap
            // 
            this.lap.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.lap.DataPropertyName = "lap";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lap.DefaultCellStyle = dataGridViewCellStyle15;
            this.lap.HeaderText = "周回";
            this.lap.Name = "lap";
            this.lap.ReadOnly = true;
            this.lap.Width = 72;
            // 
            // colBest1
            // 
            this.colBest1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colBest1.DataPropertyName = "bast";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N3";
            this.colBest1.DefaultCellStyle = dataGridViewCellStyle16;
            this.colBest1.HeaderText = "ベスト１";
            this.colBest1.Name = "colBest1";
            this.colBest1.ReadOnly = true;
            this.colBest1.Width = 91;
            // 
            // colBest2
            // 
            this.colBest2.DataPropertyName = "bast2";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "N3";
            this.colBest2.DefaultCellStyle = dataGridViewCellStyle17;
            this.colBest2.HeaderText = "ベスト２";
            this.colBest2.Name = "colBest2";
            this.colBest2.ReadOnly = true;
            this.colBest2.Width = 91;
            // 
            // colBest3
            // 
            this.colBest3.DataPropertyName = "bast3";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.Format = "N3";
            this.colBest3.DefaultCellStyle = dataGridViewCellStyle18;
            this.colBest3.HeaderText = "ベスト３";
            this.colBest3.Name = "colBest3";
            this.colBest3.ReadOnly = true;
            this.colBest3.Width = 91;
            // 
            // colLaptime
            // 
            this.colLaptime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colLaptime.DataPropertyName = "laptime";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.Format = "N3";
            this.colLaptime.DefaultCellStyle = dataGridViewCellStyle19;
            this.colLaptime.HeaderText = "ラストラップ";
            this.colLaptime.Name = "colLaptime";
            this.colLaptime.ReadOnly = true;
            this.colLaptime.Width = 113;
            // 
            // frmBBS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(863, 567);
            this.ControlBox = false;
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.raceDataGridView);
            this.Controls.Add(this.freeRunDataGridView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBBS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmBBS";
            this.Resize += new System.EventHandler(this.frmBBS_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.raceDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeRunDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataGridViewEx freeRunDataGridView;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBest1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBest2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBest3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLaptime;
        private DataGridViewEx raceDataGridView;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewRaceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewEntryNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewLap;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewBest;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewLasttime;
        private System.Windows.Forms.DataGridViewTextBoxColumn timediff;
        private System.Windows.Forms.DataGridViewTextBoxColumn topdiff;
    }
}
