/*
 * Opens Mainform and checks its starting layout, then that an entered fd moves the turtle and
 * draws a black line, and that Enter on an earlier editor line copies it to the last line for
 * rerunning.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace peldaza.Tests
{
    [Collection("ui")]
    public class StartTests
    {
        [Fact]
        public void FormLoadsAndEnteredLineDraws()
        {
            using (Ui ui = new Ui())
            {
                // The canvas is 10 pixels smaller than the panel's client area in each direction.
                Assert.Equal(ui.Panel.ClientSize.Width - 10, ui.Form.canvasbitmap.Width);
                Assert.Equal(ui.Panel.ClientSize.Height - 10, ui.Form.canvasbitmap.Height);
                Assert.False(ui.Get<Chart>("chart1").Visible);
                PointF start = ui.Turtle;

                ui.Enter("fd 100");

                Assert.Equal(start.Y - 100, ui.Turtle.Y, 1);
                // More than 80 of the 270 pixels in a 3-wide strip along the path, stopping 5
                // short of each end, are black.
                Assert.True(ui.Count(Color.Black, (int)start.X - 1, (int)start.Y - 95, 3, 90) > 80);

                // Enter on an earlier line copies it to the last line, where the next Enter runs it.
                ui.Enter("rt 180");
                RichTextBox editor = ui.Editor;
                editor.Select(editor.GetFirstCharIndexFromLine(System.Array.IndexOf(editor.Lines, "fd 100")) + "fd 100".Length, 0);
                ui.PressEnter();
                Assert.Equal("fd 100", editor.Lines[editor.Lines.Length - 1]);
                ui.Enter("");
                // After rt 180 the rerun fd 100 moves back down, returning Y to its start.
                Assert.Equal(start.Y, ui.Turtle.Y, 1);
            }
        }
    }
}
