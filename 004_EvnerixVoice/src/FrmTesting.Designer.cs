namespace Evnerix.Voice
{
    partial class FrmTesting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(12, 12);
            this.lblResult.Name = "lblResult";
            // 
            // FrmTesting
            // 
            this.ClientSize = new System.Drawing.Size(260, 60);
            this.Controls.Add(this.lblResult);
            this.Name = "FrmTesting";
            this.Text = "授权信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblResult;
    }
}
