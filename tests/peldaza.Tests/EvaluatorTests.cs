/*
 * Checks expression evaluation through calculateexpr and Expression, and expressions inside
 * program lines through graphics, by comparing the returned text or value. Function definitions go
 * into Context.Default, so they last from one evaluate call to the next.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace peldaza.Tests
{
    public class EvaluatorTests
    {
        /// <summary>
        /// The exact answer evaluate gives for any line that fails to parse or to evaluate.
        /// </summary>
        const string Failed = "glqI: glq ivEMjk d` iesqym`l";
        readonly calculateexpr calc = new calculateexpr();

        [Theory]
        [InlineData(" 2 + 3 * 4", "14")]
        [InlineData(" ( 18 - 12 ) ^ 2", "36")]
        [InlineData(" 10 / 4", "2.5")]
        [InlineData(" - 5 + 2", "-3")]
        [InlineData(" 18 > 12", "True")]
        [InlineData(" 3 <= 5", "True")]
        [InlineData(" 3 >= 5", "False")]
        [InlineData(" 2 < 1", "False")]
        [InlineData(" 4 = 4", "True")]
        [InlineData(" max ( 3 , 9 )", "9")]
        public void EvaluatesArithmeticComparisonsAndBuiltIns(string expr, string expected)
        {
            Assert.Equal(expected, calc.evaluate(expr));
        }

        [Fact]
        public void DefinedFunctionIsCalledInALaterExpression()
        {
            Assert.Equal("True", calc.evaluate(" f ( x ) : = x * 2"));
            Assert.Equal("8", calc.evaluate(" f ( 4 )"));
            Assert.Equal("True", calc.evaluate(" g ( a , b ) := a - b"));
            Assert.Equal("3", calc.evaluate(" g ( 5 , 2 )"));
        }

        [Theory]
        [InlineData(" abs ( 1 , 2 )")]
        [InlineData(" 2 +")]
        [InlineData(" ( 2")]
        [InlineData(" nosuch ( 1 )")]
        [InlineData(" 2 3")]
        [InlineData(" 2 $ 3")]
        [InlineData(" ")]
        [InlineData(" ( 1 < 2 ) + 1")]
        [InlineData(" y + 1")]
        public void ReportsSyntaxAndEvaluationErrors(string expr)
        {
            // The cases cover both paths: "2 +", "( 2", "2 3", "2 $ 3" and a blank line fail in
            // the parser, while a wrong argument count, an unknown function or name, and adding 1
            // to a comparison's true value fail during evaluation.
            Assert.Equal(Failed, calc.evaluate(expr));
        }

        [Fact]
        public void StaticEvalGivesTheValueOrTheErrorMessage()
        {
            Assert.Equal(14.0, Expression.Eval(" 2 + 3 * 4"));
            Assert.IsType<string>(Expression.Eval(" ( 2"));
            // A failed expression gives the default value of the requested type.
            Assert.Equal(0.0, Expression.Eval<double>(" ( 2"));
        }

        [Fact]
        public void FailedCallLeavesNoScopeBehind()
        {
            calc.evaluate(" h ( x ) : = x + nosuch ( 1 )");
            // h is defined, but its call fails inside the body; Call's finally block must pop the
            // scope so that the stack is back to 0 and later lines still work.
            Assert.Equal(Failed, calc.evaluate(" h ( 1 )"));
            Assert.Equal(0, Context.Default.CurrentStackSize);
            Assert.Equal("5", calc.evaluate(" 2 + 3"));
        }

        [Fact]
        public void ProgramLinesUseTheEvaluator()
        {
            graphics gr = new graphics();
            gr.drawgraphics("var x");
            gr.drawgraphics("x = 20 * 3");
            Assert.Equal("fd 60", gr.drawgraphics("fd x"));

            Assert.Equal("fd 50", gr.drawgraphics("if { 5 > 3 } fd 50 hor rt 90").Trim());
            Assert.Equal("rt 90", gr.drawgraphics("if { 5 < 3 } fd 50 hor rt 90").Trim());
            Assert.Equal("fd 50", gr.drawgraphics("if { 5 == 5 } fd 50").Trim());
            // x is 60 from the lines above, so the condition is false, and the part after hor
            // comes out with x replaced.
            Assert.Equal("rt 60", gr.drawgraphics("if { x < 3 } fd x hor rt x").Trim());
            Assert.Equal("E@gy 50 s@jy 90", gr.drawgraphics("jy { 5 > 3 } E@gy 50 s@jy 90").Trim());

            // Runs of spaces are collapsed before comparing; the loop whose condition stays true
            // gives exactly six copies.
            string loop = Regex.Replace(gr.drawgraphics("while { 18 > 12 } fd 10").Trim(), " +", " ");
            Assert.Equal(string.Join(" ", Enumerable.Repeat("fd 10", 6)), loop);
            loop = Regex.Replace(gr.drawgraphics("while { x > 58 } fd x").Trim(), " +", " ");
            Assert.Equal("fd 60 fd 60", loop);

            Assert.Equal("shI", gr.drawgraphics("show 5 > 3"));
            Assert.Equal("glq", gr.drawgraphics("show 5 < 3"));
        }
    }
}
