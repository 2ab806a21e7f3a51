namespace RALVOLIX
{
    partial class FormTransactor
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
            this.lblCard = new System.Windows.Forms.Label();
            this.lblOrder = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblRedeem = new System.Windows.Forms.Label();
            this.lblTopup = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.listCart = new System.Windows.Forms.ListBox();
            this.btnRedeem = new System.Windows.Forms.Button();
            this.btnTopup = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCard
            // 
            this.lblCard.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblCard.Location = new System.Drawing.Point(12, 12);
            this.lblCard.Name = "lblCard";
            this.lblCard.Size = new System.Drawing.Size(476, 30);
            this.lblCard.TabIndex = 0;
            // 
            // lblOrder
            // 
            this.lblOrder.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblOrder.Location = new System.Drawing.Point(12, 46);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(476, 30);
            this.lblOrder.TabIndex = 1;
            // 
            // lblBalance
            // 
            this.lblBalance.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblBalance.Location = new System.Drawing.Point(12, 80);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(476, 30);
            this.lblBalance.TabIndex = 2;
            // 
            // lblRedeem
            // 
            this.lblRedeem.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblRedeem.Location = new System.Drawing.Point(12, 292);
            this.lblRedeem.Name = "lblRedeem";
            this.lblRedeem.Size = new System.Drawing.Size(230, 30);
            this.lblRedeem.TabIndex = 3;
            // 
            // lblTopup
            // 
            this.lblTopup.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblTopup.Location = new System.Drawing.Point(258, 292);
            this.lblTopup.Name = "lblTopup";
            this.lblTopup.Size = new System.Drawing.Size(230, 30);
            this.lblTopup.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(12, 326);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(476, 40);
            this.lblStatus.TabIndex = 5;
            // 
            // listCart
            // 
            this.listCart.Font = new System.Drawing.Font("Arial", 11F);
            this.listCart.Location = new System.Drawing.Point(12, 114);
            this.listCart.Name = "listCart";
            this.listCart.Size = new System.Drawing.Size(476, 170);
            this.listCart.TabIndex = 6;
            // 
            // btnRedeem
            // 
            this.btnRedeem.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnRedeem.Location = new System.Drawing.Point(12, 376);
            this.btnRedeem.Name = "btnRedeem";
            this.btnRedeem.Size = new System.Drawing.Size(110, 70);
            this.btnRedeem.TabIndex = 7;
            this.btnRedeem.Text = "Redeem";
            this.btnRedeem.Click += new System.EventHandler(this.btnRedeem_Click);
            // 
            // btnTopup
            // 
            this.btnTopup.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnTopup.Location = new System.Drawing.Point(134, 376);
            this.btnTopup.Name = "btnTopup";
            this.btnTopup.Size = new System.Drawing.Size(110, 70);
            this.btnTopup.TabIndex = 8;
            this.btnTopup.Text = "Topup";
            this.btnTopup.Click += new System.EventHandler(this.btnTopup_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(256, 376);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 70);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(378, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 70);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormTransactor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 458);
            this.ControlBox = false;
            this.Controls.Add(this.lblCard);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.lblRedeem);
            this.Controls.Add(this.lblTopup);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.listCart);
            this.Controls.Add(this.btnRedeem);
            this.Controls.Add(this.btnTopup);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormTransactor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loyalty";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormTransactor_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCard;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label lblRedeem;
        private System.Windows.Forms.Label lblTopup;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ListBox listCart;
        private System.Windows.Forms.Button btnRedeem;
        private System.Windows.Forms.Button btnTopup;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
