namespace RALVOLIX
{
    partial class FormSeat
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
            this.txt = new System.Windows.Forms.TextBox();
            this.flowpad = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblText.Location = new System.Drawing.Point(18, 2);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(330, 26);
            this.lblText.Text = "Seat";
            // 
            // txt
            // 
            this.txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F);
            this.txt.Location = new System.Drawing.Point(18, 30);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(313, 47);
            this.txt.TabIndex = 0;
            this.txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // flowpad
            // 
            this.flowpad.Location = new System.Drawing.Point(18, 90);
            this.flowpad.Name = "flowpad";
            this.flowpad.Size = new System.Drawing.Size(333, 541);
            this.flowpad.TabIndex = 1;
            // 
            // FormSeat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 640);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.flowpad);
            this.Name = "FormSeat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seat";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormSeat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txt;
        private System.Windows.Forms.FlowLayoutPanel flowpad;

    }
}
