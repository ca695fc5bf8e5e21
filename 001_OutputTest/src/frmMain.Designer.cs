namespace OutputTest
{
    partial class frmMain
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
            this.chbPA0 = new System.Windows.Forms.CheckBox();
            this.chbPB0 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.chb5V = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.chbPA3 = new System.Windows.Forms.CheckBox();
            this.chbPA2 = new System.Windows.Forms.CheckBox();
            this.chbPA1 = new System.Windows.Forms.CheckBox();
            this.chbPB3 = new System.Windows.Forms.CheckBox();
            this.chbPB2 = new System.Windows.Forms.CheckBox();
            this.chbPB1 = new System.Windows.Forms.CheckBox();
            this.chbPA6 = new System.Windows.Forms.CheckBox();
            this.chbPA5 = new System.Windows.Forms.CheckBox();
            this.chbPA4 = new System.Windows.Forms.CheckBox();
            this.chbPB6 = new System.Windows.Forms.CheckBox();
            this.chbPB5 = new System.Windows.Forms.CheckBox();
            this.chbPB4 = new System.Windows.Forms.CheckBox();
            this.chbPA9 = new System.Windows.Forms.CheckBox();
            this.chbPA8 = new System.Windows.Forms.CheckBox();
            this.chbPA7 = new System.Windows.Forms.CheckBox();
            this.chbPB9 = new System.Windows.Forms.CheckBox();
            this.chbPB8 = new System.Windows.Forms.CheckBox();
            this.chbPB7 = new System.Windows.Forms.CheckBox();
            this.chbPA12 = new System.Windows.Forms.CheckBox();
            this.chbPA11 = new System.Windows.Forms.CheckBox();
            this.chbPA10 = new System.Windows.Forms.CheckBox();
            this.chbPB12 = new System.Windows.Forms.CheckBox();
            this.chbPB11 = new System.Windows.Forms.CheckBox();
            this.chbPB10 = new System.Windows.Forms.CheckBox();
            this.chbPA14 = new System.Windows.Forms.CheckBox();
            this.chbPA13 = new System.Windows.Forms.CheckBox();
            this.chbPB15 = new System.Windows.Forms.CheckBox();
            this.chbPB14 = new System.Windows.Forms.CheckBox();
            this.chbPB13 = new System.Windows.Forms.CheckBox();
            this.checkBox37 = new System.Windows.Forms.CheckBox();
            this.chbPA16 = new System.Windows.Forms.CheckBox();
            this.chbPA15 = new System.Windows.Forms.CheckBox();
            this.checkBox40 = new System.Windows.Forms.CheckBox();
            this.checkBox41 = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblBoardInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // chbPA0
            // 
            this.chbPA0.AutoSize = true;
            this.chbPA0.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA0.Location = new System.Drawing.Point(71, 72);
            this.chbPA0.Name = "chbPA0";
            this.chbPA0.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA0.Size = new System.Drawing.Size(46, 16);
            this.chbPA0.TabIndex = 0;
            this.chbPA0.Text = "PA0";
            this.chbPA0.UseVisualStyleBackColor = true;
            this.chbPA0.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB0
            // 
            this.chbPB0.AutoSize = true;
            this.chbPB0.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB0.Location = new System.Drawing.Point(206, 72);
            this.chbPB0.Name = "chbPB0";
            this.chbPB0.Size = new System.Drawing.Size(46, 16);
            this.chbPB0.TabIndex = 18;
            this.chbPB0.Text = "PB0";
            this.chbPB0.UseVisualStyleBackColor = true;
            this.chbPB0.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Enabled = false;
            this.checkBox3.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox3.Location = new System.Drawing.Point(79, 54);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox3.Size = new System.Drawing.Size(38, 16);
            this.checkBox3.TabIndex = 0;
            this.checkBox3.Text = "5V";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // chb5V
            // 
            this.chb5V.AutoSize = true;
            this.chb5V.Checked = true;
            this.chb5V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb5V.Enabled = false;
            this.chb5V.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chb5V.Location = new System.Drawing.Point(79, 36);
            this.chb5V.Name = "chb5V";
            this.chb5V.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb5V.Size = new System.Drawing.Size(38, 16);
            this.chb5V.TabIndex = 0;
            this.chb5V.Text = "5V";
            this.chb5V.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Enabled = false;
            this.checkBox5.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox5.Location = new System.Drawing.Point(206, 54);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(48, 16);
            this.checkBox5.TabIndex = 0;
            this.checkBox5.Text = "3.3V";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Enabled = false;
            this.checkBox6.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox6.Location = new System.Drawing.Point(206, 36);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(48, 16);
            this.checkBox6.TabIndex = 0;
            this.checkBox6.Text = "3.3V";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // chbPA3
            // 
            this.chbPA3.AutoSize = true;
            this.chbPA3.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA3.Location = new System.Drawing.Point(71, 131);
            this.chbPA3.Name = "chbPA3";
            this.chbPA3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA3.Size = new System.Drawing.Size(46, 16);
            this.chbPA3.TabIndex = 3;
            this.chbPA3.Text = "PA3";
            this.chbPA3.UseVisualStyleBackColor = true;
            this.chbPA3.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA2
            // 
            this.chbPA2.AutoSize = true;
            this.chbPA2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA2.Location = new System.Drawing.Point(71, 108);
            this.chbPA2.Name = "chbPA2";
            this.chbPA2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA2.Size = new System.Drawing.Size(46, 16);
            this.chbPA2.TabIndex = 2;
            this.chbPA2.Text = "PA2";
            this.chbPA2.UseVisualStyleBackColor = true;
            this.chbPA2.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA1
            // 
            this.chbPA1.AutoSize = true;
            this.chbPA1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA1.Location = new System.Drawing.Point(71, 90);
            this.chbPA1.Name = "chbPA1";
            this.chbPA1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA1.Size = new System.Drawing.Size(46, 16);
            this.chbPA1.TabIndex = 1;
            this.chbPA1.Text = "PA1";
            this.chbPA1.UseVisualStyleBackColor = true;
            this.chbPA1.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB3
            // 
            this.chbPB3.AutoSize = true;
            this.chbPB3.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB3.Location = new System.Drawing.Point(206, 131);
            this.chbPB3.Name = "chbPB3";
            this.chbPB3.Size = new System.Drawing.Size(46, 16);
            this.chbPB3.TabIndex = 21;
            this.chbPB3.Text = "PB3";
            this.chbPB3.UseVisualStyleBackColor = true;
            this.chbPB3.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB2
            // 
            this.chbPB2.AutoSize = true;
            this.chbPB2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB2.Location = new System.Drawing.Point(206, 108);
            this.chbPB2.Name = "chbPB2";
            this.chbPB2.Size = new System.Drawing.Size(46, 16);
            this.chbPB2.TabIndex = 20;
            this.chbPB2.Text = "PB2";
            this.chbPB2.UseVisualStyleBackColor = true;
            this.chbPB2.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB1
            // 
            this.chbPB1.AutoSize = true;
            this.chbPB1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB1.Location = new System.Drawing.Point(206, 90);
            this.chbPB1.Name = "chbPB1";
            this.chbPB1.Size = new System.Drawing.Size(46, 16);
            this.chbPB1.TabIndex = 19;
            this.chbPB1.Text = "PB1";
            this.chbPB1.UseVisualStyleBackColor = true;
            this.chbPB1.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA6
            // 
            this.chbPA6.AutoSize = true;
            this.chbPA6.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA6.Location = new System.Drawing.Point(71, 185);
            this.chbPA6.Name = "chbPA6";
            this.chbPA6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA6.Size = new System.Drawing.Size(46, 16);
            this.chbPA6.TabIndex = 6;
            this.chbPA6.Text = "PA6";
            this.chbPA6.UseVisualStyleBackColor = true;
            this.chbPA6.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA5
            // 
            this.chbPA5.AutoSize = true;
            this.chbPA5.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA5.Location = new System.Drawing.Point(71, 167);
            this.chbPA5.Name = "chbPA5";
            this.chbPA5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA5.Size = new System.Drawing.Size(46, 16);
            this.chbPA5.TabIndex = 5;
            this.chbPA5.Text = "PA5";
            this.chbPA5.UseVisualStyleBackColor = true;
            this.chbPA5.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA4
            // 
            this.chbPA4.AutoSize = true;
            this.chbPA4.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA4.Location = new System.Drawing.Point(71, 149);
            this.chbPA4.Name = "chbPA4";
            this.chbPA4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA4.Size = new System.Drawing.Size(46, 16);
            this.chbPA4.TabIndex = 4;
            this.chbPA4.Text = "PA4";
            this.chbPA4.UseVisualStyleBackColor = true;
            this.chbPA4.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB6
            // 
            this.chbPB6.AutoSize = true;
            this.chbPB6.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB6.Location = new System.Drawing.Point(206, 185);
            this.chbPB6.Name = "chbPB6";
            this.chbPB6.Size = new System.Drawing.Size(46, 16);
            this.chbPB6.TabIndex = 24;
            this.chbPB6.Text = "PB6";
            this.chbPB6.UseVisualStyleBackColor = true;
            this.chbPB6.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB5
            // 
            this.chbPB5.AutoSize = true;
            this.chbPB5.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB5.Location = new System.Drawing.Point(206, 167);
            this.chbPB5.Name = "chbPB5";
            this.chbPB5.Size = new System.Drawing.Size(46, 16);
            this.chbPB5.TabIndex = 23;
            this.chbPB5.Text = "PB5";
            this.chbPB5.UseVisualStyleBackColor = true;
            this.chbPB5.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB4
            // 
            this.chbPB4.AutoSize = true;
            this.chbPB4.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB4.Location = new System.Drawing.Point(206, 149);
            this.chbPB4.Name = "chbPB4";
            this.chbPB4.Size = new System.Drawing.Size(46, 16);
            this.chbPB4.TabIndex = 22;
            this.chbPB4.Text = "PB4";
            this.chbPB4.UseVisualStyleBackColor = true;
            this.chbPB4.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA9
            // 
            this.chbPA9.AutoSize = true;
            this.chbPA9.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA9.Location = new System.Drawing.Point(71, 252);
            this.chbPA9.Name = "chbPA9";
            this.chbPA9.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA9.Size = new System.Drawing.Size(46, 16);
            this.chbPA9.TabIndex = 9;
            this.chbPA9.Text = "PA9";
            this.chbPA9.UseVisualStyleBackColor = true;
            this.chbPA9.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA8
            // 
            this.chbPA8.AutoSize = true;
            this.chbPA8.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA8.Location = new System.Drawing.Point(71, 234);
            this.chbPA8.Name = "chbPA8";
            this.chbPA8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA8.Size = new System.Drawing.Size(46, 16);
            this.chbPA8.TabIndex = 8;
            this.chbPA8.Text = "PA8";
            this.chbPA8.UseVisualStyleBackColor = true;
            this.chbPA8.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA7
            // 
            this.chbPA7.AutoSize = true;
            this.chbPA7.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA7.Location = new System.Drawing.Point(71, 203);
            this.chbPA7.Name = "chbPA7";
            this.chbPA7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA7.Size = new System.Drawing.Size(46, 16);
            this.chbPA7.TabIndex = 7;
            this.chbPA7.Text = "PA7";
            this.chbPA7.UseVisualStyleBackColor = true;
            this.chbPA7.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB9
            // 
            this.chbPB9.AutoSize = true;
            this.chbPB9.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB9.Location = new System.Drawing.Point(206, 252);
            this.chbPB9.Name = "chbPB9";
            this.chbPB9.Size = new System.Drawing.Size(46, 16);
            this.chbPB9.TabIndex = 27;
            this.chbPB9.Text = "PB9";
            this.chbPB9.UseVisualStyleBackColor = true;
            this.chbPB9.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB8
            // 
            this.chbPB8.AutoSize = true;
            this.chbPB8.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB8.Location = new System.Drawing.Point(206, 234);
            this.chbPB8.Name = "chbPB8";
            this.chbPB8.Size = new System.Drawing.Size(46, 16);
            this.chbPB8.TabIndex = 26;
            this.chbPB8.Text = "PB8";
            this.chbPB8.UseVisualStyleBackColor = true;
            this.chbPB8.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB7
            // 
            this.chbPB7.AutoSize = true;
            this.chbPB7.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB7.Location = new System.Drawing.Point(206, 203);
            this.chbPB7.Name = "chbPB7";
            this.chbPB7.Size = new System.Drawing.Size(46, 16);
            this.chbPB7.TabIndex = 25;
            this.chbPB7.Text = "PB7";
            this.chbPB7.UseVisualStyleBackColor = true;
            this.chbPB7.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA12
            // 
            this.chbPA12.AutoSize = true;
            this.chbPA12.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA12.Location = new System.Drawing.Point(65, 306);
            this.chbPA12.Name = "chbPA12";
            this.chbPA12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA12.Size = new System.Drawing.Size(52, 16);
            this.chbPA12.TabIndex = 12;
            this.chbPA12.Text = "PA12";
            this.chbPA12.UseVisualStyleBackColor = true;
            this.chbPA12.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA11
            // 
            this.chbPA11.AutoSize = true;
            this.chbPA11.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA11.Location = new System.Drawing.Point(65, 288);
            this.chbPA11.Name = "chbPA11";
            this.chbPA11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA11.Size = new System.Drawing.Size(52, 16);
            this.chbPA11.TabIndex = 11;
            this.chbPA11.Text = "PA11";
            this.chbPA11.UseVisualStyleBackColor = true;
            this.chbPA11.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA10
            // 
            this.chbPA10.AutoSize = true;
            this.chbPA10.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA10.Location = new System.Drawing.Point(65, 270);
            this.chbPA10.Name = "chbPA10";
            this.chbPA10.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA10.Size = new System.Drawing.Size(52, 16);
            this.chbPA10.TabIndex = 10;
            this.chbPA10.Text = "PA10";
            this.chbPA10.UseVisualStyleBackColor = true;
            this.chbPA10.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB12
            // 
            this.chbPB12.AutoSize = true;
            this.chbPB12.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB12.Location = new System.Drawing.Point(206, 306);
            this.chbPB12.Name = "chbPB12";
            this.chbPB12.Size = new System.Drawing.Size(52, 16);
            this.chbPB12.TabIndex = 30;
            this.chbPB12.Text = "PB12";
            this.chbPB12.UseVisualStyleBackColor = true;
            this.chbPB12.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB11
            // 
            this.chbPB11.AutoSize = true;
            this.chbPB11.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB11.Location = new System.Drawing.Point(206, 288);
            this.chbPB11.Name = "chbPB11";
            this.chbPB11.Size = new System.Drawing.Size(52, 16);
            this.chbPB11.TabIndex = 29;
            this.chbPB11.Text = "PB11";
            this.chbPB11.UseVisualStyleBackColor = true;
            this.chbPB11.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB10
            // 
            this.chbPB10.AutoSize = true;
            this.chbPB10.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB10.Location = new System.Drawing.Point(206, 270);
            this.chbPB10.Name = "chbPB10";
            this.chbPB10.Size = new System.Drawing.Size(52, 16);
            this.chbPB10.TabIndex = 28;
            this.chbPB10.Text = "PB10";
            this.chbPB10.UseVisualStyleBackColor = true;
            this.chbPB10.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA14
            // 
            this.chbPA14.AutoSize = true;
            this.chbPA14.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA14.Location = new System.Drawing.Point(65, 347);
            this.chbPA14.Name = "chbPA14";
            this.chbPA14.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA14.Size = new System.Drawing.Size(52, 16);
            this.chbPA14.TabIndex = 14;
            this.chbPA14.Text = "PA14";
            this.chbPA14.UseVisualStyleBackColor = true;
            this.chbPA14.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA13
            // 
            this.chbPA13.AutoSize = true;
            this.chbPA13.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA13.Location = new System.Drawing.Point(65, 329);
            this.chbPA13.Name = "chbPA13";
            this.chbPA13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA13.Size = new System.Drawing.Size(52, 16);
            this.chbPA13.TabIndex = 13;
            this.chbPA13.Text = "PA13";
            this.chbPA13.UseVisualStyleBackColor = true;
            this.chbPA13.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB15
            // 
            this.chbPB15.AutoSize = true;
            this.chbPB15.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB15.Location = new System.Drawing.Point(206, 365);
            this.chbPB15.Name = "chbPB15";
            this.chbPB15.Size = new System.Drawing.Size(52, 16);
            this.chbPB15.TabIndex = 33;
            this.chbPB15.Text = "PB15";
            this.chbPB15.UseVisualStyleBackColor = true;
            this.chbPB15.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB14
            // 
            this.chbPB14.AutoSize = true;
            this.chbPB14.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB14.Location = new System.Drawing.Point(206, 347);
            this.chbPB14.Name = "chbPB14";
            this.chbPB14.Size = new System.Drawing.Size(52, 16);
            this.chbPB14.TabIndex = 32;
            this.chbPB14.Text = "PB14";
            this.chbPB14.UseVisualStyleBackColor = true;
            this.chbPB14.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPB13
            // 
            this.chbPB13.AutoSize = true;
            this.chbPB13.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPB13.Location = new System.Drawing.Point(206, 329);
            this.chbPB13.Name = "chbPB13";
            this.chbPB13.Size = new System.Drawing.Size(52, 16);
            this.chbPB13.TabIndex = 31;
            this.chbPB13.Text = "PB13";
            this.chbPB13.UseVisualStyleBackColor = true;
            this.chbPB13.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // checkBox37
            // 
            this.checkBox37.AutoSize = true;
            this.checkBox37.Enabled = false;
            this.checkBox37.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox37.Location = new System.Drawing.Point(67, 401);
            this.checkBox37.Name = "checkBox37";
            this.checkBox37.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBox37.Size = new System.Drawing.Size(50, 16);
            this.checkBox37.TabIndex = 17;
            this.checkBox37.Text = "GND";
            this.checkBox37.UseVisualStyleBackColor = true;
            // 
            // chbPA16
            // 
            this.chbPA16.AutoSize = true;
            this.chbPA16.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA16.Location = new System.Drawing.Point(65, 383);
            this.chbPA16.Name = "chbPA16";
            this.chbPA16.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA16.Size = new System.Drawing.Size(52, 16);
            this.chbPA16.TabIndex = 16;
            this.chbPA16.Text = "PA16";
            this.chbPA16.UseVisualStyleBackColor = true;
            this.chbPA16.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // chbPA15
            // 
            this.chbPA15.AutoSize = true;
            this.chbPA15.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chbPA15.Location = new System.Drawing.Point(65, 365);
            this.chbPA15.Name = "chbPA15";
            this.chbPA15.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbPA15.Size = new System.Drawing.Size(52, 16);
            this.chbPA15.TabIndex = 15;
            this.chbPA15.Text = "PA15";
            this.chbPA15.UseVisualStyleBackColor = true;
            this.chbPA15.CheckedChanged += new System.EventHandler(this.chbPORT_CheckedChanged);
            // 
            // checkBox40
            // 
            this.checkBox40.AutoSize = true;
            this.checkBox40.Enabled = false;
            this.checkBox40.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox40.Location = new System.Drawing.Point(206, 401);
            this.checkBox40.Name = "checkBox40";
            this.checkBox40.Size = new System.Drawing.Size(50, 16);
            this.checkBox40.TabIndex = 0;
            this.checkBox40.Text = "GND";
            this.checkBox40.UseVisualStyleBackColor = true;
            // 
            // checkBox41
            // 
            this.checkBox41.AutoSize = true;
            this.checkBox41.Enabled = false;
            this.checkBox41.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox41.Location = new System.Drawing.Point(206, 383);
            this.checkBox41.Name = "checkBox41";
            this.checkBox41.Size = new System.Drawing.Size(42, 16);
            this.checkBox41.TabIndex = 0;
            this.checkBox41.Text = "NC";
            this.checkBox41.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::OutputTest.Properties.Resources.garlarel1_;
            this.pictureBox1.Location = new System.Drawing.Point(181, 424);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(178, 50);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // lblBoardInfo
            // 
            this.lblBoardInfo.AutoSize = true;
            this.lblBoardInfo.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblBoardInfo.Location = new System.Drawing.Point(12, 9);
            this.lblBoardInfo.Name = "lblBoardInfo";
            this.lblBoardInfo.Size = new System.Drawing.Size(64, 12);
            this.lblBoardInfo.TabIndex = 2;
            this.lblBoardInfo.Text = "ZENRIBEX 정보";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 473);
            this.Controls.Add(this.lblBoardInfo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.chbPB13);
            this.Controls.Add(this.chbPB10);
            this.Controls.Add(this.chbPB7);
            this.Controls.Add(this.chbPB4);
            this.Controls.Add(this.chbPB1);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.checkBox41);
            this.Controls.Add(this.chbPB14);
            this.Controls.Add(this.chbPB11);
            this.Controls.Add(this.chbPB8);
            this.Controls.Add(this.chbPB5);
            this.Controls.Add(this.chbPB2);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox40);
            this.Controls.Add(this.chbPB15);
            this.Controls.Add(this.chbPA15);
            this.Controls.Add(this.chbPA13);
            this.Controls.Add(this.chbPB12);
            this.Controls.Add(this.chbPA10);
            this.Controls.Add(this.chbPB9);
            this.Controls.Add(this.chbPA7);
            this.Controls.Add(this.chbPB6);
            this.Controls.Add(this.chbPA16);
            this.Controls.Add(this.chbPA14);
            this.Controls.Add(this.chbPA4);
            this.Controls.Add(this.chbPA11);
            this.Controls.Add(this.chbPB3);
            this.Controls.Add(this.chbPA8);
            this.Controls.Add(this.chbPA1);
            this.Controls.Add(this.checkBox37);
            this.Controls.Add(this.chbPA5);
            this.Controls.Add(this.chbPA12);
            this.Controls.Add(this.chbPB0);
            this.Controls.Add(this.chbPA9);
            this.Controls.Add(this.chbPA2);
            this.Controls.Add(this.chbPA6);
            this.Controls.Add(this.chb5V);
            this.Controls.Add(this.chbPA3);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.chbPA0);
            this.Name = "frmMain";
            this.Text = "ZENRIBEX-S OUTPUT 실험";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chbPA0;
        private System.Windows.Forms.CheckBox chbPB0;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox chb5V;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox chbPA3;
        private System.Windows.Forms.CheckBox chbPA2;
        private System.Windows.Forms.CheckBox chbPA1;
        private System.Windows.Forms.CheckBox chbPB3;
        private System.Windows.Forms.CheckBox chbPB2;
        private System.Windows.Forms.CheckBox chbPB1;
        private System.Windows.Forms.CheckBox chbPA6;
        private System.Windows.Forms.CheckBox chbPA5;
        private System.Windows.Forms.CheckBox chbPA4;
        private System.Windows.Forms.CheckBox chbPB6;
        private System.Windows.Forms.CheckBox chbPB5;
        private System.Windows.Forms.CheckBox chbPB4;
        private System.Windows.Forms.CheckBox chbPA9;
        private System.Windows.Forms.CheckBox chbPA8;
        private System.Windows.Forms.CheckBox chbPA7;
        private System.Windows.Forms.CheckBox chbPB9;
        private System.Windows.Forms.CheckBox chbPB8;
        private System.Windows.Forms.CheckBox chbPB7;
        private System.Windows.Forms.CheckBox chbPA12;
        private System.Windows.Forms.CheckBox chbPA11;
        private System.Windows.Forms.CheckBox chbPA10;
        private System.Windows.Forms.CheckBox chbPB12;
        private System.Windows.Forms.CheckBox chbPB11;
        private System.Windows.Forms.CheckBox chbPB10;
        private System.Windows.Forms.CheckBox chbPA14;
        private System.Windows.Forms.CheckBox chbPA13;
        private System.Windows.Forms.CheckBox chbPB15;
        private System.Windows.Forms.CheckBox chbPB14;
        private System.Windows.Forms.CheckBox chbPB13;
        private System.Windows.Forms.CheckBox checkBox37;
        private System.Windows.Forms.CheckBox chbPA16;
        private System.Windows.Forms.CheckBox chbPA15;
        private System.Windows.Forms.CheckBox checkBox40;
        private System.Windows.Forms.CheckBox checkBox41;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblBoardInfo;
    }
}
