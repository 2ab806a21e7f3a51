using System;
using System.Drawing;
using System.Windows.Forms;

namespace RALVOLIX
{
    partial class btncompanyok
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
            this.lblTables = new Label();
            this.lvTables = new ListView();
            this.btnNewTable = new Button();
            this.btnRename = new Button();
            this.lblItems = new Label();
            this.txtKeyword = new TextBox();
            this.btnSearch = new Button();
            this.lvItems = new ListView();
            this.btnPrice = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // lblTables
            this.lblTables.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.lblTables.Location = new Point(20, 15);
            this.lblTables.Name = "lblTables";
            this.lblTables.Size = new Size(200, 30);
            this.lblTables.Text = "Tables";
            // lvTables
            this.lvTables.Font = new Font("Microsoft Sans Serif", 14F);
            this.lvTables.FullRowSelect = true;
            this.lvTables.HideSelection = false;
            this.lvTables.MultiSelect = false;
            this.lvTables.Location = new Point(20, 55);
            this.lvTables.Name = "lvTables";
            this.lvTables.Size = new Size(400, 520);
            this.lvTables.View = View.Details;
            this.lvTables.Columns.Add("Id", 60);
            this.lvTables.Columns.Add("Name", 220);
            // btnNewTable
            this.btnNewTable.BackColor = Color.Transparent;
            this.btnNewTable.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnNewTable.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNewTable.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnNewTable.Location = new Point(20, 590);
            this.btnNewTable.Name = "btnNewTable";
            this.btnNewTable.Size = new Size(125, 60);
            this.btnNewTable.Text = "New Table";
            this.btnNewTable.UseVisualStyleBackColor = false;
            this.btnNewTable.Click += new EventHandler(this.btnNewTable_Click);
            // btnRename
            this.btnRename.BackColor = Color.Transparent;
            this.btnRename.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnRename.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnRename.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnRename.Location = new Point(157, 590);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new Size(125, 60);
            this.btnRename.Text = "Rename";
            this.btnRename.UseVisualStyleBackColor = false;
            this.btnRename.Click += new EventHandler(this.btnRename_Click);
            // lblItems
            this.lblItems.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.lblItems.Location = new Point(450, 15);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new Size(100, 30);
            this.lblItems.Text = "Items";
            // txtKeyword
            this.txtKeyword.Font = new Font("Microsoft Sans Serif", 20F);
            this.txtKeyword.Location = new Point(550, 10);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new Size(230, 38);
            this.txtKeyword.Click += new EventHandler(this.txtKeyword_Click);
            // btnSearch
            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearch.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnSearch.Location = new Point(790, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(120, 48);
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // lvItems
            this.lvItems.Font = new Font("Microsoft Sans Serif", 14F);
            this.lvItems.FullRowSelect = true;
            this.lvItems.HideSelection = false;
            this.lvItems.MultiSelect = false;
            this.lvItems.Location = new Point(450, 55);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new Size(460, 520);
            this.lvItems.View = View.Details;
            this.lvItems.Columns.Add("Code", 80);
            this.lvItems.Columns.Add("Name", 250);
            this.lvItems.Columns.Add("Price", 100);
            // btnPrice
            this.btnPrice.BackColor = Color.Transparent;
            this.btnPrice.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnPrice.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPrice.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnPrice.Location = new Point(450, 590);
            this.btnPrice.Name = "btnPrice";
            this.btnPrice.Size = new Size(140, 60);
            this.btnPrice.Text = "Price";
            this.btnPrice.UseVisualStyleBackColor = false;
            this.btnPrice.Click += new EventHandler(this.btnPrice_Click);
            // btnClose
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = RALVOLIX.Properties.Resources.blue;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.btnClose.Location = new Point(770, 590);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(140, 60);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // btncompanyok
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(930, 670);
            this.Controls.Add(this.lblTables);
            this.Controls.Add(this.lvTables);
            this.Controls.Add(this.btnNewTable);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.btnPrice);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "btncompanyok";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Back Office";
            this.Load += new EventHandler(this.btncompanyok_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblTables;
        private ListView lvTables;
        private Button btnNewTable;
        private Button btnRename;
        private Label lblItems;
        private TextBox txtKeyword;
        private Button btnSearch;
        private ListView lvItems;
        private Button btnPrice;
        private Button btnClose;
    }
}
