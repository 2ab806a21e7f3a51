using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    partial class AddEditCustomer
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
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblPhone = new Label();
            this.txtPhone = new TextBox();
            this.lblMobile = new Label();
            this.txtMobile = new TextBox();
            this.lblAdd1 = new Label();
            this.txtAdd1 = new TextBox();
            this.lblAdd2 = new Label();
            this.txtAdd2 = new TextBox();
            this.lblAdd3 = new Label();
            this.txtAdd3 = new TextBox();
            this.lblCity = new Label();
            this.txtCity = new TextBox();
            this.lblBarcode = new Label();
            this.txtBarcode = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // lblName
            this.lblName.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblName.Location = new Point(20, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(150, 30);
            this.lblName.Text = "Name";
            // txtName
            this.txtName.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtName.Location = new Point(180, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(480, 38);
            this.txtName.Click += new EventHandler(this.txt_Click);
            // lblPhone
            this.lblPhone.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblPhone.Location = new Point(20, 77);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(150, 30);
            this.lblPhone.Text = "Phone";
            // txtPhone
            this.txtPhone.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtPhone.Location = new Point(180, 72);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(480, 38);
            this.txtPhone.Click += new EventHandler(this.txt_Click);
            // lblMobile
            this.lblMobile.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblMobile.Location = new Point(20, 129);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new Size(150, 30);
            this.lblMobile.Text = "Mobile";
            // txtMobile
            this.txtMobile.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtMobile.Location = new Point(180, 124);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(480, 38);
            this.txtMobile.Click += new EventHandler(this.txt_Click);
            // lblAdd1
            this.lblAdd1.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblAdd1.Location = new Point(20, 181);
            this.lblAdd1.Name = "lblAdd1";
            this.lblAdd1.Size = new Size(150, 30);
            this.lblAdd1.Text = "Address 1";
            // txtAdd1
            this.txtAdd1.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtAdd1.Location = new Point(180, 176);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Size = new Size(480, 38);
            this.txtAdd1.Click += new EventHandler(this.txt_Click);
            // lblAdd2
            this.lblAdd2.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblAdd2.Location = new Point(20, 233);
            this.lblAdd2.Name = "lblAdd2";
            this.lblAdd2.Size = new Size(150, 30);
            this.lblAdd2.Text = "Address 2";
            // txtAdd2
            this.txtAdd2.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtAdd2.Location = new Point(180, 228);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Size = new Size(480, 38);
            this.txtAdd2.Click += new EventHandler(this.txt_Click);
            // lblAdd3
            this.lblAdd3.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblAdd3.Location = new Point(20, 285);
            this.lblAdd3.Name = "lblAdd3";
            this.lblAdd3.Size = new Size(150, 30);
            this.lblAdd3.Text = "Address 3";
            // txtAdd3
            this.txtAdd3.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtAdd3.Location = new Point(180, 280);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Size = new Size(480, 38);
            this.txtAdd3.Click += new EventHandler(this.txt_Click);
            // lblCity
            this.lblCity.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblCity.Location = new Point(20, 337);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new Size(150, 30);
            this.lblCity.Text = "City";
            // txtCity
            this.txtCity.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtCity.Location = new Point(180, 332);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new Size(480, 38);
            this.txtCity.Click += new EventHandler(this.txt_Click);
            // lblBarcode
            this.lblBarcode.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblBarcode.Location = new Point(20, 389);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new Size(150, 30);
            this.lblBarcode.Text = "Card No.";
            // txtBarcode
            this.txtBarcode.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtBarcode.Location = new Point(180, 384);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new Size(480, 38);
            this.txtBarcode.Click += new EventHandler(this.txt_Click);
            // btnSave
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnSave.Location = new Point(360, 450);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(140, 60);
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // btnCancel
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnCancel.Location = new Point(520, 450);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 60);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // AddEditCustomer
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(680, 530);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.lblAdd1);
            this.Controls.Add(this.txtAdd1);
            this.Controls.Add(this.lblAdd2);
            this.Controls.Add(this.txtAdd2);
            this.Controls.Add(this.lblAdd3);
            this.Controls.Add(this.txtAdd3);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblBarcode);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "AddEditCustomer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Customer";
            this.Load += new EventHandler(this.AddEditCustomer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblName;
        private TextBox txtName;
        private Label lblPhone;
        private TextBox txtPhone;
        private Label lblMobile;
        private TextBox txtMobile;
        private Label lblAdd1;
        private TextBox txtAdd1;
        private Label lblAdd2;
        private TextBox txtAdd2;
        private Label lblAdd3;
        private TextBox txtAdd3;
        private Label lblCity;
        private TextBox txtCity;
        private Label lblBarcode;
        private TextBox txtBarcode;
        private Button btnSave;
        private Button btnCancel;
    }
}
