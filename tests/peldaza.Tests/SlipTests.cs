/*
 * Drives the peldaza interpreter in two ways: through a shown Mainform via the Ui helper, checking
 * the turtle and canvas pixels after entered lines, and through a bare graphics object whose
 * drawgraphics returns text for one command at a time. Within a test, calls on the same graphics
 * object build on earlier ones, so definitions come before the lines that use them.
 */
using System.Drawing;
using Xunit;

namespace peldaza.Tests
{
    [Collection("ui")]
    public class SlipTests
    {
        [Fact]
        public void PictureIsDrawnOnlyOnceChosen()
        {
            using (Ui ui = new Ui())
            {
                // Before a picture is chosen, the command only adds this message to the editor,
                // and each entry adds it again.
                Assert.Contains("ic@qr cuxo", ui.Enter("qsvIr 150 180"));
                Assert.Contains("ic@qr cuxo", ui.Enter("qsvIr 150 180"));

                ui.ChoosePicture(Color.Red);
                PointF at = ui.Turtle;

                ui.Enter("qsvIr 150 180");

                // 140 * 90 = 12600 means every pixel of a rectangle inset 5 from the turtle is
                // red.
                Assert.Equal(140 * 90, ui.Count(Color.Red, (int)at.X + 5, (int)at.Y + 5, 140, 90));
                // A strip starting 155 to the right of the turtle holds no red, so the drawing
                // stops short of it.
                Assert.Equal(0, ui.Count(Color.Red, (int)at.X + 155, (int)at.Y, 20, 100));
            }
        }

        [Fact]
        public void PahadaElseAndDrawimageRunOnlyWhatTheyShould()
        {
            using (Ui ui = new Ui())
            {
                PointF s = ui.Turtle;
                // The turtle starts facing up, so rt 90 faces right and fd 60 moves it 60 along X
                // with Y unchanged.
                ui.Enter("pahada 3 2 rt 90 fd 60");
                Assert.Equal(new PointF(s.X + 60, s.Y), ui.Turtle);

                // The false condition runs only lt 90, which turns back to face up without moving.
                ui.Enter("if { 2 > 3 } fd 50 else lt 90");
                Assert.Equal(new PointF(s.X + 60, s.Y), ui.Turtle);
                // The true condition runs fd 50 upward (Y - 50) and skips bk 20.
                ui.Enter("if { 3 > 2 } fd 50 else bk 20");
                Assert.Equal(new PointF(s.X + 60, s.Y - 50), ui.Turtle);

                ui.ChoosePicture(Color.Red);
                PointF at = ui.Turtle;
                ui.Enter("drawimage 150 180 fd 30");
                Assert.Equal(140 * 90, ui.Count(Color.Red, (int)at.X + 5, (int)at.Y + 5, 140, 90));
                // The fd 30 after the drawimage arguments still runs, moving up 30, compared to
                // one decimal place.
                Assert.Equal(at.Y - 30, ui.Turtle.Y, 1);
            }
        }

        [Fact]
        public void NamesAreLookedUpExactly()
        {
            graphics gr = new graphics();
            gr.drawgraphics("function sq : fd 50 EMq");
            gr.drawgraphics("function s : rt 90 EMq");
            // Calling s returns only its own body, not that of sq, which starts with the same
            // letter.
            Assert.Equal("rt 90", gr.drawgraphics("s").Trim());
            Assert.Equal("", gr.drawgraphics("updated s : fd 9 EMq").Trim());

            gr.drawgraphics("var ab");
            gr.drawgraphics("var a");
            gr.drawgraphics("ab = 9");
            gr.drawgraphics("a = 5");
            // With a = 5 also defined, fd ab gives fd 9, not a substituted inside ab.
            Assert.Equal("fd 9", gr.drawgraphics("fd ab"));
        }

        [Fact]
        public void ListIndexIsCheckedAgainstTheNamedList()
        {
            graphics gr = new graphics();
            gr.drawgraphics("list L");
            gr.drawgraphics("list M");
            gr.drawgraphics("list N");
            foreach (string item in new[] { "a", "b", "c" })
            {
                gr.drawgraphics("addlist L " + item);
                gr.addtolist("L", item);
            }
            // Index 2 is the third item added to L.
            Assert.Equal("c", gr.drawgraphics("getlistindex L 2"));
            // M has no items, so index 1 returns this text rather than an item from L.
            Assert.Equal("glqI :sUcI  leI glq ieMfYks  ", gr.drawgraphics("getlistindex M 1"));
        }

        [Fact]
        public void FailedAssignmentKeepsTheOldValue()
        {
            graphics gr = new graphics();
            gr.drawgraphics("var x");
            gr.drawgraphics("x = 5");
            // The incomplete expression returns this text, and fd x still gives fd 5, so x keeps
            // its value.
            Assert.Equal("glqI: glq ivEMjk d` iesqym`l", gr.drawgraphics("x = 5 +"));
            Assert.Equal("fd 5", gr.drawgraphics("fd x"));
        }
    }
}
