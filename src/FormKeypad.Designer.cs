namespace RALVOLIX
{
    partial class FormKeypad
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKeypad));
            this.numericpad = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnnumclose = new System.Windows.Forms.Button();
            this.btnkeyclear = new System.Windows.Forms.Button();
            this.btnkeyhash = new System.Windows.Forms.Button();
            this.btnkeystar = new System.Windows.Forms.Button();
            this.btnkeyspace = new System.Windows.Forms.Button();
            this.btnkeym = new System.Windows.Forms.Button();
            this.btnkeyn = new System.Windows.Forms.Button();
            this.btnkeyb = new System.Windows.Forms.Button();
            this.btnkeyv = new System.Windows.Forms.Button();
            this.btnkeyc = new System.Windows.Forms.Button();
            this.btnkeyx = new System.Windows.Forms.Button();
            this.btnkeyz = new System.Windows.Forms.Button();
            this.btnkeyl = new System.Windows.Forms.Button();
            this.btnkeyk = new System.Windows.Forms.Button();
            this.btnkeyj = new System.Windows.Forms.Button();
            this.btnkeyh = new System.Windows.Forms.Button();
            this.btnkeyg = new System.Windows.Forms.Button();
            this.btnkeyf = new System.Windows.Forms.Button();
            this.btnkeyd = new System.Windows.Forms.Button();
            this.btnkeys = new System.Windows.Forms.Button();
            this.btnkeya = new System.Windows.Forms.Button();
            this.btnkeyp = new System.Windows.Forms.Button();
            this.btnkeyo = new System.Windows.Forms.Button();
            this.btnkeyi = new System.Windows.Forms.Button();
            this.btnkeyu = new System.Windows.Forms.Button();
            this.btnkeyy = new System.Windows.Forms.Button();
            this.btnkeyt = new System.Windows.Forms.Button();
            this.btnkeyr = new System.Windows.Forms.Button();
            this.btnkeye = new System.Windows.Forms.Button();
            this.btnkeyw = new System.Windows.Forms.Button();
            this.btnkeyq = new System.Windows.Forms.Button();
            this.btnnum7 = new System.Windows.Forms.Button();
            this.btnnument = new System.Windows.Forms.Button();
            this.btnnumdel = new System.Windows.Forms.Button();
            this.btnnum00 = new System.Windows.Forms.Button();
            this.btnnum0 = new System.Windows.Forms.Button();
            this.btnnumdoc = new System.Windows.Forms.Button();
            this.btnnum3 = new System.Windows.Forms.Button();
            this.btnnum2 = new System.Windows.Forms.Button();
            this.btnnum1 = new System.Windows.Forms.Button();
            this.btnnum6 = new System.Windows.Forms.Button();
            this.btnnum5 = new System.Windows.Forms.Button();
            this.btnnum4 = new System.Windows.Forms.Button();
            this.btnnum9 = new System.Windows.Forms.Button();
            this.btnnum8 = new System.Windows.Forms.Button();
            this.numericpad.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericpad
            // 
            this.numericpad.BackColor = System.Drawing.Color.Transparent;
            this.numericpad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numericpad.BackgroundImage")));
            this.numericpad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.numericpad.Controls.Add(this.textBox1);
            this.numericpad.Controls.Add(this.btnnumclose);
            this.numericpad.Controls.Add(this.btnkeyclear);
            this.numericpad.Controls.Add(this.btnkeyhash);
            this.numericpad.Controls.Add(this.btnkeystar);
            this.numericpad.Controls.Add(this.btnkeyspace);
            this.numericpad.Controls.Add(this.btnkeym);
            this.numericpad.Controls.Add(this.btnkeyn);
            this.numericpad.Controls.Add(this.btnkeyb);
            this.numericpad.Controls.Add(this.btnkeyv);
            this.numericpad.Controls.Add(this.btnkeyc);
            this.numericpad.Controls.Add(this.btnkeyx);
            this.numericpad.Controls.Add(this.btnkeyz);
            this.numericpad.Controls.Add(this.btnkeyl);
            this.numericpad.Controls.Add(this.btnkeyk);
            this.numericpad.Controls.Add(this.btnkeyj);
            this.numericpad.Controls.Add(this.btnkeyh);
            this.numericpad.Controls.Add(this.btnkeyg);
            this.numericpad.Controls.Add(this.btnkeyf);
            this.numericpad.Controls.Add(this.btnkeyd);
            this.numericpad.Controls.Add(this.btnkeys);
            this.numericpad.Controls.Add(this.btnkeya);
            this.numericpad.Controls.Add(this.btnkeyp);
            this.numericpad.Controls.Add(this.btnkeyo);
            this.numericpad.Controls.Add(this.btnkeyi);
            this.numericpad.Controls.Add(this.btnkeyu);
            this.numericpad.Controls.Add(this.btnkeyy);
            this.numericpad.Controls.Add(this.btnkeyt);
            this.numericpad.Controls.Add(this.btnkeyr);
            this.numericpad.Controls.Add(this.btnkeye);
            this.numericpad.Controls.Add(this.btnkeyw);
            this.numericpad.Controls.Add(this.btnkeyq);
            this.numericpad.Controls.Add(this.btnnum7);
            this.numericpad.Controls.Add(this.btnnument);
            this.numericpad.Controls.Add(this.btnnumdel);
            this.numericpad.Controls.Add(this.btnnum00);
            this.numericpad.Controls.Add(this.btnnum0);
            this.numericpad.Controls.Add(this.btnnumdoc);
            this.numericpad.Controls.Add(this.btnnum3);
            this.numericpad.Controls.Add(this.btnnum2);
            this.numericpad.Controls.Add(this.btnnum1);
            this.numericpad.Controls.Add(this.btnnum6);
            this.numericpad.Controls.Add(this.btnnum5);
            this.numericpad.Controls.Add(this.btnnum4);
            this.numericpad.Controls.Add(this.btnnum9);
            this.numericpad.Controls.Add(this.btnnum8);
            this.numericpad.Location = new System.Drawing.Point(6, 2);
            this.numericpad.Name = "numericpad";
            this.numericpad.Size = new System.Drawing.Size(998, 389);
            this.numericpad.TabIndex = 120;
            this.numericpad.Leave += new System.EventHandler(this.numericpad_Leave);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(39, 11);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(899, 46);
            this.textBox1.TabIndex = 46;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // btnnumclose
            // 
            this.btnnumclose.BackColor = System.Drawing.Color.Transparent;
            this.btnnumclose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnumclose.BackgroundImage")));
            this.btnnumclose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnumclose.FlatAppearance.BorderSize = 0;
            this.btnnumclose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnumclose.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnumclose.ForeColor = System.Drawing.Color.White;
            this.btnnumclose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnumclose.Location = new System.Drawing.Point(576, 287);
            this.btnnumclose.Name = "btnnumclose";
            this.btnnumclose.Size = new System.Drawing.Size(64, 73);
            this.btnnumclose.TabIndex = 13;
            this.btnnumclose.Text = " ";
            this.btnnumclose.UseVisualStyleBackColor = false;
            this.btnnumclose.Click += new System.EventHandler(this.btnnumclose_Click);
            // 
            // btnkeyclear
            // 
            this.btnkeyclear.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyclear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyclear.BackgroundImage")));
            this.btnkeyclear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyclear.FlatAppearance.BorderSize = 0;
            this.btnkeyclear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyclear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyclear.ForeColor = System.Drawing.Color.White;
            this.btnkeyclear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyclear.Location = new System.Drawing.Point(14, 286);
            this.btnkeyclear.Name = "btnkeyclear";
            this.btnkeyclear.Size = new System.Drawing.Size(108, 75);
            this.btnkeyclear.TabIndex = 45;
            this.btnkeyclear.Text = "Clear";
            this.btnkeyclear.UseVisualStyleBackColor = false;
            this.btnkeyclear.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyhash
            // 
            this.btnkeyhash.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyhash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyhash.BackgroundImage")));
            this.btnkeyhash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyhash.FlatAppearance.BorderSize = 0;
            this.btnkeyhash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyhash.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnkeyhash.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyhash.Location = new System.Drawing.Point(468, 285);
            this.btnkeyhash.Name = "btnkeyhash";
            this.btnkeyhash.Size = new System.Drawing.Size(65, 75);
            this.btnkeyhash.TabIndex = 44;
            this.btnkeyhash.Text = "#";
            this.btnkeyhash.UseVisualStyleBackColor = false;
            this.btnkeyhash.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeystar
            // 
            this.btnkeystar.BackColor = System.Drawing.Color.Transparent;
            this.btnkeystar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeystar.BackgroundImage")));
            this.btnkeystar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeystar.FlatAppearance.BorderSize = 0;
            this.btnkeystar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeystar.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeystar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeystar.Location = new System.Drawing.Point(126, 286);
            this.btnkeystar.Name = "btnkeystar";
            this.btnkeystar.Size = new System.Drawing.Size(65, 75);
            this.btnkeystar.TabIndex = 43;
            this.btnkeystar.Text = "*";
            this.btnkeystar.UseVisualStyleBackColor = false;
            this.btnkeystar.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyspace
            // 
            this.btnkeyspace.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyspace.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyspace.BackgroundImage")));
            this.btnkeyspace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyspace.FlatAppearance.BorderSize = 0;
            this.btnkeyspace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyspace.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyspace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyspace.Location = new System.Drawing.Point(201, 285);
            this.btnkeyspace.Name = "btnkeyspace";
            this.btnkeyspace.Size = new System.Drawing.Size(235, 75);
            this.btnkeyspace.TabIndex = 41;
            this.btnkeyspace.Text = " ";
            this.btnkeyspace.UseVisualStyleBackColor = false;
            this.btnkeyspace.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeym
            // 
            this.btnkeym.BackColor = System.Drawing.Color.Transparent;
            this.btnkeym.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeym.BackgroundImage")));
            this.btnkeym.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeym.FlatAppearance.BorderSize = 0;
            this.btnkeym.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeym.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeym.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeym.Location = new System.Drawing.Point(500, 211);
            this.btnkeym.Name = "btnkeym";
            this.btnkeym.Size = new System.Drawing.Size(65, 75);
            this.btnkeym.TabIndex = 40;
            this.btnkeym.Text = "M";
            this.btnkeym.UseVisualStyleBackColor = false;
            this.btnkeym.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyn
            // 
            this.btnkeyn.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyn.BackgroundImage")));
            this.btnkeyn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyn.FlatAppearance.BorderSize = 0;
            this.btnkeyn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyn.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyn.Location = new System.Drawing.Point(434, 211);
            this.btnkeyn.Name = "btnkeyn";
            this.btnkeyn.Size = new System.Drawing.Size(65, 75);
            this.btnkeyn.TabIndex = 39;
            this.btnkeyn.Text = "N";
            this.btnkeyn.UseVisualStyleBackColor = false;
            this.btnkeyn.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyb
            // 
            this.btnkeyb.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyb.BackgroundImage")));
            this.btnkeyb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyb.FlatAppearance.BorderSize = 0;
            this.btnkeyb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyb.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyb.Location = new System.Drawing.Point(368, 211);
            this.btnkeyb.Name = "btnkeyb";
            this.btnkeyb.Size = new System.Drawing.Size(65, 75);
            this.btnkeyb.TabIndex = 38;
            this.btnkeyb.Text = "B";
            this.btnkeyb.UseVisualStyleBackColor = false;
            this.btnkeyb.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyv
            // 
            this.btnkeyv.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyv.BackgroundImage")));
            this.btnkeyv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyv.FlatAppearance.BorderSize = 0;
            this.btnkeyv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyv.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyv.Location = new System.Drawing.Point(302, 211);
            this.btnkeyv.Name = "btnkeyv";
            this.btnkeyv.Size = new System.Drawing.Size(65, 75);
            this.btnkeyv.TabIndex = 37;
            this.btnkeyv.Text = "V";
            this.btnkeyv.UseVisualStyleBackColor = false;
            this.btnkeyv.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyc
            // 
            this.btnkeyc.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyc.BackgroundImage")));
            this.btnkeyc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyc.FlatAppearance.BorderSize = 0;
            this.btnkeyc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyc.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyc.Location = new System.Drawing.Point(235, 211);
            this.btnkeyc.Name = "btnkeyc";
            this.btnkeyc.Size = new System.Drawing.Size(65, 75);
            this.btnkeyc.TabIndex = 36;
            this.btnkeyc.Text = "C";
            this.btnkeyc.UseVisualStyleBackColor = false;
            this.btnkeyc.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyx
            // 
            this.btnkeyx.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyx.BackgroundImage")));
            this.btnkeyx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyx.FlatAppearance.BorderSize = 0;
            this.btnkeyx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyx.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyx.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyx.Location = new System.Drawing.Point(169, 211);
            this.btnkeyx.Name = "btnkeyx";
            this.btnkeyx.Size = new System.Drawing.Size(65, 75);
            this.btnkeyx.TabIndex = 35;
            this.btnkeyx.Text = "X";
            this.btnkeyx.UseVisualStyleBackColor = false;
            this.btnkeyx.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyz
            // 
            this.btnkeyz.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyz.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyz.BackgroundImage")));
            this.btnkeyz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyz.FlatAppearance.BorderSize = 0;
            this.btnkeyz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyz.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyz.Location = new System.Drawing.Point(104, 211);
            this.btnkeyz.Name = "btnkeyz";
            this.btnkeyz.Size = new System.Drawing.Size(65, 75);
            this.btnkeyz.TabIndex = 34;
            this.btnkeyz.Text = "Z";
            this.btnkeyz.UseVisualStyleBackColor = false;
            this.btnkeyz.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyl
            // 
            this.btnkeyl.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyl.BackgroundImage")));
            this.btnkeyl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyl.FlatAppearance.BorderSize = 0;
            this.btnkeyl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyl.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyl.Location = new System.Drawing.Point(566, 136);
            this.btnkeyl.Name = "btnkeyl";
            this.btnkeyl.Size = new System.Drawing.Size(65, 75);
            this.btnkeyl.TabIndex = 33;
            this.btnkeyl.Text = "L";
            this.btnkeyl.UseVisualStyleBackColor = false;
            this.btnkeyl.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyk
            // 
            this.btnkeyk.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyk.BackgroundImage")));
            this.btnkeyk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyk.FlatAppearance.BorderSize = 0;
            this.btnkeyk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyk.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyk.Location = new System.Drawing.Point(500, 136);
            this.btnkeyk.Name = "btnkeyk";
            this.btnkeyk.Size = new System.Drawing.Size(65, 75);
            this.btnkeyk.TabIndex = 32;
            this.btnkeyk.Text = "K";
            this.btnkeyk.UseVisualStyleBackColor = false;
            this.btnkeyk.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyj
            // 
            this.btnkeyj.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyj.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyj.BackgroundImage")));
            this.btnkeyj.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyj.FlatAppearance.BorderSize = 0;
            this.btnkeyj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyj.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyj.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyj.Location = new System.Drawing.Point(433, 136);
            this.btnkeyj.Name = "btnkeyj";
            this.btnkeyj.Size = new System.Drawing.Size(65, 75);
            this.btnkeyj.TabIndex = 31;
            this.btnkeyj.Text = "J";
            this.btnkeyj.UseVisualStyleBackColor = false;
            this.btnkeyj.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyh
            // 
            this.btnkeyh.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyh.BackgroundImage")));
            this.btnkeyh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyh.FlatAppearance.BorderSize = 0;
            this.btnkeyh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyh.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyh.Location = new System.Drawing.Point(367, 135);
            this.btnkeyh.Name = "btnkeyh";
            this.btnkeyh.Size = new System.Drawing.Size(65, 75);
            this.btnkeyh.TabIndex = 30;
            this.btnkeyh.Text = "H";
            this.btnkeyh.UseVisualStyleBackColor = false;
            this.btnkeyh.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyg
            // 
            this.btnkeyg.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyg.BackgroundImage")));
            this.btnkeyg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyg.FlatAppearance.BorderSize = 0;
            this.btnkeyg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyg.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyg.Location = new System.Drawing.Point(300, 136);
            this.btnkeyg.Name = "btnkeyg";
            this.btnkeyg.Size = new System.Drawing.Size(65, 75);
            this.btnkeyg.TabIndex = 29;
            this.btnkeyg.Text = "G";
            this.btnkeyg.UseVisualStyleBackColor = false;
            this.btnkeyg.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyf
            // 
            this.btnkeyf.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyf.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyf.BackgroundImage")));
            this.btnkeyf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyf.FlatAppearance.BorderSize = 0;
            this.btnkeyf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyf.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyf.Location = new System.Drawing.Point(234, 136);
            this.btnkeyf.Name = "btnkeyf";
            this.btnkeyf.Size = new System.Drawing.Size(65, 75);
            this.btnkeyf.TabIndex = 28;
            this.btnkeyf.Text = "F";
            this.btnkeyf.UseVisualStyleBackColor = false;
            this.btnkeyf.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyd
            // 
            this.btnkeyd.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyd.BackgroundImage")));
            this.btnkeyd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyd.FlatAppearance.BorderSize = 0;
            this.btnkeyd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyd.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyd.Location = new System.Drawing.Point(169, 136);
            this.btnkeyd.Name = "btnkeyd";
            this.btnkeyd.Size = new System.Drawing.Size(65, 75);
            this.btnkeyd.TabIndex = 27;
            this.btnkeyd.Text = "D";
            this.btnkeyd.UseVisualStyleBackColor = false;
            this.btnkeyd.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeys
            // 
            this.btnkeys.BackColor = System.Drawing.Color.Transparent;
            this.btnkeys.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeys.BackgroundImage")));
            this.btnkeys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeys.FlatAppearance.BorderSize = 0;
            this.btnkeys.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeys.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeys.Location = new System.Drawing.Point(104, 136);
            this.btnkeys.Name = "btnkeys";
            this.btnkeys.Size = new System.Drawing.Size(65, 75);
            this.btnkeys.TabIndex = 26;
            this.btnkeys.Text = "S";
            this.btnkeys.UseVisualStyleBackColor = false;
            this.btnkeys.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeya
            // 
            this.btnkeya.BackColor = System.Drawing.Color.Transparent;
            this.btnkeya.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeya.BackgroundImage")));
            this.btnkeya.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeya.FlatAppearance.BorderSize = 0;
            this.btnkeya.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeya.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeya.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeya.Location = new System.Drawing.Point(39, 136);
            this.btnkeya.Name = "btnkeya";
            this.btnkeya.Size = new System.Drawing.Size(65, 75);
            this.btnkeya.TabIndex = 25;
            this.btnkeya.Text = "A";
            this.btnkeya.UseVisualStyleBackColor = false;
            this.btnkeya.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyp
            // 
            this.btnkeyp.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyp.BackgroundImage")));
            this.btnkeyp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyp.FlatAppearance.BorderSize = 0;
            this.btnkeyp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyp.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyp.Location = new System.Drawing.Point(601, 63);
            this.btnkeyp.Name = "btnkeyp";
            this.btnkeyp.Size = new System.Drawing.Size(65, 75);
            this.btnkeyp.TabIndex = 24;
            this.btnkeyp.Text = "P";
            this.btnkeyp.UseVisualStyleBackColor = false;
            this.btnkeyp.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyo
            // 
            this.btnkeyo.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyo.BackgroundImage")));
            this.btnkeyo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyo.FlatAppearance.BorderSize = 0;
            this.btnkeyo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyo.Location = new System.Drawing.Point(536, 63);
            this.btnkeyo.Name = "btnkeyo";
            this.btnkeyo.Size = new System.Drawing.Size(65, 75);
            this.btnkeyo.TabIndex = 23;
            this.btnkeyo.Text = "O";
            this.btnkeyo.UseVisualStyleBackColor = false;
            this.btnkeyo.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyi
            // 
            this.btnkeyi.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyi.BackgroundImage")));
            this.btnkeyi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyi.FlatAppearance.BorderSize = 0;
            this.btnkeyi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyi.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyi.Location = new System.Drawing.Point(471, 63);
            this.btnkeyi.Name = "btnkeyi";
            this.btnkeyi.Size = new System.Drawing.Size(65, 75);
            this.btnkeyi.TabIndex = 22;
            this.btnkeyi.Text = "I";
            this.btnkeyi.UseVisualStyleBackColor = false;
            this.btnkeyi.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyu
            // 
            this.btnkeyu.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyu.BackgroundImage")));
            this.btnkeyu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyu.FlatAppearance.BorderSize = 0;
            this.btnkeyu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyu.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyu.Location = new System.Drawing.Point(407, 63);
            this.btnkeyu.Name = "btnkeyu";
            this.btnkeyu.Size = new System.Drawing.Size(65, 75);
            this.btnkeyu.TabIndex = 21;
            this.btnkeyu.Text = "U";
            this.btnkeyu.UseVisualStyleBackColor = false;
            this.btnkeyu.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyy
            // 
            this.btnkeyy.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyy.BackgroundImage")));
            this.btnkeyy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyy.FlatAppearance.BorderSize = 0;
            this.btnkeyy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyy.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyy.Location = new System.Drawing.Point(340, 63);
            this.btnkeyy.Name = "btnkeyy";
            this.btnkeyy.Size = new System.Drawing.Size(65, 75);
            this.btnkeyy.TabIndex = 20;
            this.btnkeyy.Text = "Y";
            this.btnkeyy.UseVisualStyleBackColor = false;
            this.btnkeyy.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyt
            // 
            this.btnkeyt.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyt.BackgroundImage")));
            this.btnkeyt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyt.FlatAppearance.BorderSize = 0;
            this.btnkeyt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyt.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyt.Location = new System.Drawing.Point(274, 63);
            this.btnkeyt.Name = "btnkeyt";
            this.btnkeyt.Size = new System.Drawing.Size(65, 75);
            this.btnkeyt.TabIndex = 19;
            this.btnkeyt.Text = "T";
            this.btnkeyt.UseVisualStyleBackColor = false;
            this.btnkeyt.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyr
            // 
            this.btnkeyr.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyr.BackgroundImage")));
            this.btnkeyr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyr.FlatAppearance.BorderSize = 0;
            this.btnkeyr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyr.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyr.Location = new System.Drawing.Point(208, 63);
            this.btnkeyr.Name = "btnkeyr";
            this.btnkeyr.Size = new System.Drawing.Size(65, 75);
            this.btnkeyr.TabIndex = 18;
            this.btnkeyr.Text = "R";
            this.btnkeyr.UseVisualStyleBackColor = false;
            this.btnkeyr.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeye
            // 
            this.btnkeye.BackColor = System.Drawing.Color.Transparent;
            this.btnkeye.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeye.BackgroundImage")));
            this.btnkeye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeye.FlatAppearance.BorderSize = 0;
            this.btnkeye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeye.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeye.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeye.Location = new System.Drawing.Point(143, 63);
            this.btnkeye.Name = "btnkeye";
            this.btnkeye.Size = new System.Drawing.Size(65, 75);
            this.btnkeye.TabIndex = 17;
            this.btnkeye.Text = "E";
            this.btnkeye.UseVisualStyleBackColor = false;
            this.btnkeye.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyw
            // 
            this.btnkeyw.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyw.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyw.BackgroundImage")));
            this.btnkeyw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyw.FlatAppearance.BorderSize = 0;
            this.btnkeyw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyw.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyw.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyw.Location = new System.Drawing.Point(78, 63);
            this.btnkeyw.Name = "btnkeyw";
            this.btnkeyw.Size = new System.Drawing.Size(65, 75);
            this.btnkeyw.TabIndex = 16;
            this.btnkeyw.Text = "W";
            this.btnkeyw.UseVisualStyleBackColor = false;
            this.btnkeyw.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnkeyq
            // 
            this.btnkeyq.BackColor = System.Drawing.Color.Transparent;
            this.btnkeyq.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkeyq.BackgroundImage")));
            this.btnkeyq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnkeyq.FlatAppearance.BorderSize = 0;
            this.btnkeyq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnkeyq.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnkeyq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnkeyq.Location = new System.Drawing.Point(13, 63);
            this.btnkeyq.Name = "btnkeyq";
            this.btnkeyq.Size = new System.Drawing.Size(65, 75);
            this.btnkeyq.TabIndex = 15;
            this.btnkeyq.Text = "Q";
            this.btnkeyq.UseVisualStyleBackColor = false;
            this.btnkeyq.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum7
            // 
            this.btnnum7.BackColor = System.Drawing.Color.Transparent;
            this.btnnum7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum7.BackgroundImage")));
            this.btnnum7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum7.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnnum7.FlatAppearance.BorderSize = 0;
            this.btnnum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum7.Location = new System.Drawing.Point(682, 63);
            this.btnnum7.Name = "btnnum7";
            this.btnnum7.Size = new System.Drawing.Size(65, 75);
            this.btnnum7.TabIndex = 0;
            this.btnnum7.Text = "7";
            this.btnnum7.UseVisualStyleBackColor = false;
            this.btnnum7.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnument
            // 
            this.btnnument.BackColor = System.Drawing.Color.Transparent;
            this.btnnument.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnument.BackgroundImage")));
            this.btnnument.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnument.FlatAppearance.BorderSize = 0;
            this.btnnument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnument.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnument.ForeColor = System.Drawing.Color.White;
            this.btnnument.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnument.Location = new System.Drawing.Point(874, 177);
            this.btnnument.Name = "btnnument";
            this.btnnument.Size = new System.Drawing.Size(94, 183);
            this.btnnument.TabIndex = 14;
            this.btnnument.Text = "Ent";
            this.btnnument.UseVisualStyleBackColor = false;
            this.btnnument.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnumdel
            // 
            this.btnnumdel.BackColor = System.Drawing.Color.Transparent;
            this.btnnumdel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnumdel.BackgroundImage")));
            this.btnnumdel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnumdel.FlatAppearance.BorderSize = 0;
            this.btnnumdel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnumdel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnumdel.ForeColor = System.Drawing.Color.White;
            this.btnnumdel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnumdel.Location = new System.Drawing.Point(874, 66);
            this.btnnumdel.Name = "btnnumdel";
            this.btnnumdel.Size = new System.Drawing.Size(95, 112);
            this.btnnumdel.TabIndex = 12;
            this.btnnumdel.Text = "Del";
            this.btnnumdel.UseVisualStyleBackColor = false;
            this.btnnumdel.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum00
            // 
            this.btnnum00.BackColor = System.Drawing.Color.Transparent;
            this.btnnum00.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum00.BackgroundImage")));
            this.btnnum00.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum00.FlatAppearance.BorderSize = 0;
            this.btnnum00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum00.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum00.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum00.Location = new System.Drawing.Point(748, 287);
            this.btnnum00.Name = "btnnum00";
            this.btnnum00.Size = new System.Drawing.Size(65, 75);
            this.btnnum00.TabIndex = 11;
            this.btnnum00.Text = "00";
            this.btnnum00.UseVisualStyleBackColor = false;
            this.btnnum00.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum0
            // 
            this.btnnum0.BackColor = System.Drawing.Color.Transparent;
            this.btnnum0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum0.BackgroundImage")));
            this.btnnum0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum0.FlatAppearance.BorderSize = 0;
            this.btnnum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum0.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum0.Location = new System.Drawing.Point(682, 287);
            this.btnnum0.Name = "btnnum0";
            this.btnnum0.Size = new System.Drawing.Size(65, 75);
            this.btnnum0.TabIndex = 10;
            this.btnnum0.Text = "0";
            this.btnnum0.UseVisualStyleBackColor = false;
            this.btnnum0.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnumdoc
            // 
            this.btnnumdoc.BackColor = System.Drawing.Color.Transparent;
            this.btnnumdoc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnumdoc.BackgroundImage")));
            this.btnnumdoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnumdoc.FlatAppearance.BorderSize = 0;
            this.btnnumdoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnumdoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold);
            this.btnnumdoc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnumdoc.Location = new System.Drawing.Point(813, 287);
            this.btnnumdoc.Name = "btnnumdoc";
            this.btnnumdoc.Size = new System.Drawing.Size(65, 75);
            this.btnnumdoc.TabIndex = 9;
            this.btnnumdoc.Text = ".";
            this.btnnumdoc.UseVisualStyleBackColor = false;
            this.btnnumdoc.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum3
            // 
            this.btnnum3.BackColor = System.Drawing.Color.Transparent;
            this.btnnum3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum3.BackgroundImage")));
            this.btnnum3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum3.FlatAppearance.BorderSize = 0;
            this.btnnum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum3.Location = new System.Drawing.Point(813, 211);
            this.btnnum3.Name = "btnnum3";
            this.btnnum3.Size = new System.Drawing.Size(65, 75);
            this.btnnum3.TabIndex = 8;
            this.btnnum3.Text = "3";
            this.btnnum3.UseVisualStyleBackColor = false;
            this.btnnum3.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum2
            // 
            this.btnnum2.BackColor = System.Drawing.Color.Transparent;
            this.btnnum2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum2.BackgroundImage")));
            this.btnnum2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum2.FlatAppearance.BorderSize = 0;
            this.btnnum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum2.Location = new System.Drawing.Point(747, 211);
            this.btnnum2.Name = "btnnum2";
            this.btnnum2.Size = new System.Drawing.Size(65, 75);
            this.btnnum2.TabIndex = 7;
            this.btnnum2.Text = "2";
            this.btnnum2.UseVisualStyleBackColor = false;
            this.btnnum2.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum1
            // 
            this.btnnum1.BackColor = System.Drawing.Color.Transparent;
            this.btnnum1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum1.BackgroundImage")));
            this.btnnum1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum1.FlatAppearance.BorderSize = 0;
            this.btnnum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum1.Location = new System.Drawing.Point(682, 211);
            this.btnnum1.Name = "btnnum1";
            this.btnnum1.Size = new System.Drawing.Size(65, 75);
            this.btnnum1.TabIndex = 6;
            this.btnnum1.Text = "1";
            this.btnnum1.UseVisualStyleBackColor = false;
            this.btnnum1.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum6
            // 
            this.btnnum6.BackColor = System.Drawing.Color.Transparent;
            this.btnnum6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum6.BackgroundImage")));
            this.btnnum6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum6.FlatAppearance.BorderSize = 0;
            this.btnnum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum6.Location = new System.Drawing.Point(813, 136);
            this.btnnum6.Name = "btnnum6";
            this.btnnum6.Size = new System.Drawing.Size(65, 75);
            this.btnnum6.TabIndex = 5;
            this.btnnum6.Text = "6";
            this.btnnum6.UseVisualStyleBackColor = false;
            this.btnnum6.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum5
            // 
            this.btnnum5.BackColor = System.Drawing.Color.Transparent;
            this.btnnum5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum5.BackgroundImage")));
            this.btnnum5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum5.FlatAppearance.BorderSize = 0;
            this.btnnum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum5.Location = new System.Drawing.Point(747, 136);
            this.btnnum5.Name = "btnnum5";
            this.btnnum5.Size = new System.Drawing.Size(65, 75);
            this.btnnum5.TabIndex = 4;
            this.btnnum5.Text = "5";
            this.btnnum5.UseVisualStyleBackColor = false;
            this.btnnum5.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum4
            // 
            this.btnnum4.BackColor = System.Drawing.Color.Transparent;
            this.btnnum4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum4.BackgroundImage")));
            this.btnnum4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum4.FlatAppearance.BorderSize = 0;
            this.btnnum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum4.Location = new System.Drawing.Point(682, 136);
            this.btnnum4.Name = "btnnum4";
            this.btnnum4.Size = new System.Drawing.Size(65, 75);
            this.btnnum4.TabIndex = 3;
            this.btnnum4.Text = "4";
            this.btnnum4.UseVisualStyleBackColor = false;
            this.btnnum4.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum9
            // 
            this.btnnum9.BackColor = System.Drawing.Color.Transparent;
            this.btnnum9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum9.BackgroundImage")));
            this.btnnum9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum9.FlatAppearance.BorderSize = 0;
            this.btnnum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum9.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum9.Location = new System.Drawing.Point(813, 63);
            this.btnnum9.Name = "btnnum9";
            this.btnnum9.Size = new System.Drawing.Size(65, 75);
            this.btnnum9.TabIndex = 2;
            this.btnnum9.Text = "9";
            this.btnnum9.UseVisualStyleBackColor = false;
            this.btnnum9.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // btnnum8
            // 
            this.btnnum8.BackColor = System.Drawing.Color.Transparent;
            this.btnnum8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnnum8.BackgroundImage")));
            this.btnnum8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnnum8.FlatAppearance.BorderSize = 0;
            this.btnnum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnnum8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnnum8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnnum8.Location = new System.Drawing.Point(747, 63);
            this.btnnum8.Name = "btnnum8";
            this.btnnum8.Size = new System.Drawing.Size(65, 75);
            this.btnnum8.TabIndex = 1;
            this.btnnum8.Text = "8";
            this.btnnum8.UseVisualStyleBackColor = false;
            this.btnnum8.Click += new System.EventHandler(this.btnPinpad_Click);
            // 
            // FormKeypad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 375);
            this.Controls.Add(this.numericpad);
            this.Name = "FormKeypad";
            this.Text = "FormKeypad";
            this.Load += new System.EventHandler(this.FormKeypad_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeypad_KeyDown);
            this.numericpad.ResumeLayout(false);
            this.numericpad.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
