namespace QuasaTo
{
    partial class FrmEntry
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEntryClass = new System.Windows.Forms.ComboBox();
            this.lstEntry = new System.Windows.Forms.ListView();
            this.colNo = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colTagid = new System.Windows.Forms.ColumnHeader();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.timerClientEvent = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "クラス";
            // 
            // cmbEntryClass
            // 
            this.cmbEntryClass.FormattingEnabled = true;
            this.cmbEntryClass.Location = new System.Drawing.Point(70, 12);
            this.cmbEntryClass.Name = "cmbEntryClass";
            this.cmbEntryClass.Size = new System.Drawing.Size(240, 23);
            this.cmbEntryClass.TabIndex = 1;
            // 
            // lstEntry
            // 
            this.lstEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstEntry.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNo,
            this.colName,
            this.colTagid});
            this.lstEntry.FullRowSelect = true;
            this.lstEntry.GridLines = true;
            this.lstEntry.Location = new System.Drawing.Point(12, 45);
            this.lstEntry.MultiSelect = false;
            this.lstEntry.Name = "lstEntry";
            this.lstEntry.Size = new System.Drawing.Size(460, 330);
            this.lstEntry.TabIndex = 2;
            this.lstEntry.UseCompatibleStateImageBehavior = false;
            this.lstEntry.View = System.Windows.Forms.View.Details;
            // 
            // colNo
            // 
            this.colNo.Text = "No";
            this.colNo.Width = 50;
            // 
            // colName
            // 
            this.colName.Text = "名前";
            this.colName.Width = 250;
            // 
            // colTagid
            // 
            this.colTagid.Text = "タグID";
            this.colTagid.Width = 140;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(12, 400);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(30, 15);
            this.lblCount.TabIndex = 3;
            this.lblCount.Text = "0 台";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(332, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(140, 45);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "エントリー終了";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // timerClientEvent
            // 
            this.timerClientEvent.Tick += new System.EventHandler(this.timerClientEvent_Tick);
            // 
            // FrmEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 442);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lstEntry);
            this.Controls.Add(this.cmbEntryClass);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FrmEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "エントリー受付";
            this.Load += new System.EventHandler(this.FrmEntry_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmEntry_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbEntryClass;
        private System.Windows.Forms.ListView lstEntry;
        private System.Windows.Forms.ColumnHeader colNo;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colTagid;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Timer timerClientEvent;
    }
}
