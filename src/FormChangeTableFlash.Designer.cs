namespace RALVOLIX
{
    partial class FormChangeTableFlash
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
            this.flowTables = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblText.Location = new System.Drawing.Point(12, 6);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(740, 34);
            this.lblText.Text = "Move to table";
            // 
            // flowTables
            // 
            this.flowTables.AutoScroll = true;
            this.flowTables.Location = new System.Drawing.Point(12, 46);
            this.flowTables.Name = "flowTables";
            this.flowTables.Size = new System.Drawing.Size(760, 560);
            this.flowTables.TabIndex = 0;
            // 
            // FormChangeTableFlash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 618);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.flowTables);
            this.Name = "FormChangeTableFlash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Move to table";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormChangeTableFlash_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.FlowLayoutPanel flowTables;

    }
}
