/*
 * Lets the user view one image held by the raster library and pan, zoom and save it. A successful
 * Load fills the image fields with the library's buffer pointer and geometry, then resets the view
 * to fit the picture box. Each view change, whether a button, a click, a right-drag or a resize,
 * calls an UpdateView function and then CS_RvRaster_Paint, which renders into the off-screen
 * FPaintBmp. The picture box's Paint handler only copies FPaintBmp to the screen. The zoom calls
 * take no image or bitmap, so the view state is held inside ClsRvRasterDLL between calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using RvRasterDLL;
using GarraDex;

namespace TestRvRasterDLL
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Address of the loaded image's first row, written by the load dialog call; while it is
        /// IntPtr.Zero, drawing returns false and nothing is invalidated.
        /// </summary>
        private IntPtr pImageStart0;
        private int ImageWidth;
        private int ImageHeight;
        /// <summary>
        /// Row length in bytes of the loaded image, which can exceed width times bytes per pixel
        /// because of row padding.
        /// </summary>
        private int ImageStride_RowBytes;
        private Byte ImageBitsPerPixel;
        /// <summary>
        /// Used only when saving, where it is passed back unchanged; painting uses
        /// FPaintBmpDibUpward instead.
        /// </summary>
        private bool ImageDIBUpWard;
        private IntPtr pImageColorTable;
        /// <summary>
        /// Off-screen buffer that the library renders into; it is re-created at the picture box
        /// size on every load and resize.
        /// </summary>
        private Bitmap FPaintBmp;

        public enum TViewMode
        {
            /// <summary>
            /// Repaints with the current view; it matches no case in Draw_Scan02Bitmap_View's view
            /// switch.
            /// </summary>
            vmNone,
            vmHome,
            vmZoomIn,
            vmZoomOut
        }

        private void InitialMembers_BeforeCreate()
        {
        }

        private void CreateMembers()
        {
            // Initial 640x480 buffer, used until Update_FPaintBmp replaces it on a load or a
            // resize.
            FPaintBmp = new System.Drawing.Bitmap(640, 480, PixelFormat.Format8bppIndexed);
        }

        private void InitialMembers_AfterCreate()
        {
        }
        private void ReleaseMembers()
        {
            if (FPaintBmp != null) FPaintBmp.Dispose();
        }

        /// <summary>
        /// Format of the paint buffer, kept in step by btnLoadBmp_Click; the false upward flag is
        /// always passed to the library when painting.
        /// </summary>
        private bool             FPaintBmpDibUpward    = false;
        private int              FPaintBmpBitsPerPixel = 8;
        private PixelFormat      FPaintBmpPixelFormat  = PixelFormat.Format8bppIndexed;

        public MainForm()
        {
            // Designer controls are created first, so later steps can already read pictureBox1.
            InitializeComponent();
            InitialMembers_BeforeCreate();
            CreateMembers();
            InitialMembers_AfterCreate();
        }

        ~MainForm()
        {
            ReleaseMembers();
        }


        /// <summary>
        /// Writes its result through pf, for example 24 gives Format24bppRgb, while 16 or 32 fall
        /// back to Format8bppIndexed.
        /// </summary>
        protected void BitsPerPixe2PixelFormat(int bitsPerPxl, ref PixelFormat pf)
        {
            switch (bitsPerPxl)
            {
                case  1 : pf = PixelFormat.Format1bppIndexed; break;
                case  8 : pf = PixelFormat.Format8bppIndexed; break;
                case 24 : pf = PixelFormat.Format24bppRgb;    break;
                default : pf = PixelFormat.Format8bppIndexed; break;
            }
        }

        public Boolean Draw_Scan02Bitmap_View(IntPtr pImgStart0, int imgWidth, int imgHeight, int imgStrideBytes, int imgBitPerPxl, Bitmap bmp, TViewMode viewMode)
        {
            Boolean      resultBool = false;
            // With no image loaded, the method returns false, so Paint_FPaintBitmap skips
            // Invalidate.
            if (pImgStart0 == IntPtr.Zero) return resultBool;

            this.Clear_Bitmap(ref bmp, pictureBox1.BackColor);

            // Locks the whole bitmap in its own format. bmpDatLock.Stride is the padded row
            // length, a multiple of 4, so a 641-pixel-wide 8bpp buffer has a stride of 644.
            BitmapData bmpDatLock = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                                                          ImageLockMode.WriteOnly, bmp.PixelFormat);

            IntPtr    pPaintDstScan0 = bmpDatLock.Scan0;

            // The view must be updated before CS_RvRaster_Paint runs, so that the new home or zoom
            // is what gets rendered.
            switch (viewMode)
            {
                case TViewMode.vmHome   : ClsRvRasterDLL.CS_RvRaster_Paint_UpdateView_Home(bmp.Width, bmp.Height, imgWidth, imgHeight);      break;
                case TViewMode.vmZoomIn : ClsRvRasterDLL.CS_RvRaster_Paint_UpdateView_ZoomIn();                                               break;
                case TViewMode.vmZoomOut: ClsRvRasterDLL.CS_RvRaster_Paint_UpdateView_ZoomOut();                                              break;
            }

            // The destination buffer, its stride, size and depth come first, followed by the
            // source image's pointer, stride, size and depth.
            ClsRvRasterDLL.CS_RvRaster_Paint(pPaintDstScan0, bmpDatLock.Stride, bmp.Width, bmp.Height, FPaintBmpBitsPerPixel,
                                              pImgStart0, imgStrideBytes, imgWidth, imgHeight, imgBitPerPxl, FPaintBmpDibUpward,
                                              true, (int)ClsRvRasterDLL.TPaintMode_RvRaster.pmntPositive, 255);
            resultBool = true;
            // Unlocking before the caller invalidates lets the Paint handler draw the newly
            // written pixels.
            bmp.UnlockBits(bmpDatLock);

            return resultBool;
        }

        public void Paint_FPaintBitmap(TViewMode viewMode)
        {

            // Always renders the image held in the form's fields into FPaintBmp.
            if (Draw_Scan02Bitmap_View(pImageStart0, ImageWidth, ImageHeight, ImageStride_RowBytes, ImageBitsPerPixel, FPaintBmp, viewMode)) pictureBox1.Invalidate();
        }

        private void Update_FPaintBmp(ref System.Drawing.Bitmap bmp, int bmpW, int bmpH, System.Drawing.Imaging.PixelFormat pf)
        {
            // Passed by ref, so the caller's field ends up pointing at the new bitmap after the
            // old one is disposed.
            if (bmp != null) bmp.Dispose();
            bmp = new System.Drawing.Bitmap(bmpW, bmpH, pf);
        }

        private void btnLoadBmp_Click(object sender, EventArgs e)
        {
            // If the result is anything other than rcSuccess, the handler returns before the text
            // boxes, the buffer format or the view are changed.
            if (TReturnCode.rcSuccess != ClsRvRasterDLL.CS_RvRaster_Image_LoadToMemory_Dialog(ref    pImageStart0,
                                                                                              ref    ImageStride_RowBytes ,
                                                                                              ref    ImageWidth ,
                                                                                              ref    ImageHeight ,
                                                                                              ref    ImageBitsPerPixel ,
                                                                                              ref    ImageDIBUpWard ,
                                                                                              ref    pImageColorTable ))   return;

            FPaintBmpBitsPerPixel = ImageBitsPerPixel;

            BitsPerPixe2PixelFormat(FPaintBmpBitsPerPixel, ref FPaintBmpPixelFormat);
            // Depths without their own format fall back to 8bpp indexed, so the library is told the
            // buffer's depth, not the image's.
            FPaintBmpBitsPerPixel = Image.GetPixelFormatSize(FPaintBmpPixelFormat);

            // The pointer is shown as a raw decimal address.
            tbScan0.Text        = pImageStart0.ToString();
            tbStride.Text       = ImageStride_RowBytes.ToString();
            tbImgW.Text         = ImageWidth.ToString();
            tbImgH.Text         = ImageHeight.ToString();
            tbBitPerPxl.Text    = ImageBitsPerPixel.ToString();
           
            // 新 Width, Height
            Update_FPaintBmp(ref FPaintBmp, pictureBox1.Width, pictureBox1.Height, FPaintBmpPixelFormat);

            // A new image always starts at the home view for the current picture box size.
            Paint_FPaintBitmap(TViewMode.vmHome);
        }

        public void Draw_Bitmap2Graphics(Bitmap bmp, Graphics g, int pbxWidth, int pbxHeight)
        {
            // A null bitmap or null Graphics makes the method return without drawing.
            if ((bmp == null) || (bmp.Width <= 0)) return;
            if (g == null) return;

            using var  bgBrush  = new SolidBrush(pictureBox1.BackColor);
            var  clipRect = new Rectangle(0, 0, pbxWidth - 1, pbxHeight - 1);

            g.FillRectangle(bgBrush, clipRect);

            int pixPad = 5;
            // Stretch fits the width inside 5 px margins and scales the height by the aspect
            // ratio. For a 640x480 buffer in a 641 px box, newW is 631 and newH is
            // Math.Round(473.25) = 473.
            if (ckbxStretchDraw.Checked)
            {
                float fRatio = (float)bmp.Height / bmp.Width;
                int   newW   = pbxWidth - (pixPad * 2) ;
                int   newH   = (int)Math.Round(newW * fRatio);

                g.DrawImage(bmp, new Rectangle(pixPad, pixPad, newW , newH),
                                 new Rectangle(0, 0, bmp.Width, bmp.Height),
                                 GraphicsUnit.Pixel);
            }
            else
            {
                // Without stretch, the buffer is drawn unscaled at (5,5).
                g.DrawImage(bmp, new Point(pixPad, pixPad));
            }
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // This handler only copies the buffer to the screen; rendering happens in
            // Paint_FPaintBitmap.
            if (FPaintBmp != null) Draw_Bitmap2Graphics(FPaintBmp, e.Graphics, pictureBox1.Width, pictureBox1.Height);
        }

        private void ckbxStretchDraw_CheckedChanged(object sender, EventArgs e)
        {
            // Stretch changes only how the buffer is copied to the screen, so repainting is enough
            // and no re-render is needed.
            pictureBox1.Invalidate();
        }

        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            // 新 Width, Height
            Update_FPaintBmp(ref FPaintBmp, pictureBox1.Width, pictureBox1.Height, FPaintBmpPixelFormat);

            // The buffer size now matches the box, so the image is re-rendered with the view
            // unchanged.
            Paint_FPaintBitmap(TViewMode.vmNone);
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Passes the press position to the library, which the later move and up calls work
            // from.
            ClsRvRasterDLL.CS_RvRaster_Paint_UpdateView_MouseDown(e.X , e.Y);
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-button drag pans the view and re-renders on every move event.
                ClsRvRasterDLL.CS_RvRaster_Paint_UpdateView_MouseMove(e.X , e.Y, TRastMouseMoveAction.maMoveView);
                Paint_FPaintBitmap(TViewMode.vmNone);
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            ClsRvRasterDLL.CS_RvRaster_Paint_UpdateView_MouseUp(e.X, e.Y, 0, 0);
        }

        /// <summary>
        /// Wired to btnViewHome in the designer.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Paint_FPaintBitmap(TViewMode.vmHome);
        }

        private void btnViewZoomIn_Click(object sender, EventArgs e)
        {
            Paint_FPaintBitmap(TViewMode.vmZoomIn);
        }

        private void btnViewZoomOut_Click(object sender, EventArgs e)
        {
            Paint_FPaintBitmap(TViewMode.vmZoomOut);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The "File Saved!" message appears only when the call returns rcSuccess.
            if (TReturnCode.rcSuccess == ClsRvRasterDLL.CS_RvRaster_Image_SaveFromMemory_Dialog(pImageStart0,
                                                                                              ref ImageStride_RowBytes,
                                                                                              ref ImageWidth,
                                                                                              ref ImageHeight,
                                                                                              ImageBitsPerPixel,
                                                                                              ImageDIBUpWard,
                                                                                              pImageColorTable)) MessageBox.Show("File Saved!");
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Left clicks and any button not tested below zoom in, a right click zooms out, and a
            // middle click returns to home.
            TViewMode viewMode = TViewMode.vmZoomIn;
            if      (e.Button == MouseButtons.Right ) viewMode = TViewMode.vmZoomOut;            
            else if (e.Button == MouseButtons.Left  ) viewMode = TViewMode.vmZoomIn;
            else if (e.Button == MouseButtons.Middle) viewMode = TViewMode.vmHome;
                

            // Sets the click point before Paint_FPaintBitmap applies the zoom or home.
            ClsRvRasterDLL.CS_RvRaster_Paint_UpdateView_ViewAt(e.X, e.Y);


            Paint_FPaintBitmap(viewMode);
        }
    }
}
