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
                Assert.Equal(ui.Panel.ClientSize.Width - 10, ui.Form.canvasbitmap.Width);
                Assert.Equal(ui.Panel.ClientSize.Height - 10, ui.Form.canvasbitmap.Height);
                Assert.False(ui.Get<Chart>("chart1").Visible);
                PointF start = ui.Turtle;

                ui.Enter("fd 100");

                Assert.Equal(start.Y - 100, ui.Turtle.Y, 1);
                Assert.True(ui.Count(Color.Black, (int)start.X - 1, (int)start.Y - 95, 3, 90) > 80);
            }
        }
    }
}
