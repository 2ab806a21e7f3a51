namespace RALVOLIX
{
    partial class FormAD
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
            this.pnlItem = new System.Windows.Forms.Panel();
            this.citem2 = new System.Windows.Forms.Label();
            this.citem1 = new System.Windows.Forms.Label();
            this.txtTotalDue = new System.Windows.Forms.Label();
            this.txtshowchange = new System.Windows.Forms.Label();
            this.cart = new System.Windows.Forms.DataGridView();
            this.cc_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cc_blank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTotal = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.TotalPrice = new System.Windows.Forms.Label();
            this.labelChange = new System.Windows.Forms.Label();
            this.showchange = new System.Windows.Forms.Label();
            this.pnlItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cart)).BeginInit();
            this.pnlTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlItem
            // 
            this.pnlItem.BackColor = System.Drawing.Color.Navy;
            this.pnlItem.Controls.Add(this.citem2);
            this.pnlItem.Controls.Add(this.citem1);
            this.pnlItem.Controls.Add(this.txtTotalDue);
            this.pnlItem.Controls.Add(this.txtshowchange);
            this.pnlItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(1024, 110);
            // 
            // citem2
            // 
            this.citem2.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.citem2.ForeColor = System.Drawing.Color.White;
            this.citem2.Location = new System.Drawing.Point(10, 5);
            this.citem2.Name = "citem2";
            this.citem2.Size = new System.Drawing.Size(600, 64);
            // 
            // citem1
            // 
            this.citem1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.citem1.ForeColor = System.Drawing.Color.Yellow;
            this.citem1.Location = new System.Drawing.Point(10, 72);
            this.citem1.Name = "citem1";
            this.citem1.Size = new System.Drawing.Size(600, 34);
            // 
            // txtTotalDue
            // 
            this.txtTotalDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalDue.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.txtTotalDue.ForeColor = System.Drawing.Color.White;
            this.txtTotalDue.Location = new System.Drawing.Point(614, 5);
            this.txtTotalDue.Name = "txtTotalDue";
            this.txtTotalDue.Size = new System.Drawing.Size(400, 48);
            this.txtTotalDue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtshowchange
            // 
            this.txtshowchange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtshowchange.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.txtshowchange.ForeColor = System.Drawing.Color.Lime;
            this.txtshowchange.Location = new System.Drawing.Point(614, 56);
            this.txtshowchange.Name = "txtshowchange";
            this.txtshowchange.Size = new System.Drawing.Size(400, 48);
            this.txtshowchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cart
            // 
            this.cart.AllowUserToAddRows = false;
            this.cart.AllowUserToDeleteRows = false;
            this.cart.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.cart.BackgroundColor = System.Drawing.Color.White;
            this.cart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cc_name,
            this.cc_price,
            this.cc_qty,
            this.cc_total,
            this.cc_blank});
            this.cart.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 16F);
            this.cart.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.cart.ColumnHeadersHeight = 40;
            this.cart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cart.Name = "cart";
            this.cart.ReadOnly = true;
            this.cart.RowHeadersVisible = false;
            this.cart.RowTemplate.Height = 36;
            this.cart.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // cc_name
            // 
            this.cc_name.FillWeight = 50F;
            this.cc_name.HeaderText = "Item";
            this.cc_name.Name = "cc_name";
            // 
            // cc_price
            // 
            this.cc_price.FillWeight = 15F;
            this.cc_price.HeaderText = "Price";
            this.cc_price.Name = "cc_price";
            // 
            // cc_qty
            // 
            this.cc_qty.FillWeight = 10F;
            this.cc_qty.HeaderText = "Qty";
            this.cc_qty.Name = "cc_qty";
            // 
            // cc_total
            // 
            this.cc_total.FillWeight = 15F;
            this.cc_total.HeaderText = "Total";
            this.cc_total.Name = "cc_total";
            // 
            // cc_blank
            // 
            this.cc_blank.FillWeight = 3F;
            this.cc_blank.HeaderText = "";
            this.cc_blank.Name = "cc_blank";
            // 
            // pnlTotal
            // 
            this.pnlTotal.BackColor = System.Drawing.Color.Black;
            this.pnlTotal.Controls.Add(this.lblTotal);
            this.pnlTotal.Controls.Add(this.TotalPrice);
            this.pnlTotal.Controls.Add(this.labelChange);
            this.pnlTotal.Controls.Add(this.showchange);
            this.pnlTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotal.Name = "pnlTotal";
            this.pnlTotal.Size = new System.Drawing.Size(1024, 130);
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lblTotal.ForeColor = System.Drawing.Color.White;
            this.lblTotal.Location = new System.Drawing.Point(10, 10);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(200, 50);
            this.lblTotal.Text = "TOTAL";
            // 
            // TotalPrice
            // 
            this.TotalPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TotalPrice.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold);
            this.TotalPrice.ForeColor = System.Drawing.Color.Yellow;
            this.TotalPrice.Location = new System.Drawing.Point(414, 4);
            this.TotalPrice.Name = "TotalPrice";
            this.TotalPrice.Size = new System.Drawing.Size(600, 60);
            this.TotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelChange
            // 
            this.labelChange.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.labelChange.ForeColor = System.Drawing.Color.White;
            this.labelChange.Location = new System.Drawing.Point(10, 72);
            this.labelChange.Name = "labelChange";
            this.labelChange.Size = new System.Drawing.Size(300, 50);
            // 
            // showchange
            // 
            this.showchange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.showchange.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Bold);
            this.showchange.ForeColor = System.Drawing.Color.Lime;
            this.showchange.Location = new System.Drawing.Point(414, 66);
            this.showchange.Name = "showchange";
            this.showchange.Size = new System.Drawing.Size(600, 60);
            this.showchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.cart);
            this.Controls.Add(this.pnlTotal);
            this.Controls.Add(this.pnlItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Customer Display";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormAD_Load);
            this.pnlItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cart)).EndInit();
            this.pnlTotal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlItem;
        private System.Windows.Forms.Panel pnlTotal;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cc_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn cc_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn cc_qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn cc_total;
        private System.Windows.Forms.DataGridViewTextBoxColumn cc_blank;
        public System.Windows.Forms.DataGridView cart;
        public System.Windows.Forms.Label citem1;
        public System.Windows.Forms.Label citem2;
        public System.Windows.Forms.Label txtTotalDue;
        public System.Windows.Forms.Label txtshowchange;
        public System.Windows.Forms.Label TotalPrice;
        public System.Windows.Forms.Label labelChange;
        public System.Windows.Forms.Label showchange;

    }
}
