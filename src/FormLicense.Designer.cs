namespace RALVOLIX
{
    partial class FormLicense
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.flowKeys = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblCode.Location = new System.Drawing.Point(18, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(330, 26);
            this.lblCode.Text = "Activation code:";
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Arial", 20F);
            this.txtCode.Location = new System.Drawing.Point(18, 40);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(330, 38);
            this.txtCode.TabStop = false;
            // 
            // lblKey
            // 
            this.lblKey.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblKey.Location = new System.Drawing.Point(18, 90);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(330, 26);
            this.lblKey.Text = "Licence key:";
            // 
            // txtKey
            // 
            this.txtKey.Font = new System.Drawing.Font("Arial", 20F);
            this.txtKey.Location = new System.Drawing.Point(18, 120);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(330, 38);
            this.txtKey.TabIndex = 0;
            // 
            // flowKeys
            // 
            this.flowKeys.Location = new System.Drawing.Point(18, 170);
            this.flowKeys.Name = "flowKeys";
            this.flowKeys.Size = new System.Drawing.Size(333, 535);
            this.flowKeys.TabIndex = 1;
            // 
            // FormLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 715);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.flowKeys);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLicense_FormClosed);
            this.Load += new System.EventHandler(this.FormLicense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.FlowLayoutPanel flowKeys;
    }
}
