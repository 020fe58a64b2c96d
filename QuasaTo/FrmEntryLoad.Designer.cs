namespace QuasaTo
{
    partial class FrmEntryLoad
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEntryClass = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numUseridMin = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEntryList = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numUseridMin)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "エントリークラス";
            // 
            // cmbEntryClass
            // 
            this.cmbEntryClass.FormattingEnabled = true;
            this.cmbEntryClass.Location = new System.Drawing.Point(150, 12);
            this.cmbEntryClass.Name = "cmbEntryClass";
            this.cmbEntryClass.Size = new System.Drawing.Size(200, 23);
            this.cmbEntryClass.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "UserIDはこの次から";
            // 
            // numUseridMin
            // 
            this.numUseridMin.Location = new System.Drawing.Point(150, 45);
            this.numUseridMin.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numUseridMin.Name = "numUseridMin";
            this.numUseridMin.Size = new System.Drawing.Size(100, 22);
            this.numUseridMin.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(260, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "1行に1台: 名前 [タブかカンマ タグID]";
            // 
            // txtEntryList
            // 
            this.txtEntryList.AcceptsReturn = true;
            this.txtEntryList.AcceptsTab = true;
            this.txtEntryList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntryList.Location = new System.Drawing.Point(12, 100);
            this.txtEntryList.Multiline = true;
            this.txtEntryList.Name = "txtEntryList";
            this.txtEntryList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEntryList.Size = new System.Drawing.Size(400, 250);
            this.txtEntryList.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(212, 362);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 35);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "追加";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(317, 362);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 35);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmEntryLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 409);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtEntryList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numUseridMin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbEntryClass);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FrmEntryLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "エントリー追加";
            ((System.ComponentModel.ISupportInitialize)(this.numUseridMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbEntryClass;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numUseridMin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEntryList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
