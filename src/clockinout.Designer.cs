using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    partial class clockinout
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
            this.lblText = new Label();
            this.txt = new TextBox();
            this.flowpad = new FlowLayoutPanel();
            this.lv = new ListView();
            this.SuspendLayout();
            // lblText
            this.lblText.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.lblText.Location = new Point(18, 10);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(860, 30);
            this.lblText.Text = "Scan or key in your staff card";
            // txt
            this.txt.Font = new Font("Microsoft Sans Serif", 26.25F);
            this.txt.Location = new Point(18, 50);
            this.txt.Name = "txt";
            this.txt.Size = new Size(313, 47);
            this.txt.UseSystemPasswordChar = true;
            // flowpad
            this.flowpad.Location = new Point(18, 110);
            this.flowpad.Name = "flowpad";
            this.flowpad.Size = new Size(333, 541);
            // lv
            this.lv.Font = new Font("Microsoft Sans Serif", 14F);
            this.lv.FullRowSelect = true;
            this.lv.HideSelection = false;
            this.lv.MultiSelect = false;
            this.lv.Location = new Point(370, 50);
            this.lv.Name = "lv";
            this.lv.Size = new Size(520, 600);
            this.lv.View = View.Details;
            this.lv.Columns.Add("Staff", 170);
            this.lv.Columns.Add("Clock in", 170);
            this.lv.Columns.Add("Clock out", 170);
            // clockinout
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(910, 665);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.flowpad);
            this.Controls.Add(this.lv);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "clockinout";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Clock In / Out";
            this.Load += new EventHandler(this.clockinout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblText;
        private TextBox txt;
        private FlowLayoutPanel flowpad;
        private ListView lv;
    }
}
