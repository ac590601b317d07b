/*
 * Drives the main window through ui the way a person would: entering command lines, calling menu
 * and toolbar handlers by name, and raising mouse events. The tests then check the turtle
 * position, canvas pixels, control state and answer text. Each test opens its own ui in a using
 * block, so the window is disposed at the end of the test. Positions are measured from the
 * turtle's start s; screen Y grows downward, so moving forward along the starting heading lowers
 * Y. The "ui" collection keeps these tests from running at the same time as each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace peldaza.Tests
{
    /// <summary>
    /// One test a job of ../shared/JOBS.md, each through a shown Mainform as a person uses it.
    /// </summary>
    [Collection("ui")]
    public class JobTests
    {
        static readonly Color Black = Color.Black;

        [Fact]
        public void TurtleMovesTurnsAndJumps()
        {
            using (Ui ui = new Ui())
            {
                PointF s = ui.Turtle;
                // rt 90 faces +X and fd 50 goes to X + 50; lt 90 faces the starting heading again,
                // and bk 30 moves 30 down to Y + 30.
                ui.Enter("rt 90 fd 50 lt 90 bk 30");
                Assert.Equal(new PointF(s.X + 50, s.Y + 30), ui.Turtle);
                // Checks the first stroke along the start row, then the bk stroke running down the
                // column at X + 50.
                Assert.True(ui.Count(Black, (int)s.X + 5, (int)s.Y - 1, 40, 3) >= 40);
                Assert.True(ui.Count(Black, (int)s.X + 49, (int)s.Y + 5, 3, 20) >= 20);

                // With the pen up, fd 60 goes from Y + 30 to Y - 30 and leaves that column clear
                // above the start.
                ui.Enter("penup fd 60");
                Assert.Equal(s.Y - 30, ui.Turtle.Y, 1);
                Assert.Equal(0, ui.Count(Black, (int)s.X + 49, (int)s.Y - 25, 3, 20));

                ui.Enter("left top");
                Assert.Equal(new PointF(1, 1), ui.Turtle);
                ui.Enter("center");
                Assert.Equal(s, ui.Turtle);
            }
        }

        [Fact]
        public void ShapesAreDrawnAtTheTurtle()
        {
            using (Ui ui = new Ui())
            {
                int x = (int)ui.Turtle.X, y = (int)ui.Turtle.Y;
                // The outline of radius 40 shows near X + 40, while the 40 by 40 box around the
                // centre stays empty.
                ui.Enter("circle 40");
                Assert.True(ui.Count(Black, x + 38, y - 2, 5, 5) > 0);
                Assert.Equal(0, ui.Count(Black, x - 20, y - 20, 40, 40));

                // The turtle is at X + 100, and the 20 by 20 box around it lies inside the filled
                // radius of 30, so all 400 pixels are black.
                ui.Enter("penup rt 90 fd 100 pendown fillcircle 30");
                Assert.Equal(400, ui.Count(Black, x + 90, y - 10, 20, 20));

                // At X + 200 the rectangle's edge shows at about X + 175, which is 25 left of the
                // turtle; the box from X + 190 to X + 210 inside it stays empty.
                ui.Enter("penup fd 100 pendown rect 50 80");
                Assert.True(ui.Count(Black, x + 174, y - 20, 3, 40) >= 40);
                Assert.Equal(0, ui.Count(Black, x + 190, y - 20, 20, 40));

                // A 40 by 40 box centred at X + 300 is fully covered, and 40 times 40 gives 1600.
                ui.Enter("penup fd 100 pendown fillrect 40 40");
                Assert.Equal(1600, ui.Count(Black, x + 280, y - 20, 40, 40));

                // bk 500 while facing +X puts the turtle at X - 200; the filled pie covers the box
                // below it and nothing above.
                ui.Enter("penup bk 500 pendown fillpie 100 80 30 120");
                Assert.Equal(100, ui.Count(Black, x - 205, y + 15, 10, 10));
                Assert.Equal(0, ui.Count(Black, x - 205, y - 25, 10, 10));

                // bk 150 puts the turtle at X - 350, where only the outline is drawn, so the box
                // just under the turtle stays empty.
                ui.Enter("penup bk 150 pendown drawpie 100 80 30 120");
                Assert.True(ui.Count(Black, x - 352, y + 37, 5, 5) > 0);
                Assert.Equal(0, ui.Count(Black, x - 355, y + 15, 10, 10));

                ui.Enter("drawpie 100 80 30 120 fillpie 100 80 30 120 penup fd 40");
                Assert.Equal(x - 310, ui.Turtle.X, 1);
            }
        }

        [Fact]
        public void ColoursAndBrushChange()
        {
            using (Ui ui = new Ui())
            {
                PointF s = ui.Turtle;
                ui.Enter("pencolor ff0000 fd 50");
                Assert.True(ui.Count(Color.Red, (int)s.X - 1, (int)s.Y - 45, 3, 40) >= 40);

                ui.Enter("bgcolor 00ff00");
                Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), ui.Panel.BackColor.ToArgb());
                ui.Enter("rbgcolor rcolor");
                Assert.NotEqual(Color.FromArgb(0, 255, 0).ToArgb(), ui.Panel.BackColor.ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), ui.Get<Pen>("myPen").Color.ToArgb());

                // After fd 50 the turtle is at Y - 50; brush 1 gives more than one colour in the
                // filled circle, while brush 0 gives a single solid blue.
                ui.Enter("pencolor 0000ff setbrush 1 fillcircle 30");
                Assert.True(Colours(ui, (int)s.X, (int)s.Y - 50).Count > 1);
                ui.Enter("setbrush 0 penup rt 90 fd 100 pendown fillcircle 30");
                Assert.Equal(new[] { Color.Blue.ToArgb() }, Colours(ui, (int)s.X + 100, (int)s.Y - 50));
            }
        }

        /// <summary>
        /// Collects the distinct colours of the canvas bitmap in the 30 by 30 square from x - 15 to
        /// x + 14; its corners are about 21 pixels from the centre, inside a fill of radius 30.
        /// </summary>
        static HashSet<int> Colours(Ui ui, int x, int y)
        {
            HashSet<int> colours = new HashSet<int>();
            for (int i = x - 15; i < x + 15; i++)
                for (int j = y - 15; j < y + 15; j++)
                    colours.Add(ui.Form.canvasbitmap.GetPixel(i, j).ToArgb());
            return colours;
        }

        [Fact]
        public void TextIsWrittenRightOfTheTurtle()
        {
            using (Ui ui = new Ui())
            {
                int x = (int)ui.Turtle.X, y = (int)ui.Turtle.Y;
                // Text shows in the 100 by 30 box running right from the turtle, and not in the
                // same box to its left.
                ui.Enter("drawtext { hello }");
                Assert.True(ui.Count(Black, x, y, 100, 30) > 20);
                Assert.Equal(0, ui.Count(Black, x - 100, y, 100, 30));

                // The line puts a ")" inside braces within a repeat body; the worker must be idle
                // within 400 pumps.
                ui.Enter("repeat 2 ( fd 10 drawtext { hi ) }", false);
                var worker = ui.Get<System.ComponentModel.BackgroundWorker>("backgroundWorker1");
                for (int i = 0; i < 400 && worker.IsBusy; i++)
                    Ui.Pump();
                Assert.False(worker.IsBusy);
            }
        }

        [Fact]
        public void RepeatRunsItsBodyAndNestedBodies()
        {
            using (Ui ui = new Ui())
            {
                PointF s = ui.Turtle;
                // Four sides of 50 bring the turtle back to s; the top, right and bottom sides are
                // checked, at Y - 50, X + 50 and Y.
                ui.Enter("repeat 4 ( fd 50 rt 90 )");
                Assert.Equal(s.X, ui.Turtle.X, 1);
                Assert.Equal(s.Y, ui.Turtle.Y, 1);
                Assert.True(ui.Count(Black, (int)s.X + 5, (int)s.Y - 51, 40, 3) >= 40);
                Assert.True(ui.Count(Black, (int)s.X + 49, (int)s.Y - 45, 3, 40) >= 40);
                Assert.True(ui.Count(Black, (int)s.X + 5, (int)s.Y - 1, 40, 3) >= 40);

                ui.Enter("repeat 2 ( repeat 3 ( fd 10 ) )");
                Assert.Equal(s.Y - 60, ui.Turtle.Y, 1);
            }
        }

        [Fact]
        public void UserFunctionsRunChangeAndShow()
        {
            using (Ui ui = new Ui())
            {
                PointF s = ui.Turtle;
                // Defining sq draws nothing and leaves the turtle at s; only the call draws the
                // square.
                ui.Enter("function sq : repeat 4 ( fd 50 rt 90 ) EMq");
                Assert.Equal(s, ui.Turtle);
                ui.Enter("sq");
                Assert.True(ui.Count(Black, (int)s.X + 49, (int)s.Y - 45, 3, 40) >= 40);

                // updated replaces the body, so the next sq moves 80 up, and show answers with the
                // new body's text.
                ui.Enter("updated sq : fd 80 EMq");
                ui.Enter("sq");
                Assert.Equal(s.Y - 80, ui.Turtle.Y, 1);
                Assert.Contains("E@gy 80", ui.Enter("show sq"));
                ui.Enter("updated sq : fillcircle 20 fillrect 10 10 chart EMq");
                Assert.Contains("mMfl 20 cqurBuj 10 10 c`rt", ui.Enter("show sq"));
            }
        }

        [Fact]
        public void ListsAnswerWithTheirItems()
        {
            using (Ui ui = new Ui())
            {
                // On a fresh window, list L answers with a fixed message.
                Assert.Contains("sUcI iqE`r ho geI hY", ui.Enter("list L"));
                ui.Enter("addlist L 5");
                ui.Enter("addlist L 6");
                Assert.Contains("[ 5 ]  [ 6 ]", ui.Enter("getlist L"));
                Assert.Contains("6", ui.Enter("getlistindex L 1"));
                // addlistindex L 0 7 replaces item 0 rather than inserting, so [5, 6] becomes [7,
                // 6].
                ui.Enter("addlistindex L 0 7");
                Assert.Contains("[ 7 ]  [ 6 ]", ui.Enter("getlist L"));
                ui.Enter("resetlist L");
                Assert.DoesNotContain("[", ui.Enter("getlist L"));
            }
        }

        [Fact]
        public void TimesTableDateAndTimeAreWritten()
        {
            using (Ui ui = new Ui())
            {
                // pahada 2 3 gives three rows starting from 2 * 0, so 2 * 3 is absent.
                string table = ui.Enter("pahada 2 3");
                Assert.Contains("2 * 0 = 0", table);
                Assert.Contains("2 * 1 = 2", table);
                Assert.Contains("2 * 2 = 4", table);
                Assert.DoesNotContain("2 * 3", table);

                Assert.Contains(DateTime.Now.ToString("MM/dd/yyyy"), ui.Enter("date"));
                DateTime before = DateTime.Now;
                string time = ui.Enter("time");
                Assert.True(time.Contains(before.ToString("HH:mm")) || time.Contains(DateTime.Now.ToString("HH:mm")));
            }
        }

        [Fact]
        public void ChartShowsAndChangesItsSeries()
        {
            using (Ui ui = new Ui())
            {
                Chart chart = ui.Get<Chart>("chart1");
                ui.Enter("chart");
                Assert.True(chart.Visible);
                // The new point has the word as its label and the number as its Y value.
                ui.Enter("chartseries apples 30");
                Series series = chart.Series["c`rt"];
                Assert.Equal("apples", series.Points[0].AxisLabel);
                Assert.Equal(30, series.Points[0].YValues[0]);
                ui.Enter("charttype 1");
                Assert.Equal(SeriesChartType.Bar, series.ChartType);
                // After removechart 0 the first point reads 40, not the 30 added above.
                ui.Enter("removechart 0");
                Assert.Equal(40, series.Points[0].YValues[0]);
            }
        }

        [Fact]
        public void ResetClearsAndStopEndsARun()
        {
            using (Ui ui = new Ui())
            {
                PointF s = ui.Turtle;
                ui.Enter("rt 45 fd 100");
                // reset puts the turtle back at s and leaves no black pixel in the 2000 by 2000
                // region; the first toolbar button does the same and also empties listBox1.
                ui.Enter("reset");
                Assert.Equal(s, ui.Turtle);
                Assert.Equal(0, ui.Count(Black, 0, 0, 2000, 2000));

                ui.Enter("fd 100");
                ui.Call("toolStripButton1_Click", null, EventArgs.Empty);
                Assert.Equal(s, ui.Turtle);
                Assert.Equal(0, ui.Count(Black, 0, 0, 2000, 2000));
                Assert.Empty(ui.Get<ListBox>("listBox1").Items);

                // A 500-step run is started, pumped 50 times and then stopped with the second
                // toolbar button; it must finish within 20 seconds of start and leave a message in
                // the editor.
                DateTime start = DateTime.Now;
                ui.Enter("repeat 500 ( fd 100 rt 91 )", false);
                for (int i = 0; i < 50; i++)
                    Ui.Pump();
                ui.Call("toolStripButton2_Click", null, EventArgs.Empty);
                ui.Wait();
                Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(20));
                Assert.Contains("bMd ho irh` hY", ui.Editor.Text);
            }
        }

        [Fact]
        public void PenSizeMenuAndSwatchesChangePenAndCanvas()
        {
            using (Ui ui = new Ui())
            {
                Pen pen = ui.Get<Pen>("myPen");
                // Each item2 click adds 1 and each item3 click takes 1 off, with a floor of 1: the
                // width goes 1, 2, 1, 1.
                ui.Call("toolStripMenuItem2_Click", null, EventArgs.Empty);
                Assert.Equal(2, pen.Width);
                ui.Call("toolStripMenuItem3_Click", null, EventArgs.Empty);
                ui.Call("toolStripMenuItem3_Click", null, EventArgs.Empty);
                Assert.Equal(1, pen.Width);
                ui.Call("maximumToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(32, pen.Width);
                // From the maximum of 32, two more clicks reach only 33, so 33 is the ceiling.
                ui.Call("toolStripMenuItem2_Click", null, EventArgs.Empty);
                ui.Call("toolStripMenuItem2_Click", null, EventArgs.Empty);
                Assert.Equal(33, pen.Width);
                ui.Call("normalToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(1, pen.Width);

                // The 18th picture box in that panel is the swatch whose click turns the canvas
                // red.
                PictureBox swatch = ui.Get<SplitContainer>("splitContainer4").Panel2.Controls.OfType<PictureBox>().ElementAt(17);
                Ui.Raise(swatch, "OnClick", EventArgs.Empty);
                Assert.Equal(Color.Red, ui.Panel.BackColor);
            }
        }

        [Fact]
        public void PencilModesDrawAsTheySay()
        {
            using (Ui ui = new Ui())
            {
                Panel panel = ui.Panel;
                Action<int, int, int, int, int, int> drag = (x0, y0, x1, y1, x2, y2) =>
                {
                    Ui.Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
                    Ui.Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
                    Ui.Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
                };

                drag(100, 50, 150, 100, 200, 50);
                Assert.Equal(0, ui.Count(Black, 0, 0, 2000, 2000));

                ui.Call("regularToolStripMenuItem_Click", null, EventArgs.Empty);
                drag(100, 150, 150, 200, 200, 150);
                // Regular mode leaves pixels near (125, 175), on the segment from the press to the
                // first move, but none near (150, 150), on a straight line from the press to the
                // last point.
                Assert.True(ui.Count(Black, 124, 174, 3, 3) > 0);
                Assert.Equal(0, ui.Count(Black, 148, 149, 5, 3));

                ui.Call("joinedLinesToolStripMenuItem_Click", null, EventArgs.Empty);
                drag(100, 250, 150, 300, 200, 250);
                // Joined lines does draw near (150, 250), on the line from the press at (100, 250)
                // to the last point at (200, 250).
                Assert.True(ui.Count(Black, 148, 249, 5, 3) > 0);

                ui.Call("noPencilToolStripMenuItem_Click", null, EventArgs.Empty);
                drag(300, 50, 350, 100, 400, 50);
                Assert.Equal(0, ui.Count(Black, 290, 40, 120, 70));

                ui.Call("curveToolStripMenuItem_Click", null, EventArgs.Empty);
                int[] xs = { 500, 550, 600, 650 }, ys = { 300, 200, 200, 300 };
                // Nothing shows before any of the four clicks; after the fourth click the curve
                // appears near (575, 225).
                for (int i = 0; i < 4; i++)
                {
                    Assert.Equal(0, ui.Count(Black, 490, 190, 170, 120));
                    Ui.Raise(panel, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, xs[i], ys[i], 0));
                }
                Assert.True(ui.Count(Black, 570, 220, 10, 10) > 0);
            }
        }

        [Fact]
        public void BackgroundModeItemsSetTheLayout()
        {
            using (Ui ui = new Ui())
            {
                ui.Call("stretchToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(ImageLayout.Stretch, ui.Panel.BackgroundImageLayout);
                ui.Call("repeatToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(ImageLayout.Tile, ui.Panel.BackgroundImageLayout);
                ui.Call("centerToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(ImageLayout.Center, ui.Panel.BackgroundImageLayout);

                // If the save handler opens a dialog, this timer sets DialogResult to Cancel on
                // every open form other than the main window after 500 ms, so the call can return.
                Timer cancel = new Timer { Interval = 500 };
                cancel.Tick += (s, e) =>
                {
                    cancel.Stop();
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != ui.Form).ToList())
                        dialog.DialogResult = DialogResult.Cancel;
                };
                cancel.Start();
                ui.Call("saveImageToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(Color.Black.ToArgb(), ui.Get<Pen>("myPen").Color.ToArgb());
            }
        }

        [Fact]
        public void LinesThatBreakARuleAnswerAndDrawNothing()
        {
            using (Ui ui = new Ui())
            {
                // Each bad line answers with its own message; none of them draws anything or adds
                // a listBox1 item.
                Assert.Contains("glqI : km~f - E@gy – leI Ewog", ui.Enter("fd"));
                Assert.Contains("glqI : km~f  E@gy  leI shI", ui.Enter("fd abc"));
                Assert.Contains("glqI : c@kr leI glq isMtYks", ui.Enter("circle 900"));
                Assert.Contains("glqI: km`Nf klmrMg leI 6", ui.Enter("pencolor 12"));
                Assert.Contains("glqI :-ExprB`iSq km~f dI vrqoN", ui.Enter("xyz"));
                Assert.Equal(0, ui.Count(Black, 0, 0, 2000, 2000));
                Assert.Empty(ui.Get<ListBox>("listBox1").Items);
            }
        }

        [Fact]
        public void HighlightAnswersWhetherTheTermOccurs()
        {
            using (hightlight box = new hightlight { Text = "ab cab ab" })
            {
                // The assertions show the third flag as matching case and the fourth as matching
                // whole words: "ca" occurs only inside "cab", so with whole words it is not found.
                Assert.True(box.Highlight("AB", Color.Yellow, false, false));
                Assert.False(box.Highlight("AB", Color.Yellow, true, false));
                Assert.True(box.Highlight("ab", Color.Yellow, true, true));
                Assert.False(box.Highlight("ca", Color.Yellow, false, true));
                Assert.False(box.Highlight("xyz", Color.Yellow, false, false));
            }
        }
    }
}
