namespace RALVOLIX
{
    partial class EftposIngenico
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
            this.btnTotals = new System.Windows.Forms.Button();
            this.btnSettlement = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblResponse = new System.Windows.Forms.Label();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnTotals
            // 
            this.btnTotals.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnTotals.Location = new System.Drawing.Point(12, 12);
            this.btnTotals.Name = "btnTotals";
            this.btnTotals.Size = new System.Drawing.Size(150, 70);
            this.btnTotals.TabIndex = 0;
            this.btnTotals.Text = "Sub Totals";
            this.btnTotals.Click += new System.EventHandler(this.btnTotals_Click);
            // 
            // btnSettlement
            // 
            this.btnSettlement.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnSettlement.Location = new System.Drawing.Point(175, 12);
            this.btnSettlement.Name = "btnSettlement";
            this.btnSettlement.Size = new System.Drawing.Size(150, 70);
            this.btnSettlement.TabIndex = 1;
            this.btnSettlement.Text = "Settlement";
            this.btnSettlement.Click += new System.EventHandler(this.btnSettlement_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(338, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(150, 70);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblResponse
            // 
            this.lblResponse.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.lblResponse.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblResponse.Location = new System.Drawing.Point(12, 94);
            this.lblResponse.Name = "lblResponse";
            this.lblResponse.Size = new System.Drawing.Size(476, 40);
            this.lblResponse.TabIndex = 3;
            // 
            // txtReport
            // 
            this.txtReport.Font = new System.Drawing.Font("Courier New", 10F);
            this.txtReport.Location = new System.Drawing.Point(12, 140);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.Size = new System.Drawing.Size(476, 260);
            this.txtReport.TabIndex = 4;
            // 
            // EftposIngenico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 412);
            this.ControlBox = false;
            this.Controls.Add(this.btnTotals);
            this.Controls.Add(this.btnSettlement);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblResponse);
            this.Controls.Add(this.txtReport);
            this.Name = "EftposIngenico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eftpos Terminal";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.EftposIngenico_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnTotals;
        private System.Windows.Forms.Button btnSettlement;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblResponse;
        private System.Windows.Forms.TextBox txtReport;
    }
}
