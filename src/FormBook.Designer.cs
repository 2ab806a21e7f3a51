using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    partial class FormBook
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
            this.lblTable = new Label();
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
            this.lblTime = new Label();
            this.txtTime = new TextBox();
            this.btnCustomer = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // lblTable
            this.lblTable.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.lblTable.Location = new Point(20, 15);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new Size(650, 30);
            this.lblTable.Text = "";
            // lblName
            this.lblName.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblName.Location = new Point(20, 65);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(150, 30);
            this.lblName.Text = "Customer";
            // txtName
            this.txtName.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtName.Location = new Point(180, 60);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(480, 38);
            this.txtName.Click += new EventHandler(this.txt_Click);
            // lblPhone
            this.lblPhone.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblPhone.Location = new Point(20, 117);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(150, 30);
            this.lblPhone.Text = "Phone";
            // txtPhone
            this.txtPhone.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtPhone.Location = new Point(180, 112);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(480, 38);
            this.txtPhone.Click += new EventHandler(this.txt_Click);
            // lblMobile
            this.lblMobile.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblMobile.Location = new Point(20, 169);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new Size(150, 30);
            this.lblMobile.Text = "Mobile";
            // txtMobile
            this.txtMobile.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtMobile.Location = new Point(180, 164);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(480, 38);
            this.txtMobile.Click += new EventHandler(this.txt_Click);
            // lblAdd1
            this.lblAdd1.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblAdd1.Location = new Point(20, 221);
            this.lblAdd1.Name = "lblAdd1";
            this.lblAdd1.Size = new Size(150, 30);
            this.lblAdd1.Text = "Address 1";
            // txtAdd1
            this.txtAdd1.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtAdd1.Location = new Point(180, 216);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Size = new Size(480, 38);
            this.txtAdd1.Click += new EventHandler(this.txt_Click);
            // lblAdd2
            this.lblAdd2.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblAdd2.Location = new Point(20, 273);
            this.lblAdd2.Name = "lblAdd2";
            this.lblAdd2.Size = new Size(150, 30);
            this.lblAdd2.Text = "Address 2";
            // txtAdd2
            this.txtAdd2.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtAdd2.Location = new Point(180, 268);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Size = new Size(480, 38);
            this.txtAdd2.Click += new EventHandler(this.txt_Click);
            // lblAdd3
            this.lblAdd3.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblAdd3.Location = new Point(20, 325);
            this.lblAdd3.Name = "lblAdd3";
            this.lblAdd3.Size = new Size(150, 30);
            this.lblAdd3.Text = "Address 3";
            // txtAdd3
            this.txtAdd3.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtAdd3.Location = new Point(180, 320);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Size = new Size(480, 38);
            this.txtAdd3.Click += new EventHandler(this.txt_Click);
            // lblTime
            this.lblTime.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblTime.Location = new Point(20, 377);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(150, 30);
            this.lblTime.Text = "Time";
            // txtTime
            this.txtTime.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtTime.Location = new Point(180, 372);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new Size(480, 38);
            this.txtTime.Click += new EventHandler(this.txt_Click);
            // btnCustomer
            this.btnCustomer.BackColor = Color.Transparent;
            this.btnCustomer.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCustomer.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnCustomer.Location = new Point(20, 440);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new Size(160, 60);
            this.btnCustomer.Text = "Customer";
            this.btnCustomer.UseVisualStyleBackColor = false;
            this.btnCustomer.Click += new EventHandler(this.btnCustomer_Click);
            // btnSave
            this.btnSave.BackColor = Color.Transparent;
            this.btnSave.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnSave.Location = new Point(360, 440);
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
            this.btnCancel.Location = new Point(520, 440);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 60);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // FormBook
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(680, 520);
            this.Controls.Add(this.lblTable);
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
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.btnCustomer);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormBook";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pickup / Delivery";
            this.Load += new EventHandler(this.FormBook_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblTable;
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
        private Label lblTime;
        private TextBox txtTime;
        private Button btnCustomer;
        private Button btnSave;
        private Button btnCancel;
    }
}
