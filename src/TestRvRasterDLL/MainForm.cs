/*
 * Loads a raster image into memory through the raster library and keeps its pointer, size, stride,
 * depth, orientation and palette in fields, which later calls share. Each view change (toolbar
 * buttons, clicks, right-drag panning, left-drag framing, the wheel, rotation, tab switches and
 * settings dialogs) goes through Paint_FPaintBitmap_PictureBox. That method updates the library's
 * view, paints into the locked off-screen bitmap FPaintBmp, adds the measure overlay on the
 * Measure tab, and invalidates the picture box, whose Paint handler copies FPaintBmp to the
 * screen. Until an image is loaded at Shown or by Load, the image pointer is zero and no view is
 * painted.
 */
using RenroTia;
using RvMeasureDLL;
using RvRasterDLL;
using System.Runtime.InteropServices;
using static RenroTia.ClsRenroTia;
using static RvMeasureDLL.ClsRvMeasureDLL;
using static RvRasterDLL.ClsRvRasterDLL;
using GarraDex;
using static TestRvRasterDLL.MainForm;

namespace TestRvRasterDLL
{
    public partial class MainForm : Form
    {
        #region Types, Initial Methods

        /// <summary>
        /// Values match the Win32 show-window constants that ShellExecute takes as nShowCmd;
        /// several names are aliases sharing one value, such as SW_NORMAL and SW_SHOWNORMAL both
        /// being 1.
        /// </summary>
        public enum ShowCommands : int
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }

        /// <summary>
        /// Set by the mouse handlers and read by pictureBox1_Paint; only dmFrame has a drawing case
        /// there, a red rectangle from the press point to the current point.
        /// </summary>
        public enum TDrawMode : int
        {
            dmNone = 0,
            dmLine = 1,
            dmFrame = 2
        }

        /// <summary>
        /// Picks which library view update Draw_Scan02Bitmap_View calls before painting; vmNone
        /// calls none, so the current view is repainted as is.
        /// </summary>
        public enum TViewMode : int
        {
            vmNone = 0,
            vmHome = 1,
            vmZoomIn = 2,
            vmZoomOut = 3,
            vmLeft = 4,
            vmRight = 5,
            vmUp = 6,
            vmDown = 7
        }

        /// <summary>
        /// Press point, set in MouseDown and used both as the frame corner and as the reference for
        /// telling a click from a drag.
        /// </summary>
        private float FMouseDownX;
        private float FMouseDownY;
        /// <summary>
        /// Latest pointer position, updated on every move and used as the opposite corner of the
        /// drawn frame.
        /// </summary>
        private float FMouseMoveX;
        private float FMouseMoveY;
        /// <summary>
        /// Last point accepted by IsValid_MouseMove; it moves only when the pointer has travelled
        /// more than cValidMouseMovePixel, so panning advances in steps.
        /// </summary>
        private float FPriMouseMoveX;
        private float FPriMouseMoveY;
        private bool FMouseMoved;
        /// <summary>
        /// Passed by reference to the image-process dialog, which may fill it in.
        /// </summary>
        private IntPtr pActImgPrcSetting;
        /// <summary>
        /// Source image description filled by the library load calls through ref parameters and
        /// passed unchanged to every paint, save, measure and dialog call.
        /// </summary>
        private IntPtr pImageStart0;
        private int ImageWidth;
        private int ImageHeight;
        private int ImageStride_RowBytes;
        private byte ImageBitsPerPixel;
        private bool ImageDIBUpWard;
        private IntPtr pImageColorTable;
        /// <summary>
        /// Re-entrancy guard for Paint_FPaintBitmap_PictureBox, needed because the library can call
        /// Render_Image back while the form is already inside a paint path.
        /// </summary>
        private bool FOnRendering;
        /// <summary>
        /// Off-screen bitmap the library paints into; it is rebuilt at the picture box size on load
        /// and on resize.
        /// </summary>
        private System.Drawing.Bitmap FPaintBmp;
        private bool FPaintBmpDibUpward;
        private int FPaintBmpBitsPerPixel;
        private System.Drawing.Imaging.PixelFormat FPaintBmpPixelFormat;
        private TDrawMode FDrawMode;
        private float FViewDegree;
        /// <summary>
        /// View state the library returns after each paint, handed to the measure overlay so it
        /// draws in the same coordinates as the image.
        /// </summary>
        private IntPtr pActRastView;
        private OnRunningProgressHandler FOnRunningProgressHandler;
        private OnSetIntParamHandler FOnSetIntParamHandler;

        [DllImport("shell32.dll")]
        static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);

        /// <summary>
        /// Called once from the constructor before CreateMembers.
        /// </summary>
        void InitialMembers_BeforeCreate() // By Creator Only
        {
        }

        void CreateMembers()  // By Creator Only
        {

            // A fixed 640x480 indexed placeholder; the picture box Resize and image load replace
            // it with a bitmap sized to the box.
            FPaintBmp = new(640, 480, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            FPaintBmpPixelFormat = FPaintBmp.PixelFormat;
            PixelFormat2BitsPerPixe(FPaintBmp.PixelFormat, ref FPaintBmpBitsPerPixel);
        }

        void InitialMembers_AfterCreate()  // By Creator Only
        {
        }

        /// <summary>
        /// Clears the image pointers and disposes the paint bitmap; it is reached from the
        /// finalizer.
        /// </summary>
        void ReleaseMembers()
        {
            pImageStart0 = IntPtr.Zero;
            pImageColorTable = IntPtr.Zero;
            FPaintBmp?.Dispose();
        }

        /// <summary>
        /// Distance in pixels, on either axis, that the pointer must exceed before a move counts
        /// for panning, framing or drag detection.
        /// </summary>
        static float cValidMouseMovePixel = 30.0f;
        /// <summary>
        /// Callback target for the RenroTia integer parameter hook; it shows the received value in
        /// a message box.
        /// </summary>
        public void OnSetIntegerProc(int intVal)
        {
            MessageBox.Show(String.Format("Get CallBack Value {0}", intVal.ToString()));
        }
        /// <summary>
        /// Progress callback from the raster library; the value must fall within the bar's range
        /// (default 0 to 100) or setting Value throws.
        /// </summary>
        public void OnRunningProgress(int progress)
        {
            stsPrg1.Value = progress;
        }
        /// <summary>
        /// Fields are set before InitializeComponent because layout events such as Resize can run
        /// during it; callbacks are registered after it so the status bar they write to exists.
        /// </summary>
        public MainForm()
        {
            FMouseMoved = false;
            FOnRendering = false;

            FPaintBmpDibUpward = false;
            FPaintBmpBitsPerPixel = 8;
            FPaintBmpPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppPArgb;

            FDrawMode = TDrawMode.dmNone;
            FViewDegree = 0;
            pActRastView = IntPtr.Zero;

            components = null;
            InitializeComponent();

            // The raster library keeps both callbacks, so the form keeps the delegates alive.
            FOnRunningProgressHandler = new(OnRunningProgress);
            FOnSetIntParamHandler = new(OnSetIntegerProc);
            // Both registrations pass the field-held delegates rather than new instances.
            CS_RvRaster_AssignCallBackFunc(FOnRunningProgressHandler);
            CS_DalsaVex_AssignSetIntParamProc(FOnSetIntParamHandler);
            InitialMembers_BeforeCreate();
            CreateMembers();
            InitialMembers_AfterCreate();

            // The wheel handler is attached here in code; every other picture box event is wired
            // in InitializeComponent.
            pictureBox1.MouseWheel += pictureBox1_MouseWheel;
        }
        /// <summary>
        /// Finalizer that releases the paint bitmap and drops the image pointers.
        /// </summary>
        ~MainForm()
        {
            ReleaseMembers();
        }
        #endregion
        #region Member Methods

        /// <summary>
        /// Maps only 1, 8 and 24 bpp formats by name; every other format, including 16-bit and
        /// premultiplied ones, yields 32.
        /// </summary>
        protected void PixelFormat2BitsPerPixe(System.Drawing.Imaging.PixelFormat pf, ref int bitsPerPxl)
        {
            bitsPerPxl = 8;
            switch (pf)
            {
                case System.Drawing.Imaging.PixelFormat.Format1bppIndexed: bitsPerPxl = 1; break;
                case System.Drawing.Imaging.PixelFormat.Format8bppIndexed: bitsPerPxl = 8; break;
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb: bitsPerPxl = 24; break;
                default: bitsPerPxl = 32; break;
            }
        }

        /// <summary>
        /// Reverse mapping where 32 gives Format32bppArgb and any unknown depth falls back to 8bpp
        /// indexed; for example 16 gives Format8bppIndexed.
        /// </summary>
        protected void BitsPerPixe2PixelFormat(int bitsPerPxl, ref System.Drawing.Imaging.PixelFormat pf)
        {
            switch (bitsPerPxl)
            {
                case 1: pf = System.Drawing.Imaging.PixelFormat.Format1bppIndexed; break;
                case 8: pf = System.Drawing.Imaging.PixelFormat.Format8bppIndexed; break;
                case 24: pf = System.Drawing.Imaging.PixelFormat.Format24bppRgb; break;
                case 32: pf = System.Drawing.Imaging.PixelFormat.Format32bppArgb; break;
                default: pf = System.Drawing.Imaging.PixelFormat.Format8bppIndexed; break;
            }
        }
        /// <summary>
        /// Graphics.FromImage does not accept indexed pixel formats, so the bitmap passed here must
        /// be non-indexed.
        /// </summary>
        public void Clear_Bitmap(System.Drawing.Bitmap bmp, System.Drawing.Color color)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                g.Clear(color);
        }
        /// <summary>
        /// Returns false without touching the bitmap when it is null or no image is loaded, so the
        /// 8bpp startup bitmap is never cleared or locked.
        /// </summary>
        public bool Draw_Scan02Bitmap_View(IntPtr pImgStart0, int imgWidth, int imgHeight, int imgStrideBytes, int imgBitPerPxl, System.Drawing.Bitmap? bmp, TViewMode viewMode)
        {
            bool result = false;
            if (bmp == null) return false;
            if (IntPtr.Zero == pImgStart0) return false;

            // The bitmap is cleared to the picture box colour first so areas the library leaves
            // unpainted match the background.
            Clear_Bitmap(bmp, pictureBox1.BackColor);
            var bmpData = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, bmp.PixelFormat);
            IntPtr pPaintBmpScan0 = bmpData.Scan0;
            // The view update runs before CS_RvRaster_Paint so the paint uses the new pan, zoom or
            // home view; vmHome also gives the library both the bitmap and image sizes so it can
            // fit the image.
            switch (viewMode)
            {
                case TViewMode.vmHome: CS_RvRaster_Paint_UpdateView_Home(bmp.Width, bmp.Height, imgWidth, imgHeight); break;
                case TViewMode.vmLeft: CS_RvRaster_Paint_UpdateView_ViewLeft(); break;
                case TViewMode.vmRight: CS_RvRaster_Paint_UpdateView_ViewRight(); break;
                case TViewMode.vmUp: CS_RvRaster_Paint_UpdateView_ViewUp(); break;
                case TViewMode.vmDown: CS_RvRaster_Paint_UpdateView_ViewDown(); break;
                case TViewMode.vmZoomIn: CS_RvRaster_Paint_UpdateView_ZoomIn(); break;
                case TViewMode.vmZoomOut: CS_RvRaster_Paint_UpdateView_ZoomOut(); break;
            }
            // The paint call receives the locked buffer, its stride and size, the paint depth from
            // FPaintBmpBitsPerPixel and the full source image description.
            CS_RvRaster_Paint(pPaintBmpScan0, bmpData.Stride, bmp.Width, bmp.Height, FPaintBmpBitsPerPixel,
                 pImgStart0, imgStrideBytes, imgWidth, imgHeight, imgBitPerPxl, FPaintBmpDibUpward,
                 true, IntPtr.Zero, 255);
            // The view is read back after painting so the measure overlay below uses the view just
            // drawn.
            CS_RvRaster_Get_CurrentView(ref pActRastView);
            switch (tcSideMain.SelectedIndex)
            {
                case 0: // Raster Mode
                    break;
                case 1: // AOI Mode
                    break;
                case 2: // MeasureMode
                    // Measure objects are overlaid only when the third tab is selected; the Raster
                    // and AOI tabs add nothing.
                    CS_RvMeasure_Paint_MeasureObjects(pPaintBmpScan0, bmpData.Stride, bmp.Width, bmp.Height, FPaintBmpBitsPerPixel,
                        FPaintBmpDibUpward, 120, ckbxRoiSolidMask.Checked, pActRastView);
                    break;
            }

            result = true;
            // Unlocking here commits the buffer written by the library so the picture box can draw
            // it.
            bmp.UnlockBits(bmpData);
            return result;
        }
        /// <summary>
        /// Single entry point for repainting: renders into FPaintBmp, then invalidates so
        /// pictureBox1_Paint shows it, and does nothing if a render is already running.
        /// </summary>
        public void Paint_FPaintBitmap_PictureBox(TViewMode viewMode = TViewMode.vmNone)
        {
            if (FOnRendering) return;
            try
            {
                FOnRendering = true;
                if (Draw_Scan02Bitmap_View(this.pImageStart0, this.ImageWidth, this.ImageHeight, this.ImageStride_RowBytes, this.ImageBitsPerPixel, FPaintBmp, viewMode))
                {

                }
                // Invalidation happens even when drawing returned false, so the box still repaints
                // its background.
                pictureBox1.Invalidate();
            }
            finally
            {
                // Reset in finally so an exception in the library cannot leave painting blocked
                // for good.
                FOnRendering = false;
            }
        }
        /// <summary>
        /// Disposes and replaces the caller's bitmap, records its format and depth, and for 8bpp
        /// indexed copies the image palette from pImageColorTable so indices show the right
        /// colours.
        /// </summary>
        private void Update_FPaintBmp(ref System.Drawing.Bitmap bmp, int bmpW, int bmpH, System.Drawing.Imaging.PixelFormat pf)
        {
            bmp?.Dispose();
            bmp = new(bmpW, bmpH, pf);
            FPaintBmpPixelFormat = bmp.PixelFormat;
            PixelFormat2BitsPerPixe(pf, ref FPaintBmpBitsPerPixel);
            if (System.Drawing.Imaging.PixelFormat.Format8bppIndexed == bmp.PixelFormat)
                ClsRvRasterDLL.Assign_Pallete(this.pImageColorTable, bmp);
        }
        /// <summary>
        /// Runs after any successful load: it registers the image with the measure library, fills
        /// the info text boxes, rebuilds FPaintBmp and paints the home view before setting the
        /// window title.
        /// </summary>
        void Update_AfterLoadImage(string sFn)
        {
            CS_RvMeasure_Set_MeasureImage(pImageStart0, ImageWidth, ImageHeight, ImageStride_RowBytes, ImageBitsPerPixel,
                ImageDIBUpWard, pImageColorTable, true);
            FPaintBmpBitsPerPixel = ImageBitsPerPixel;
            // This overwrites the line above, so after a load the paint bitmap is always 32 bpp,
            // that is Format32bppArgb.
            FPaintBmpBitsPerPixel = 32;
            BitsPerPixe2PixelFormat(FPaintBmpBitsPerPixel, ref FPaintBmpPixelFormat);
            tbScan0.Text = pImageStart0.ToString();
            tbStride.Text = ImageStride_RowBytes.ToString();
            tbImgW.Text = ImageWidth.ToString();
            tbImgH.Text = ImageHeight.ToString();
            tbBitPerPxl.Text = ImageBitsPerPixel.ToString();
            // Row bytes times rows converted to megabytes; for example a stride of 3072 and height
            // 1024 gives 3072/1024*1024/1024 = 3.
            float szMB = ImageStride_RowBytes / 1024.0f * ImageHeight / 1024.0f;
            // The custom format has no required digits, so 3 shows as "3" and 0.5 shows as ".5".
            tbSizeMB.Text = string.Format("{0:###,###.###}", szMB);
            // The paint bitmap is rebuilt at the picture box size before painting so the home view
            // fits the visible area.
            Update_FPaintBmp(ref FPaintBmp, pictureBox1.Width, pictureBox1.Height, FPaintBmpPixelFormat);
            Paint_FPaintBitmap_PictureBox(TViewMode.vmHome);

            // Set Application Title:
            var imagePath = System.Reflection.Assembly.GetEntryAssembly()?.Location;
            var imageName = System.IO.Path.GetFileNameWithoutExtension(imagePath);
            // Title is the running program's file name without extension, then the loaded file
            // path.
            this.Text = string.Format("{0} - {1}", imageName, sFn);
        }
        /// <summary>
        /// The library dialog fills the image fields through ref parameters; nothing is updated
        /// unless it reports success.
        /// </summary>
        private void btnLoadBmp_Click(object sender, EventArgs e)
        {
            string sFn = "";
            if (TReturnCode.rcSuccess != CS_RvRaster_Image_LoadToMemory_Dialog(ref sFn, ref pImageStart0, ref ImageStride_RowBytes,
                                                    ref ImageWidth, ref ImageHeight, ref ImageBitsPerPixel, ref ImageDIBUpWard, ref pImageColorTable))
                return;
            Update_AfterLoadImage(sFn);
        }
        /// <summary>
        /// Fills the box with its back colour first, then draws the bitmap 5 pixels from the
        /// top-left, either at native size or stretched to the box width with its aspect ratio
        /// kept.
        /// </summary>
        public void Draw_Bitmap2Graphics(System.Drawing.Bitmap bmp, System.Drawing.Graphics g, int pbxWidth, int pbxHeight)
        {
            using System.Drawing.SolidBrush brush = new(pictureBox1.BackColor);
            System.Drawing.Rectangle fillRect = new(0, 0, pbxWidth - 1, pbxHeight - 1);
            g.FillRectangle(brush, fillRect);
            if (bmp == null || bmp.Width <= 0) return;
            if (g == null) return;
            int pad = 5, w;
            float d;
            if (ckbxStretchDraw.Checked)
            {
                // Height is derived from width: a 640x480 bitmap in a 740-wide box gives w = 730,
                // d = 0.75 and height Math.Round(547.5) = 548.
                d = (float)bmp.Height / bmp.Width;
                w = pbxWidth - pad * 2;
                g.DrawImage(bmp,
                    new System.Drawing.Rectangle(pad, pad, w, (int)Math.Round(w * d)),
                    new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
                    System.Drawing.GraphicsUnit.Pixel);
            }
            else
            {
                g.DrawImage(bmp, new System.Drawing.Point(pad, pad));
            }
        }

        /// <summary>
        /// Copies FPaintBmp to the screen, then overlays the rubber-band frame while a left drag is
        /// in progress.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Draw_Bitmap2Graphics(FPaintBmp, e.Graphics, pictureBox1.Width, pictureBox1.Height);
            if (TDrawMode.dmNone != FDrawMode)
            {
                int minX, minY, maxW, maxH;
                System.Drawing.Rectangle rect;
                System.Drawing.Pen fPen;
                switch (FDrawMode)
                {
                    case TDrawMode.dmFrame:
                        // The frame is normalised so dragging in any direction works: press
                        // (100,50) and pointer (40,80) give the rectangle (40,50,60,30).
                        minX = Math.Min((int)FMouseDownX, (int)FMouseMoveX);
                        minY = Math.Min((int)FMouseDownY, (int)FMouseMoveY);
                        maxW = Math.Abs((int)(FMouseMoveX - FMouseDownX));
                        maxH = Math.Abs((int)(FMouseMoveY - FMouseDownY));
                        rect = new(minX, minY, maxW, maxH);
                        fPen = new(System.Drawing.Color.Red, 2.0f);
                        e.Graphics.DrawRectangle(fPen, rect);
                        fPen.Dispose();
                        break;
                }
            }
        }

        /// <summary>
        /// Stretching only changes how the existing bitmap is drawn, so invalidating is enough and
        /// no library repaint is needed.
        /// </summary>
        private void ckbxStretchDraw_CheckedChanged(object sender, EventArgs e)
        {
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Resizing rebuilds the paint bitmap at the new box size in the current format and
        /// repaints the current view into it.
        /// </summary>
        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            Update_FPaintBmp(ref FPaintBmp, pictureBox1.Width, pictureBox1.Height, FPaintBmpPixelFormat);
            Paint_FPaintBitmap_PictureBox();
        }

        private void btnViewHome_Click(object sender, EventArgs e)
        {
            Paint_FPaintBitmap_PictureBox(TViewMode.vmHome);
        }

        private void btnViewZoomIn_Click(object sender, EventArgs e)
        {
            Paint_FPaintBitmap_PictureBox(TViewMode.vmZoomIn);
        }

        private void btnViewZoomOut_Click(object sender, EventArgs e)
        {
            Paint_FPaintBitmap_PictureBox(TViewMode.vmZoomOut);
        }

        /// <summary>
        /// Saves the in-memory image through the library dialog and reports the chosen path only on
        /// success.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string sFn = "";
            if (TReturnCode.rcSuccess == CS_RvRaster_Image_SaveFromMemory_Dialog(ref sFn, pImageStart0, ref ImageStride_RowBytes,
                                    ref ImageWidth, ref ImageHeight, ImageBitsPerPixel, ImageDIBUpWard, pImageColorTable))
                MessageBox.Show(string.Format("File Saved {0}.", sFn));
        }

        /// <summary>
        /// Records the press point as the start, latest and last-accepted position, clears any
        /// frame mode, and tells the library where the press began.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            FDrawMode = TDrawMode.dmNone;
            FMouseMoved = false;
            FMouseDownX = e.X;
            FMouseDownY = e.Y;
            FPriMouseMoveX = e.X;
            FPriMouseMoveY = e.Y;
            FMouseMoveX = e.X;
            FMouseMoveY = e.Y;
            CS_RvRaster_Paint_UpdateView_MouseDown(e.X, e.Y);
        }

        /// <summary>
        /// Returns true and moves the reference point to the current one only when either axis
        /// changed by more than 30 pixels; for example, previous (100,100) and current (125,140)
        /// give a 40-pixel change in Y, so it returns true and previous becomes (125,140).
        /// </summary>
        private bool IsValid_MouseMove(float curX, float curY, ref float priX, ref float priY)
        {
            if (Math.Abs(curX - priX) > cValidMouseMovePixel || Math.Abs(curY - priY) > cValidMouseMovePixel)
            {
                priX = curX; priY = curY;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Always shows the image coordinate under the pointer in the status bar; a right drag pans
        /// the view in threshold-sized steps, and a left drag switches to frame mode so the
        /// rectangle is redrawn.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            FMouseMoveX = e.X;
            FMouseMoveY = e.Y;

            TSingleXY curP = new();
            Convert_CanvasToImageXY(e.X, e.Y, ref curP.X, ref curP.Y);
            stsLbl0.Text = string.Format("Img({0},{1})", curP.X.ToString("#0.0"), curP.Y.ToString("#0.0"));
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (IsValid_MouseMove(e.X, e.Y, ref FPriMouseMoveX, ref FPriMouseMoveY))
                {
                    FMouseMoved = true;
                    CS_RvRaster_Paint_UpdateView_MouseMove(e.X, e.Y,
                        TRastMouseMoveAction.maMoveView
                        );
                    Paint_FPaintBitmap_PictureBox();
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                FDrawMode = TDrawMode.dmFrame;
                if (TDrawMode.dmNone != FDrawMode)
                    pictureBox1.Invalidate();
            }
        }
        public void Render_Image()
        {
            Paint_FPaintBitmap_PictureBox();
        }
        /// <summary>
        /// Because dnX and dnY are passed by value, the reference update inside IsValid_MouseMove
        /// is discarded, so this is a plain check of whether the pointer ended more than 30 pixels
        /// from the press.
        /// </summary>
        private bool Is_MouseMoved(float upX, float upY, float dnX, float dnY)
        {
            return IsValid_MouseMove(upX, upY, ref dnX, ref dnY);
        }
        /// <summary>
        /// The library receives Render_Image as a callback so it can trigger repaints; FOnRendering
        /// stops those from nesting inside a running render.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            CS_RvRaster_Paint_UpdateView_MouseUp(e.X, e.Y, Render_Image, IntPtr.Zero);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                FDrawMode = TDrawMode.dmFrame;
                // For a left drag FPriMouseMoveX/Y still hold the press point, since left moves
                // never update them, so this checks whether the release is more than 30 pixels
                // from the press before zooming to the framed region.
                if (IsValid_MouseMove(e.X, e.Y, ref FPriMouseMoveX, ref FPriMouseMoveY))
                {
                    if (Paint_UpdateView_Zoom(FMouseDownX, FMouseDownY, e.X, e.Y, FPaintBmp.Width, FPaintBmp.Height))
                        Paint_FPaintBitmap_PictureBox();
                }
            }
            // Invalidate only queues a paint, so this reset happens first and the queued paint
            // draws the image without the frame.
            FMouseMoved = false;
            FDrawMode = TDrawMode.dmNone;
        }

        /// <summary>
        /// Runs after MouseUp; a drag longer than the threshold is ignored here, so a framed zoom
        /// is not followed by a click zoom.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (Is_MouseMoved(e.X, e.Y, FMouseDownX, FMouseDownY)) return;
            // Right zooms out, left zooms in and middle returns home; any other button leaves
            // vmNone, which only recentres.
            TViewMode vm = TViewMode.vmNone;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                vm = TViewMode.vmZoomOut;
            else if (e.Button == System.Windows.Forms.MouseButtons.Left)
                vm = TViewMode.vmZoomIn;
            else if (e.Button == System.Windows.Forms.MouseButtons.Middle)
                vm = TViewMode.vmHome;
            TSingleXY curP = new();
            Convert_CanvasToImageXY(e.X, e.Y, ref curP.X, ref curP.Y);
            // The view is first centred on the clicked image point, then the chosen zoom is
            // applied around it.
            CS_RvRaster_Paint_UpdateView_ViewAt(curP.X, curP.Y);
            Paint_FPaintBitmap_PictureBox(vm);
        }

        private void btnViewLeft_Click(object sender, EventArgs e)
        {
            Paint_FPaintBitmap_PictureBox(TViewMode.vmLeft);
        }

        private void btnViewRight_Click_1(object sender, EventArgs e)
        {
            Paint_FPaintBitmap_PictureBox(TViewMode.vmRight);
        }

        private void btnViewUp_Click(object sender, EventArgs e)
        {
            Paint_FPaintBitmap_PictureBox(TViewMode.vmUp);
        }

        private void btnViewDown_Click(object sender, EventArgs e)
        {
            Paint_FPaintBitmap_PictureBox(TViewMode.vmDown);
        }

        private void pnMainTop_Paint(object sender, PaintEventArgs e)
        {

        }

        private void loadImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnLoadBmp_Click(sender, e);
        }

        private void saveImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSave_Click(sender, e);
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rotation cycles 0, 90, 180, 270: from 270, (270 + 90) % 360 gives 0; rounding first
        /// keeps the steps on whole degrees.
        /// </summary>
        private void btnRotView_Click(object sender, EventArgs e)
        {
            FViewDegree = (float)((Math.Round(FViewDegree) + 90.0f) % 360);
            ClsRvRasterDLL.CS_RvRaster_Paint_UpdateView_Degree(FViewDegree);
            lblViewDeg.Text = FViewDegree.ToString();
            Paint_FPaintBitmap_PictureBox();
        }

        /// <summary>
        /// Switching the tab raises SelectedIndexChanged, which repaints so the measure overlay
        /// appears or disappears.
        /// </summary>
        private void rvRasterDLLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tcSideMain.SelectedIndex = 0;
        }

        private void renroTiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tcSideMain.SelectedIndex = 1;
        }

        private void rvMeasureDLLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tcSideMain.SelectedIndex = 2;
        }

        /// <summary>
        /// Registers the current image with the measure library, measures with formula ID -1,
        /// repaints so results show, then lists each comma-separated result.
        /// </summary>
        private void measureFormulasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sMeasureFormulaIDs = "";
            int nMeasureCount = 0;
            if (TReturnCode.rcSuccess != CS_RvMeasure_Set_MeasureImage(pImageStart0, ImageWidth, ImageHeight, ImageStride_RowBytes, ImageBitsPerPixel,
                ImageDIBUpWard, pImageColorTable, false)) return;
            if (TReturnCode.rcSuccess != CS_RvMeasure_Measure_MeasureFormulaID(-1, ref sMeasureFormulaIDs, ref nMeasureCount, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero)) return;
            Paint_FPaintBitmap_PictureBox();
            string sMsg = "Measure Reports\n\n";
            string[] formulaResults = sMeasureFormulaIDs.Split(',');
            for (int i = 0; i < formulaResults.Length; i++)
            {
                // Empty entries, such as the one after a trailing comma, are skipped.
                if ("" != formulaResults[i])
                {
                    // Any entry containing a lowercase "o" anywhere is reported as OK; all others
                    // are reported as NG.
                    var ok = formulaResults[i].IndexOf("o");
                    if (ok >= 0) sMsg = sMsg + "OK )  " + formulaResults[i] + '\n';
                    else sMsg = sMsg + "NG )  " + formulaResults[i] + '\n';
                }
            }
            MessageBox.Show(sMsg);
        }

        private void getDLLInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sVer = "";
            if (TReturnCode.rcSuccess != CS_RvRaster_GetDLLInfo(ref sVer)) return;
            MessageBox.Show(sVer);
        }

        private void getDLLInfoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string sVer = "";
            if (TReturnCode.rcSuccess != CS_RvMeasure_GetDLLInfo(ref sVer)) return;
            MessageBox.Show(sVer);
        }

        /// <summary>
        /// Numbers come from the split index, so skipped empty entries still use up a number.
        /// </summary>
        private void getMeasureFormulasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string? sName = "";
            int measureCount = 0;
            if (TReturnCode.rcSuccess != CS_RvMeasure_Get_AllMeasureFormulaNames(ref sName, ref measureCount)) return;
            string sMsg = "Measure Formula Names\n\n";
            string[] measureNames = sName.Split(',');
            for (int i = 0; i < measureNames.Length; i++)
            {
                if ("" != measureNames[i])
                {
                    sMsg += String.Format("{0} ) {1}\n", i, measureNames[i]);
                }
            }
            MessageBox.Show(sMsg);
        }

        private void getMeasureNamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string? sName = "";
            int measureCount = 0;
            if (TReturnCode.rcSuccess != CS_RvMeasure_Get_AllMeasureDataNames(ref sName, ref measureCount)) return;
            string sMsg = "Measure Data Names\n\n";
            string[] measureNames = sName.Split(',');
            for (int i = 0; i < measureNames.Length; i++)
            {
                if ("" != measureNames[i])
                {
                    sMsg = sMsg + measureNames[i] + "\n";
                }
            }
            MessageBox.Show(sMsg);
        }

        /// <summary>
        /// Repainting here adds or drops the measure overlay, which depends on the selected tab.
        /// </summary>
        private void tcSideMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            Paint_FPaintBitmap_PictureBox();
        }

        private void ckbxRoiSolidMask_CheckedChanged(object sender, EventArgs e)
        {
            Paint_FPaintBitmap_PictureBox();
        }

        /// <summary>
        /// Loads a sample image from the working directory on first show; if the file is missing or
        /// loading fails, the form stays empty.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Load Sample Image on Start:
            string imagePath = ".\\SampleImage.bmp";
            if (!System.IO.File.Exists(imagePath)) return;
            if (TReturnCode.rcSuccess == CS_RvRaster_Image_LoadToMemory(imagePath, ref pImageStart0, ref ImageStride_RowBytes,
                                                    ref ImageWidth, ref ImageHeight, ref ImageBitsPerPixel, ref ImageDIBUpWard, ref pImageColorTable))
                Update_AfterLoadImage(imagePath);
        }

        /// <summary>
        /// The raw wheel delta goes to the library, and the view is repainted only when it reports
        /// success.
        /// </summary>
        private void pictureBox1_MouseWheel(object? sender, MouseEventArgs e)
        {
            if (TReturnCode.rcSuccess == CS_RvRaster_Paint_UpdateView_MouseWheel(e.Delta))
                Paint_FPaintBitmap_PictureBox();
        }

        private void clearMeasureValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TReturnCode.rcSuccess == CS_RvMeasure_Clear_MeasureData_MeasureValue())
                Paint_FPaintBitmap_PictureBox();
        }

        /// <summary>
        /// On success the CSV report is opened with the program the shell associates with its file
        /// type.
        /// </summary>
        private void saveMeasureReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sPath = "";
            if (TReturnCode.rcSuccess == CS_RvMeasure_Measure_Save_MeasureReport_Dialog(ref sPath, TMeasureReportFileType.mrftCSV))
            {
                MessageBox.Show(string.Format("File Saved {0}.", sPath));
                ShellExecute(IntPtr.Zero, "open", sPath, "", "", ShowCommands.SW_SHOWNORMAL);
            }
        }

        /// <summary>
        /// The dialog works on the current image fields; a repaint on success shows any change it
        /// made.
        /// </summary>
        private void rvRasterDialogSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TReturnCode.rcSuccess == ClsRvRasterDLL.CS_RvRaster_Dialog_ImageProcess(ref this.pActImgPrcSetting, this.pImageStart0, this.ImageWidth, this.ImageHeight,
                this.ImageStride_RowBytes, this.ImageBitsPerPixel, this.ImageDIBUpWard, IntPtr.Zero))
            {
                Paint_FPaintBitmap_PictureBox();
            }
        }

        private void dalsaVexDialogSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TReturnCode.rcSuccess == CS_DalsaVex_Dialog_Setting(this.pImageStart0, this.ImageWidth, this.ImageHeight,
                this.ImageStride_RowBytes, this.ImageBitsPerPixel, this.ImageDIBUpWard))
            {
                Paint_FPaintBitmap_PictureBox();
            }
        }

        private void rvMeasureDialogSettingToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (TReturnCode.rcSuccess == CS_RvMeasure_Dialog_Setting(this.pImageStart0, this.ImageWidth, this.ImageHeight,
                this.ImageStride_RowBytes, this.ImageBitsPerPixel, this.ImageDIBUpWard))
            {
                Paint_FPaintBitmap_PictureBox();
            }
        }

        /// <summary>
        /// Opens a fixed web address with the shell's default handler.
        /// </summary>
        private void youtubeVideoDemoToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            ShellExecute(IntPtr.Zero, "open",
                "https://videos.example/playlist?list=measure-demo",
                "", "", ShowCommands.SW_SHOWNORMAL);
        }

        private void videoDemoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShellExecute(IntPtr.Zero, "open",
                "https://videos.example/playlist?list=raster-demo",
                "", "", ShowCommands.SW_SHOWNORMAL);
        }

        private void videoDemoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ShellExecute(IntPtr.Zero, "open",
                "https://videos.example/playlist?list=aoi-demo",
                "", "", ShowCommands.SW_SHOWNORMAL);
        }

        /// <summary>
        /// The library dialog picks the path and file type; on success the saved file is opened
        /// with its associated program.
        /// </summary>
        private void saveCADFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TVectFileType vt = TVectFileType.vtUnknown;
            string sPath = "";
            if (TReturnCode.rcSuccess == CS_RvMeasure_Measure_Save_AllMeasureData_CAD_Dialog(ref sPath, ref vt))
            {
                MessageBox.Show(string.Format("File Saved {0}.", sPath));
                ShellExecute(IntPtr.Zero, "open", sPath, "", "", ShowCommands.SW_SHOWNORMAL);
            }
        }

        #endregion
    }
}
