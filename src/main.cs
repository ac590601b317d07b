using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using System.Linq;

namespace peldaza
{
	class alldata_types
	{
		 public Dictionary<string, int> allint = new Dictionary<string, int>();
		 public void key_exists()
		 {
		 }
		 
	}

	class all_errors
	{
		public  int errorcode { get; set; }
		public string errorname { get; set; }
	}
	public class CollInit {

		private Dictionary<int,all_errors>  errors = new Dictionary<int,all_errors> {
									{111, new all_errors() { errorcode = 1, errorname = "Oops ,Something Went Wrong" }},
								    {112, new all_errors() { errorcode = 2, errorname = "tYknIkl KrwbI kwrn pRogrwm lof nhI ho skdw,QoVI dyr bwAd koiSS kro" }},							
									{113, new all_errors() { errorcode = 3, errorname = "" }}
								
		};
	}

	class calculateexpr
	{
		 
		 /// <summary>
		 /// Parse errors, evaluation errors and a null result all return the same error text.
		 /// </summary>
		 public string evaluate(string expr)
		 {
			    Expression exp = new Expression(expr);
				if (exp.Errors.Count > 0)
			   {
					return "glqI: glq ivEMjk d` iesqym`l";
				}
				object result = exp.Eval();			 
				if (exp.Errors.Count > 0)
			   {
					return "glqI: glq ivEMjk d` iesqym`l";		
				}
				if (result == null)
			   {
					return "glqI: glq ivEMjk d` iesqym`l";
	
				}

				// InvariantCulture keeps the decimal separator as '.' whatever the user's locale
				// is.
				return string.Format(CultureInfo.InvariantCulture, "{0}", result);
		}
	}
	class drawturtle
	{
		public Bitmap turtle;
		private string[] splitlineturtle;
		/// <summary>
		/// These static fields are shared by every drawturtle instance, so the pen position carries
		/// over between instances.
		/// </summary>
		private static int my_lengtht;
		private static  int temp_anglet;
		private PointF pt1, pt2;
	    static float start_xt, start_yt;
		static float   end_xt, end_yt;
		private Pen turtlepen = new Pen(Color.Black);
		
		private float my_anglet = 90.0f;

		public void intial(float xstart, float ystart)

	   {
			start_xt = xstart;
			start_yt = ystart;
			turtle = new Bitmap(1000, 800);

		}
		public void drawturtles(float xstart, float ystart, float myangle)
		{
		// A fresh bitmap is created on every call, so the previous marker is discarded rather than
		// drawn over, and the old one is released.
		if (turtle != null) turtle.Dispose();
		turtle = new Bitmap(1000, 800);
			
					start_xt = xstart;
					start_yt = ystart;
					my_anglet = myangle;
					// The turns total 90 + 3×240 + 270 = 1080 degrees, three full turns, so the
					// heading ends where it started. The three 240-degree turns trace a triangle
					// with 20-unit sides.
					string splitline = "rt 90 fd 10 rt 240 fd 20 rt 240 fd 20 rt 240 fd 10 rt 270";
					splitlineturtle  = splitline.Split(' ');

					for (int loop = 0; loop < splitlineturtle.Count(); loop++)
				   {
					switch (splitlineturtle[loop])
					   {
						case "fd":
							if (loop + 1 < splitlineturtle.Count())
						   {
								my_lengtht = int.Parse(splitlineturtle[loop + 1]);
								fdturtle(my_lengtht);
								// The numeric argument is skipped here. A command with no
								// following token is ignored.
								loop++;
							}

							break;
						case "rt":
							if (loop + 1 < splitlineturtle.Count())
						   {
								temp_anglet = int.Parse(splitlineturtle[loop + 1]);
								rturtle(temp_anglet);
								loop++;
							}
							break;

					}





				}

			}
		
		private void fdturtle(int m_length)
		{

			my_lengtht = m_length;
			double my_dangle = (Math.PI * my_anglet) / 180.0;


			// Subtracting works in screen coordinates, where y grows downward. At 90 degrees, cos
			// is 0 and sin is 1, so fd 10 from (100,100) ends at (100,90).
			end_xt = start_xt - (float)Math.Cos(my_dangle) * my_lengtht;

			end_yt = start_yt - (float)Math.Sin(my_dangle) * my_lengtht;

			pt1 = new PointF();
			pt2 = new PointF();

			pt1.X = start_xt;
			pt1.Y = start_yt;

			pt2.X = end_xt;
			pt2.Y = end_yt;


			// The end point becomes the next start point, so consecutive fd segments join.
			start_xt = end_xt;
			start_yt = end_yt;
			using (Graphics graphics = Graphics.FromImage(turtle))
			   {
					graphics.DrawLine(turtlepen, pt1, pt2);
			}



		}
		private void rturtle(int m_angle)
		{
			// The wrap is applied before adding, so the heading can exceed 360. For example,
			// 350+90 gives 440, and the next turn of 90 gives 440-360+90 = 170. Trig is periodic,
			// so this has no effect on drawing.
			if (my_anglet >= 360.0f)
		   {
				my_anglet -= 360.0f;
				my_anglet += m_angle;
			}
			else

				my_anglet += m_angle;


		}

	public void DrawLinePoints(PaintEventArgs e)
		   {

			e.Graphics.DrawImage(turtle, new Point(0, 0));

		}
	}
    /// <summary>   
    /// Evaluates expressions   
    /// </summary> 
    public class Expression
    {
        private string expression;
        private ParseTreeEvaluator tree;

        public ParseErrors Errors { get { return tree.Errors; } }

        /// <summary>   
        /// Constructs an Expression for realtime evaluation   
        /// </summary>   
        /// <param name="exp">expression to evaluate</param> 
        public Expression(string exp)
        {
            expression = exp;

            Parser parser = new Parser(new Scanner());
            // The Context.Default evaluator is handed to the parser, and whatever Parse returns
            // replaces it.
            tree = new ParseTreeEvaluator(Context.Default);
            tree = parser.Parse(expression, tree);
        }
        /// <summary>   
        /// Evaluates the expression using any variables present  
        /// </summary>   
        /// <returns>an object representing the result of the expression</returns> 
        public object Eval()
        {
            object result = tree.Eval();

            // Each function call pushes a scope and pops it when done, so a stack left above zero
            // after evaluation is recorded as an error.
            if (tree.Context.CurrentStackSize > 0)
                Errors.Add(new ParseError("tYknIkl dyrI", 0));
            return result;
        }

        /// <summary>   
        /// Static method to quickly evaluate and expression   
        /// </summary>   
        /// <param name="expression">expression to evaluate</param>   
        /// <returns>an object representing the result of the expression</returns> 
        public static object Eval(string expression)
        {
            return Eval<object>(expression);
        }

        /// <summary>   
        /// Static method to quickly evaluate and expression   
        /// </summary>   
        /// <typeparam name="T">the type that the resulting expression should be</typeparam>   
        /// <param name="expression">expression to evaluate</param>   
        /// <returns>a strongly typed object representing the result of the expression</returns> 
        public static T Eval<T>(string expression)
        {
            object result = null;

            // Parse errors and exceptions are both turned into a message string that is returned
            // in place of a value.
            try
            {
                Expression exp = new Expression(expression);
                if (exp.tree.Errors.Count > 0)
                    result = exp.tree.Errors[0].Message;
                else
                    result = exp.Eval();
            }
            catch (Exception exc)
            {
                result = exc.Message;
            }

            // A message stands for a value of another type only as that type's default.
            if (result == null || (result is string && !(result is T)))
                return default(T);

            return (T)result;
        }
    }

    /// <summary>
    /// Base class for all Functions
    /// </summary>
    public abstract class Function
    {
        /// <summary>
        /// Evaluate the function with the given parameters
        /// </summary>
        public abstract object Eval(object[] parameters, ParseTreeEvaluator tree);

        /// <summary>
        /// Gets the Defined Arguments List
        /// </summary>
        public Variables Arguments { get; protected set; }
        /// <summary>
        /// Gets the name for the function
        /// </summary>
        public string Name { get; protected set; }
        /// <summary>
        /// Gets the Maximum Parameters allowed
        /// </summary>
        public int MaxParameters { get; protected set; }
        /// <summary>
        /// Gets the Minimum Parameters Required
        /// </summary>
        public int MinParameters { get; protected set; }
    }

    /// <summary>
    /// Function defined in the expression
    /// </summary>
    public class DynamicFunction : Function
    {
        private ParseNode Node;
        
        /// <summary>
        /// Evaluates the current function
        /// </summary>
        public override object Eval(object[] parameters, ParseTreeEvaluator tree)
        {
            // Arguments are bound in key order: the i-th parameter goes to the i-th key, so
            // parameters needs at least as many entries as there are keys.
            Variables vars = this.Arguments.Clone();
            
            tree.Context.PushScope(vars);

            int i = 0;
            
            foreach (string key in vars.Keys.ToArray<string>())
                vars[key] = parameters[i++];


            object rst= Node.Eval(tree, null);

            tree.Context.PopScope();
            return rst;
        }

        /// <summary>
        /// Constructs a DynamicFunction
        /// </summary> 
        public DynamicFunction(string name, ParseNode node, Variables args, int minParameters=0,int maxParameters=0)
        {
            Name = name;
            Node = node;
            Arguments = args;
            MinParameters = minParameters;
            MaxParameters = maxParameters;
        }
    }

    /// <summary>
    /// Function defined as a delegate
    /// </summary>
    public class StaticFunction : Function
    {
        /// <summary>
        /// Gets the Function Delegate
        /// </summary>
        public FunctionDelegate FunctionDelegate { get; private set; }

        /// <summary>
        /// Evaluates the function
        /// </summary>
        public override object Eval(object[] parameters, ParseTreeEvaluator tree)
        {
            // A null scope is pushed so that static and dynamic calls change the stack depth the
            // same way.
            tree.Context.PushScope(null);
            object rst = FunctionDelegate(parameters);
            tree.Context.PopScope();
            return rst;
        }

        /// <summary>
        /// Constructs a StaticFunction
        /// </summary> 
        public StaticFunction(string name, FunctionDelegate function, int minParameters = 0, int maxParameters = 0)
        {
            Name = name;
            FunctionDelegate = function;
            MinParameters = minParameters;
            MaxParameters = maxParameters;
            Arguments = new Variables();
        }
    }

    public class ClearFunction : Function
    {
        /// <summary>
        /// Constructs an instance of the ClearFunction
        /// </summary> 
        public ClearFunction()
        {
            Name = "Clear";
            MinParameters = 0;
            MaxParameters = 0;
        }

        /// <summary>
        /// Eval Does Nothing
        /// </summary> 
        public override object Eval(object[] parameters, ParseTreeEvaluator tree)
        {
            // A null result is reported by calculateexpr.evaluate as an error.
            return null;
        }
    }

	
}
