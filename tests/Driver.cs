using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using RvRasterDLL;
using TestRvRasterDLL;

// The stand-ins keep one view and one image for the process, as the real libraries do.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the real MainForm the way Program.Main makes it. Its handlers and fields are private,
/// so they are reached by reflection here.
/// </summary>
static class Driver
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    public static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rvtests")).FullName;

    static Driver()
    {
        typeof(MainForm).Assembly.GetType("TestRvRasterDLL.ApplicationConfiguration")!.GetMethod("Initialize")!.Invoke(null, null);
    }

    /// <summary>Opens the window from the program's folder, where SampleImage.bmp lies.</summary>
    public static MainForm Start()
    {
        foreach (var setting in new[] { "RVRASTER_OPEN_FILE", "RVRASTER_SAVE_FILE", "RVMEASURE_REPORT_FILE", "RVMEASURE_CAD_FILE" })
            Environment.SetEnvironmentVariable(setting, null);
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        var form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static void Call(this MainForm f, string handler, EventArgs? e = null)
    {
        try { typeof(MainForm).GetMethod(handler, Any)!.Invoke(f, new object[] { f, e ?? EventArgs.Empty }); }
        catch (TargetInvocationException x) { throw x.InnerException!; }
    }

    public static void Mouse(this MainForm f, string handler, MouseButtons button, int x, int y, int delta = 0)
        => f.Call("pictureBox1_" + handler, new MouseEventArgs(button, 1, x, y, delta));

    public static T Get<T>(this MainForm f, string field) => (T)typeof(MainForm).GetField(field, Any)!.GetValue(f)!;

    public static string TextOf(this MainForm f, string control) => f.Get<Control>(control).Text;

    public static Bitmap Canvas(this MainForm f) => f.Get<Bitmap>("FPaintBmp");

    public static Color Pixel(this MainForm f, int x, int y) => f.Canvas().GetPixel(x, y);

    /// <summary>The picture box as its Paint handler draws it; the caller disposes it.</summary>
    public static Bitmap DrawBox(this MainForm f)
    {
        var box = f.Get<PictureBox>("pictureBox1");
        var shown = new Bitmap(box.Width, box.Height);
        using (var g = Graphics.FromImage(shown))
            f.Call("pictureBox1_Paint", new PaintEventArgs(g, new Rectangle(0, 0, box.Width, box.Height)));
        return shown;
    }

    /// <summary>Canvas centre offset by a part of the canvas: (1, -1) lies in the top-right.</summary>
    public static Color Quarter(this MainForm f, int sx, int sy)
        => f.Pixel(f.Canvas().Width / 2 + sx * f.Canvas().Width / 8, f.Canvas().Height / 2 + sy * f.Canvas().Height / 8);

    public static PointF ImageAt(float x, float y)
    {
        float ix = 0, iy = 0;
        ClsRvRasterDLL.Convert_CanvasToImageXY(x, y, ref ix, ref iy);
        return new PointF(ix, iy);
    }

    public static PointF CentreOnImage(this MainForm f) => ImageAt(f.Canvas().Width / 2f, f.Canvas().Height / 2f);

    /// <summary>Canvas pixels per image pixel, read through the inverse mapping (no rotation).</summary>
    public static float Scale(this MainForm f)
        => 100 / (ImageAt(f.Canvas().Width / 2 + 100, 0).X - ImageAt(f.Canvas().Width / 2, 0).X);

    /// <summary>Fills the canvas so that a test can see whether the window painted it again.</summary>
    public static void Mark(this MainForm f) => f.Clear_Bitmap(f.Canvas(), Color.Magenta);

    public static bool Repainted(this MainForm f) => f.Pixel(f.Canvas().Width / 2, f.Canvas().Height / 2).ToArgb() != Color.Magenta.ToArgb();

    /// <summary>Runs act and closes each message box it shows from a WinForms Timer; returns their texts.</summary>
    public static List<string> Messages(Action act)
    {
        var texts = new List<string>();
        using var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().ToArray().Where(o => !(o is MainForm)))
            {
                texts.Add((string)box.GetType().GetField("msgbox_text", Any)!.GetValue(box)!);
                box.Close();
            }
        };
        timer.Start();
        act();
        return texts;
    }

    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int fd2);
    [DllImport("libc")] static extern int open(string path, int flags, int mode);
    [DllImport("libc")] static extern int close(int fd);

    /// <summary>Runs act with the process's standard output in a file; returns what was printed.</summary>
    public static string Stdout(Action act)
    {
        string path = Path.Combine(Dir, "stdout.txt");
        int saved = dup(1), file = open(path, 577 /* O_WRONLY | O_CREAT | O_TRUNC */, 420);
        dup2(file, 1);
        try { act(); }
        finally { dup2(saved, 1); close(file); close(saved); }
        return File.ReadAllText(path);
    }

    /// <summary>Writes a BMP of 8 (grey table), 24 or 32 bits and returns its path.</summary>
    public static string Bmp(string name, int w, int h, int bits, bool topDown, Func<int, int, Color> pixel)
    {
        int rowBytes = (w * bits / 8 + 3) & ~3, table = bits == 8 ? 1024 : 0;
        var data = new byte[54 + table + rowBytes * h];
        void Put(int at, int value) => BitConverter.GetBytes(value).CopyTo(data, at);
        data[0] = (byte)'B'; data[1] = (byte)'M';
        Put(2, data.Length); Put(10, 54 + table); Put(14, 40); Put(18, w); Put(22, topDown ? -h : h);
        data[26] = 1; data[28] = (byte)bits;
        for (int i = 0; i < table; i++) data[54 + i] = (byte)(i % 4 == 3 ? 0 : i / 4);
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
            {
                int at = 54 + table + (topDown ? y : h - 1 - y) * rowBytes + x * bits / 8;
                Color c = pixel(x, y);
                if (bits == 8) data[at] = c.R;
                else { data[at] = c.B; data[at + 1] = c.G; data[at + 2] = c.R; }
            }
        string path = Path.Combine(Dir, name);
        File.WriteAllBytes(path, data);
        return path;
    }

    /// <summary>40 x 30, 24-bit: red top-left, lime top-right, blue bottom-left, yellow bottom-right.</summary>
    public static string Quad24() => Bmp("quad24.bmp", 40, 30, 24, false,
        (x, y) => y < 15 ? (x < 20 ? Color.Red : Color.Lime) : (x < 20 ? Color.Blue : Color.Yellow));

    public static void Open(this MainForm f, string path)
    {
        Environment.SetEnvironmentVariable("RVRASTER_OPEN_FILE", path);
        f.Call("btnLoadBmp_Click");
    }

    public static bool Same(Color a, Color b) => a.ToArgb() == b.ToArgb();
}
