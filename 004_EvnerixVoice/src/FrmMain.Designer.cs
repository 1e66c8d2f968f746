namespace Evnerix.Voice
{
    partial class FrmMain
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
            this.statusTable = new System.Windows.Forms.TableLayoutPanel();
            this.btnRules = new System.Windows.Forms.Button();
            this.btnTesting = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusTable
            // 
            this.statusTable.AutoSize = true;
            this.statusTable.ColumnCount = 2;
            this.statusTable.Location = new System.Drawing.Point(12, 12);
            this.statusTable.Name = "statusTable";
            this.statusTable.Size = new System.Drawing.Size(200, 160);
            // 
            // btnRules
            // 
            this.btnRules.Location = new System.Drawing.Point(12, 200);
            this.btnRules.Name = "btnRules";
            this.btnRules.Size = new System.Drawing.Size(100, 28);
            this.btnRules.Text = "播报规则";
            this.btnRules.Click += new System.EventHandler(this.btnRules_Click);
            // 
            // btnTesting
            // 
            this.btnTesting.Location = new System.Drawing.Point(124, 200);
            this.btnTesting.Name = "btnTesting";
            this.btnTesting.Size = new System.Drawing.Size(100, 28);
            this.btnTesting.Text = "测试";
            this.btnTesting.Click += new System.EventHandler(this.btnTesting_Click);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(260, 245);
            this.Controls.Add(this.statusTable);
            this.Controls.Add(this.btnRules);
            this.Controls.Add(this.btnTesting);
            this.Name = "FrmMain";
            this.Text = "设备状态语音播报";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel statusTable;
        private System.Windows.Forms.Button btnRules;
        private System.Windows.Forms.Button btnTesting;
    }
}
