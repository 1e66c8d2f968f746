namespace Evnerix.VoiceTpm
{
    partial class Form1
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
            this.wi_combobox = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // wi_combobox
            // 
            this.wi_combobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wi_combobox.Location = new System.Drawing.Point(12, 12);
            this.wi_combobox.Name = "wi_combobox";
            this.wi_combobox.Size = new System.Drawing.Size(300, 23);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(320, 10);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(80, 28);
            this.btnRead.Text = "朗读";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(412, 50);
            this.Controls.Add(this.wi_combobox);
            this.Controls.Add(this.btnRead);
            this.Name = "Form1";
            this.Text = "作业指导书朗读";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox wi_combobox;
        private System.Windows.Forms.Button btnRead;
    }
}
