namespace QuasaTo
{
    partial class FrmRaceDataList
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
            this.lvRace = new System.Windows.Forms.ListView();
            this.colRoundid = new System.Windows.Forms.ColumnHeader();
            this.colMode = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvRace
            // 
            this.lvRace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvRace.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRoundid,
            this.colMode,
            this.colTime,
            this.colTitle});
            this.lvRace.FullRowSelect = true;
            this.lvRace.HideSelection = false;
            this.lvRace.Location = new System.Drawing.Point(12, 12);
            this.lvRace.MultiSelect = false;
            this.lvRace.Name = "lvRace";
            this.lvRace.Size = new System.Drawing.Size(480, 300);
            this.lvRace.TabIndex = 0;
            this.lvRace.UseCompatibleStateImageBehavior = false;
            this.lvRace.View = System.Windows.Forms.View.Details;
            // 
            // colRoundid
            // 
            this.colRoundid.Text = "日時";
            this.colRoundid.Width = 140;
            // 
            // colMode
            // 
            this.colMode.Text = "種類";
            this.colMode.Width = 100;
            // 
            // colTime
            // 
            this.colTime.Text = "時間";
            this.colTime.Width = 60;
            // 
            // colTitle
            // 
            this.colTitle.Text = "タイトル";
            this.colTitle.Width = 160;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(286, 324);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "読込";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(392, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmRaceDataList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(504, 366);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvRace);
            this.Name = "FrmRaceDataList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "レース履歴";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvRace;
        private System.Windows.Forms.ColumnHeader colRoundid;
        private System.Windows.Forms.ColumnHeader colMode;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
