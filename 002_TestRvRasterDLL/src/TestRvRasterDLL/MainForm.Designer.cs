namespace TestRvRasterDLL
{
    partial class MainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnMainTop = new System.Windows.Forms.Panel();
            btnSave = new System.Windows.Forms.Button();
            btnViewZoomIn = new System.Windows.Forms.Button();
            btnViewZoomOut = new System.Windows.Forms.Button();
            ckbxStretchDraw = new System.Windows.Forms.CheckBox();
            btnLoadBmp = new System.Windows.Forms.Button();
            btnViewHome = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            tbBitPerPxl = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            tbStride = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            tbImgH = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            tbImgW = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            tbScan0 = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            pnMainTop.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pnMainTop
            // 
            pnMainTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnMainTop.Controls.Add(btnSave);
            pnMainTop.Controls.Add(btnViewZoomIn);
            pnMainTop.Controls.Add(btnViewZoomOut);
            pnMainTop.Controls.Add(ckbxStretchDraw);
            pnMainTop.Controls.Add(btnLoadBmp);
            pnMainTop.Controls.Add(btnViewHome);
            pnMainTop.Location = new System.Drawing.Point(12, 12);
            pnMainTop.Name = "pnMainTop";
            pnMainTop.Size = new System.Drawing.Size(1010, 67);
            pnMainTop.TabIndex = 1;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(154, 19);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(112, 34);
            btnSave.TabIndex = 6;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // btnViewZoomIn
            // 
            btnViewZoomIn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnViewZoomIn.Location = new System.Drawing.Point(806, 19);
            btnViewZoomIn.Name = "btnViewZoomIn";
            btnViewZoomIn.Size = new System.Drawing.Size(48, 34);
            btnViewZoomIn.TabIndex = 5;
            btnViewZoomIn.Text = "Z+";
            btnViewZoomIn.UseVisualStyleBackColor = true;
            btnViewZoomIn.Click += btnViewZoomIn_Click;
            // 
            // btnViewZoomOut
            // 
            btnViewZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnViewZoomOut.Location = new System.Drawing.Point(860, 19);
            btnViewZoomOut.Name = "btnViewZoomOut";
            btnViewZoomOut.Size = new System.Drawing.Size(48, 34);
            btnViewZoomOut.TabIndex = 4;
            btnViewZoomOut.Text = "Z-";
            btnViewZoomOut.UseVisualStyleBackColor = true;
            btnViewZoomOut.Click += btnViewZoomOut_Click;
            // 
            // ckbxStretchDraw
            // 
            ckbxStretchDraw.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ckbxStretchDraw.AutoSize = true;
            ckbxStretchDraw.Location = new System.Drawing.Point(496, 19);
            ckbxStretchDraw.Name = "ckbxStretchDraw";
            ckbxStretchDraw.Size = new System.Drawing.Size(97, 27);
            ckbxStretchDraw.TabIndex = 3;
            ckbxStretchDraw.Text = "Stretch";
            ckbxStretchDraw.UseVisualStyleBackColor = true;
            ckbxStretchDraw.CheckedChanged += ckbxStretchDraw_CheckedChanged;
            // 
            // btnLoadBmp
            // 
            btnLoadBmp.Location = new System.Drawing.Point(14, 19);
            btnLoadBmp.Name = "btnLoadBmp";
            btnLoadBmp.Size = new System.Drawing.Size(112, 34);
            btnLoadBmp.TabIndex = 2;
            btnLoadBmp.Text = "Load";
            btnLoadBmp.UseVisualStyleBackColor = true;
            btnLoadBmp.Click += btnLoadBmp_Click;
            // 
            // btnViewHome
            // 
            btnViewHome.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnViewHome.Location = new System.Drawing.Point(923, 19);
            btnViewHome.Name = "btnViewHome";
            btnViewHome.Size = new System.Drawing.Size(75, 34);
            btnViewHome.TabIndex = 1;
            btnViewHome.Text = "Home";
            btnViewHome.UseVisualStyleBackColor = true;
            btnViewHome.Click += button2_Click;
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            panel1.Controls.Add(tbBitPerPxl);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(tbStride);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(tbImgH);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(tbImgW);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(tbScan0);
            panel1.Controls.Add(label1);
            panel1.Location = new System.Drawing.Point(12, 85);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(363, 555);
            panel1.TabIndex = 2;
            // 
            // tbBitPerPxl
            // 
            tbBitPerPxl.Location = new System.Drawing.Point(274, 102);
            tbBitPerPxl.Name = "tbBitPerPxl";
            tbBitPerPxl.Size = new System.Drawing.Size(55, 30);
            tbBitPerPxl.TabIndex = 9;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(211, 107);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(55, 23);
            label4.TabIndex = 8;
            label4.Text = "BitPP";
            // 
            // tbStride
            // 
            tbStride.Location = new System.Drawing.Point(82, 104);
            tbStride.Name = "tbStride";
            tbStride.Size = new System.Drawing.Size(110, 30);
            tbStride.TabIndex = 7;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(15, 109);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(60, 23);
            label5.TabIndex = 6;
            label5.Text = "Stride";
            // 
            // tbImgH
            // 
            tbImgH.Location = new System.Drawing.Point(249, 66);
            tbImgH.Name = "tbImgH";
            tbImgH.Size = new System.Drawing.Size(80, 30);
            tbImgH.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(183, 69);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(57, 23);
            label3.TabIndex = 4;
            label3.Text = "ImgH";
            // 
            // tbImgW
            // 
            tbImgW.Location = new System.Drawing.Point(82, 68);
            tbImgW.Name = "tbImgW";
            tbImgW.Size = new System.Drawing.Size(80, 30);
            tbImgW.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 73);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(61, 23);
            label2.TabIndex = 2;
            label2.Text = "ImgW";
            // 
            // tbScan0
            // 
            tbScan0.Location = new System.Drawing.Point(82, 26);
            tbScan0.Name = "tbScan0";
            tbScan0.Size = new System.Drawing.Size(248, 30);
            tbScan0.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 26);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(60, 23);
            label1.TabIndex = 0;
            label1.Text = "Scan0";
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pictureBox1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            pictureBox1.Location = new System.Drawing.Point(381, 85);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(641, 555);
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            pictureBox1.Paint += pictureBox1_Paint;
            pictureBox1.MouseClick += pictureBox1_MouseClick;
            pictureBox1.MouseDown += pictureBox1_MouseDown;
            pictureBox1.MouseMove += pictureBox1_MouseMove;
            pictureBox1.MouseUp += pictureBox1_MouseUp;
            pictureBox1.Resize += pictureBox1_Resize;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(11F, 23F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1034, 652);
            Controls.Add(pictureBox1);
            Controls.Add(panel1);
            Controls.Add(pnMainTop);
            Name = "MainForm";
            Text = "TestRvRasterDLL";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            pnMainTop.ResumeLayout(false);
            pnMainTop.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnMainTop;
        private System.Windows.Forms.Button btnViewHome;
        private System.Windows.Forms.Button btnLoadBmp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox tbBitPerPxl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbStride;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbImgH;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbImgW;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbScan0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbxStretchDraw;
        private System.Windows.Forms.Button btnViewZoomIn;
        private System.Windows.Forms.Button btnViewZoomOut;
        private System.Windows.Forms.Button btnSave;
    }
}
