namespace QuasaTo
{
    partial class FrmMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnEntry;
        private System.Windows.Forms.DataGridView traning10DataGridView;
        private System.Windows.Forms.NumericUpDown numRaceTime;
        private System.Windows.Forms.Button btnResultCopy;
        private System.Windows.Forms.ToolStripTextBox toolStripTitle;
    }
    #endregion
}
