namespace QuasaTo
{
    partial class FrmRaceProgram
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
            this.SuspendLayout();
            // 
            // FrmRaceProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "FrmRaceProgram";
            this.Text = "レースプログラム";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRaceProgram_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
