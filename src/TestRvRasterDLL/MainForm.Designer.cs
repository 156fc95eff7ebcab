namespace TestRvRasterDLL
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here. FPaintBmp is released through
            // ReleaseMembers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnMainTop = new Panel();
            lblViewDeg = new Label();
            btnRotView = new Button();
            button4 = new Button();
            button3 = new Button();
            button2 = new Button();
            button1 = new Button();
            btnSave = new Button();
            btnViewZoomIn = new Button();
            btnViewZoomOut = new Button();
            ckbxStretchDraw = new CheckBox();
            btnLoadBmp = new Button();
            btnViewHome = new Button();
            panel1 = new Panel();
            tcSideMain = new TabControl();
            tpRvRaster = new TabPage();
            tpDalsaVex = new TabPage();
            tpRvMeasure = new TabPage();
            ckbxRoiSolidMask = new CheckBox();
            label7 = new Label();
            tbSizeMB = new TextBox();
            label6 = new Label();
            tbBitPerPxl = new TextBox();
            label4 = new Label();
            tbStride = new TextBox();
            label5 = new Label();
            tbImgH = new TextBox();
            label3 = new Label();
            tbImgW = new TextBox();
            label2 = new Label();
            tbScan0 = new TextBox();
            label1 = new Label();
            pictureBox1 = new PictureBox();
            menuStrip1 = new MenuStrip();
            rvRasterDLLToolStripMenuItem = new ToolStripMenuItem();
            videoDemoToolStripMenuItem = new ToolStripMenuItem();
            rvRasterDialogSettingsToolStripMenuItem = new ToolStripMenuItem();
            loadImageToolStripMenuItem = new ToolStripMenuItem();
            saveImageToolStripMenuItem = new ToolStripMenuItem();
            getDLLInfoToolStripMenuItem = new ToolStripMenuItem();
            renroTiaToolStripMenuItem = new ToolStripMenuItem();
            videoDemoToolStripMenuItem1 = new ToolStripMenuItem();
            dalsaVexDialogSettingToolStripMenuItem = new ToolStripMenuItem();
            rvMeasureDLLToolStripMenuItem = new ToolStripMenuItem();
            youtubeVideoDemoToolStripMenuItem = new ToolStripMenuItem();
            rvMeasureDialogSettingToolStripMenuItem = new ToolStripMenuItem();
            measureFormulasToolStripMenuItem = new ToolStripMenuItem();
            clearMeasureValuesToolStripMenuItem = new ToolStripMenuItem();
            saveMeasureReportToolStripMenuItem = new ToolStripMenuItem();
            saveCADFileToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            getMeasureNamesToolStripMenuItem = new ToolStripMenuItem();
            getMeasureFormulasToolStripMenuItem = new ToolStripMenuItem();
            getDLLInfoToolStripMenuItem1 = new ToolStripMenuItem();
            statusStrip1 = new StatusStrip();
            stsLbl0 = new ToolStripStatusLabel();
            stslbl1 = new ToolStripStatusLabel();
            stsPrg1 = new ToolStripProgressBar();
            stslbl2 = new ToolStripStatusLabel();
            stsPrg2 = new ToolStripProgressBar();
            pnMainTop.SuspendLayout();
            panel1.SuspendLayout();
            tcSideMain.SuspendLayout();
            tpRvMeasure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // pnMainTop
            // 
            pnMainTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnMainTop.Controls.Add(lblViewDeg);
            pnMainTop.Controls.Add(btnRotView);
            pnMainTop.Controls.Add(button4);
            pnMainTop.Controls.Add(button3);
            pnMainTop.Controls.Add(button2);
            pnMainTop.Controls.Add(button1);
            pnMainTop.Controls.Add(btnSave);
            pnMainTop.Controls.Add(btnViewZoomIn);
            pnMainTop.Controls.Add(btnViewZoomOut);
            pnMainTop.Controls.Add(ckbxStretchDraw);
            pnMainTop.Controls.Add(btnLoadBmp);
            pnMainTop.Controls.Add(btnViewHome);
            pnMainTop.Location = new Point(12, 34);
            pnMainTop.Name = "pnMainTop";
            pnMainTop.Size = new Size(1109, 67);
            pnMainTop.TabIndex = 1;
            pnMainTop.Paint += pnMainTop_Paint;
            // 
            // lblViewDeg
            // 
            lblViewDeg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblViewDeg.AutoSize = true;
            lblViewDeg.Location = new Point(569, 25);
            lblViewDeg.Name = "lblViewDeg";
            lblViewDeg.Size = new Size(34, 23);
            lblViewDeg.TabIndex = 12;
            lblViewDeg.Text = "0.0";
            // 
            // btnRotView
            // 
            btnRotView.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRotView.Location = new Point(618, 19);
            btnRotView.Name = "btnRotView";
            btnRotView.Size = new Size(48, 34);
            btnRotView.TabIndex = 11;
            btnRotView.Text = "R";
            btnRotView.UseVisualStyleBackColor = true;
            btnRotView.Click += btnRotView_Click;
            // 
            // button4
            // 
            button4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button4.Location = new Point(834, 19);
            button4.Name = "button4";
            button4.Size = new Size(48, 34);
            button4.TabIndex = 10;
            button4.Text = "v";
            button4.UseVisualStyleBackColor = true;
            button4.Click += btnViewDown_Click;
            // 
            // button3
            // 
            button3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button3.Location = new Point(780, 19);
            button3.Name = "button3";
            button3.Size = new Size(48, 34);
            button3.TabIndex = 9;
            button3.Text = "^";
            button3.UseVisualStyleBackColor = true;
            button3.Click += btnViewUp_Click;
            // 
            // button2
            // 
            button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button2.Location = new Point(726, 19);
            button2.Name = "button2";
            button2.Size = new Size(48, 34);
            button2.TabIndex = 8;
            button2.Text = ">";
            button2.UseVisualStyleBackColor = true;
            button2.Click += btnViewRight_Click_1;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button1.Location = new Point(672, 19);
            button1.Name = "button1";
            button1.Size = new Size(48, 34);
            button1.TabIndex = 7;
            button1.Text = "<";
            button1.UseVisualStyleBackColor = true;
            button1.Click += btnViewLeft_Click;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(154, 19);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(112, 34);
            btnSave.TabIndex = 6;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // btnViewZoomIn
            // 
            btnViewZoomIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnViewZoomIn.Location = new Point(905, 19);
            btnViewZoomIn.Name = "btnViewZoomIn";
            btnViewZoomIn.Size = new Size(48, 34);
            btnViewZoomIn.TabIndex = 5;
            btnViewZoomIn.Text = "Z+";
            btnViewZoomIn.UseVisualStyleBackColor = true;
            btnViewZoomIn.Click += btnViewZoomIn_Click;
            // 
            // btnViewZoomOut
            // 
            btnViewZoomOut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnViewZoomOut.Location = new Point(959, 19);
            btnViewZoomOut.Name = "btnViewZoomOut";
            btnViewZoomOut.Size = new Size(48, 34);
            btnViewZoomOut.TabIndex = 4;
            btnViewZoomOut.Text = "Z-";
            btnViewZoomOut.UseVisualStyleBackColor = true;
            btnViewZoomOut.Click += btnViewZoomOut_Click;
            // 
            // ckbxStretchDraw
            // 
            ckbxStretchDraw.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ckbxStretchDraw.AutoSize = true;
            ckbxStretchDraw.Location = new Point(369, 24);
            ckbxStretchDraw.Name = "ckbxStretchDraw";
            ckbxStretchDraw.Size = new Size(97, 27);
            ckbxStretchDraw.TabIndex = 3;
            ckbxStretchDraw.Text = "Stretch";
            ckbxStretchDraw.UseVisualStyleBackColor = true;
            ckbxStretchDraw.CheckedChanged += ckbxStretchDraw_CheckedChanged;
            // 
            // btnLoadBmp
            // 
            btnLoadBmp.Location = new Point(14, 19);
            btnLoadBmp.Name = "btnLoadBmp";
            btnLoadBmp.Size = new Size(112, 34);
            btnLoadBmp.TabIndex = 2;
            btnLoadBmp.Text = "Load";
            btnLoadBmp.UseVisualStyleBackColor = true;
            btnLoadBmp.Click += btnLoadBmp_Click;
            // 
            // btnViewHome
            // 
            btnViewHome.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnViewHome.Location = new Point(1022, 19);
            btnViewHome.Name = "btnViewHome";
            btnViewHome.Size = new Size(75, 34);
            btnViewHome.TabIndex = 1;
            btnViewHome.Text = "Home";
            btnViewHome.UseVisualStyleBackColor = true;
            btnViewHome.Click += btnViewHome_Click;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panel1.BackColor = SystemColors.ControlLight;
            panel1.Controls.Add(tcSideMain);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(tbSizeMB);
            panel1.Controls.Add(label6);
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
            panel1.Location = new Point(12, 107);
            panel1.Name = "panel1";
            panel1.Size = new Size(363, 534);
            panel1.TabIndex = 2;
            // 
            // tcSideMain
            // 
            tcSideMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tcSideMain.Controls.Add(tpRvRaster);
            tcSideMain.Controls.Add(tpDalsaVex);
            tcSideMain.Controls.Add(tpRvMeasure);
            tcSideMain.Location = new Point(3, 176);
            tcSideMain.Name = "tcSideMain";
            tcSideMain.SelectedIndex = 0;
            tcSideMain.Size = new Size(357, 355);
            tcSideMain.TabIndex = 13;
            tcSideMain.SelectedIndexChanged += tcSideMain_SelectedIndexChanged;
            // 
            // tpRvRaster
            // 
            tpRvRaster.Location = new Point(4, 32);
            tpRvRaster.Name = "tpRvRaster";
            tpRvRaster.Padding = new Padding(3);
            tpRvRaster.Size = new Size(349, 319);
            tpRvRaster.TabIndex = 0;
            tpRvRaster.Text = "Raster";
            tpRvRaster.UseVisualStyleBackColor = true;
            // 
            // tpDalsaVex
            // 
            tpDalsaVex.Location = new Point(4, 32);
            tpDalsaVex.Name = "tpDalsaVex";
            tpDalsaVex.Padding = new Padding(3);
            tpDalsaVex.Size = new Size(349, 319);
            tpDalsaVex.TabIndex = 1;
            tpDalsaVex.Text = "AOI";
            tpDalsaVex.UseVisualStyleBackColor = true;
            // 
            // tpRvMeasure
            // 
            tpRvMeasure.Controls.Add(ckbxRoiSolidMask);
            tpRvMeasure.Location = new Point(4, 32);
            tpRvMeasure.Name = "tpRvMeasure";
            tpRvMeasure.Size = new Size(349, 319);
            tpRvMeasure.TabIndex = 2;
            tpRvMeasure.Text = "Measure";
            tpRvMeasure.UseVisualStyleBackColor = true;
            // 
            // ckbxRoiSolidMask
            // 
            ckbxRoiSolidMask.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ckbxRoiSolidMask.AutoSize = true;
            ckbxRoiSolidMask.Location = new Point(8, 21);
            ckbxRoiSolidMask.Name = "ckbxRoiSolidMask";
            ckbxRoiSolidMask.Size = new Size(115, 27);
            ckbxRoiSolidMask.TabIndex = 4;
            ckbxRoiSolidMask.Text = "Solid ROI";
            ckbxRoiSolidMask.UseVisualStyleBackColor = true;
            ckbxRoiSolidMask.CheckedChanged += ckbxRoiSolidMask_CheckedChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(291, 143);
            label7.Name = "label7";
            label7.Size = new Size(38, 23);
            label7.TabIndex = 12;
            label7.Text = "MB";
            // 
            // tbSizeMB
            // 
            tbSizeMB.Location = new Point(82, 140);
            tbSizeMB.Name = "tbSizeMB";
            tbSizeMB.Size = new Size(203, 30);
            tbSizeMB.TabIndex = 11;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(15, 145);
            label6.Name = "label6";
            label6.Size = new Size(44, 23);
            label6.TabIndex = 10;
            label6.Text = "Size";
            // 
            // tbBitPerPxl
            // 
            tbBitPerPxl.Location = new Point(274, 102);
            tbBitPerPxl.Name = "tbBitPerPxl";
            tbBitPerPxl.Size = new Size(55, 30);
            tbBitPerPxl.TabIndex = 9;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(211, 107);
            label4.Name = "label4";
            label4.Size = new Size(55, 23);
            label4.TabIndex = 8;
            label4.Text = "BitPP";
            // 
            // tbStride
            // 
            tbStride.Location = new Point(82, 104);
            tbStride.Name = "tbStride";
            tbStride.Size = new Size(110, 30);
            tbStride.TabIndex = 7;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(15, 109);
            label5.Name = "label5";
            label5.Size = new Size(60, 23);
            label5.TabIndex = 6;
            label5.Text = "Stride";
            // 
            // tbImgH
            // 
            tbImgH.Location = new Point(249, 66);
            tbImgH.Name = "tbImgH";
            tbImgH.Size = new Size(80, 30);
            tbImgH.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(183, 69);
            label3.Name = "label3";
            label3.Size = new Size(57, 23);
            label3.TabIndex = 4;
            label3.Text = "ImgH";
            // 
            // tbImgW
            // 
            tbImgW.Location = new Point(82, 68);
            tbImgW.Name = "tbImgW";
            tbImgW.Size = new Size(80, 30);
            tbImgW.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(15, 73);
            label2.Name = "label2";
            label2.Size = new Size(61, 23);
            label2.TabIndex = 2;
            label2.Text = "ImgW";
            // 
            // tbScan0
            // 
            tbScan0.Location = new Point(82, 26);
            tbScan0.Name = "tbScan0";
            tbScan0.Size = new Size(248, 30);
            tbScan0.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(15, 26);
            label1.Name = "label1";
            label1.Size = new Size(60, 23);
            label1.TabIndex = 0;
            label1.Text = "Scan0";
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.BackColor = SystemColors.ActiveCaption;
            pictureBox1.Location = new Point(381, 107);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(740, 534);
            pictureBox1.TabIndex = 3;
            pictureBox1.TabStop = false;
            pictureBox1.Paint += pictureBox1_Paint;
            pictureBox1.MouseClick += pictureBox1_MouseClick;
            pictureBox1.MouseDown += pictureBox1_MouseDown;
            pictureBox1.MouseMove += pictureBox1_MouseMove;
            pictureBox1.MouseUp += pictureBox1_MouseUp;
            pictureBox1.Resize += pictureBox1_Resize;
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new Size(24, 24);
            menuStrip1.Items.AddRange(new ToolStripItem[] { rvRasterDLLToolStripMenuItem, renroTiaToolStripMenuItem, rvMeasureDLLToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1133, 32);
            menuStrip1.TabIndex = 4;
            menuStrip1.Text = "menuStrip1";
            // 
            // rvRasterDLLToolStripMenuItem
            // 
            rvRasterDLLToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { videoDemoToolStripMenuItem, rvRasterDialogSettingsToolStripMenuItem, loadImageToolStripMenuItem, saveImageToolStripMenuItem, getDLLInfoToolStripMenuItem });
            rvRasterDLLToolStripMenuItem.Name = "rvRasterDLLToolStripMenuItem";
            rvRasterDLLToolStripMenuItem.Size = new Size(133, 28);
            rvRasterDLLToolStripMenuItem.Text = "RvRasterDLL";
            rvRasterDLLToolStripMenuItem.Click += rvRasterDLLToolStripMenuItem_Click;
            // 
            // videoDemoToolStripMenuItem
            // 
            videoDemoToolStripMenuItem.Name = "videoDemoToolStripMenuItem";
            videoDemoToolStripMenuItem.Size = new Size(326, 34);
            videoDemoToolStripMenuItem.Text = "Video Demo.";
            videoDemoToolStripMenuItem.Click += videoDemoToolStripMenuItem_Click;
            // 
            // rvRasterDialogSettingsToolStripMenuItem
            // 
            rvRasterDialogSettingsToolStripMenuItem.Name = "rvRasterDialogSettingsToolStripMenuItem";
            rvRasterDialogSettingsToolStripMenuItem.Size = new Size(326, 34);
            rvRasterDialogSettingsToolStripMenuItem.Text = "RvRaster_Dialog_Settings";
            rvRasterDialogSettingsToolStripMenuItem.Click += rvRasterDialogSettingsToolStripMenuItem_Click;
            // 
            // loadImageToolStripMenuItem
            // 
            loadImageToolStripMenuItem.Name = "loadImageToolStripMenuItem";
            loadImageToolStripMenuItem.Size = new Size(326, 34);
            loadImageToolStripMenuItem.Text = "Load Image";
            loadImageToolStripMenuItem.Click += loadImageToolStripMenuItem_Click;
            // 
            // saveImageToolStripMenuItem
            // 
            saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
            saveImageToolStripMenuItem.Size = new Size(326, 34);
            saveImageToolStripMenuItem.Text = "Save Image";
            saveImageToolStripMenuItem.Click += saveImageToolStripMenuItem_Click;
            // 
            // getDLLInfoToolStripMenuItem
            // 
            getDLLInfoToolStripMenuItem.Name = "getDLLInfoToolStripMenuItem";
            getDLLInfoToolStripMenuItem.Size = new Size(326, 34);
            getDLLInfoToolStripMenuItem.Text = "Get DLL Info";
            getDLLInfoToolStripMenuItem.Click += getDLLInfoToolStripMenuItem_Click;
            // 
            // renroTiaToolStripMenuItem
            // 
            renroTiaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { videoDemoToolStripMenuItem1, dalsaVexDialogSettingToolStripMenuItem });
            renroTiaToolStripMenuItem.Name = "renroTiaToolStripMenuItem";
            renroTiaToolStripMenuItem.Size = new Size(107, 28);
            renroTiaToolStripMenuItem.Text = "RenroTia";
            renroTiaToolStripMenuItem.Click += renroTiaToolStripMenuItem_Click;
            // 
            // videoDemoToolStripMenuItem1
            // 
            videoDemoToolStripMenuItem1.Name = "videoDemoToolStripMenuItem1";
            videoDemoToolStripMenuItem1.Size = new Size(296, 34);
            videoDemoToolStripMenuItem1.Text = "Video Demo.";
            videoDemoToolStripMenuItem1.Click += videoDemoToolStripMenuItem1_Click;
            // 
            // dalsaVexDialogSettingToolStripMenuItem
            // 
            dalsaVexDialogSettingToolStripMenuItem.Name = "dalsaVexDialogSettingToolStripMenuItem";
            dalsaVexDialogSettingToolStripMenuItem.Size = new Size(296, 34);
            dalsaVexDialogSettingToolStripMenuItem.Text = "DalsaVex_Dialog_Setting";
            dalsaVexDialogSettingToolStripMenuItem.Click += dalsaVexDialogSettingToolStripMenuItem_Click;
            // 
            // rvMeasureDLLToolStripMenuItem
            // 
            rvMeasureDLLToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { youtubeVideoDemoToolStripMenuItem, rvMeasureDialogSettingToolStripMenuItem, measureFormulasToolStripMenuItem, clearMeasureValuesToolStripMenuItem, saveMeasureReportToolStripMenuItem, saveCADFileToolStripMenuItem, toolStripMenuItem2, getMeasureNamesToolStripMenuItem, getMeasureFormulasToolStripMenuItem, getDLLInfoToolStripMenuItem1 });
            rvMeasureDLLToolStripMenuItem.Name = "rvMeasureDLLToolStripMenuItem";
            rvMeasureDLLToolStripMenuItem.Size = new Size(152, 28);
            rvMeasureDLLToolStripMenuItem.Text = "RvMeasureDLL";
            rvMeasureDLLToolStripMenuItem.Click += rvMeasureDLLToolStripMenuItem_Click;
            // 
            // youtubeVideoDemoToolStripMenuItem
            // 
            youtubeVideoDemoToolStripMenuItem.Name = "youtubeVideoDemoToolStripMenuItem";
            youtubeVideoDemoToolStripMenuItem.Size = new Size(337, 34);
            youtubeVideoDemoToolStripMenuItem.Text = "Video Demo.";
            youtubeVideoDemoToolStripMenuItem.Click += youtubeVideoDemoToolStripMenuItem_Click;
            // 
            // rvMeasureDialogSettingToolStripMenuItem
            // 
            rvMeasureDialogSettingToolStripMenuItem.Name = "rvMeasureDialogSettingToolStripMenuItem";
            rvMeasureDialogSettingToolStripMenuItem.Size = new Size(337, 34);
            rvMeasureDialogSettingToolStripMenuItem.Text = "RvMeasure_Dialog_Setting";
            rvMeasureDialogSettingToolStripMenuItem.Click += rvMeasureDialogSettingToolStripMenuItem_Click_1;
            // 
            // measureFormulasToolStripMenuItem
            // 
            measureFormulasToolStripMenuItem.Name = "measureFormulasToolStripMenuItem";
            measureFormulasToolStripMenuItem.Size = new Size(337, 34);
            measureFormulasToolStripMenuItem.Text = "Measure Formulas";
            measureFormulasToolStripMenuItem.Click += measureFormulasToolStripMenuItem_Click;
            // 
            // clearMeasureValuesToolStripMenuItem
            // 
            clearMeasureValuesToolStripMenuItem.Name = "clearMeasureValuesToolStripMenuItem";
            clearMeasureValuesToolStripMenuItem.Size = new Size(337, 34);
            clearMeasureValuesToolStripMenuItem.Text = "Clear Measure Values";
            clearMeasureValuesToolStripMenuItem.Click += clearMeasureValuesToolStripMenuItem_Click;
            // 
            // saveMeasureReportToolStripMenuItem
            // 
            saveMeasureReportToolStripMenuItem.Name = "saveMeasureReportToolStripMenuItem";
            saveMeasureReportToolStripMenuItem.Size = new Size(337, 34);
            saveMeasureReportToolStripMenuItem.Text = "Save Measure Report";
            saveMeasureReportToolStripMenuItem.Click += saveMeasureReportToolStripMenuItem_Click;
            // 
            // saveCADFileToolStripMenuItem
            // 
            saveCADFileToolStripMenuItem.Name = "saveCADFileToolStripMenuItem";
            saveCADFileToolStripMenuItem.Size = new Size(337, 34);
            saveCADFileToolStripMenuItem.Text = "Save CAD file";
            saveCADFileToolStripMenuItem.Click += saveCADFileToolStripMenuItem_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(337, 34);
            toolStripMenuItem2.Text = "----------------------------";
            // 
            // getMeasureNamesToolStripMenuItem
            // 
            getMeasureNamesToolStripMenuItem.Name = "getMeasureNamesToolStripMenuItem";
            getMeasureNamesToolStripMenuItem.Size = new Size(337, 34);
            getMeasureNamesToolStripMenuItem.Text = "Get Measure Data Names";
            getMeasureNamesToolStripMenuItem.Click += getMeasureNamesToolStripMenuItem_Click;
            // 
            // getMeasureFormulasToolStripMenuItem
            // 
            getMeasureFormulasToolStripMenuItem.Name = "getMeasureFormulasToolStripMenuItem";
            getMeasureFormulasToolStripMenuItem.Size = new Size(337, 34);
            getMeasureFormulasToolStripMenuItem.Text = "Get Measure Formulas";
            getMeasureFormulasToolStripMenuItem.Click += getMeasureFormulasToolStripMenuItem_Click;
            // 
            // getDLLInfoToolStripMenuItem1
            // 
            getDLLInfoToolStripMenuItem1.Name = "getDLLInfoToolStripMenuItem1";
            getDLLInfoToolStripMenuItem1.Size = new Size(337, 34);
            getDLLInfoToolStripMenuItem1.Text = "Get DLL Info";
            getDLLInfoToolStripMenuItem1.Click += getDLLInfoToolStripMenuItem1_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new Size(24, 24);
            statusStrip1.Items.AddRange(new ToolStripItem[] { stsLbl0, stslbl1, stsPrg1, stslbl2, stsPrg2 });
            statusStrip1.Location = new Point(0, 644);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1133, 30);
            statusStrip1.TabIndex = 5;
            statusStrip1.Text = "statusStrip1";
            // 
            // stsLbl0
            // 
            stsLbl0.Name = "stsLbl0";
            stsLbl0.Size = new Size(68, 23);
            stsLbl0.Text = "stsLbl0";
            stsLbl0.Click += toolStripStatusLabel1_Click;
            // 
            // stslbl1
            // 
            stslbl1.Name = "stslbl1";
            stslbl1.Size = new Size(64, 23);
            stslbl1.Text = "stslbl1";
            // 
            // stsPrg1
            // 
            stsPrg1.Name = "stsPrg1";
            stsPrg1.Size = new Size(100, 22);
            stsPrg1.Value = 50;
            // 
            // stslbl2
            // 
            stslbl2.Name = "stslbl2";
            stslbl2.Size = new Size(64, 23);
            stslbl2.Text = "stslbl2";
            // 
            // stsPrg2
            // 
            stsPrg2.Name = "stsPrg2";
            stsPrg2.Size = new Size(100, 22);
            stsPrg2.Value = 50;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(11F, 23F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1133, 674);
            Controls.Add(statusStrip1);
            Controls.Add(pictureBox1);
            Controls.Add(panel1);
            Controls.Add(pnMainTop);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "MainForm";
            Text = "TestRvLibDLL";
            WindowState = FormWindowState.Maximized;
            Shown += MainForm_Shown;
            pnMainTop.ResumeLayout(false);
            pnMainTop.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            tcSideMain.ResumeLayout(false);
            tpRvMeasure.ResumeLayout(false);
            tpRvMeasure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Panel pnMainTop;
        private Button btnViewHome;
        private Button btnLoadBmp;
        private Panel panel1;
        /// <summary>
        /// Its size determines the paint bitmap size through the Resize handler.
        /// </summary>
        private PictureBox pictureBox1;
        private TextBox tbBitPerPxl;
        private Label label4;
        private TextBox tbStride;
        private Label label5;
        private TextBox tbImgH;
        private Label label3;
        private TextBox tbImgW;
        private Label label2;
        private TextBox tbScan0;
        private Label label1;
        private CheckBox ckbxStretchDraw;
        private Button btnViewZoomIn;
        private Button btnViewZoomOut;
        private Button btnSave;
        /// <summary>
        /// button1 to button4 are the pan buttons: left, right, up and down in that order.
        /// </summary>
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem rvRasterDLLToolStripMenuItem;
        private ToolStripMenuItem loadImageToolStripMenuItem;
        private ToolStripMenuItem saveImageToolStripMenuItem;
        private ToolStripMenuItem renroTiaToolStripMenuItem;
        private ToolStripMenuItem rvMeasureDLLToolStripMenuItem;
        private StatusStrip statusStrip1;
        /// <summary>
        /// Shows the image coordinate under the cursor, updated on every mouse move.
        /// </summary>
        private ToolStripStatusLabel stsLbl0;
        private ToolStripStatusLabel stslbl1;
        private ToolStripStatusLabel stslbl2;
        private ToolStripProgressBar stsPrg1;
        private ToolStripProgressBar stsPrg2;
        private Label label7;
        private TextBox tbSizeMB;
        private Label label6;
        private ToolStripMenuItem rvMeasureDialogSettingToolStripMenuItem;
        private Button btnRotView;
        private Label lblViewDeg;
        /// <summary>
        /// The page order (Raster, AOI, Measure) is relied on by SelectedIndex in the painting code
        /// and the menu handlers.
        /// </summary>
        private TabControl tcSideMain;
        private TabPage tpRvRaster;
        private TabPage tpDalsaVex;
        private TabPage tpRvMeasure;
        private ToolStripMenuItem measureFormulasToolStripMenuItem;
        private ToolStripMenuItem getDLLInfoToolStripMenuItem;
        private ToolStripMenuItem getDLLInfoToolStripMenuItem1;
        private ToolStripMenuItem getMeasureFormulasToolStripMenuItem;
        private ToolStripMenuItem getMeasureNamesToolStripMenuItem;
        /// <summary>
        /// A text-only divider with no Click handler.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// Affects only the measure overlay drawn on the Measure tab.
        /// </summary>
        private CheckBox ckbxRoiSolidMask;
        private ToolStripMenuItem clearMeasureValuesToolStripMenuItem;
        private ToolStripMenuItem saveMeasureReportToolStripMenuItem;
        private ToolStripMenuItem rvRasterDialogSettingsToolStripMenuItem;
        private ToolStripMenuItem youtubeVideoDemoToolStripMenuItem;
        private ToolStripMenuItem videoDemoToolStripMenuItem;
        private ToolStripMenuItem videoDemoToolStripMenuItem1;
        private ToolStripMenuItem dalsaVexDialogSettingToolStripMenuItem;
        private ToolStripMenuItem saveCADFileToolStripMenuItem;
    }
}
