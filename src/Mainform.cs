/*
 * Runs a small turtle-graphics language typed into richTextBox1. Pressing Return on the last line
 * takes that line, passes it to gr.drawgraphics, and, if no error or result comes back, starts
 * backgroundWorker1 with the returned text. On the worker thread, drawgraphics splits the text
 * into tokens and dispatches each keyword (English or its alternate form). Moves update the shared
 * static position start_x/start_y and the heading my_angle, and drawing calls reach the UI thread
 * through Invoke. Strokes go into canvasbitmap, while drawturtles rebuilds a small marker in the
 * separate turtle bitmap; panel2_Paint_1 paints the two in that order. Mainform_Load must run
 * first, because it creates both bitmaps and the canvas bounds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;

namespace peldaza
{
    public partial class Mainform : Form
    {
        /// <summary>
        /// Index of the Points slot the next mouse click fills. panel2_MouseClick sets it back to 0
        /// once it has passed 3, so the four slots are reused in turn.
        /// </summary>
        int NextPoint = 0;
        /// <summary>
        /// Mouse position captured by panel2_MouseDown. In "Line" pencil mode every drag step draws
        /// from here to the pointer, so the strokes fan out from the press point.
        /// </summary>
        int posX;
        int posY;
        /// <summary>
        /// Four Bezier control points gathered from clicks on panel2 and read by panel2_MouseClick
        /// in "Curve" mode.
        /// </summary>
        private PointF[] Points = new PointF[4];
        /// <summary>
        /// Delegate types used with Control.Invoke, so the background worker can run methods on the
        /// UI thread. Each matches the signature of its targets: for example, myDelegatepie serves
        /// drawpie and fillpie, and myDelegaterect serves drawrect, fillrect and drawtable.
        /// </summary>
        public delegate void myDelegate(String text);
        public delegate void myDelegatechangechart(string series, string value);
        public delegate void myDelegatechart();
        public delegate void myDelegatecharttype(double chartnumber);
        public delegate void myDelegatef(float size);
        public delegate void myDelegateimage(string path, int width, int height);
        public delegate void myDelegatepie(float a, float b, float c, float d);
        public delegate void myDelegaterect(float width, float height);
        public delegate void myDelegatex(Color color);

        /// <summary>
        /// Set by drawtable, timer and dater to the message they append when writing to the editor
        /// fails.
        /// </summary>
        public string error;

        /// <summary>
        /// Text after the editor's final line break, kept current by formatrichTextBox1. The Return
        /// handler takes it as the command to run.
        /// </summary>
        public string lastline;
        /// <summary>
        /// Text of the line holding the caret. Return on an earlier line appends it at the end of
        /// the editor, which copies an old command down to the last line.
        /// </summary>
        public string lineText;
        /// <summary>
        /// Font for canvas text drawn by drawtext; it is separate from the editor font, and
        /// drawingFontToolStripMenuItem_Click can replace it.
        /// </summary>
        public Font font;
        public Font labelfont;
        /// <summary>
        /// Bitmap holding all drawing so far. Turtle commands and mouse pencil modes draw into it,
        /// and panel2_Paint_1 paints it under the marker. intial replaces it with a blank bitmap,
        /// so reset erases everything drawn before.
        /// </summary>
        public Bitmap canvasbitmap;
        /// <summary>
        /// Overlay holding only the turtle marker. drawturtles creates a new one on every call, so
        /// the previous marker disappears instead of leaving a trail.
        /// </summary>
        public Bitmap turtle;
        /// <summary>
        /// Image placed by the drawimage command. It starts as the logo resource and is replaced by
        /// the picture menu items; drawimage also overwrites it with its own resized copy.
        /// </summary>
        public Image mainimage;
       
        /// <summary>
        /// Lock held by the worker around each pause-and-Invoke pair in drawgraphics, fd and bk.
        /// </summary>
        private Object _locker = new Object();
        /// <summary>
        /// Source of the random turn of 161 to 229 degrees that fd and bk make when a move is cut
        /// short at the canvas edge.
        /// </summary>
        private Random rand = new Random();
        /// <summary>
        /// Tokens of the command line drawgraphics is running; repeatblock reads them too. A nested
        /// drawgraphics call replaces this array, which is why repeatblock builds its body and tail
        /// strings before making any such call.
        /// </summary>
        private string[] splitlinex;
        /// <summary>
        /// Tokens of the fixed marker script that drawturtles walks.
        /// </summary>
        private string[] splitlineturtle;
        /// <summary>
        /// Static generator behind GetRandomHexNumber, which supplies random pen, brush and
        /// background colors.
        /// </summary>
        private static Random random = new Random();
        /// <summary>
        /// Freehand stroke points: old is the last drawn point (set on mouse down and after each
        /// segment), and current is the latest pointer position.
        /// </summary>
        public Point current;
        public  Point old;
        /// <summary>
        /// Length of the latest move, shared by fd, bk and the marker routines. drawturtles
        /// overwrites it on every call.
        /// </summary>
        private static float my_length = 0;
        /// <summary>
        /// Turn angle parsed from the marker script by drawturtles.
        /// </summary>
        private static float temp_angle = 0;
        /// <summary>
        /// Ends of the most recently computed segment. UpdateText draws from p1 to p2, and setbrush
        /// uses them as the gradient ends; rt, lt and fdturtle all overwrite them.
        /// </summary>
        private PointF p1;
        private PointF p2;
        /// <summary>
        /// Path set by the picture menu items. richTextBox1_KeyDown_1 overwrites it with a token
        /// when a command runs.
        /// </summary>
        public string filepath;
        /// <summary>
        /// Turtle position in canvas pixels, static and shared by every routine here. Each move
        /// starts from it, and each shape and text is placed relative to it.
        /// </summary>
        private static float start_x = 0;
        private static float start_y = 0;
        /// <summary>
        /// End point of the latest move after clamping. fd, bk and fdturtle copy it into start_x
        /// and start_y.
        /// </summary>
        private static float end_x = 0;
        private static float end_y = 0;
        /// <summary>
        /// Probe point that fd and bk advance one pixel at a time, to find where a move would leave
        /// the canvas.
        /// </summary>
        private static float tempx = 0;
        private static float tempy = 0;
        /// <summary>
        /// Holds either "pendown" or "penup". While up, moves still change start_x and start_y, but
        /// UpdateText and the shape methods draw nothing.
        /// </summary>
        private string penstatus = "pendown";
        /// <summary>
        /// Pen for the turtle marker. reseters gives it the same color it gives myPen.
        /// </summary>
        Pen turtlePen = new Pen(Color.Black);
        /// <summary>
        /// Number set by the setbrush command: 0 gives a solid brush in the pen color, and any
        /// other value gives a gradient from the pen color to a random color.
        /// </summary>
        private static float brushcolor = 0;
        /// <summary>
        /// Client size of panel2, captured by Mainform_Load and reset. The "center" command uses
        /// half of each value.
        /// </summary>
        public int width=0;
        public int height = 0;

        /// <summary>
        /// Limits used by fd and bk for clipping, 10 pixels less than the panel client size each
        /// way. For example, a 921 by 396 client area gives 911 by 386.
        /// </summary>
        public int CanvasWidth = 0;
        public int CanvasHeight = 0;
        /// <summary>
        /// Assigned canvasbitmap on every paint, so after the first paint it refers to the same
        /// Bitmap object rather than a separate snapshot.
        /// </summary>
        public Bitmap oldcanvasbitmap;
        /// <summary>
        /// Brush for fills and canvas text, rebuilt by setbrush, reseters, intial and reset.
        /// </summary>
        public Brush mybrush;
        public SolidBrush mySolidBrush;
        public System.Drawing.Drawing2D.LinearGradientBrush linGrBrush;
       
       
        /// <summary>
        /// Caret bookkeeping refreshed by formatrichTextBox1: total lines, the 1-based caret line,
        /// the caret character index and the 1-based column. The key handler compares currentline
        /// with lineCounter to tell the last line from earlier ones. AddLineNumbers also writes the
        /// first visible line into index.
        /// </summary>
        public int lineCounter=0;
        public int currentline;
        public int index;
        public int column;
        /// <summary>
        /// Selects what the mouse does on panel2; the handlers check for exactly "None", "Line",
        /// "Regular" or "Curve".
        /// </summary>
        string pencilmode = "None";
        /// <summary>
        /// Its functionexists decides which tokens drawgraphics accepts as commands.
        /// </summary>
        system_functions systemfunctions = new system_functions();
        /// <summary>
        /// The Return handler uses its drawgraphics, error and result before the worker starts, and
        /// the addlist command calls its addtolist.
        /// </summary>
        graphics gr = new graphics();
        user_functions user_functions = new user_functions();
        /// <summary>
        /// Background color recorded by reseters.
        /// </summary>
        Color panelcolor = Color.White;
        Color oldcolor = Color.Black;
        /// <summary>
        /// Pen for every outline: turtle segments, circles, rectangles, pie edges, Bezier curves
        /// and freehand strokes. Its color and width come from commands, the toolbar and the size
        /// menu.
        /// </summary>
        Pen myPen = new Pen(Color.Black);
        /// <summary>
        /// Heading in degrees. Moves subtract cos and sin from the position, so 90 points up the
        /// screen. rt adds to the angle, so rt 90 from 90 gives 180, where cos is -1 and x grows:
        /// the turtle now faces right.
        /// </summary>
        float my_angle = 90;
        drawturtle dt = new drawturtle();

        /// <summary>
        /// Builds the controls, writes a fixed first line into the editor and sets the editor font.
        /// Any exception is caught and dropped, so the form still opens if a step fails. The
        /// bitmaps are created later, in Mainform_Load.
        /// </summary>
        public Mainform()
        {
            try
            {
                InitializeComponent();
                richTextBox1.Focus();
                richTextBox1.AppendText("srbMs ivc quh`f` sv`gq hY" + Environment.NewLine);
                font = new Font("amrit-lipi2", 11, FontStyle.Bold);
                richTextBox1.Font = font;

                backgroundWorker1.WorkerReportsProgress = true;
                backgroundWorker1.WorkerSupportsCancellation = true;
                // SetStyle is protected on Control, so reflection is used to turn on user painting
                // and double buffering for panel2; this keeps the frequent redraws during a
                // program from flickering.
                panel2.GetType().GetMethod("SetStyle", System.Reflection.BindingFlags.NonPublic |
                 System.Reflection.BindingFlags.Instance).Invoke(panel2, new object[] { ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true });

                // Marker script, from the turtle position: half a side, two full sides and half a
                // side of a 20-pixel triangle, turning 240 degrees each time. The last turn brings
                // the total to 1080 degrees, so heading and position end where they began.
                String str = "rt 90 fd 10 rt 240 fd 20 rt 240 fd 20 rt 240 fd 10 rt 270";
                mainimage = peldaza.Properties.Resources.logopeldaza;
                splitlineturtle = str.Split(' ');
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Inserts a blue line at the current selection. The color is set before the insert so the
        /// new text takes it, then reset to black for normal typing.
        /// </summary>
        private void displayresult(string error)
        {
            richTextBox1.SelectionColor = Color.Blue;
            richTextBox1.SelectedText = Environment.NewLine + error;
            richTextBox1.SelectionColor = Color.Black;
        }
        /// <summary>
        /// Like displayresult but in red, used for errors reported by gr.
        /// </summary>
        private void displayerror(string error)
        {
            richTextBox1.SelectionColor = Color.Red;
            richTextBox1.SelectedText = Environment.NewLine + error;
            richTextBox1.SelectionColor = Color.Black;
        }
        /// <summary>
        /// Lays out 48 swatch PictureBoxes on parent in 6 rows of 8, starting at (x, y), each wired
        /// to event_handler. Because row * 8 + col indexes colors, the array must hold exactly 48
        /// entries.
        /// </summary>
        private void MakeColorPalette(Control parent, int x, int y, EventHandler event_handler)
        {
            Color[] colors =
            {
               Color.White, Color.FromArgb(0xFF, 0xC0, 0xC0), Color.FromArgb(0xFF, 0xE0, 0xC0), Color.FromArgb(0xFF, 0xFF, 0xC0),
            Color.FromArgb(0xFF, 0xC0, 0xFF, 0xC0), Color.FromArgb(0xFF, 0xC0, 0xFF, 0xFF), Color.FromArgb(0xFF, 0xC0, 0xC0, 0xFF), Color.FromArgb(0xFF, 0xFF, 0xC0, 0xFF),
            Color.FromArgb(0xFF, 0xE0, 0xE0, 0xE0), Color.FromArgb(0xFF, 0xFF, 0x80, 0x80), Color.FromArgb(0xFF, 0xFF, 0xC0, 0x80), Color.FromArgb(0xFF, 0xFF, 0xFF, 0x80),
            Color.FromArgb(0xFF, 0x80, 0xFF, 0x80), Color.FromArgb(0xFF, 0x80, 0xFF, 0xFF), Color.FromArgb(0xFF, 0x80, 0x80, 0xFF), Color.FromArgb(0xFF, 0xFF, 0x80, 0xFF),
            Color.Silver, Color.Red, Color.FromArgb(0xFF, 0xFF, 0x80, 0), Color.Yellow,
            Color.Lime, Color.Cyan, Color.Blue, Color.Fuchsia,
            Color.Gray, Color.FromArgb(0xFF, 0xC0, 0, 0), Color.FromArgb(0xFF, 0xC0, 0x40, 0), Color.FromArgb(0xFF, 0xC0, 0xC0, 0),
            Color.FromArgb(0xFF, 0, 0xC0, 0), Color.FromArgb(0xFF, 0, 0xC0, 0xC0), Color.FromArgb(0xFF, 0, 0, 0xC0), Color.FromArgb(0xFF, 0xC0, 0, 0xC0),
            Color.FromArgb(0xFF, 0x40, 0x40, 0x40), Color.FromArgb(0xFF, 0x80, 0x40, 0), Color.Olive, Color.Green,
            Color.Teal, Color.Navy, Color.Maroon, Color.Purple,
            Color.Black, Color.FromArgb(0xFF, 0x40, 0, 0), Color.FromArgb(0xFF, 0x80, 0x40, 0x40), Color.FromArgb(0xFF, 0x40, 0x40, 0),
            Color.FromArgb(0xFF, 0, 0x40, 0), Color.FromArgb(0xFF, 0, 0x40, 0x40), Color.FromArgb(0xFF, 0, 0, 0x40), Color.FromArgb(0xFF, 0x40, 0, 0x40), };

            // Swatch width from the pane width. If Panel2 is 136 pixels wide, (136 - 42) / 8 = 11,
            // and swatches sit 14 pixels apart (width plus a 3-pixel gap). Rows are 20 high on a
            // 23-pixel step.
            int my_width = (splitContainer4.Panel2.Width - 42) / 8;
            int y0 = y;
            for (int row = 0; row < 6; row++)
            {
                int x0 = x;
                for (int col = 0; col < 8; col++)
                {
                    PictureBox pic = new PictureBox { Parent = parent };
                    pic.Click += event_handler;
                    pic.BackColor = colors[row * 8 + col];
                    pic.Size = new Size(my_width, 20);
                    pic.Location = new Point(x0, y0);
                    pic.BorderStyle = BorderStyle.Fixed3D;
                    x0 += my_width + 3;
                }
                y0 += 23;
            }
        }
        /// <summary>
        /// Sets up drawing state from panel2's client size, so it must run before any command:
        /// canvasbitmap, turtle, oldcanvasbitmap and the canvas bounds are created here. Example: a
        /// 921 by 396 client area puts the turtle at (460, 198) by integer halving and makes 911 by
        /// 386 bitmaps.
        /// </summary>
        private void Mainform_Load(object sender, EventArgs e)
        {
            height = panel2.ClientSize.Height;
            width = panel2.ClientSize.Width;
            start_x = width / 2;
            start_y = height / 2;
            CanvasWidth = width - 10;
            CanvasHeight = height - 10;
            canvasbitmap = new Bitmap(CanvasWidth, CanvasHeight);
            turtle = new Bitmap(CanvasWidth, CanvasHeight);
            oldcanvasbitmap = new Bitmap(CanvasWidth, CanvasHeight);
            // Draws the first marker at the centre, using the heading of 90 set in the field
            // initialiser.
            drawturtles();
            panel2.Invalidate();
            richTextBox1.Focus();
            panel2.AutoScrollPosition = new Point((panel2.AutoScrollMinSize.Width / 2) - (panel2.ClientRectangle.Width / 2), (panel2.AutoScrollMinSize.Height / 2) - (panel2.ClientSize.Height / 2));
           
            // The gutter must use the editor's font so its numbers line up with the editor's
            // lines.
            LineNumberTextBox.Font = richTextBox1.Font;
            richTextBox1.Select();
            AddLineNumbers();
            formatrichTextBox1();
            mybrush = new SolidBrush(myPen.Color);
            mainimage = peldaza.Properties.Resources.logopeldaza;
            // Fills the right pane of the lower splitter with the swatch palette, starting one
            // pixel in.
            MakeColorPalette(splitContainer4.Panel2, 1, 0, Color_Click);

            chart1.ChartAreas[0].AxisX.TitleFont = new Font("anmollipi", 16);
            chart1.ChartAreas[0].AxisY.TitleFont = new Font("anmollipi", 16);
        }

        /// <summary>
        /// Swatch click copies the swatch color to the panel background. Strokes stay in
        /// canvasbitmap, which is painted over the background, so only undrawn, transparent pixels
        /// show the new color.
        /// </summary>
        private void Color_Click(Object sender, EventArgs e)
        {
            PictureBox picbox = sender as PictureBox;
            panel2.BackColor = picbox.BackColor;
        }

        /// <summary>
        /// Runs on the worker thread with the command text that RunWorkerAsync was given. The loop
        /// body runs once: it checks for cancellation, then hands the whole line to drawgraphics,
        /// which catches its own exceptions.
        /// </summary>
        private void backgroundWorker1_DoWork_1(object sender, DoWorkEventArgs e)
        {


            BackgroundWorker worker = sender as BackgroundWorker;
            string name = (string)e.Argument;
            for (int i = 1; i <= 1; i++)
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    break;
                }
                else
                {
                    if (i <= 1)
                    {
                        drawgraphics(name);
                        Thread.Sleep(50);
                    }
                }
            }

        }

        /// <summary>
        /// Runs on the UI thread through Invoke from fd and bk; its argument is ignored. It draws
        /// the segment p1 to p2 computed on the worker, then redraws the marker. The line must be
        /// drawn before drawturtles runs, because fdturtle overwrites p1 and p2 with the marker's
        /// own segments.
        /// </summary>
        public void UpdateText(string mstring)
        {           
            // After a cancel request the segment is not drawn, but the caller has already moved
            // start_x and start_y.
            if (backgroundWorker1.CancellationPending == true)
            {
                return;
            }
           
            using (Graphics gph = Graphics.FromImage(canvasbitmap))
            {
                if (penstatus == "pendown")
                {
                    gph.DrawLine(myPen, p1, p2);
                }
            }
            drawturtles();
            panel2.Invalidate();
            // This pause runs on the UI thread, on top of the pause in fd and bk before the
            // Invoke, so each segment takes at least about 100 ms to appear.
            Thread.Sleep(50);
        }
      
        /// <summary>
        /// Runs on the UI thread when the worker ends. Cancellation and errors append the same red
        /// message. A normal end repaints, redraws the marker and appends a red completion line.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
           
            if (e.Cancelled)
            {
                displayerror("glqI:-E`prySn EDUr` C@ifE`");
            }

            else if (e.Error != null)
            {
                displayerror("glqI:-E`prySn EDUr` C@ifE`");
            }
            else
            {
                lock (canvasbitmap)
                {
                    panel2.Invalidate();                      
                    drawturtles();

                    richTextBox1.SelectionColor = Color.Red;
                    richTextBox1.AppendText("kMm sPlq` n`l pUr` ho igE` hY" + Environment.NewLine);
                    richTextBox1.SelectionColor = Color.Black;
                
                }    
            }
           
        }

        /// <summary>
        /// Only sets CancellationPending. The worker stops at its next check in DoWork, repeatblock
        /// or UpdateText, so a move already under way still updates the position.
        /// </summary>
        public void cancelbgoperation()
        {
            // cancel the asynchronous operation

            if (backgroundWorker1.WorkerSupportsCancellation == true)
            {
                backgroundWorker1.CancelAsync();
            }
        }

        /// <summary>
        /// Applies the scroll offset, then paints the drawing and the marker overlay on top of
        /// whatever background color or image panel2 has already painted.
        /// </summary>
        private void panel2_Paint_1(object sender, PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(panel2.AutoScrollPosition.X, panel2.AutoScrollPosition.Y);
            oldcanvasbitmap = canvasbitmap;
            e.Graphics.DrawImage(canvasbitmap, new Point(0, 0));
            e.Graphics.DrawImage(turtle, new Point(0, 0));
        }

        /// <summary>
        /// Stop button. IsBusy stays true until the worker reaches a cancellation check and
        /// finishes, so the message appears while the program winds down.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {

            try
            {
                cancelbgoperation();
                if (backgroundWorker1.IsBusy)
                {
                    displayerror("bMd ho irh` hY , puStI sunyhy dI aufIk kro" + Environment.NewLine);

                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Pen color button. It stops the running program, applies the chosen color to myPen and
        /// rebuilds the brush so fills match; colorname is emptied.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {

            try
            {
                cancelbgoperation();
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    colorname.Text = "";
                    myPen.Color = colorDialog1.Color;

                    setbrush();
                    panel2.Invalidate();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Adds one to the pen width; changepensize stops increasing it once the width reaches 33.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                
                changepensize(1, "plus");
            }
            catch
            {

            }

        }

        /// <summary>
        /// Subtracts one from the pen width; changepensize never takes it below 1.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

            changepensize(1, "minus");

        }

        /// <summary>
        /// Sets the pen width back to 1.
        /// </summary>
        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {

            changepensize(1, "n");

        }

        /// <summary>
        /// Sets the pen width to 32.
        /// </summary>
        private void maximumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                changepensize(1, "m");
            }
            catch
            {

            }
        }
        /// <summary>
        /// Draws control, then every descendant, into bitmap, each at its own Bounds. Bounds are
        /// relative to a control's parent, so a nested child is placed by its offset within its
        /// immediate parent, not within control.
        /// </summary>
        public void DrawControl(Control control, Bitmap bitmap)
        {
            control.DrawToBitmap(bitmap, control.Bounds);
            /* Call Recursively for all subcontrols*/
            foreach (Control childControl in control.Controls)
            {
                DrawControl(childControl, bitmap);
            }
        }
        /// <summary>
        /// Saves panel2 as it is displayed, with the marker redrawn in white for the capture and
        /// the pen color restored afterwards. myImage is written in BMP format whichever extension
        /// the dialog filter offers.
        /// </summary>
        private void saveImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            
                SaveFileDialog sfd1 = new SaveFileDialog();
                sfd1.Filter = "Bitmap Image (.bmp)|*.bmp|Gif Image (.gif)|*.gif|JPEG Image (.jpeg)|*.jpeg|Png Image (.png)|*.png|Tiff Image (.tiff)|*.tiff|Wmf Image (.wmf)|*.wmf";
                sfd1.ShowDialog();
                // If the dialog is cancelled, the path is empty and nothing is saved or changed.
                string path = sfd1.FileName;
                if (path == "")
                {
                    return;
                }
                // Uses the panel's outer Size rather than ClientSize. DrawToBitmap also captures
                // visible children such as chart1.
                int my_width = panel2.Size.Width;
                int my_height = panel2.Size.Height;
                Color tempcolorpencil = myPen.Color;
                Bitmap myImage = new Bitmap(my_width, my_height);
                // White pen color here also whitens turtlePen, and drawturtles then redraws the
                // marker in white before the capture.
                reseters(panelcolor, Color.White, 0, 0);
                drawturtles();
                panel2.DrawToBitmap(myImage, new Rectangle(0, 0, my_width, my_height));
                reseters(colorDialog1.Color, Color.White, width, height);

                drawturtles();
                
                myImage.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
                // Restores myPen, the brush and the marker pen to the color saved before the
                // capture.
                reseters(colorDialog1.Color, tempcolorpencil, width, height);

                drawturtles();
            }
            catch
            {

            }
        }

        /// <summary>
        /// A new window size changes which lines fit, so the gutter is rebuilt.
        /// </summary>
        private void Mainform_Resize(object sender, EventArgs e)
        {
            AddLineNumbers();
        }
      

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sets the panel background from the color dialog and repaints.
        /// </summary>
        private void toolStripLabel2_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                panel2.BackColor = colorDialog1.Color;
                panel2.Invalidate();
            }

        }

        /// <summary>
        /// Reset button. It clears the drawing and the chart and also empties listBox1, so saving
        /// code afterwards writes only the commands run since this reset.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                reset();
                listBox1.Items.Clear();
            }
            catch
            {

            }
        }


        /// <summary>
        /// Starts a fresh drawing. It sets the heading and position and replaces canvasbitmap (full
        /// width by height) and turtle (10 pixels smaller each way), discarding all earlier
        /// strokes. Callers redraw the marker afterwards, as reset does.
        /// </summary>
        public void intial(float xstart, float ystart, int width, int height, float angle)
        {
            my_angle = angle;
            CanvasWidth = width - 10;
            CanvasHeight = height - 10;
            start_x = xstart;
            start_y = ystart;
            canvasbitmap = new Bitmap(width, height);
            turtle = new Bitmap(CanvasWidth, CanvasHeight);
            String str = "rt 90 fd 10 rt 240 fd 20 rt 240 fd 20 rt 240 fd 10 rt 270";
           
            splitlineturtle = str.Split(' ');
            mybrush = new SolidBrush(myPen.Color);
        }

        /// <summary>
        /// Applies a pen color to myPen, the brush and the marker pen, records panelbg, and redraws
        /// the marker in the new color.
        /// </summary>
        public void reseters(Color panelbg, Color pencolor, int width, int height)
        {
            panelcolor = panelbg;
            myPen.Color = pencolor;
            mybrush = new SolidBrush(myPen.Color);
            turtlePen.Color = pencolor;
            drawturtles();
        }
        /// <summary>
        /// Builds mybrush from brushcolor: solid when it is 0, otherwise a LinearGradientBrush from
        /// p1 to p2 going from the pen color to a random one. The gradient follows whatever p1 and
        /// p2 hold at that moment, so the same setting gives different fills after different moves.
        /// </summary>
        public void setbrush()
        {
            if (brushcolor == 0.0f)
            {
                mybrush = new SolidBrush(myPen.Color);
            }
            else
            {
                Color mycolor = newcolor();
                mybrush =
                new System.Drawing.Drawing2D.LinearGradientBrush(p1, p2, myPen.Color, mycolor);
            }
        }
        /// <summary>
        /// Re-centres the turtle facing up, starts blank bitmaps, removes the background image and,
        /// when the chart is shown, clears its points and hides it. The panel back color and pen
        /// color are kept. It touches controls, so the reset command reaches it through Invoke.
        /// </summary>
        public void reset()
        {
             height = panel2.ClientSize.Height;
             width = panel2.ClientSize.Width;
             start_x = width / 2;
             start_y = height / 2;
             intial(start_x, start_y, width, height, 90);
             drawturtles();
             mybrush = new SolidBrush(myPen.Color);            
            reseters(panel2.BackColor, myPen.Color, width, height);
            panel2.BackgroundImage = null;
            panel2.Invalidate();
            if (chart1.Visible)
            {
                foreach (Series s in chart1.Series)
                {
                    s.Points.Clear();
                }
                chart1.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes the status line on every caret move; the gutter is renumbered only when the
        /// caret's pixel x is exactly 1.
        /// </summary>
        private void richTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            formatrichTextBox1();
            if (richTextBox1.GetPositionFromCharIndex(richTextBox1.SelectionStart).X == 1)
                AddLineNumbers();
        }


        #region Common

        /// <summary>
        /// Scrolling changes the first visible line, so the gutter is rebuilt to match.
        /// </summary>
        private void richTextBox1_VScroll(object sender, EventArgs e)
        {            
               LineNumberTextBox.Text = "";
               AddLineNumbers();
               LineNumberTextBox.Invalidate();           
        }

        #endregion

        #region Regular Expression Highlighting
      


        public void HighlightText(RichTextBox myRtb, string word, Color color)
        {
            return;
        }


        #endregion

        private void richTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the gutter font equal to the editor font and renumbers, since line height follows
        /// the font.
        /// </summary>
        private void richTextBox1_FontChanged(object sender, EventArgs e)
        {
            LineNumberTextBox.Font = richTextBox1.Font;
            richTextBox1.Select();
            AddLineNumbers();
        }

        /// <summary>
        /// The gutter is disabled and for display only; a click there gives focus back to the
        /// editor.
        /// </summary>
        private void LineNumberTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            //return focus to rtb
            richTextBox1.Select();

            //Undo the selection in rtbLineNumbers
            LineNumberTextBox.DeselectAll();
        }

        /// <summary>
        /// Renumbers here only when the editor is emptied; other edits rely on the selection,
        /// scroll and resize handlers.
        /// </summary>
        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "")
            {
                AddLineNumbers();
            }

        }
        /// <summary>
        /// Makes the editor act as a console. Return on the last line runs that line as a command.
        /// Earlier lines are protected from Backspace and Delete, and Return on one of them copies
        /// it to the end. Exceptions are dropped, so a failing key leaves the text as typed.
        /// </summary>
        private void richTextBox1_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // lastline was taken by formatrichTextBox1 before this key. KeyDown fires before
                // the newline is inserted, so it still holds the typed command.
                string check = lastline;
                string lt = "";
                if (currentline == lineCounter && e.KeyCode == Keys.Return)
                {
                   
                        // Moves the caret to the end so the newline from Return goes after the
                        // command instead of splitting it.
                        richTextBox1.Select(richTextBox1.Text.Length, 0);
                        string save = "";
                        string result = "";
                        check = check.Trim();
                        save = check;
                        // filepath is overwritten here. After the first command it holds "nnnnn"
                        // or "yes", not a real path, so later commands see "yes" once a picture
                        // has been chosen.
                        if (filepath == ""|| filepath==null || filepath == "nnnnn")
                        {
                            filepath = "nnnnn";
                        }
                        else
                        {
                            filepath = "yes";
                        }
                        // The picture commands are given that token as their first argument so the
                        // parser always finds an argument in that place.
                        if (check.Contains("qsvIr") || check.Contains("drawimage"))
                        {
                            check = check.Replace("qsvIr", "qsvIr " + filepath + " ");
                            check = check.Replace("drawimage", "drawimage " + filepath + " ");
                        }
                        check = gr.drawgraphics(check);
                        check = check.Trim();
                        lt = gr.error;
                        result = gr.result;
                        // The worker gets the line only when gr reported neither an error nor a
                        // result. If a previous program is still running, the line is neither run
                        // nor recorded.
                        if(lt.Length<1 && result.Length<1)
                        {
                            if (!backgroundWorker1.IsBusy)
                            {
                                backgroundWorker1.RunWorkerAsync(check);
                                // History of commands that were run;
                                // saveCodeToolStripMenuItem_Click writes these lines out.
                                listBox1.Items.Add(save);
                            }
                        }
                        else if (lt != "")
                        {
                            displayerror(lt);
                        }
                        else if (result != "")
                        {
                            displayresult(result);
                        }
                        
                    
                }
                // Backspace is blocked anywhere on earlier lines and at column 1 of any line, so
                // text cannot be joined onto the line above.
                if (currentline < lineCounter || column <= 1)
                {
                    if (e.KeyCode == Keys.Back)
                    {
                      e.Handled =  true;
                    }
                }
                if(currentline < lineCounter)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        e.Handled = true;
                    } 
                }
                if (currentline < lineCounter )
                {
                    if (e.KeyCode == Keys.Return)
                    {                        
                       // Appends the earlier line's text at the end and suppresses the newline;
                       // the next Return, now on the last line, runs it.
                       richTextBox1.AppendText(lineText);
                        e.SuppressKeyPress = true;
                    }
                }
            }
            catch
            {

            }
        }

        private void richTextBox1_Click(object sender, EventArgs e)
        {
           

            cancelbgoperation();            
        }

        private void richTextBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
        }
        /// <summary>
        /// Gutter width from the gutter's line count plus the font size in points. With an 11-point
        /// font: up to 99 lines gives 81, up to 999 gives 101, and more gives 111.
        /// </summary>
        public int getWidth()
        {
            int w = 50;
            // get the maximum line.
            int line = LineNumberTextBox.Lines.Length;

            if (line <= 99)
            {
                w = 70 + (int)LineNumberTextBox.Font.Size;
            }
            else if (line <= 999)
            {
                w = 90 + (int)LineNumberTextBox.Font.Size;
            }
            else
            {
                w = 100 + (int)LineNumberTextBox.Font.Size;
            }

            return w;
        }
        #region "Functions"
        /// <summary>
        /// Recomputes the caret fields and the status text. Example: for "abc\ndef" with the caret
        /// at 5, currentline is 2, the line starts at index 4, and column is 5 - 4 + 1 = 2. An
        /// empty editor has no lines, so Lines[line] throws after lineCounter, index and
        /// currentline are set; the catch leaves column, lineText and lastline unchanged.
        /// </summary>
        public void formatrichTextBox1()
        {          
            try{                           
             lineCounter = richTextBox1.Lines.Count();
              index = richTextBox1.SelectionStart;
              currentline = richTextBox1.GetLineFromCharIndex(index) + 1;
              int line = richTextBox1.GetLineFromCharIndex(index);
             lineText = richTextBox1.Lines[line];
             int currentLine = richTextBox1.GetLineFromCharIndex(richTextBox1.SelectionStart);
              column = (richTextBox1.SelectionStart - richTextBox1.GetFirstCharIndexFromLine(currentLine) + 1);
              
              // Splitting on both '\n' and '\r' makes the last piece the text after the final
              // break, whatever line ending the text holds; after a trailing newline it is empty.
              string[] liner = richTextBox1.Text.Split('\n', '\r');
              lastline = liner[liner.Length-1];

              // Status line: fixed labels followed by the caret index, line number, total lines
              // and column.
              linecount.Text = "ਲੰਬਾਈ    " + index + "   ਲਾਈਨ   " + currentline.ToString() + "     " + "ਕੁੱਲ ਲਾਈਨਾਂ    " + lineCounter + "       ਕਾਲਮ " + column.ToString();

            }
            catch (Exception ex)
            {

            }
           }
        #endregion


        /// <summary>
        /// Background color button. It removes any background image first so the chosen color is
        /// visible.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            
            try
            {
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    panel2.BackgroundImage = null;
                    panel2.BackColor = colorDialog1.Color;
                    panel2.Invalidate();

                }
            }

            catch
            {

            }
        }
        /// <summary>
        /// Writes the gutter numbers. The first visible line comes from the character at the
        /// editor's top-left. The far corner uses the form's client size, which is larger than the
        /// editor, so it resolves to the nearest character. Numbers run from First_Line + 1 to
        /// Last_Line + 2, one past the last visible line: first 0 and last 4 give 1 to 6.
        /// </summary>
        public void AddLineNumbers()
        {
            //create & set Point pt to (0,0)
            Point pt = new Point(0, 0);

            //get First Index & First Line from richTextBox1
            int First_Index = richTextBox1.GetCharIndexFromPosition(pt);
            int First_Line = richTextBox1.GetLineFromCharIndex(First_Index);
            index = First_Line;

            // set X&Y coordinates of Point pt to ClientRectangle Width & Height respectively
            pt.X = this.ClientRectangle.Width;
            pt.Y = this.ClientRectangle.Height;
            //get Last Index & Last Line from richTextBox1
            int Last_Index = richTextBox1.GetCharIndexFromPosition(pt);
            int Last_Line = richTextBox1.GetLineFromCharIndex(Last_Index);
            // set Center alignment to LineNumberTextBox
            LineNumberTextBox.SelectionAlignment = HorizontalAlignment.Center;

            // clear LineNumberTextBox
            LineNumberTextBox.Text = "";
            LineNumberTextBox.Width = getWidth();
            // Add line numbers to LineNumberTextBox
            for (int i = First_Line; i <= Last_Line + 1; i++)
            {
                LineNumberTextBox.Text += (i + 1) + "\n";
            }
        }
        /// <summary>
        /// Moves forward m_length pixels along the heading, clipped to the canvas, then has the UI
        /// thread draw the segment. Lengths below 1 do nothing. If the edge stops the move, the
        /// turtle turns right by a random angle and spends the remaining length, so it bounces.
        /// </summary>
        void fd(float m_length)
        {
            float leftover = 0;
            double THETA = (Math.PI * my_angle) / 180;
            int measure = 0;

            if (m_length < 1)
            {
                return;
            }
            // Probe loop. It stops at the first step whose point falls outside 0..CanvasWidth or
            // 0..CanvasHeight, recording that step in measure and the rest in leftover. A probe
            // out of bounds at step 0 leaves measure at 0, so the full length is used and only the
            // clamp below applies.
            for (int i = 0; i < m_length; i++)
            {
                tempx = start_x - (float)Math.Cos(THETA) * i;
                tempy = start_y - (float)Math.Sin(THETA) * i;
                if (tempx < 0)
                {
                    measure = i;
                    i = (int)m_length;
                }
                if (tempy < 0)
                {
                    measure = i;
                    i = (int)m_length;
                }
                if (tempx > CanvasWidth)
                {
                    measure = i;
                    i = (int)m_length;
                }
                if (tempy > CanvasHeight)
                {
                    measure = i;
                    i = (int)m_length;
                }
                if (measure > 0)
                {
                    leftover = m_length - measure;
                }
            }
            if (measure > 0)
            {
                my_length = measure;
            }
            else
            {
                my_length = m_length;
            }
            // Example: from (460, 198) heading 90 on a canvas 386 high, fd 300 first leaves at
            // step 199 (y = -1). The move is therefore 199 long, end_y of -1 is clamped to 1, and
            // 101 is left over.
            end_x = start_x - (float)Math.Cos(THETA) * my_length;
            end_y = start_y - (float)Math.Sin(THETA) * my_length;
           
             p1 = new Point();
             p2 = new Point();
            // Keeps the end inside the canvas: values below 0 become 1, and values past the size
            // become size - 1.
            if (end_x < 0)
            {
                end_x = 1;
            }
            if (end_y < 0)
            {
                end_y = 1;
            }
            if (end_x > CanvasWidth)
            {
                end_x = CanvasWidth - 1;
            }
            if (end_y > CanvasHeight)
            {
                end_y = CanvasHeight - 1;
            }
          
            p1.X = start_x;
            p1.Y = start_y;
            p2.X = end_x;
            p2.Y = end_y;

            start_x = end_x;
            start_y = end_y;

            // Pauses, then blocks until UpdateText has drawn the segment on the UI thread, so
            // segments appear one after another.
            lock (_locker)
            {
                Thread.Sleep(50);
                panel2.Invoke(new myDelegate(UpdateText), new object[] { "" });
              
            }
            // The remaining length is spent after a random right turn of 161 to 229 degrees; the
            // recursion repeats this for every edge hit.
            if (leftover > 0)
            {
                rt(rand.Next(161, 230));
                fd(leftover);
            }

        }
        /// <summary>
        /// Background color from hex digits given without '#': "ff8000" becomes "#ff8000". Invoke
        /// is used because panel2 belongs to the UI thread. A bad string makes FromHtml throw,
        /// which ends the line in drawgraphics' catch.
        /// </summary>
        private void bgcolor(String hexString)
        {

            hexString = "#" + hexString;
            Color getColor = ColorTranslator.FromHtml(hexString);
            myDelegatex lineX = new myDelegatex(Updatebg);            
            panel2.Invoke(lineX, new object[] { getColor });
        }
        /// <summary>
        /// Takes hex in the same form as bgcolor. Only myPen changes here; the pencolor case in
        /// drawgraphics then calls setbrush.
        /// </summary>
        private void pencolor(String hexString)
        {

            hexString = "#" + hexString;
            Color getColor = ColorTranslator.FromHtml(hexString);
            myPen.Color = getColor;
        }
        /// <summary>
        /// Random opaque color from six random hex digits.
        /// </summary>
        public Color newcolor()
        {
            String hexString = GetRandomHexNumber(6);
            hexString = "#" + hexString;
            Color getColor = ColorTranslator.FromHtml(hexString);
            return getColor;
        }
        /// <summary>
        /// Random pen color, with the brush rebuilt so fills follow it.
        /// </summary>
        private void rcolor()
        {

            String hexString = GetRandomHexNumber(6);
            hexString = "#" + hexString;
            Color getColor = ColorTranslator.FromHtml(hexString);
            myPen.Color = getColor;
            setbrush();
        }
        /// <summary>
        /// Runs on the UI thread via Invoke from bgcolor and rbgcolor.
        /// </summary>
        public void Updatebg(Color c)
        {       panel2.BackColor = c;       
             Thread.Sleep(10);          
             panel2.Invalidate();
        }
        /// <summary>
        /// Random background color, set on the UI thread through Updatebg.
        /// </summary>
        private void rbgcolor()
        {

            String hexString = GetRandomHexNumber(6);
            hexString = "#" + hexString;
            Color getColor = ColorTranslator.FromHtml(hexString);
            myDelegatex lineX = new myDelegatex(Updatebg);            
            panel2.Invoke(lineX, new object[] { getColor });
        }
        /// <summary>
        /// Makes digits / 2 random bytes, each written as two uppercase hex digits, plus one more
        /// digit from Next(16) when digits is odd. Bytes 0x1A, 0xFF, 0x03 give "1AFF03"; a request
        /// for 5 digits gives four from two bytes plus one.
        /// </summary>
        public String GetRandomHexNumber(int digits)
        {
            Byte[] buffer = new Byte[digits / 2];
            random.NextBytes(buffer);
            string result = String.Concat(buffer.Select(x => x.ToString("X2")).ToArray());
            if (digits % 2 == 0)
                return result;
            return result + random.Next(16).ToString("X");
        }
        /// <summary>
        /// Lets the editor font be chosen between 12 and 30 points; richTextBox1_FontChanged then
        /// resizes the gutter to match.
        /// </summary>
        private void fontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cancelbgoperation();        
            fontDialog1.ShowColor = false;
            fontDialog1.ShowApply = false;
            fontDialog1.ShowEffects = false;
            fontDialog1.ShowHelp = false;
            fontDialog1.MaxSize = 30;
            fontDialog1.MinSize = 12;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                richTextBox1.Font = fontDialog1.Font;
            }
        }

        /// <summary>
        /// Changes the font for later drawtext calls; text already on the canvas stays as drawn.
        /// </summary>
        private void drawingFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cancelbgoperation();
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                font = fontDialog1.Font;
                panel2.Invalidate();
            }
        }

        /// <summary>
        /// Sets the panel's background image; a failed load is caught and leaves the current
        /// background.
        /// </summary>
        private void backgroundImageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
               
                OpenFileDialog ofd1 = new OpenFileDialog();
                ofd1.Filter = "Bitmap Image (.bmp)|*.bmp|Gif Image (.gif)|*.gif|JPEG Image (.jpeg)|*.jpeg|Png Image (.png)|*.png|Jpg Image (.jpg)|*.jpg|Wmf Image (.wmf)|*.wmf";
                ofd1.ShowDialog();
                string path = ofd1.FileName;
                if (path != "")
                {
                    panel2.BackgroundImage = Image.FromFile(path);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Background image layouts: stretch, tile or centre.
        /// </summary>
        private void stretchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
        }

        private void repeatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel2.BackgroundImageLayout = ImageLayout.Tile;
        }

        private void centerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panel2.BackgroundImageLayout = ImageLayout.Center;
        }

        /// <summary>
        /// In "Regular" mode, each move draws from old to the pointer and then moves old forward,
        /// giving a continuous freehand stroke. In "Line" mode, each move draws a fresh line from
        /// the press point to the pointer without erasing the earlier ones.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (pencilmode == "Regular" && e.Button == MouseButtons.Left)
            {
                current = e.Location;
                using (Graphics g = Graphics.FromImage(canvasbitmap))
                {
                   myPen.SetLineCap(System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.DashCap.Round);
                    g.DrawLine(myPen, old, current);
                    old = current;
                    panel2.Invalidate();
                }
            }
            if (pencilmode == "Line")
            {
                Rectangle rect = new Rectangle(0, 0, 0, 0);
                if (e.Button == MouseButtons.Left)
                {
                    current = e.Location;
                    using (Graphics g = Graphics.FromImage(canvasbitmap))
                    {
                        myPen.SetLineCap(System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.DashCap.Round);

                        g.DrawLine(myPen, posX, posY, e.X, e.Y);
                        old = current;
                        panel2.Invalidate();
                    }
                }
            }
        }

        private void panel2_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Records the start point for both drag modes.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            old = e.Location;
            posX = e.X;
            posY = e.Y;
        }

        private void pencilToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns mouse drawing off; clicks still fill the Points ring.
        /// </summary>
        private void noPencilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pencilmode = "None";
        }

        private void joinedLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pencilmode = "Line";
        }

        private void regularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pencilmode = "Regular";
        }

        private void curveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pencilmode = "Curve"; 

        }

        private void toolStripLabel2_Click_1(object sender, EventArgs e)
        {
           

        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            canvasbitmap = oldcanvasbitmap;
            using (Graphics g = Graphics.FromImage(oldcanvasbitmap))
            {
                g.DrawImage(oldcanvasbitmap, new Point(0, 0));
            }
            panel2.Invalidate();
        }

        private void chooseClipartImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
           
        }

        private void rectangleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pencilmode = "Curve"; 
        }

       
       
        /// <summary>
        /// Clicks fill a ring of four control points. When the fourth is placed in "Curve"
        /// mode, a Bezier curve is drawn through them. The next click starts again at index 0.
        /// </summary>
        private void panel2_MouseClick(object sender, MouseEventArgs e)
        {
            // Wraps before storing, so after four clicks the fifth goes into slot 0.
            if (NextPoint > 3)
            {
                NextPoint = 0;
            }
            Points[NextPoint].X = e.X;
            Points[NextPoint].Y = e.Y;
            NextPoint += 1;
            panel2.Invalidate();
            // Points are filled in every mode, so switching to "Curve" part-way uses earlier
            // clicks. The curve draws when NextPoint reaches 4; the next curve needs four more
            // clicks, for example clicks 5 to 8.
            if (pencilmode == "Curve")
            {
            using (Graphics g = Graphics.FromImage(canvasbitmap))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                if (NextPoint >= 4)
                {
                    g.DrawBezier(myPen, Points[0], Points[1], Points[2], Points[3]);
                }
                for (int i = 0; i < NextPoint; i++)
                {
                    g.FillRectangle(Brushes.Transparent, Points[i].X - 3, Points[i].Y - 3, 6, 6);
                    g.DrawRectangle(Pens.Transparent, Points[i].X - 3, Points[i].Y - 3, 6, 6);
                }
            }
            panel2.Invalidate();
        }
        }

        private void panel2_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Backward move, the mirror of fd: it adds cos and sin instead of subtracting, so bk 10 at
        /// heading 90 moves 10 pixels down. On hitting an edge it turns left by 161 to 229 degrees
        /// and continues with the remaining length.
        /// </summary>
        void bk(float m_length,bool pl)
        {
            float leftover = 0;
            double THETA = (Math.PI * my_angle) / 180;
            int measure = 0;

            if (m_length < 1)
            {
                return;
            }
            for (int i = 0; i < m_length; i++)
            {
                tempx = start_x + (float)Math.Cos(THETA) * i;
                tempy = start_y + (float)Math.Sin(THETA) * i;
                if (tempx < 0)
                {
                    measure = i;
                    i = (int)m_length;
                }
                if (tempy < 0)
                {
                    measure = i;
                    i = (int)m_length;
                }
                if (tempx > CanvasWidth)
                {
                    measure = i;
                    i = (int)m_length;
                }
                if (tempy > CanvasHeight)
                {
                    measure = i;
                    i = (int)m_length;
                }
                if (measure > 0)
                {
                    leftover = m_length - measure;
                }
            }
            if (measure > 0)
            {
                my_length = measure;
            }
            else
            {
                my_length = m_length;
            }
            end_x = start_x + (float)Math.Cos(THETA) * my_length;
            end_y = start_y + (float)Math.Sin(THETA) * my_length;

            p1 = new Point();
            p2 = new Point();
            if (end_x < 0)
            {
                end_x = 1;
            }
            if (end_y < 0)
            {
                end_y = 1;
            }
            if (end_x > CanvasWidth)
            {
                end_x = CanvasWidth - 1;
            }
            if (end_y > CanvasHeight)
            {
                end_y = CanvasHeight - 1;
            }
            p1.X = start_x;
            p1.Y = start_y;
            p2.X = end_x;
            p2.Y = end_y;

            start_x = end_x;
            start_y = end_y;
            lock (_locker)
            {
                Thread.Sleep(50);
                panel2.Invoke(new myDelegate(UpdateText), new object[] { "" });
              
            }

            if (leftover > 0)
            {
                lt(rand.Next(161, 230));
                bk(leftover, true);
            }

        }

        private void richTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
          
            
        }

        /// <summary>
        /// Writes each command from listBox1 to the chosen file, one per line.
        /// </summary>
        private void saveCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {

                SaveFileDialog sfd1 = new SaveFileDialog();
                sfd1.Filter = "Peldaza Files (.peldaza)|*.peldaza|Text Files (.txt)|*.txt";
                sfd1.ShowDialog();
                string path = sfd1.FileName;
                if (path != "")
                {
                    using (TextWriter writer = new StreamWriter(path))
                    {
                        foreach (object item in listBox1.Items)
                            writer.WriteLine(item);
                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads a command file into the editor to be run line by line; files over 200 lines are
        /// refused with a message. Loaded lines are not run: Return on one copies it to the end,
        /// and a second Return there runs it.
        /// </summary>
        private void loadCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {

                OpenFileDialog ofd1 = new OpenFileDialog();
                ofd1.Filter = "Peldaza Files (.peldaza)|*.peldaza";
                ofd1.ShowDialog();
                string path = ofd1.FileName;
                if (path != "")
                {
                    var contents = string.Empty;
                    string line;
                    int count = 0;
                    // First pass only counts lines, for the 200-line limit.
                    using (var reader = File.OpenText(path))
                        while ((line = reader.ReadLine()) != null)
                        {
                            count += 1;
                            contents = contents + " " + line;                          
                        }
                    if (count > 200)
                    {
                        richTextBox1.AppendText("200 qoN G`t l`eIn`N v`lI P`eIl hI lof kIqI j` skdI hY" + Environment.NewLine);
                        return;
                    }
                    // Second read of the same file. The editor is cleared, its fixed first line is
                    // restored and the file text follows it.
                    System.IO.StreamReader File1 = new System.IO.StreamReader(path);
                    richTextBox1.Clear();
                    richTextBox1.AppendText("srbMs ivc quh`f` sv`gq hY" + Environment.NewLine);
                    richTextBox1.Text = richTextBox1.Text + File1.ReadToEnd();                    
                    File1.Close();
                    richTextBox1.AppendText(Environment.NewLine+ "kof sPlq`pUrvk lof ho igE` hY ,muV vrqo leI l`eIn qy j` ky EYNtr btn db`au" + Environment.NewLine);
                }
            }
            catch
            {

            }
        }

       

        private void backgroundSizeModeToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {

        }

        private void peldazacomਤਜਓToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.turtle-lessons.example");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Chooses a picture for drawimage and records its path, so the Return handler can tell
        /// that a picture has been chosen.
        /// </summary>
        private void ਚਤਰਚਣToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {

                OpenFileDialog ofd1 = new OpenFileDialog();
                ofd1.Filter = "Bitmap Image (.bmp)|*.bmp|Gif Image (.gif)|*.gif|JPEG Image (.jpeg)|*.jpeg|Png Image (.png)|*.png|Jpg Image (.jpg)|*.jpg|Wmf Image (.wmf)|*.wmf";
                ofd1.ShowDialog();
                string path = ofd1.FileName;
                if (path != "")
                {
                    mainimage = Image.FromFile(path);
                    filepath = path;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same as the item above: sets mainimage and filepath from the chosen file.
        /// </summary>
        private void choosePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {

                OpenFileDialog ofd1 = new OpenFileDialog();
                ofd1.Filter = "Bitmap Image (.bmp)|*.bmp|Gif Image (.gif)|*.gif|JPEG Image (.jpeg)|*.jpeg|Png Image (.png)|*.png|Jpg Image (.jpg)|*.jpg|Wmf Image (.wmf)|*.wmf";
                ofd1.ShowDialog();
                string path = ofd1.FileName;
                if (path != "")
                {
                    mainimage = Image.FromFile(path);
                    filepath = path;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Turns right by adding m_angle; 360 is subtracted first only when the heading is already
        /// 360 or more. For example, 350 + 20 gives 370, and a following rt 10 gives 370 - 360 + 10
        /// = 20. Also resets p1 and p2 to (0, 0).
        /// </summary>
        void rt(float m_angle)
        {
         
             p1 = new Point();
             p2 = new Point();
            if (my_angle >= 360)
            {
                my_angle -= 360;
                my_angle += m_angle;
            }
            else
            {
                my_angle += m_angle;
            }
        }
        
        /// <summary>
        /// True when the trimmed text parses as an Int32: " 42 " gives true, "4.5" gives false.
        /// </summary>
        bool stringint(string x)
        {
            x = x.Trim();
            int value = 0;
            if (x != null && x != "" && Int32.TryParse(x, out value))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Turns left by subtracting m_angle; 360 is added first only when the heading is already
        /// negative. For example, 10 - 30 gives -20, and a following lt 5 gives -20 + 360 - 5 =
        /// 335.
        /// </summary>
        void lt(float m_angle)
        {          
            p1 = new Point();
            p2 = new Point();
            if (my_angle < 0)
            {
                my_angle += 360;
                my_angle -= m_angle;
            }
            else
            {
                my_angle -= m_angle;
            }
        }
        /// <summary>
        /// Runs a repeat whose keyword is at splitlinex[x]. The count is at x + 1, the token at x +
        /// 2 opens the body, and the body ends at the ")" that balances every "repeat" seen so far.
        /// The body runs count times, then the tokens after ")" run once. If no balancing ")" is
        /// found, nothing runs.
        /// </summary>
        private void repeatblock(int x)
        {
            int i = 0;
            int count = 0;
            int length = splitlinex.Count();
            // A non-numeric or missing count throws here and is caught by the calling
            // drawgraphics.
            int repeat = int.Parse(splitlinex[x + 1]);
            string repeatwhat = "";
            string backofrepeat = "";
            string token = "";
            for (int j = x; j < length; j++)
            {
                token = splitlinex[j];
                if (token.Trim() == "repeat" || token.Trim() == "duhr`au")
                {
                    i++;
                }
                if (token.Trim() == ")")
                {
                    count++;
                }
                // Balance example: "repeat 2 ( fd 10 repeat 3 ( rt 10 ) )" reaches two repeats and
                // two ")" only at the final token, so the body is "fd 10 repeat 3 ( rt 10 )".
                if (i == count)
                {
                    // Starts at x + 3, so the opening token at x + 2 is left out of the body.
                    for (int k = x + 3; k <= j - 1; k++)
                    {
                        repeatwhat = repeatwhat + " " + splitlinex[k];

                    }

                    // Tokens after the closing ")" are run once after the loop, because the caller
                    // stops its own scan after repeatblock returns.
                    for (int l = j + 1; l < length; l++)
                    {
                        backofrepeat = backofrepeat + " " + splitlinex[l];

                    }
                    // Each pass checks for cancellation first, so Stop ends a long repeat between
                    // passes.
                    for (int m = 0; m < repeat; m++)
                    {
                        if (backgroundWorker1.CancellationPending == true)
                        {
                            return;
                        }
                        drawgraphics(repeatwhat);
                    }
                    if (backgroundWorker1.CancellationPending == true)
                    {
                        return;
                    }
                    drawgraphics(backofrepeat);
                    return;
                }
            }
        }
        /// <summary>
        /// Lifts the pen; later moves change position without drawing.
        /// </summary>
        private void penup()
        {
            penstatus = "penup";

        }
        private void pendown()
        {
            penstatus = "pendown";

        }
        /// <summary>
        /// Draws text with its top-left corner at the turtle, using font and mybrush, only while
        /// the pen is down.
        /// </summary>
        public void drawtext(string matter)
        {
            if (penstatus == "pendown")
            {
                using (Graphics gph = Graphics.FromImage(canvasbitmap))
                {
                    gph.DrawString(matter, this.font, mybrush, start_x, start_y);
                }
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Filled circle centred on the turtle. Radius 20 at (100, 100) fills the box from (80,
        /// 80), 40 by 40.
        /// </summary>
        public void fillcircle(float radius)
        {


            if (penstatus == "pendown")
            {
                using (Graphics g = Graphics.FromImage(canvasbitmap))
                {


                    g.FillEllipse(mybrush, start_x - radius, start_y - radius,
                    radius + radius, radius + radius);
                }
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Filled pie cut from an ellipse of the given size centred on the turtle. Angles are in
        /// degrees, as GDI+ takes them.
        /// </summary>
        public void fillpie(float width, float height, float startangle, float sweepangle)
        {
            if (penstatus == "pendown")
            {
                int w, h;
                w = Convert.ToInt32(width);
                h = Convert.ToInt32(height);
                // Sizes are rounded to integers, and w / 2 is integer division. A width of 41
                // gives newx = start_x - 20; Convert.ToInt32 rounds 40.5 to the even value 40.
                int newx = Convert.ToInt32(start_x - (w / 2));

                int newy = Convert.ToInt32(start_y - (h / 2));
                Rectangle rect = new Rectangle(newx, newy, w, h);

                using (Graphics g = Graphics.FromImage(canvasbitmap))
                {

                    g.FillPie(mybrush, rect, startangle, sweepangle);
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Outlined pie, with the same centring and rounding as fillpie but drawn with myPen.
        /// </summary>
        public void drawpie(float width, float height, float startangle, float sweepangle)
        {
            if (penstatus == "pendown")
            {
                int w, h;
                w = Convert.ToInt32(width);
                h = Convert.ToInt32(height);
                int newx = Convert.ToInt32(start_x - (w / 2));

                int newy = Convert.ToInt32(start_y - (h / 2));
                Rectangle rect = new Rectangle(newx, newy, w, h);
                using (Graphics g = Graphics.FromImage(canvasbitmap))
                {
                    g.DrawPie(myPen, rect, startangle, sweepangle);
                }
            }
            else
            {
                return;
            }
        }

        private void toolStripLabel2_Click_2(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Rectangle outline centred on the turtle: width 40 and height 20 at (100, 100) start at
        /// (80, 90).
        /// </summary>
        public void drawrect(float width, float height)
        {
            if (penstatus == "pendown")
            {
                using (Graphics g = Graphics.FromImage(canvasbitmap))
                {

                    g.DrawRectangle(myPen, start_x - width / 2, start_y - height / 2, width, height);
                }
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Filled rectangle centred on the turtle, the same way as drawrect.
        /// </summary>
        public void fillrect(float width, float height)
        {
            if (penstatus == "pendown")
            {
                using (Graphics g = Graphics.FromImage(canvasbitmap))
                {


                    g.FillRectangle(mybrush, start_x - width / 2, start_y - height / 2, width, height);
                }
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Circle outline of the given radius centred on the turtle.
        /// </summary>
        public void circle(float radius)
        {
            if (penstatus == "pendown")
            {


                using (Graphics g = Graphics.FromImage(canvasbitmap))
                {





                    g.DrawEllipse(myPen, start_x - radius, start_y - radius,
                    radius + radius, radius + radius);
                }
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Like fillcircle, but with the caller's brush instead of mybrush.
        /// </summary>
        public void FillCircle(System.Drawing.Brush brush, float radius)
        {



            if (penstatus == "pendown")
            {
                using (Graphics g = Graphics.FromImage(canvasbitmap))
                {

                    g.FillEllipse(brush, start_x - radius, start_y - radius,
                    radius + radius, radius + radius);
                }
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Scales mainimage to the given width and draws it with its top-left corner at the turtle.
        /// mainimage is replaced by the scaled copy, so the next call scales that copy again.
        /// </summary>
        public void drawimage(string path, int width, int height)
        {
            mainimage = ResizeByWidth(mainimage, width);
            using (Graphics g = Graphics.FromImage(canvasbitmap))
            {
                g.DrawImage(mainimage, new PointF(start_x, start_y));
            }
        }
        /// <summary>
        /// Scales to NewWidth while keeping the aspect ratio; widths below 1 become 50. A 400 by
        /// 300 image at width 100 gives ratio 4 and height 75, with the height truncated to an
        /// integer.
        /// </summary>
        public static Image ResizeByWidth(Image Img, int NewWidth)
        {
            if (NewWidth < 1)
            {
                NewWidth = 50;
            }
            /// Calculated the new Height using the aspect ratio
            float ratio = (float)Img.Width / NewWidth;
            /// Creates a new Bitmap in the correct size
            Bitmap NewImage = new Bitmap(NewWidth, (int)(Img.Height / ratio));
            Graphics g = Graphics.FromImage(NewImage);
            /// Creates the new image with proper quality
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            /// Creates the new image
            g.DrawImage(Img, 0, 0, NewImage.Width, NewImage.Height);
            /// Clear the Resources
            g.Dispose();
            return NewImage;
        }
        /// <summary>
        /// Interprets one command line on the worker thread. After spacing and splitting, each case
        /// reads its arguments from the following tokens and moves i past them, so "fd 50 rt 90"
        /// runs fd 50, then rt 90. Any exception, such as a missing or non-numeric argument, ends
        /// the line in the catch below; commands before it have already run.
        /// </summary>
        public void drawgraphics(string mstring)
        {
            try
            {
               
                float num = 0, num2 = 0;

                // Puts spaces around brackets and colons and collapses repeated spaces, so "repeat
                // 4[fd 10]" becomes "repeat 4 [ fd 10 ]". Parentheses are not spaced, so ")" must
                // already stand alone.
                mstring = mstring.Replace("[", " [ ");
                mstring = mstring.Replace("]", " ] ");
                mstring = mstring.Replace(":", " : ");
                mstring = Regex.Replace(mstring, " {2,}", " ");
                splitlinex = mstring.Split(' ');
                for (int i = 0; i < splitlinex.Count(); i++)
                {
                    string word = splitlinex[i];
                    if (word == "")
                    {
                        continue;
                    }
                    int intval = 0;
                    // A number or unknown word where a command is expected ends the whole line
                    // rather than being skipped.
                    if (Int32.TryParse(word, out intval) || !systemfunctions.functionexists(word))
                    {
                        break;
                    }

                    switch (word)
                    {
                        case "left":
                        case "SurUE`q":
                            // Edge commands put the turtle 1 pixel from the left or top, or 5
                            // pixels inside the panel width or height, then redraw the marker.
                            start_x = 1;
                            drawturtles();
                            break;
                        case "right":
                        case "Kqm":
                            start_x = panel2.Width - 5;
                            drawturtles();
                            break;
                        case "bottom":
                        case "Q@ly":
                            start_y = panel2.Height - 5;
                            drawturtles();
                            break;
                        case "top":
                        case "isKr":
                            start_y = 1;
                            drawturtles();
                            break;

                        case "center":
                        case "kyNdr":
                            // Uses width and height as captured at load or the last reset.
                            start_x = width / 2;
                            start_y = height / 2;
                            drawturtles();
                            break;
                        case "penup":
                        case "byrMg":
                            penup();
                            break;
                        case "pahada":
                        case "ph`V`":
                            
                                float table, upto;
                                // Example: "pahada 2 3" prints rows for 0, 1 and 2: 2 * 0 = 0, 2 *
                                // 1 = 2, 2 * 2 = 4.
                                table = float.Parse(splitlinex[i + 1]);
                                upto = float.Parse(splitlinex[i + 2]);


                                // Shows the times table of table from 0 up to upto - 1. Each row
                                // is written on the UI thread.
                                for (int row = 0;row < upto;row++)
                                {
                                    lock(_locker)
                                    {
                                        Thread.Sleep(1);
                                        richTextBox1.Invoke(new myDelegaterect(drawtable),new object[] {table, row});
                                    }
                                }
                                i += 2;
                            break;
                        case "date":
                        case "q`rIK":
                            
                            lock (_locker)
                            {
                                Thread.Sleep(1);
                                // Date and time are appended on the UI thread through Invoke.
                                richTextBox1.Invoke(new myDelegatechart(dater));
                            }                            
                            break;

                        case "time":
                        case "sm`N":
                            lock (_locker)
                            {
                                Thread.Sleep(1);
                                richTextBox1.Invoke(new myDelegatechart(timer));
                            }
                            break;
                        case "pendown":
                        case "rMg":
                            pendown();
                            break;
                        case "rbgcolor":
                            rbgcolor();
                            break;



                        case "circle":
                        case "c@kr":
                            num = float.Parse(splitlinex[i + 1]);
                            lock (_locker)
                            {
                                Thread.Sleep(10);
                                this.panel2.Invoke(new myDelegatef(circle), new object[] { num });
                            }
                            i++;
                            break;
                        case "setbrush":
                        case "burSrUp":
                            num = float.Parse(splitlinex[i + 1]);
                            // Stores the brush mode number and rebuilds mybrush at once.
                            brushcolor = num;
                            setbrush();
                            i++;
                            break;
                        case "fillcircle":
                        case "mMfl":
                            num = float.Parse(splitlinex[i + 1]);
                            lock (_locker)
                            {
                                Thread.Sleep(10);
                                this.panel2.Invoke(new myDelegatef(fillcircle), new object[] { num });
                            }
                            i++;
                            break;
                        case "drawtext":
                        case "E@Kr":
                            string newtext = "";
                            // Example: "drawtext { hello world }" skips "{", collects " hello
                            // world" (with a leading space) and sets i to the "}" index, so
                            // scanning resumes after it.
                            int textend = splitlinex.Count();

                            // The text runs from i + 2 up to a "}" token, so the token at i + 1 is
                            // skipped. If no "}" is found, the text runs to the end of the line.
                            for (int x = i + 2; x < splitlinex.Count(); x++)
                            {

                                if (splitlinex[x] == "}")
                                {
                                    textend = x;
                                    x = splitlinex.Count();
                                }
                                else
                                {
                                    newtext = newtext + " " + splitlinex[x];
                                }
                            }
                            panel2.Invoke(new myDelegate(drawtext), new object[] { newtext });
                            i = textend;
                            break;
                        case "rect":
                        case "E`ieq":
                            num = float.Parse(splitlinex[i + 1]);
                            num2 = float.Parse(splitlinex[i + 2]);
                            lock (_locker)
                            {
                                Thread.Sleep(10);
                                this.panel2.Invoke(new myDelegaterect(drawrect), new object[] { num, num2 });
                            }
                            i = i + 2;
                            break;
                        case "drawimage":
                        case "qsvIr":
                            // The path token is the one the Return handler inserts after the
                            // keyword; width and height follow it.
                            string imagepath = splitlinex[i + 1];
                            int imagewidth = int.Parse(splitlinex[i + 2]);
                            int imageheight = int.Parse(splitlinex[i + 3]);
                            lock (_locker)
                            {
                                Thread.Sleep(10);
                                this.panel2.Invoke(new myDelegateimage(drawimage), new object[] { imagepath, imagewidth, imageheight });
                            }
                            i = i + 3;
                            break;
                        case "fillrect":
                        case "cqurBuj":
                            num = float.Parse(splitlinex[i + 1]);
                            num2 = float.Parse(splitlinex[i + 2]);
                            lock (_locker)
                            {
                                Thread.Sleep(11);
                                this.panel2.Invoke(new myDelegaterect(fillrect), new object[] { num, num2 });
                            }
                            i = i + 2;
                            break;
                        case "rcolor":
                        case "lg`q`rrMg":
                            rcolor();
                            break;
                        case "pencolor":
                        case "klmrMg":
                            // Takes hex digits without '#'; the brush is rebuilt afterwards so
                            // fills use the new color.
                            String hexString = splitlinex[i + 1];
                            pencolor(hexString);
                            setbrush();
                            i++;
                            break;

                        case "drawpie":
                        case "p`eI":
                            {
                                float width = float.Parse(splitlinex[i + 1]);
                                float height = float.Parse(splitlinex[i + 2]);
                                float startangle = float.Parse(splitlinex[i + 3]);
                                float sweepangle = float.Parse(splitlinex[i + 4]);
                                lock (_locker)
                                {
                                    Thread.Sleep(10);
                                    this.panel2.Invoke(new myDelegatepie(drawpie), new object[] { width, height, startangle, sweepangle });
                                }
                            } i = i + 4;
                            break;
                        case "fillpie":
                        case "p`eIrUp":
                            {
                                float width = float.Parse(splitlinex[i + 1]);
                                float height = float.Parse(splitlinex[i + 2]);
                                float startangle = float.Parse(splitlinex[i + 3]);
                                float sweepangle = float.Parse(splitlinex[i + 4]);
                                lock (_locker)
                                {
                                    Thread.Sleep(10);
                                    this.panel2.Invoke(new myDelegatepie(fillpie), new object[] { width, height, startangle, sweepangle });
                                }
                            } i = i + 4;
                            break;
                        case "bgcolor":
                        case "ipCl`rMg":
                            hexString = splitlinex[i + 1];
                            bgcolor(hexString);
                            i++;
                            break;



                        case "reset":
                            // reset touches controls, so it runs on the UI thread.
                            panel2.Invoke(new myDelegatechart(reset));
                            break;
                        case "chart":
                        case "c`rt":
                            // Toggles the chart's visibility on each use.
                            panel2.Invoke(new myDelegatechart(drawchart));
                            break;
                        case "chartseries":
                        case "c`rtlVI":
                                // Adds a point with the first token as its label and the second as
                                // its value.
                                string chartseries = splitlinex[i + 1];
                                string chartvalue = splitlinex[i + 2];
                                panel2.Invoke(new myDelegatechangechart(changechart), new object[] { chartseries, chartvalue });                           
                            i = i + 2;
                            break;
                        case "removechart":
                        case "nvc`rt":
                            string chartpoint = splitlinex[i + 1];
                            panel2.Invoke(new myDelegate(removechart), new object[] { chartpoint });                        
                            i = i + 1;
                            break;

                        case "charttype":
                        case "c`rtrUp":
                            double chartnumber = 0;
                            // int.Parse accepts only whole numbers; "2.5" throws and ends the
                            // line.
                            chartnumber = int.Parse(splitlinex[i + 1]);
                            panel2.Invoke(new myDelegatecharttype(charttype), new object[] { chartnumber});
                            i = i + 1; 
                            break;


                        case "addlist":
                        case "sUcImu@l":
                            // Passes the next two tokens to gr.addtolist.
                            gr.addtolist(splitlinex[i + 1], splitlinex[i + 2]);
                            i = i + 2;
                            break;

                        case "fd":
                        case "E@gy":
                            // Moves forward by the next token, parsed as a float.
                            num = float.Parse(splitlinex[i + 1]);
                            fd(num);
                            i++;
                            break;


                        case "bk":
                        case "ip@Cy":
                            num = float.Parse(splitlinex[i + 1]);
                            bk(num,false);
                            i++;
                            break;
                        case "rt":
                        case "s@jy":
                            float m_angle = float.Parse(splitlinex[i + 1]);
                            rt(m_angle);
                            i++;
                            break;
                        case "lt":
                        case "K@by":
                            float m_angle2 = float.Parse(splitlinex[i + 1]);
                            lt(m_angle2);
                            i++;
                            break;
                        case "repeat":
                        case "duhr`au":
                            // repeatblock runs the rest of the line itself, so the outer scan is ended
                            // here to avoid running it twice.
                            repeatblock(i);
                            i = splitlinex.Count();
                           
                            break;
                    }
                }

            }
            catch
            {
                // Shared failure path for every case: appends a fixed line through Invoke and
                // drops the rest of the line.
                richTextBox1.Invoke(new myDelegate(richTextBox1.AppendText), new object[] { "auprySn ADUrw C`ifAw" + Environment.NewLine });
            }
            
        }
        /// <summary>
        /// Appends one times-table row, "table * row = product", in green, then restores black for
        /// typing.
        /// </summary>
        public void drawtable(float tablename , float tableupto) {
            try
            {
                richTextBox1.SelectionColor = Color.LawnGreen;
                richTextBox1.AppendText(tablename + " * " + tableupto + " = " + tablename * tableupto + Environment.NewLine);
                richTextBox1.SelectionColor = Color.Black;
            }
            catch
            {
                error = "glqI : ph`V` leI glq isMtYks ( ph`V` mu@l(1-100) ij@Qy q@k(1-100)  ijvyN ph`V` 2 50)";
                richTextBox1.AppendText(error + Environment.NewLine);
            }
        }
        /// <summary>
        /// Appends the current time in 24-hour "HH:mm" form.
        /// </summary>
        public void timer() {
            try
            {
                richTextBox1.SelectionColor = Color.LawnGreen;
                richTextBox1.AppendText(System.DateTime.Now.ToString("HH:mm") + Environment.NewLine);
                richTextBox1.SelectionColor = Color.Black;
            }
            catch
            {
                error = "glqI : dub`r` koiSS kro)"  ;
                richTextBox1.AppendText(error + Environment.NewLine);
            }
        }
        /// <summary>
        /// Appends today's date as "MM/dd/yyyy".
        /// </summary>
        public void dater()
        {
            try
            {
                richTextBox1.SelectionColor = Color.LawnGreen;
                richTextBox1.AppendText(System.DateTime.Now.ToString("MM/dd/yyyy") + Environment.NewLine);
                richTextBox1.SelectionColor = Color.Black;
            }
            catch
            {
                error = "glqI : dub`r` koiSS kro)";
                richTextBox1.AppendText(error + Environment.NewLine);
            }
        }
        
        /// <summary>
        /// Sets myPen's width by flag: "n" gives 1, "m" gives 32, "plus" adds 1 while the width is
        /// below 33, and "minus" subtracts 1 while it is above 1. With integer steps from 1, the
        /// width stays between 1 and 33.
        /// </summary>
        public void changepensize(int pensize, string flag)
        {
            if (flag == "n")
            {
                myPen.Width = 1.0f;
            }
            if (flag == "m")
            {
                myPen.Width = 32;
               
            }
          
            if (flag == "plus")
            {
                if (myPen.Width < 33)
                {
                    myPen.Width = myPen.Width + 1.0f;
                }
            }
            if (flag == "minus")
            {
                if (myPen.Width > 1)
                {
                    myPen.Width = myPen.Width - 1.0f;
                }
            }
        }
        /// <summary>
        /// Crops bmp to the area that differs from its background color, where the background is a
        /// color shared by at least three corners. Returns null when no such corner color exists.
        /// </summary>
        public static Bitmap CropUnwantedBackground(Bitmap bmp)
        {
            Color? bkColor = GetMatchedBackColor(bmp);
            if (bkColor.HasValue)
            {
                Point[] bounds = GetImageBounds(bmp, bkColor);
                int width = bounds[1].X - bounds[0].X + 1;
                int height = bounds[1].Y - bounds[0].Y + 1;

                Bitmap target = new Bitmap(width, height);
                Graphics targetGraphics = Graphics.FromImage(target);
                Rectangle targetRectangle = new Rectangle(0, 0, target.Width, target.Height);
                Rectangle sourceRectangle = new Rectangle(bounds[0].X, bounds[0].Y, width, height);
                targetGraphics.DrawImage(bmp, targetRectangle, sourceRectangle, GraphicsUnit.Pixel);
                return target;
            }
            return null;

        }
        /// <summary>
        /// Returns the top-left and bottom-right of the pixels not within 10 percent of backColor
        /// on every channel. A background red of 200 accepts 180 to 220; a channel of 0 accepts
        /// only 0. If every pixel matches, both points stay (0, 0), which gives a 1 by 1 crop.
        /// </summary>
        private static Point[] GetImageBounds(Bitmap bmp, Color? backColor)
        {
            int width = bmp.Width;
            int height = bmp.Height;

            bool isFisrt = false;
            Point[] bounds = new Point[2]; // [0]:TopLeft, [1]:BottomRight
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color color = bmp.GetPixel(x, y);
                    if (!(color.R <= backColor.Value.R * 1.1 && color.R >= backColor.Value.R * 0.9 &&
                        color.G <= backColor.Value.G * 1.1 && color.G >= backColor.Value.G * 0.9 &&
                        color.B <= backColor.Value.B * 1.1 && color.B >= backColor.Value.B * 0.9))
                    {
                        if (!isFisrt)
                        {
                            bounds[0] = new Point(x, y);
                            bounds[1] = new Point(x, y);
                            isFisrt = true;
                        }
                        else
                        {
                            if (x > bounds[1].X)
                                bounds[1].X = x;
                            else if (x < bounds[0].X)
                                bounds[0].X = x;

                            // Rows are scanned top to bottom, so the first match fixes the top y
                            // and each later match can only move the bottom y down.
                            if (y >= bounds[1].Y)
                                bounds[1].Y = y;
                        }
                    }

                }
            }

            return bounds;
        }
        /// <summary>
        /// For each corner in turn, counts the corners (itself included) whose channels are all
        /// within 10 percent of it. The first corner matching more than two is returned; with three
        /// white corners and one black, a white corner wins.
        /// </summary>
        private static Color? GetMatchedBackColor(Bitmap bmp)
        {
            Point[] points = new Point[4];
            points[0] = new Point(0, 0);
            points[1] = new Point(0, bmp.Height - 1);
            points[2] = new Point(bmp.Width - 1, 0);
            points[3] = new Point(bmp.Width - 1, bmp.Height - 1);

            for (int i = 0; i < 4; i++)
            {
                int backPoint = 0;
                Color color = bmp.GetPixel(points[i].X, points[i].Y);


                for (int j = 0; j < 4; j++)
                {

                    Color color2 = bmp.GetPixel(points[j].X, points[j].Y);

                    if (color2.R <= color.R * 1.1 && color2.R >= color.R * 0.9 &&
                        color2.G <= color.G * 1.1 && color2.G >= color.G * 0.9 &&
                        color2.B <= color.B * 1.1 && color2.B >= color.B * 0.9)
                    {
                        backPoint++;
                    }

                }

                if (backPoint > 2)
                {
                    return color;
                }
            }

            return null;
        }
        /// <summary>
        /// Runs on the UI thread. When sname parses to a number below the point count, the first
        /// point's Y value is set to 40. A parse failure is passed back through Invoke to
        /// drawgraphics' catch.
        /// </summary>
        public void removechart(string  sname)
        {
            int newcol = chart1.Series["c`rt"].Points.Count;          
           
                if (int.Parse(sname) < newcol)
                {
                    chart1.Series["c`rt"].Points.ElementAt(0).SetValueY(40);
                    chart1.Update();
                }
           
        }
        /// <summary>
        /// Adds a point to the series, then sets both axis label fonts.
        /// </summary>
        public void changechart(string sname, string svalue)
        {
            chart1.Series["c`rt"].Points.AddXY(sname, svalue);
            chart1.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = new Font("amrit-lipi2", 10, FontStyle.Bold);
            chart1.ChartAreas["ChartArea1"].AxisY.LabelStyle.Font = new Font("amrit-lipi2", 10, FontStyle.Bold);
        }
        /// <summary>
        /// Shows the chart if it is hidden and hides it if it is shown.
        /// </summary>
        public void drawchart()
        {
            if (chart1.Visible == true)
            {
                chart1.Visible = false;
            }
            else
            {
                chart1.Visible = true;
            }
        }
        /// <summary>
        /// Sets the series type, defaulting to Doughnut. Mapping: 0 or less Pie, 1 and 5 Bar, 2
        /// Radar, 3 and 9 Area, 4 Kagi, 6 Polar, 7 Doughnut, 8 Spline; anything above 9 stays
        /// Doughnut.
        /// </summary>
        public void charttype(double ctype)
        {
            chart1.Series["c`rt"].ChartType = SeriesChartType.Doughnut;
            if (ctype <= 0)
            {                
                chart1.Series["c`rt"].ChartType = SeriesChartType.Pie;
            }
            if (ctype == 1)
            {
                chart1.Series["c`rt"].ChartType = SeriesChartType.Bar;
            }
            if (ctype == 2)
            {
                chart1.Series["c`rt"].ChartType = SeriesChartType.Radar;
            }
            if (ctype == 3)
            {
                chart1.Series["c`rt"].ChartType = SeriesChartType.Area;
            }
            if (ctype == 4)
            {
                chart1.Series["c`rt"].ChartType = SeriesChartType.Kagi;
            }
            if (ctype == 5)
            {
                chart1.Series["c`rt"].ChartType = SeriesChartType.Bar;
            }
            if (ctype == 6)
            {
                chart1.Series["c`rt"].ChartType = SeriesChartType.Polar;
            }
            if (ctype == 9)
            {
                chart1.Series["c`rt"].ChartType = SeriesChartType.Area;
            }
            if (ctype == 7)
            {
                chart1.Series["c`rt"].ChartType = SeriesChartType.Doughnut;
            }
            if (ctype == 8)
            {
                chart1.Series["c`rt"].ChartType = SeriesChartType.Spline;
            }

        }

        /// <summary>
        /// Rebuilds the marker overlay by running the fixed script through fdturtle and rturtle.
        /// These move the shared start_x, start_y and my_angle, so the turtle state comes back only
        /// because the script closes on itself; p1, p2 and my_length are left holding the marker's
        /// last values.
        /// </summary>
        public void drawturtles()
        {
            turtle = new Bitmap(CanvasWidth, CanvasHeight);
            String str = "rt 90 fd 10 rt 240 fd 20 rt 240 fd 20 rt 240 fd 10 rt 270";
            splitlineturtle = str.Split(' ');
            for (int i = 0; i < splitlineturtle.Count(); i++)
            {
                switch (splitlineturtle[i])
                {
                    case "fd":
                    case "E@gy":
                        if (i + 1 < splitlineturtle.Count())
                        {
                            my_length = int.Parse(splitlineturtle[i + 1]);
                            fdturtle(my_length);

                            i++;


                        }
                        break;
                    case "rt":
                    case "s@jy":
                        {
                            if (i + 1 < splitlineturtle.Count())
                            {
                                temp_angle = int.Parse(splitlineturtle[i + 1]);
                                rturtle(temp_angle);
                                i++;
                            }

                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Marker step: moves like fd but without clipping or pausing, and draws straight into the
        /// turtle bitmap with turtlePen.
        /// </summary>
        private void fdturtle(float m_length)
        {
          
                my_length = m_length;
                double THETA = (Math.PI * my_angle) / 180;

                end_x = start_x - (float)Math.Cos(THETA) * my_length;
                end_y = start_y - (float)Math.Sin(THETA) * my_length;

                p1 = new Point();
                p2 = new Point();
                p1.X = start_x;
                p1.Y = start_y;
                p2.X = end_x;
                p2.Y = end_y;

                start_x = end_x;
                start_y = end_y;
            
            using (Graphics g = Graphics.FromImage(turtle))
            {
                g.DrawLine(turtlePen, p1, p2);
            }           
        }

       
        /// <summary>
        /// Marker turn, with the same wrap rule as rt but without touching p1 and p2.
        /// </summary>
        private void rturtle(float m_angle)
        {
            if (my_angle >= 360)
            {
                my_angle -= 360;
                my_angle += m_angle;
            }
            else
            {
                my_angle += m_angle;
            }
        }
    }
}
