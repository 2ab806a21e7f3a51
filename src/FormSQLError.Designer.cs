namespace RALVOLIX
{
    partial class FormSQLError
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
            this.lblSQL = new System.Windows.Forms.Label();
            this.txtSQL = new System.Windows.Forms.TextBox();
            this.lblErr = new System.Windows.Forms.Label();
            this.txtErr = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSQL
            // 
            this.lblSQL.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblSQL.Location = new System.Drawing.Point(12, 9);
            this.lblSQL.Name = "lblSQL";
            this.lblSQL.Size = new System.Drawing.Size(300, 22);
            this.lblSQL.Text = "SQL statement:";
            // 
            // txtSQL
            // 
            this.txtSQL.Font = new System.Drawing.Font("Courier New", 10F);
            this.txtSQL.Location = new System.Drawing.Point(12, 34);
            this.txtSQL.Multiline = true;
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.ReadOnly = true;
            this.txtSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSQL.Size = new System.Drawing.Size(676, 150);
            this.txtSQL.TabIndex = 1;
            // 
            // lblErr
            // 
            this.lblErr.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblErr.Location = new System.Drawing.Point(12, 192);
            this.lblErr.Name = "lblErr";
            this.lblErr.Size = new System.Drawing.Size(300, 22);
            this.lblErr.Text = "Error:";
            // 
            // txtErr
            // 
            this.txtErr.Font = new System.Drawing.Font("Courier New", 10F);
            this.txtErr.Location = new System.Drawing.Point(12, 217);
            this.txtErr.Multiline = true;
            this.txtErr.Name = "txtErr";
            this.txtErr.ReadOnly = true;
            this.txtErr.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtErr.Size = new System.Drawing.Size(676, 220);
            this.txtErr.TabIndex = 2;
            this.txtErr.WordWrap = false;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(275, 450);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(150, 70);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormSQLError
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 532);
            this.Controls.Add(this.lblSQL);
            this.Controls.Add(this.txtSQL);
            this.Controls.Add(this.lblErr);
            this.Controls.Add(this.txtErr);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSQLError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database Error";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormSQLError_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSQL;
        private System.Windows.Forms.TextBox txtSQL;
        private System.Windows.Forms.Label lblErr;
        private System.Windows.Forms.TextBox txtErr;
        private System.Windows.Forms.Button btnOK;
    }
}
