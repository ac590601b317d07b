using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace peldaza
{
    public class ParseError
    {
        public string Message { get; private set; }

        public ParseError(string message, int code)
        {
            Message = message;
        }
    }

    public class ParseErrors : List<ParseError>
    {
    }

    /// <summary>
    /// A parsed expression with the context it is evaluated in and the errors found in it.
    /// </summary>
    public class ParseTreeEvaluator
    {
        public Context Context { get; private set; }
        public ParseErrors Errors { get; private set; }
        internal ParseNode Root;

        public ParseTreeEvaluator(Context context)
        {
            Context = context;
            Errors = new ParseErrors();
        }

        /// <summary>
        /// The value of the expression, or null with an error added when it cannot be evaluated.
        /// </summary>
        public object Eval()
        {
            try
            {
                return Root.Eval(this, null);
            }
            catch (Exception e)
            {
                Errors.Add(new ParseError(e.Message, 2));
                return null;
            }
        }
    }

    /// <summary>
    /// A node of a parsed expression: a number, a parameter name, a call, a function definition,
    /// or an operator over the nodes under it.
    /// </summary>
    public class ParseNode
    {
        internal enum Kind { Number, Name, Call, Define, Unary, Binary }

        private Kind kind;
        private string text;
        internal List<ParseNode> Nodes;

        internal ParseNode(Kind kind, string text, params ParseNode[] nodes)
        {
            this.kind = kind;
            this.text = text;
            Nodes = nodes.ToList();
        }

        /// <summary>
        /// Evaluates the node; an error is thrown and becomes an entry of the tree's Errors.
        /// </summary>
        public object Eval(ParseTreeEvaluator tree, object[] paramlist)
        {
            switch (kind)
            {
                case Kind.Number:
                    return double.Parse(text, CultureInfo.InvariantCulture);
                case Kind.Name:
                    return tree.Context.Lookup(text);
                case Kind.Unary:
                    double value = Number(Nodes[0].Eval(tree, null));
                    return text == "-" ? -value : value;
                case Kind.Binary:
                    return Operate(Nodes[0].Eval(tree, null), Nodes[1].Eval(tree, null));
                case Kind.Call:
                    return Call(tree);
                default:
                    return Define(tree);
            }
        }

        private static double Number(object value)
        {
            if (!(value is double))
                throw new ArgumentException("a number is needed");
            return (double)value;
        }

        private object Operate(object left, object right)
        {
            if (text == "=" || text == "==")
            {
                if (left is bool && right is bool)
                    return (bool)left == (bool)right;
                return Number(left) == Number(right);
            }
            double a = Number(left), b = Number(right);
            switch (text)
            {
                case "^": return Math.Pow(a, b);
                case "*": return a * b;
                case "/": return a / b;
                case "%": return a % b;
                case "+": return a + b;
                case "-": return a - b;
                case "<": return a < b;
                case "<=": return a <= b;
                case ">": return a > b;
                default: return a >= b;
            }
        }

        /// <summary>
        /// Calls the function of this name with the values of the nodes under it. The scopes the
        /// call pushed are popped even when it fails.
        /// </summary>
        private object Call(ParseTreeEvaluator tree)
        {
            Function function;
            if (!tree.Context.Functions.TryGetValue(text, out function))
                throw new ArgumentException("unknown function: " + text);
            if (Nodes.Count < function.MinParameters || Nodes.Count > function.MaxParameters)
                throw new ArgumentException("wrong number of arguments for " + text);
            object[] arguments = Nodes.Select(n => n.Eval(tree, null)).ToArray();
            int depth = tree.Context.CurrentStackSize;
            try
            {
                return function.Eval(arguments, tree);
            }
            finally
            {
                while (tree.Context.CurrentStackSize > depth)
                    tree.Context.PopScope();
            }
        }

        /// <summary>
        /// Puts a DynamicFunction under this name, replacing an earlier one. The last node is the
        /// body and the others are the parameter names.
        /// </summary>
        private object Define(ParseTreeEvaluator tree)
        {
            Variables arguments = new Variables();
            int count = Nodes.Count - 1;
            foreach (ParseNode parameter in Nodes.Take(count))
                arguments[parameter.text] = null;
            tree.Context.Functions[text] = new DynamicFunction(text, Nodes[count], arguments, count, count);
            return true;
        }
    }
}
