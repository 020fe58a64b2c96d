namespace QuasaTo
{
    partial class FrmCarList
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
            this.carList = new System.Data.DataTable();
            this.carListTagid = new System.Data.DataColumn();
            this.carListName = new System.Data.DataColumn();
            this.carListEntryid = new System.Data.DataColumn();
            this.carListUserid = new System.Data.DataColumn();
            this.carListCls = new System.Data.DataColumn();
            this.carListCarType = new System.Data.DataColumn();
            this.carListSoundMode = new System.Data.DataColumn();
            this.carListSoundTime = new System.Data.DataColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colTagid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEntryid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCls = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colCarType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSoundMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSoundTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAllDel = new System.Windows.Forms.Button();
            this.btnReadTag = new System.Windows.Forms.Button();
            this.lblReadTag = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.carList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // carList
            // 
            this.carList.Columns.AddRange(new System.Data.DataColumn[] {
            this.carListTagid,
            this.carListName,
            this.carListEntryid,
            this.carListUserid,
            this.carListCls,
            this.carListCarType,
            this.carListSoundMode,
            this.carListSoundTime});
            this.carList.TableName = "CarList";
            // 
            // carListTagid
            // 
            this.carListTagid.ColumnName = "tagid";
            // 
            // carListName
            // 
            this.carListName.ColumnName = "name";
            this.carListName.DefaultValue = "";
            // 
            // carListEntryid
            // 
            this.carListEntryid.ColumnName = "entryid";
            this.carListEntryid.DefaultValue = "";
            // 
            // carListUserid
            // 
            this.carListUserid.ColumnName = "userid";
            // 
            // carListCls
            // 
            this.carListCls.ColumnName = "cls";
            this.carListCls.DefaultValue = "";
            // 
            // carListCarType
            // 
            this.carListCarType.ColumnName = "cartype";
            this.carListCarType.DefaultValue = "設定なし";
            // 
            // carListSoundMode
            // 
            this.carListSoundMode.ColumnName = "soundmode";
            this.carListSoundMode.DefaultValue = "全ラップ";
            // 
            // carListSoundTime
            // 
            this.carListSoundTime.ColumnName = "soundtime";
            this.carListSoundTime.DataType = typeof(double);
            this.carListSoundTime.DefaultValue = 1D;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDelete,
            this.colTagid,
            this.colName,
            this.colEntryid,
            this.colCls,
            this.colCarType,
            this.colSoundMode,
            this.colSoundTime});
            this.dataGridView1.DataSource = this.carList;
            this.dataGridView1.Location = new System.Drawing.Point(4, 52);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(824, 520);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "";
            this.colDelete.Name = "colDelete";
            this.colDelete.Text = "削除";
            this.colDelete.UseColumnTextForButtonValue = true;
            this.colDelete.Width = 50;
            // 
            // colTagid
            // 
            this.colTagid.DataPropertyName = "tagid";
            this.colTagid.HeaderText = "タグID";
            this.colTagid.Name = "colTagid";
            this.colTagid.Width = 130;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "name";
            this.colName.HeaderText = "名前";
            this.colName.Name = "colName";
            // 
            // colEntryid
            // 
            this.colEntryid.DataPropertyName = "entryid";
            this.colEntryid.HeaderText = "エントリーNo";
            this.colEntryid.Name = "colEntryid";
            this.colEntryid.Width = 90;
            // 
            // colCls
            // 
            this.colCls.DataPropertyName = "cls";
            this.colCls.HeaderText = "クラス";
            this.colCls.Name = "colCls";
            this.colCls.Width = 110;
            // 
            // colCarType
            // 
            this.colCarType.DataPropertyName = "cartype";
            this.colCarType.HeaderText = "車種";
            this.colCarType.Name = "colCarType";
            this.colCarType.Width = 100;
            // 
            // colSoundMode
            // 
            this.colSoundMode.DataPropertyName = "soundmode";
            this.colSoundMode.HeaderText = "ラップ読上げ";
            this.colSoundMode.Items.AddRange(new object[] {
            "全ラップ",
            "ベスト差内"});
            this.colSoundMode.Name = "colSoundMode";
            this.colSoundMode.Width = 100;
            // 
            // colSoundTime
            // 
            this.colSoundTime.DataPropertyName = "soundtime";
            this.colSoundTime.HeaderText = "ベスト差(秒)";
            this.colSoundTime.Name = "colSoundTime";
            this.colSoundTime.Width = 90;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(10, 6);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(104, 40);
            this.btnLoad.TabIndex = 0;
            this.btnLoad.Text = "読み込み";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(122, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 40);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAllDel
            // 
            this.btnAllDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllDel.Location = new System.Drawing.Point(724, 6);
            this.btnAllDel.Name = "btnAllDel";
            this.btnAllDel.Size = new System.Drawing.Size(104, 40);
            this.btnAllDel.TabIndex = 2;
            this.btnAllDel.Text = "全削除";
            this.btnAllDel.UseVisualStyleBackColor = true;
            this.btnAllDel.Click += new System.EventHandler(this.btnAllDel_Click);
            // 
            // btnReadTag
            // 
            this.btnReadTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReadTag.Location = new System.Drawing.Point(10, 582);
            this.btnReadTag.Name = "btnReadTag";
            this.btnReadTag.Size = new System.Drawing.Size(143, 50);
            this.btnReadTag.TabIndex = 4;
            this.btnReadTag.Text = "タグ読み取り";
            this.btnReadTag.UseVisualStyleBackColor = true;
            this.btnReadTag.Click += new System.EventHandler(this.btnReadTag_Click);
            // 
            // lblReadTag
            // 
            this.lblReadTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReadTag.AutoSize = true;
            this.lblReadTag.ForeColor = System.Drawing.Color.Red;
            this.lblReadTag.Location = new System.Drawing.Point(165, 600);
            this.lblReadTag.Name = "lblReadTag";
            this.lblReadTag.Size = new System.Drawing.Size(200, 15);
            this.lblReadTag.TabIndex = 5;
            this.lblReadTag.Text = "タグを通過させてください";
            this.lblReadTag.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(691, 582);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(137, 50);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FrmCarList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 644);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblReadTag);
            this.Controls.Add(this.btnReadTag);
            this.Controls.Add(this.btnAllDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumSize = new System.Drawing.Size(640, 300);
            this.Name = "FrmCarList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "タグ登録一覧";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCarList_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCarList_FormClosed);
            this.Load += new System.EventHandler(this.FrmCarList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.carList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataTable carList;
        private System.Data.DataColumn carListTagid;
        private System.Data.DataColumn carListName;
        private System.Data.DataColumn carListEntryid;
        private System.Data.DataColumn carListUserid;
        private System.Data.DataColumn carListCls;
        private System.Data.DataColumn carListCarType;
        private System.Data.DataColumn carListSoundMode;
        private System.Data.DataColumn carListSoundTime;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewButtonColumn colDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEntryid;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCls;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCarType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSoundMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSoundTime;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAllDel;
        private System.Windows.Forms.Button btnReadTag;
        private System.Windows.Forms.Label lblReadTag;
        private System.Windows.Forms.Button btnClose;
    }
}
