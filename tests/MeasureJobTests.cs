/*
 * Each test starts a new MainForm through Driver, calls one private menu handler by reflection and
 * checks what it leaves behind: the selected side tab, a repaint of the canvas, message-box texts,
 * files written, or shell-open lines. Repaints are detected by filling the canvas magenta with
 * Mark before the call and reading the centre pixel with Repainted after it. File paths come from
 * environment variables, and clearing a variable behaves as a cancelled dialog. Driver.Messages
 * closes any boxes the handler shows, and Driver.Stdout captures standard output, so each call
 * returns within the test.
 */
using System.IO;

public class MeasureJobTests
{
    [Fact]
    public void TabsAndTopMenus_SelectTheMode_MeasureTabPaintsWithTheView_SolidRoiRepaints()
    {
        // Start clears the file variables and shows a fresh window on the sample image, and the
        // using disposes it afterwards, so each test starts from the same state.
        using var f = Driver.Start();
        var tabs = f.Get<TabControl>("tcSideMain");
        // Marking just before the handler means a repaint can only come from that handler.
        f.Mark();
        f.Call("rvMeasureDLLToolStripMenuItem_Click");
        // The measure menu must select tab 2, redraw the canvas and leave a non-zero view handle
        // in pActRastView.
        Assert.Equal(2, tabs.SelectedIndex);
        Assert.True(f.Repainted());
        Assert.NotEqual(IntPtr.Zero, f.Get<IntPtr>("pActRastView"));
        f.Mark();
        // Setting Checked raises the box's change event at once, so the repaint can be checked
        // without pumping messages.
        f.Get<CheckBox>("ckbxRoiSolidMask").Checked = true;
        Assert.True(f.Repainted());
        // The other two menus select tabs 1 and 0, so all three tab selections are checked in
        // turn.
        f.Call("renroTiaToolStripMenuItem_Click");
        Assert.Equal(1, tabs.SelectedIndex);
        f.Call("rvRasterDLLToolStripMenuItem_Click");
        Assert.Equal(0, tabs.SelectedIndex);
    }

    [Fact]
    public void AoiAndMeasureSettingDialogs_RepaintOnSuccess()
    {
        using var f = Driver.Start();
        // Both settings dialogs are run in one loop, and the handler name is passed as the
        // assertion message so a failure names the menu item.
        foreach (string item in new[] { "dalsaVexDialogSettingToolStripMenuItem_Click", "rvMeasureDialogSettingToolStripMenuItem_Click_1" })
        {
            f.Mark();
            f.Call(item);
            Assert.True(f.Repainted(), item);
        }
    }

    [Fact]
    public void MeasureFormulas_ListsTheResults()
    {
        using var f = Driver.Start();
        f.Mark();
        // With no measurements taken, the report box holds only its heading and two newlines.
        Assert.Equal(new[] { "Measure Reports\n\n" }, Driver.Messages(() => f.Call("measureFormulasToolStripMenuItem_Click")));
        Assert.True(f.Repainted());
    }

    [Fact]
    public void ClearMeasureValues_Repaints()
    {
        using var f = Driver.Start();
        f.Mark();
        f.Call("clearMeasureValuesToolStripMenuItem_Click");
        Assert.True(f.Repainted());
    }

    [Fact]
    public void SaveMeasureReport_WritesTheFileAndOpensIt_CancelShowsNothing()
    {
        using var f = Driver.Start();
        string report = Path.Combine(Driver.Dir, "report.csv");
        File.Delete(report);
        // The variable joins the folder and name with a backslash, while the expected message and
        // file use the Path.Combine form, so the handler must turn the backslash into the platform
        // separator.
        Environment.SetEnvironmentVariable("RVMEASURE_REPORT_FILE", Driver.Dir + "\\report.csv");
        string[]? texts = null;
        // Stdout wraps Messages, so the one call yields both the box text and the shell-open line
        // printed to standard output.
        string shell = Driver.Stdout(() => texts = Driver.Messages(() => f.Call("saveMeasureReportToolStripMenuItem_Click")).ToArray());
        Assert.Equal(new[] { "File Saved " + report + "." }, texts);
        Assert.True(File.Exists(report));
        Assert.Equal("ShellExecute open " + report + "\n", shell);

        // With the variable cleared the save acts as cancelled: it shows no box and prints no
        // shell line.
        Environment.SetEnvironmentVariable("RVMEASURE_REPORT_FILE", null);
        Assert.Equal("", Driver.Stdout(() => texts = Driver.Messages(() => f.Call("saveMeasureReportToolStripMenuItem_Click")).ToArray()));
        Assert.Empty(texts);
    }

    [Fact]
    public void SaveCADFile_WritesAGerberFileAndOpensIt()
    {
        using var f = Driver.Start();
        string cad = Path.Combine(Driver.Dir, "measure.gbr");
        Environment.SetEnvironmentVariable("RVMEASURE_CAD_FILE", cad);
        string[]? texts = null;
        string shell = Driver.Stdout(() => texts = Driver.Messages(() => f.Call("saveCADFileToolStripMenuItem_Click")).ToArray());
        Assert.Equal(new[] { "File Saved " + cad + "." }, texts);
        // M02* is the Gerber end-of-file code, so the written file must end with it followed by a
        // newline.
        Assert.EndsWith("M02*\n", File.ReadAllText(cad));
        Assert.Equal("ShellExecute open " + cad + "\n", shell);
    }

    [Fact]
    public void MeasureDataNamesAndFormulaNames_AreListed()
    {
        using var f = Driver.Start();
        Assert.Equal(new[] { "Measure Data Names\n\n" }, Driver.Messages(() => f.Call("getMeasureNamesToolStripMenuItem_Click")));
        Assert.Equal(new[] { "Measure Formula Names\n\n" }, Driver.Messages(() => f.Call("getMeasureFormulasToolStripMenuItem_Click")));
    }

    [Fact]
    public void MeasureDLLInfo_ShowsTheLibrarysText()
    {
        using var f = Driver.Start();
        // Assert.Single fails unless exactly one box was shown, and returns that box's text for
        // the prefix check.
        Assert.StartsWith("RvMeasureDLL stand-in", Assert.Single(Driver.Messages(() => f.Call("getDLLInfoToolStripMenuItem1_Click"))));
    }

    [Fact]
    public void VideoDemos_OpenTheirLinksThroughTheShell()
    {
        using var f = Driver.Start();
        // Each of the three demo menus prints one shell-open line, and the expected text fixes
        // their order.
        string shell = Driver.Stdout(() =>
        {
            f.Call("videoDemoToolStripMenuItem_Click");
            f.Call("videoDemoToolStripMenuItem1_Click");
            f.Call("youtubeVideoDemoToolStripMenuItem_Click");
        });
        Assert.Equal("ShellExecute open https://videos.example/playlist?list=raster-demo\n"
            + "ShellExecute open https://videos.example/playlist?list=aoi-demo\n"
            + "ShellExecute open https://videos.example/playlist?list=measure-demo\n", shell);
    }
}
