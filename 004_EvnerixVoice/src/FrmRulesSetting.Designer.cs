namespace Evnerix.Voice
{
    partial class FrmRulesSetting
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
            this.lblTemplate = new System.Windows.Forms.Label();
            this.txtTemplate = new System.Windows.Forms.TextBox();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.numSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkStatus = new System.Windows.Forms.CheckedListBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDate = new System.Windows.Forms.CheckedListBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.numTime = new System.Windows.Forms.NumericUpDown();
            this.lblSTime = new System.Windows.Forms.Label();
            this.numSTime = new System.Windows.Forms.NumericUpDown();
            this.lblETime = new System.Windows.Forms.Label();
            this.numETime = new System.Windows.Forms.NumericUpDown();
            this.lblSTime2 = new System.Windows.Forms.Label();
            this.numSTime2 = new System.Windows.Forms.NumericUpDown();
            this.lblETime2 = new System.Windows.Forms.Label();
            this.numETime2 = new System.Windows.Forms.NumericUpDown();
            this.lblRepeat = new System.Windows.Forms.Label();
            this.numRepeat = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTemplate
            // 
            this.lblTemplate.Location = new System.Drawing.Point(12, 15);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(90, 20);
            this.lblTemplate.Text = "播报模板";
            // 
            // txtTemplate
            // 
            this.txtTemplate.Location = new System.Drawing.Point(110, 12);
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.Size = new System.Drawing.Size(160, 23);
            // 
            // lblSpeed
            // 
            this.lblSpeed.Location = new System.Drawing.Point(12, 45);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(90, 20);
            this.lblSpeed.Text = "语速";
            // 
            // numSpeed
            // 
            this.numSpeed.Location = new System.Drawing.Point(110, 42);
            this.numSpeed.Minimum = -10;
            this.numSpeed.Maximum = 10;
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new System.Drawing.Size(80, 23);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 75);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(90, 20);
            this.lblStatus.Text = "播报状态";
            // 
            // chkStatus
            // 
            this.chkStatus.CheckOnClick = true;
            this.chkStatus.Items.AddRange(new object[] { "关机", "运行", "调试", "空闲", "故障" });
            this.chkStatus.Location = new System.Drawing.Point(110, 72);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Size = new System.Drawing.Size(80, 90);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(12, 175);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(90, 20);
            this.lblDate.Text = "播报日期";
            // 
            // chkDate
            // 
            this.chkDate.CheckOnClick = true;
            this.chkDate.Items.AddRange(new object[] { "周一", "周二", "周三", "周四", "周五", "周六", "周日" });
            this.chkDate.Location = new System.Drawing.Point(110, 172);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(80, 120);
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(12, 315);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(90, 20);
            this.lblTime.Text = "间隔(分钟)";
            // 
            // numTime
            // 
            this.numTime.Location = new System.Drawing.Point(110, 312);
            this.numTime.Maximum = 1440;
            this.numTime.Name = "numTime";
            this.numTime.Size = new System.Drawing.Size(80, 23);
            // 
            // lblSTime
            // 
            this.lblSTime.Location = new System.Drawing.Point(12, 345);
            this.lblSTime.Name = "lblSTime";
            this.lblSTime.Size = new System.Drawing.Size(90, 20);
            this.lblSTime.Text = "开始(时)";
            // 
            // numSTime
            // 
            this.numSTime.Location = new System.Drawing.Point(110, 342);
            this.numSTime.Maximum = 24;
            this.numSTime.Name = "numSTime";
            this.numSTime.Size = new System.Drawing.Size(80, 23);
            // 
            // lblETime
            // 
            this.lblETime.Location = new System.Drawing.Point(12, 375);
            this.lblETime.Name = "lblETime";
            this.lblETime.Size = new System.Drawing.Size(90, 20);
            this.lblETime.Text = "结束(时)";
            // 
            // numETime
            // 
            this.numETime.Location = new System.Drawing.Point(110, 372);
            this.numETime.Maximum = 24;
            this.numETime.Name = "numETime";
            this.numETime.Size = new System.Drawing.Size(80, 23);
            // 
            // lblSTime2
            // 
            this.lblSTime2.Location = new System.Drawing.Point(12, 405);
            this.lblSTime2.Name = "lblSTime2";
            this.lblSTime2.Size = new System.Drawing.Size(90, 20);
            this.lblSTime2.Text = "开始2(时)";
            // 
            // numSTime2
            // 
            this.numSTime2.Location = new System.Drawing.Point(110, 402);
            this.numSTime2.Maximum = 24;
            this.numSTime2.Name = "numSTime2";
            this.numSTime2.Size = new System.Drawing.Size(80, 23);
            // 
            // lblETime2
            // 
            this.lblETime2.Location = new System.Drawing.Point(12, 435);
            this.lblETime2.Name = "lblETime2";
            this.lblETime2.Size = new System.Drawing.Size(90, 20);
            this.lblETime2.Text = "结束2(时)";
            // 
            // numETime2
            // 
            this.numETime2.Location = new System.Drawing.Point(110, 432);
            this.numETime2.Maximum = 24;
            this.numETime2.Name = "numETime2";
            this.numETime2.Size = new System.Drawing.Size(80, 23);
            // 
            // lblRepeat
            // 
            this.lblRepeat.Location = new System.Drawing.Point(12, 465);
            this.lblRepeat.Name = "lblRepeat";
            this.lblRepeat.Size = new System.Drawing.Size(90, 20);
            this.lblRepeat.Text = "重复次数";
            // 
            // numRepeat
            // 
            this.numRepeat.Location = new System.Drawing.Point(110, 462);
            this.numRepeat.Name = "numRepeat";
            this.numRepeat.Size = new System.Drawing.Size(80, 23);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 495);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 28);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmRulesSetting
            // 
            this.ClientSize = new System.Drawing.Size(290, 535);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblTemplate, this.txtTemplate, this.lblSpeed, this.numSpeed, this.lblStatus, this.chkStatus, this.lblDate, this.chkDate,
                this.lblTime, this.numTime, this.lblSTime, this.numSTime, this.lblETime, this.numETime,
                this.lblSTime2, this.numSTime2, this.lblETime2, this.numETime2, this.lblRepeat, this.numRepeat, this.btnSave });
            this.Name = "FrmRulesSetting";
            this.Text = "播报规则";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.TextBox txtTemplate;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.NumericUpDown numSpeed;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.CheckedListBox chkStatus;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.CheckedListBox chkDate;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.NumericUpDown numTime;
        private System.Windows.Forms.Label lblSTime;
        private System.Windows.Forms.NumericUpDown numSTime;
        private System.Windows.Forms.Label lblETime;
        private System.Windows.Forms.NumericUpDown numETime;
        private System.Windows.Forms.Label lblSTime2;
        private System.Windows.Forms.NumericUpDown numSTime2;
        private System.Windows.Forms.Label lblETime2;
        private System.Windows.Forms.NumericUpDown numETime2;
        private System.Windows.Forms.Label lblRepeat;
        private System.Windows.Forms.NumericUpDown numRepeat;
        private System.Windows.Forms.Button btnSave;
    }
}
