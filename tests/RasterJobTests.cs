/*
 * These tests exercise the image-viewing side of MainForm: loading and saving BMP files, the zoom,
 * pan and rotate buttons, mouse drags, clicks and the wheel, stretch drawing and resizing.
 * Positions are read through Driver's inverse mapping. CentreOnImage gives the image point under
 * the canvas centre, and Scale gives canvas pixels per image pixel, so each zoom or pan step shows
 * up as a change in these two values. Colours are sampled on the rendered canvas at
 * eighth-of-canvas offsets from the centre, on the four-colour 40 x 30 picture from Quad24 or on
 * grey BMPs written by Driver.Bmp.
 */
using System.IO;
using System.Linq;

public class RasterJobTests
{
    [Fact]
    public void Start_ShowsTheSampleImageFitted()
    {
        using var f = Driver.Start();
        // The sample is 200 x 150 at 24 bits, so its stride is 200 * 3 = 600 bytes, already a
        // multiple of four.
        Assert.Equal("200", f.TextOf("tbImgW"));
        Assert.Equal("150", f.TextOf("tbImgH"));
        Assert.Equal("600", f.TextOf("tbStride"));
        Assert.Equal("24", f.TextOf("tbBitPerPxl"));
        // The title ends with the relative path that was opened from the program folder, which
        // Start makes the current directory.
        Assert.EndsWith(" - .\\SampleImage.bmp", f.Text);
        // the sample's centre pixel (100, 75) lies at the canvas centre
        Assert.True(Driver.Same(Color.FromArgb(127, 127, 160), f.Pixel(f.Canvas().Width / 2, f.Canvas().Height / 2)));
        // Fitting takes the smaller of the width and height ratios so the whole image shows; for
        // example, a 400 x 200 canvas gives min(2, 1.33) = 1.33.
        Assert.Equal(Math.Min(f.Canvas().Width / 200f, f.Canvas().Height / 150f), f.Scale(), 3);
    }

    [Fact]
    public void LoadImage_Reads24And8BitFiles_AndCancelChangesNothing()
    {
        using var f = Driver.Start();
        string quad = Driver.Quad24();
        f.Open(quad);
        // A 40-pixel row at 3 bytes per pixel is 120 bytes, a multiple of four, so no padding is
        // added.
        Assert.Equal(new[] { "40", "30", "120", "24" }, new[] { "tbImgW", "tbImgH", "tbStride", "tbBitPerPxl" }.Select(f.TextOf));
        Assert.EndsWith(" - " + quad, f.Text);
        // Quarter(-1, -1) samples an eighth of the canvas up and left of the centre, which falls
        // in the red quarter when the image is fitted and unrotated.
        Assert.True(Driver.Same(Color.Red, f.Quarter(-1, -1)));
        Assert.True(Driver.Same(Color.Yellow, f.Quarter(1, 1)));

        // 8-bit mono, stored top-down, through the menu
        Environment.SetEnvironmentVariable("RVRASTER_OPEN_FILE", Driver.Bmp("grey8.bmp", 30, 20, 8, true, (x, y) => Color.FromArgb(y < 10 ? 40 : 200, 0, 0)));
        f.Call("loadImageToolStripMenuItem_Click");
        // A 30-pixel row of one byte each is 30 bytes, padded to 32 to reach a four-byte boundary.
        Assert.Equal(new[] { "30", "20", "32", "8" }, new[] { "tbImgW", "tbImgH", "tbStride", "tbBitPerPxl" }.Select(f.TextOf));
        // Dark above the centre and light below shows that the negative height, which marks a
        // top-down file, was honoured.
        Assert.True(Driver.Same(Color.FromArgb(40, 40, 40), f.Quarter(0, -1)));
        Assert.True(Driver.Same(Color.FromArgb(200, 200, 200), f.Quarter(0, 1)));

        // no file chosen: the dialog was cancelled
        Environment.SetEnvironmentVariable("RVRASTER_OPEN_FILE", null);
        string title = f.Text;
        // With no path set, nothing loads, so the size and title keep the 8-bit image's values.
        f.Call("btnLoadBmp_Click");
        Assert.Equal("30", f.TextOf("tbImgW"));
        Assert.Equal(title, f.Text);

        // a file that is not a BMP is refused
        File.WriteAllText(Path.Combine(Driver.Dir, "not.bmp"), "text");
        // A text file with a .bmp name is refused, and the title stays unchanged.
        f.Open(Path.Combine(Driver.Dir, "not.bmp"));
        Assert.Equal(title, f.Text);
    }

    [Fact]
    public void SaveImage_WritesTheBmpThatLoadedWithABackslashedName()
    {
        using var f = Driver.Start();
        string grey = Driver.Bmp("save8.bmp", 30, 20, 8, false, (x, y) => Color.FromArgb(x * 8, 0, 0));
        f.Open(grey);
        string saved = Path.Combine(Driver.Dir, "saved.bmp");
        File.Delete(saved);
        Environment.SetEnvironmentVariable("RVRASTER_SAVE_FILE", Driver.Dir + "\\saved.bmp");
        Assert.Equal(new[] { "File Saved " + saved + "." }, Driver.Messages(() => f.Call("saveImageToolStripMenuItem_Click")));
        // same size, depth, grey table and pixels
        Assert.Equal(File.ReadAllBytes(grey).Skip(18).Take(12), File.ReadAllBytes(saved).Skip(18).Take(12));
        Assert.Equal(File.ReadAllBytes(grey).Skip(54), File.ReadAllBytes(saved).Skip(54));

        Environment.SetEnvironmentVariable("RVRASTER_SAVE_FILE", null);
        // With no save path, the toolbar button writes nothing and shows no box.
        Assert.Empty(Driver.Messages(() => f.Call("btnSave_Click")));
    }

    [Fact]
    public void HomeZoomInZoomOut_StepTheScale()
    {
        using var f = Driver.Start();
        float home = f.Scale();
        f.Call("btnViewZoomIn_Click");
        // Each zoom step multiplies or divides the scale by 1.5, so one step in and two steps out
        // leave home / 1.5.
        Assert.Equal(home * 1.5f, f.Scale(), 3);
        f.Call("btnViewZoomOut_Click");
        f.Call("btnViewZoomOut_Click");
        Assert.Equal(home / 1.5f, f.Scale(), 3);
        f.Call("btnViewRight_Click_1");
        // Home resets the pan as well as the scale, so after a pan right the centre returns to the
        // image centre (100, 75).
        f.Call("btnViewHome_Click");
        Assert.Equal(home, f.Scale(), 3);
        Assert.Equal(new PointF(100, 75), f.CentreOnImage());
    }

    [Fact]
    public void PanButtons_MoveTheViewByAQuarterOfTheCanvas()
    {
        using var f = Driver.Start();
        // A pan moves a quarter of the canvas, converted to image pixels by dividing by the scale;
        // for example, a 400-pixel wide canvas at scale 2 gives 50 image pixels.
        float step = f.Canvas().Width / 4f / f.Scale(), rise = f.Canvas().Height / 4f / f.Scale();
        f.Call("btnViewLeft_Click");
        Assert.Equal(100 - step, f.CentreOnImage().X, 3);
        f.Call("btnViewRight_Click_1");
        f.Call("btnViewRight_Click_1");
        Assert.Equal(100 + step, f.CentreOnImage().X, 3);
        f.Call("btnViewUp_Click");
        Assert.Equal(75 - rise, f.CentreOnImage().Y, 3);
        f.Call("btnViewDown_Click");
        f.Call("btnViewDown_Click");
        Assert.Equal(75 + rise, f.CentreOnImage().Y, 3);
        Assert.True(f.Repainted());
    }

    [Fact]
    public void Rotate_TurnsTheViewClockwiseInSteps()
    {
        using var f = Driver.Start();
        f.Open(Driver.Quad24());
        var labels = new string[4];
        for (int i = 0; i < 4; i++)
        {
            f.Call("btnRotView_Click");
            labels[i] = f.TextOf("lblViewDeg");
            if (i == 0) // red, the image's top-left quarter, now lies top-right; yellow bottom-left
            {
                Assert.True(Driver.Same(Color.Red, f.Quarter(1, -1)));
                Assert.True(Driver.Same(Color.Yellow, f.Quarter(-1, 1)));
            }
        }
        // The label wraps from 270 back to 0, and after four turns the red quarter is back at the
        // top left.
        Assert.Equal(new[] { "90", "180", "270", "0" }, labels);
        Assert.True(Driver.Same(Color.Red, f.Quarter(-1, -1)));
    }

    [Fact]
    public void Stretch_DrawsTheCanvasToTheBoxWidth()
    {
        using var f = Driver.Start();
        f.Open(Driver.Quad24());
        f.Call("btnViewZoomIn_Click"); // the image now covers the whole canvas
        var box = f.Get<PictureBox>("pictureBox1");
        Color DrawnAt(int x, int y)
        {
            using var shown = f.DrawBox();
            return shown.GetPixel(x, y);
        }
        // Unstretched, a pixel just inside the box's right edge shows the image's lime top-right
        // quarter.
        Assert.True(Driver.Same(Color.Lime, DrawnAt(box.Width - 3, 10)));
        f.Get<CheckBox>("ckbxStretchDraw").Checked = true;
        // stretched to the box width less the padding, the right edge is the box's own colour
        Assert.True(Driver.Same(box.BackColor, DrawnAt(box.Width - 3, 10)));
        // The top left still shows red, so stretching moved only the right edge.
        Assert.True(Driver.Same(Color.Red, DrawnAt(20, 20)));
    }

    [Fact]
    public void Resize_RepaintsAtTheNewSize()
    {
        using var f = Driver.Start();
        // Resizing the box rebuilds the canvas at the new size and refits the sample, whose centre
        // colour lands on the new centre (150, 100).
        f.Get<PictureBox>("pictureBox1").Size = new Size(300, 200);
        Assert.Equal(new Size(300, 200), f.Canvas().Size);
        Assert.True(Driver.Same(Color.FromArgb(127, 127, 160), f.Pixel(150, 100)));
    }

    [Fact]
    public void MouseMove_ShowsTheImagePixelUnderTheCursor_RotatedToo()
    {
        using var f = Driver.Start();
        int cx = f.Canvas().Width / 2, cy = f.Canvas().Height / 2;
        // dx and dy are the cursor's offsets from the canvas centre. Divided by the scale and
        // added to the image centre (100, 75), they give the expected status text, formatted to
        // one decimal.
        float s = f.Scale(), dx = cx + 50 - f.Canvas().Width / 2f, dy = cy + 20 - f.Canvas().Height / 2f;
        f.Mouse("MouseMove", MouseButtons.None, cx + 50, cy + 20);
        Assert.Equal(string.Format("Img({0},{1})", (100 + dx / s).ToString("#0.0"), (75 + dy / s).ToString("#0.0")), f.Get<ToolStripStatusLabel>("stsLbl0").Text);
        f.Call("btnRotView_Click");
        f.Mouse("MouseMove", MouseButtons.None, cx + 50, cy + 20);
        // 90 degrees clockwise: right on the canvas is down in the image, down is left
        Assert.Equal(string.Format("Img({0},{1})", (100 + dy / s).ToString("#0.0"), (75 - dx / s).ToString("#0.0")), f.Get<ToolStripStatusLabel>("stsLbl0").Text);
        // Three more turns bring the view back to 0 degrees.
        for (int i = 0; i < 3; i++) f.Call("btnRotView_Click");
    }

    [Fact]
    public void RightDrag_PansInStepsOver30Pixels_AndReleaseRendersThroughTheCallback()
    {
        using var f = Driver.Start();
        int cx = f.Canvas().Width / 2, cy = f.Canvas().Height / 2;
        float s = f.Scale();
        f.Mouse("MouseDown", MouseButtons.Right, cx, cy);
        // A move of exactly 30 pixels does not pan yet, so the centre stays where it was.
        f.Mouse("MouseMove", MouseButtons.Right, cx + 30, cy);
        Assert.Equal(new PointF(100, 75), f.CentreOnImage());
        // Past the threshold the whole offset (40, -5) is applied, divided by the scale, so the
        // image centre moves opposite to the mouse: x falls by 40 / s and y rises by 5 / s.
        f.Mouse("MouseMove", MouseButtons.Right, cx + 40, cy - 5);
        Assert.Equal(100 - 40 / s, f.CentreOnImage().X, 3); // the image follows the mouse
        Assert.Equal(75 + 5 / s, f.CentreOnImage().Y, 3);
        f.Mark();
        f.Mouse("MouseUp", MouseButtons.Right, cx + 40, cy - 5);
        Assert.True(f.Repainted());
        // a release with no pan does not render
        f.Mouse("MouseDown", MouseButtons.Right, cx, cy);
        // Marking after the press means only the release could repaint.
        f.Mark();
        f.Mouse("MouseUp", MouseButtons.Right, cx, cy);
        Assert.False(f.Repainted());
    }

    [Fact]
    public void LeftDrag_DrawsTheRedFrameAndZoomsToIt_AFlatFrameIsRefused()
    {
        using var f = Driver.Start();
        int x0 = 40, y0 = 30, x1 = 140, y1 = 110;
        // The image points under the frame corners are read before the zoom changes the mapping.
        PointF a = Driver.ImageAt(x0, y0), b = Driver.ImageAt(x1, y1);
        f.Mouse("MouseDown", MouseButtons.Left, x0, y0);
        f.Mouse("MouseMove", MouseButtons.Left, x1, y1);
        using (var shown = f.DrawBox())
        {
            // The left edge at x0 and the bottom edge at y1 must be red, sampled part way along
            // each.
            Assert.True(Driver.Same(Color.Red, shown.GetPixel(x0, 70)));
            Assert.True(Driver.Same(Color.Red, shown.GetPixel(90, y1)));
        }
        f.Mouse("MouseUp", MouseButtons.Left, x1, y1);
        PointF centre = f.CentreOnImage();
        // The new centre is the midpoint of the corners truncated to whole image pixels; for
        // example, x values 12.7 and 62.3 give (12 + 62) / 2 = 37.
        Assert.Equal(((int)a.X + (int)b.X) / 2f, centre.X, 3);
        Assert.Equal(((int)a.Y + (int)b.Y) / 2f, centre.Y, 3);
        float zoomed = f.Scale();
        // The zoom fits the truncated frame, taking the smaller of canvas width over frame width
        // and canvas height over frame height.
        Assert.Equal(Math.Min(f.Canvas().Width / (float)((int)b.X - (int)a.X), f.Canvas().Height / (float)((int)b.Y - (int)a.Y)), zoomed, 3);

        f.Mouse("MouseDown", MouseButtons.Left, x0, y0);
        // A frame with zero height is refused, so the scale and centre stay as they were.
        f.Mouse("MouseUp", MouseButtons.Left, x0 + 60, y0);
        Assert.Equal(zoomed, f.Scale());
        Assert.Equal(centre, f.CentreOnImage());
    }

    [Fact]
    public void Click_LeftZoomsInAtThePoint_RightZoomsOut_MiddleGoesHome()
    {
        using var f = Driver.Start();
        float home = f.Scale();
        PointF at = Driver.ImageAt(60, 50);
        // MouseDown records the press point that MouseClick compares the release against.
        f.Mouse("MouseDown", MouseButtons.Left, 60, 50);
        f.Mouse("MouseClick", MouseButtons.Left, 60, 50);
        // A left click centres the clicked image point and zooms in one step.
        Assert.Equal(at, f.CentreOnImage());
        Assert.Equal(home * 1.5f, f.Scale(), 3);
        f.Mouse("MouseDown", MouseButtons.Right, 60, 50);
        f.Mouse("MouseClick", MouseButtons.Right, 60, 50);
        Assert.Equal(home, f.Scale(), 3);
        f.Mouse("MouseDown", MouseButtons.Middle, 60, 50);
        f.Mouse("MouseClick", MouseButtons.Middle, 60, 50);
        Assert.Equal(new PointF(100, 75), f.CentreOnImage());
        // a release far from the press is a drag, not a click
        f.Mouse("MouseDown", MouseButtons.Left, 60, 50);
        // Releasing 40 pixels from the press counts as a drag, so no zoom happens and the scale
        // stays at home.
        f.Mouse("MouseClick", MouseButtons.Left, 100, 50);
        Assert.Equal(home, f.Scale(), 3);
    }

    [Fact]
    public void MouseWheel_ZoomsByTheSignOfTheDelta()
    {
        using var f = Driver.Start();
        float home = f.Scale();
        // Only the sign of the delta counts: +120 zooms in one step and each -120 zooms out one
        // step.
        f.Mouse("MouseWheel", MouseButtons.None, 10, 10, 120);
        Assert.Equal(home * 1.5f, f.Scale(), 3);
        f.Mouse("MouseWheel", MouseButtons.None, 10, 10, -120);
        f.Mouse("MouseWheel", MouseButtons.None, 10, 10, -120);
        Assert.Equal(home / 1.5f, f.Scale(), 3);
    }

    [Fact]
    public void RasterDialogSettings_Repaints()
    {
        using var f = Driver.Start();
        f.Mark();
        f.Call("rvRasterDialogSettingsToolStripMenuItem_Click");
        Assert.True(f.Repainted());
        // The settings handler must also leave a non-zero handle in pActImgPrcSetting.
        Assert.NotEqual(IntPtr.Zero, f.Get<IntPtr>("pActImgPrcSetting"));
    }

    [Fact]
    public void RasterDLLInfo_ShowsTheLibrarysText()
    {
        using var f = Driver.Start();
        var texts = Driver.Messages(() => f.Call("getDLLInfoToolStripMenuItem_Click"));
        // Exactly one box is shown, and its text starts with the library's information.
        Assert.StartsWith("RvRasterDLL stand-in", Assert.Single(texts));
    }

    [Fact]
    public void Loading_MovesTheProgressBarTo100()
    {
        using var f = Driver.Start();
        var bar = f.Get<ToolStripProgressBar>("stsPrg1");
        // The bar is reset first, so a value of 100 can only come from this load.
        bar.Value = 0;
        f.Open(Driver.Quad24());
        Assert.Equal(100, bar.Value);
    }
}
