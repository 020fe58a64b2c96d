namespace QuasaTo
{
    partial class FrmPonderEntry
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
            this.rbAmb = new System.Windows.Forms.RadioButton();
            this.rbArc = new System.Windows.Forms.RadioButton();
            this.rbArcType4 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numNo = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numNo)).BeginInit();
            this.SuspendLayout();
            // 
            // rbAmb
            // 
            this.rbAmb.AutoSize = true;
            this.rbAmb.Checked = true;
            this.rbAmb.Location = new System.Drawing.Point(15, 12);
            this.rbAmb.Name = "rbAmb";
            this.rbAmb.Size = new System.Drawing.Size(56, 19);
            this.rbAmb.TabIndex = 0;
            this.rbAmb.TabStop = true;
            this.rbAmb.Text = "AMB";
            this.rbAmb.UseVisualStyleBackColor = true;
            // 
            // rbArc
            // 
            this.rbArc.AutoSize = true;
            this.rbArc.Location = new System.Drawing.Point(90, 12);
            this.rbArc.Name = "rbArc";
            this.rbArc.Size = new System.Drawing.Size(54, 19);
            this.rbArc.TabIndex = 1;
            this.rbArc.Text = "ARC";
            this.rbArc.UseVisualStyleBackColor = true;
            // 
            // rbArcType4
            // 
            this.rbArcType4.AutoSize = true;
            this.rbArcType4.Location = new System.Drawing.Point(165, 12);
            this.rbArcType4.Name = "rbArcType4";
            this.rbArcType4.Size = new System.Drawing.Size(62, 19);
            this.rbArcType4.TabIndex = 2;
            this.rbArcType4.Text = "ARC4";
            this.rbArcType4.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "番号";
            // 
            // numNo
            // 
            this.numNo.Location = new System.Drawing.Point(90, 47);
            this.numNo.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNo.Name = "numNo";
            this.numNo.Size = new System.Drawing.Size(80, 22);
            this.numNo.TabIndex = 4;
            this.numNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(40, 85);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 32);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(140, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmPonderEntry
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(250, 130);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbArcType4);
            this.Controls.Add(this.rbArc);
            this.Controls.Add(this.rbAmb);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPonderEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ポンダー登録";
            ((System.ComponentModel.ISupportInitialize)(this.numNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbAmb;
        private System.Windows.Forms.RadioButton rbArc;
        private System.Windows.Forms.RadioButton rbArcType4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numNo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
