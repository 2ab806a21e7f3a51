using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    partial class invoicetrace
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInvoice = new Label();
            this.txtInvoice = new TextBox();
            this.btnFindNo = new Button();
            this.lblDate = new Label();
            this.dtpDate = new DateTimePicker();
            this.btnFindDate = new Button();
            this.btnClose = new Button();
            this.lvInvoice = new ListView();
            this.lvSales = new ListView();
            this.SuspendLayout();
            // lblInvoice
            this.lblInvoice.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblInvoice.Location = new Point(20, 25);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new Size(150, 30);
            this.lblInvoice.Text = "Invoice No.";
            // txtInvoice
            this.txtInvoice.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtInvoice.Location = new Point(175, 20);
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Size = new Size(180, 38);
            this.txtInvoice.Click += new EventHandler(this.txtInvoice_Click);
            // btnFindNo
            this.btnFindNo.BackColor = Color.Transparent;
            this.btnFindNo.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnFindNo.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFindNo.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnFindNo.Location = new Point(365, 10);
            this.btnFindNo.Name = "btnFindNo";
            this.btnFindNo.Size = new Size(140, 60);
            this.btnFindNo.Text = "Find No.";
            this.btnFindNo.UseVisualStyleBackColor = false;
            this.btnFindNo.Click += new EventHandler(this.btnFindNo_Click);
            // lblDate
            this.lblDate.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblDate.Location = new Point(20, 95);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(150, 30);
            this.lblDate.Text = "Date";
            // dtpDate
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDate.Font = new Font("Microsoft Sans Serif", 20F);
            this.dtpDate.Format = DateTimePickerFormat.Custom;
            this.dtpDate.Location = new Point(175, 90);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(180, 38);
            // btnFindDate
            this.btnFindDate.BackColor = Color.Transparent;
            this.btnFindDate.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnFindDate.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFindDate.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnFindDate.Location = new Point(365, 80);
            this.btnFindDate.Name = "btnFindDate";
            this.btnFindDate.Size = new Size(140, 60);
            this.btnFindDate.Text = "Find Date";
            this.btnFindDate.UseVisualStyleBackColor = false;
            this.btnFindDate.Click += new EventHandler(this.btnFindDate_Click);
            // btnClose
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnClose.Location = new Point(760, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(140, 60);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // lvInvoice
            this.lvInvoice.Font = new Font("Microsoft Sans Serif", 14F);
            this.lvInvoice.FullRowSelect = true;
            this.lvInvoice.HideSelection = false;
            this.lvInvoice.MultiSelect = false;
            this.lvInvoice.Location = new Point(20, 150);
            this.lvInvoice.Name = "lvInvoice";
            this.lvInvoice.Size = new Size(880, 250);
            this.lvInvoice.View = View.Details;
            this.lvInvoice.Columns.Add("Invoice", 110);
            this.lvInvoice.Columns.Add("Date", 220);
            this.lvInvoice.Columns.Add("Total", 120);
            this.lvInvoice.Columns.Add("Staff", 150);
            this.lvInvoice.Columns.Add("", 80);
            this.lvInvoice.SelectedIndexChanged += new EventHandler(this.lvInvoice_SelectedIndexChanged);
            // lvSales
            this.lvSales.Font = new Font("Microsoft Sans Serif", 14F);
            this.lvSales.FullRowSelect = true;
            this.lvSales.HideSelection = false;
            this.lvSales.MultiSelect = false;
            this.lvSales.Location = new Point(20, 410);
            this.lvSales.Name = "lvSales";
            this.lvSales.Size = new Size(880, 260);
            this.lvSales.View = View.Details;
            this.lvSales.Columns.Add("Item", 450);
            this.lvSales.Columns.Add("Qty", 100);
            this.lvSales.Columns.Add("Price", 140);
            this.lvSales.Columns.Add("Total", 140);
            // invoicetrace
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(920, 690);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.txtInvoice);
            this.Controls.Add(this.btnFindNo);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.btnFindDate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lvInvoice);
            this.Controls.Add(this.lvSales);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "invoicetrace";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Invoice Trace";
            this.Load += new EventHandler(this.invoicetrace_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblInvoice;
        private TextBox txtInvoice;
        private Button btnFindNo;
        private Label lblDate;
        private DateTimePicker dtpDate;
        private Button btnFindDate;
        private Button btnClose;
        private ListView lvInvoice;
        private ListView lvSales;
    }
}
