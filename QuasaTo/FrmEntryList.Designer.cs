namespace QuasaTo {
    partial class FrmEntryList {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataSet1 = new System.Data.DataSet();
            this.carList = new System.Data.DataTable();
            this.carListName = new System.Data.DataColumn();
            this.carListTagid = new System.Data.DataColumn();
            this.carListEntryid = new System.Data.DataColumn();
            this.carListCls = new System.Data.DataColumn();
            this.carListUserid = new System.Data.DataColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.bottom = new System.Windows.Forms.DataGridViewButtonColumn();
            this.userid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cls = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAllDel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnEntryLoad = new System.Windows.Forms.Button();
            this.cmbEntryClass = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.btnUserIDClear = new System.Windows.Forms.Button();
            this.btnReadTag = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnKariReg = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.carList});
            // 
            // carList
            // 
            this.carList.Columns.AddRange(new System.Data.DataColumn[] {
            this.carListName,
            this.carListTagid,
            this.carListEntryid,
            this.carListCls,
            this.carListUserid});
            this.carList.TableName = "CarList";
            // 
            // carListName
            // 
            this.carListName.Caption = "name";
            this.carListName.ColumnName = "name";
            // 
            // carListTagid
            // 
            this.carListTagid.ColumnName = "tagid";
            // 
            // carListEntryid
            // 
            this.carListEntryid.ColumnName = "entryid";
            this.carListEntryid.DataType = typeof(int);
            // 
            // carListCls
            // 
            this.carListCls.ColumnName = "cls";
            // 
            // carListUserid
            // 
            this.carListUserid.ColumnName = "userid";
            this.carListUserid.DataType = typeof(decimal);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bottom,
            this.userid,
            this.nameDataGridViewTextBoxColumn,
            this.cls,
            this.tagidDataGridViewTextBoxColumn,
            this.entryidDataGridViewTextBoxColumn});
            this.dataGridView1.DataMember = "CarList";
            this.dataGridView1.DataSource = this.dataSet1;
            this.dataGridView1.Location = new System.Drawing.Point(3, 51);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(827, 571);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // bottom
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bottom.DefaultCellStyle = dataGridViewCellStyle1;
            this.bottom.FillWeight = 40F;
            this.bottom.HeaderText = "";
            this.bottom.Name = "bottom";
            this.bottom.ReadOnly = true;
            this.bottom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bottom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.bottom.Text = "削除";
            this.bottom.UseColumnTextForButtonValue = true;
            this.bottom.Width = 40;
            // 
            // userid
            // 
            this.userid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.userid.DataPropertyName = "userid";
            this.userid.HeaderText = "UserID";
            this.userid.Name = "userid";
            this.userid.ReadOnly = true;
            this.userid.Width = 76;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "登録名";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cls
            // 
            this.cls.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cls.DataPropertyName = "cls";
            this.cls.HeaderText = "エントリクラス";
            this.cls.Name = "cls";
            this.cls.ReadOnly = true;
            this.cls.Width = 105;
            // 
            // tagidDataGridViewTextBoxColumn
            // 
            this.tagidDataGridViewTextBoxColumn.DataPropertyName = "tagid";
            this.tagidDataGridViewTextBoxColumn.HeaderText = "タグID";
            this.tagidDataGridViewTextBoxColumn.Name = "tagidDataGridViewTextBoxColumn";
            this.tagidDataGridViewTextBoxColumn.ReadOnly = true;
            this.tagidDataGridViewTextBoxColumn.Width = 120;
            // 
            // entryidDataGridViewTextBoxColumn
            // 
            this.entryidDataGridViewTextBoxColumn.DataPropertyName = "entryid";
            this.entryidDataGridViewTextBoxColumn.HeaderText = "entryid";
            this.entryidDataGridViewTextBoxColumn.Name = "entryidDataGridViewTextBoxColumn";
            this.entryidDataGridViewTextBoxColumn.ReadOnly = true;
            this.entryidDataGridViewTextBoxColumn.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(679, 640);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(137, 74);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAllDel
            // 
            this.btnAllDel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAllDel.Location = new System.Drawing.Point(727, 4);
            this.btnAllDel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAllDel.Name = "btnAllDel";
            this.btnAllDel.Size = new System.Drawing.Size(101, 40);
            this.btnAllDel.TabIndex = 2;
            this.btnAllDel.Text = "全削除";
            this.btnAllDel.UseVisualStyleBackColor = true;
            this.btnAllDel.Click += new System.EventHandler(this.btnAllDel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSave.Location = new System.Drawing.Point(124, 5);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 40);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnLoad.Location = new System.Drawing.Point(11, 5);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(104, 40);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "読み込み";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnEntryLoad
            // 
            this.btnEntryLoad.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnEntryLoad.Location = new System.Drawing.Point(253, 5);
            this.btnEntryLoad.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnEntryLoad.Name = "btnEntryLoad";
            this.btnEntryLoad.Size = new System.Drawing.Size(137, 40);
            this.btnEntryLoad.TabIndex = 5;
            this.btnEntryLoad.Text = "エントリー追加";
            this.btnEntryLoad.UseVisualStyleBackColor = true;
            this.btnEntryLoad.Click += new System.EventHandler(this.btnEntryLoad_Click);
            // 
            // cmbEntryClass
            // 
            this.cmbEntryClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbEntryClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEntryClass.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbEntryClass.FormattingEnabled = true;
            this.cmbEntryClass.Location = new System.Drawing.Point(135, 636);
            this.cmbEntryClass.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbEntryClass.Name = "cmbEntryClass";
            this.cmbEntryClass.Size = new System.Drawing.Size(192, 23);
            this.cmbEntryClass.TabIndex = 6;
            this.cmbEntryClass.SelectedIndexChanged += new System.EventHandler(this.cmbEntryClass_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(8, 640);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "エントリークラス";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(11, 685);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "UserID検索";
            // 
            // txtUserID
            // 
            this.txtUserID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtUserID.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtUserID.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtUserID.Location = new System.Drawing.Point(136, 681);
            this.txtUserID.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(127, 22);
            this.txtUserID.TabIndex = 9;
            this.txtUserID.TextChanged += new System.EventHandler(this.txtUserID_TextChanged_1);
            // 
            // btnUserIDClear
            // 
            this.btnUserIDClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUserIDClear.Location = new System.Drawing.Point(272, 681);
            this.btnUserIDClear.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnUserIDClear.Name = "btnUserIDClear";
            this.btnUserIDClear.Size = new System.Drawing.Size(56, 28);
            this.btnUserIDClear.TabIndex = 10;
            this.btnUserIDClear.Text = "×";
            this.btnUserIDClear.UseVisualStyleBackColor = true;
            this.btnUserIDClear.Click += new System.EventHandler(this.btnUserIDClear_Click);
            // 
            // btnReadTag
            // 
            this.btnReadTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReadTag.Enabled = false;
            this.btnReadTag.Location = new System.Drawing.Point(351, 641);
            this.btnReadTag.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnReadTag.Name = "btnReadTag";
            this.btnReadTag.Size = new System.Drawing.Size(143, 72);
            this.btnReadTag.TabIndex = 11;
            this.btnReadTag.Text = "タグ情報取得";
            this.btnReadTag.UseVisualStyleBackColor = true;
            this.btnReadTag.Click += new System.EventHandler(this.btnReadTag_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(408, 5);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(137, 40);
            this.button1.TabIndex = 12;
            this.button1.Text = "エントリー印刷";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnKariReg
            // 
            this.btnKariReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnKariReg.Location = new System.Drawing.Point(501, 641);
            this.btnKariReg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnKariReg.Name = "btnKariReg";
            this.btnKariReg.Size = new System.Drawing.Size(143, 32);
            this.btnKariReg.TabIndex = 13;
            this.btnKariReg.Text = "仮登録";
            this.btnKariReg.UseVisualStyleBackColor = true;
            this.btnKariReg.Click += new System.EventHandler(this.btnKariReg_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Location = new System.Drawing.Point(501, 681);
            this.button2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(143, 30);
            this.button2.TabIndex = 14;
            this.button2.Text = "ポンダー登録";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // FrmEntryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 729);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnKariReg);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnReadTag);
            this.Controls.Add(this.btnUserIDClear);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbEntryClass);
            this.Controls.Add(this.btnEntryLoad);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAllDel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(848, 365);
            this.Name = "FrmEntryList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "タグ登録一覧";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEntryList_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCarList_FormClosed);
            this.Load += new System.EventHandler(this.FrmCarList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataSet dataSet1;
        private System.Data.DataTable carList;
        private System.Data.DataColumn carListName;
        private System.Data.DataColumn carListTagid;
        private System.Data.DataColumn carListEntryid;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnClose;
        private System.Data.DataColumn carListCls;
        private System.Data.DataColumn carListUserid;
        private System.Windows.Forms.Button btnAllDel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnEntryLoad;
        private System.Windows.Forms.ComboBox cmbEntryClass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Button btnUserIDClear;
        private System.Windows.Forms.Button btnReadTag;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnKariReg;
        private System.Windows.Forms.DataGridViewButtonColumn bottom;
        private System.Windows.Forms.DataGridViewTextBoxColumn userid;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cls;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagidDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn entryidDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button button2;
    }
}
