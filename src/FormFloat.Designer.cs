namespace RALVOLIX
{
    partial class FormFloat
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
            this.lblText = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.flowKeys = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblText.Location = new System.Drawing.Point(18, 2);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(313, 26);
            this.lblText.Text = "Opening float (cash in drawer):";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F);
            this.txtAmount.Location = new System.Drawing.Point(18, 30);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(313, 47);
            this.txtAmount.TabIndex = 0;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // flowKeys
            // 
            this.flowKeys.Location = new System.Drawing.Point(18, 99);
            this.flowKeys.Name = "flowKeys";
            this.flowKeys.Size = new System.Drawing.Size(333, 541);
            this.flowKeys.TabIndex = 1;
            // 
            // FormFloat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 652);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.flowKeys);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFloat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opening Float";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormFloat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.FlowLayoutPanel flowKeys;
    }
}
