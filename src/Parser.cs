/*
 * Turns an expression into a ParseNode tree by recursive descent over the Scanner's tokens. Parse
 * picks between a definition and a plain expression. Each reading method moves the shared position
 * pos past what it consumed, so the methods only work when called in grammar order. Binary walks
 * the levels table from loosest to tightest and then hands over to Power, Unary and Primary. A
 * syntax problem is thrown as a FormatException, and Parse turns the first one into an entry of
 * the tree's Errors.
 */
using System;
using System.Collections.Generic;

namespace peldaza
{
    /// <summary>
    /// Reads an expression into a ParseNode tree. Operators, tightest first: unary + and -, ^, * /
    /// %, + -, the comparisons, and = or == (equality). A line of the form name ( a , b ) : = body
    /// defines a function.
    /// </summary>
    public class Parser
    {
        private Scanner scanner;
        private List<string> tokens;
        private int pos;

        public Parser(Scanner scanner)
        {
            this.scanner = scanner;
        }

        /// <summary>
        /// Fills the tree with the parsed expression, or with the first syntax error found, and
        /// returns it.
        /// </summary>
        public ParseTreeEvaluator Parse(string input, ParseTreeEvaluator tree)
        {
            // tokens and pos are reset on each call, so one Parser serves one Parse at a time.
            tokens = scanner.Scan(input);
            pos = 0;
            try
            {
                if (tokens.Count == 0)
                    throw new FormatException("empty expression");
                // A colon anywhere in the line sends the whole line to Definition, so "f ( x ) : =
                // x * 2" is read as a definition.
                ParseNode node = tokens.Contains(":") || tokens.Contains(":=") ? Definition() : Binary(0);
                // With "2 3", Binary(0) stops after 2, and 3 is reported as left over.
                if (pos < tokens.Count)
                    throw new FormatException("text left over: " + tokens[pos]);
                // Root is set only on success; after an error it keeps its earlier value, which is
                // null for a new tree.
                tree.Root = node;
            }
            catch (FormatException e)
            {
                tree.Errors.Add(new ParseError(e.Message, 1));
            }
            return tree;
        }

        // The binary operators by level, loosest first; Binary(level) reads one level.
        private static readonly string[][] levels =
        {
            new[] { "=", "==" },
            new[] { "<", "<=", ">", ">=" },
            new[] { "+", "-" },
            new[] { "*", "/", "%" },
        };

        private string Peek()
        {
            return pos < tokens.Count ? tokens[pos] : null;
        }

        private void Expect(string token)
        {
            if (Peek() != token)
                throw new FormatException("missing " + token);
            pos++;
        }

        private string Name()
        {
            string token = Peek();
            if (token == null || !(char.IsLetter(token[0]) || token[0] == '_'))
                throw new FormatException("a name is needed");
            pos++;
            return token;
        }

        private ParseNode Definition()
        {
            ParseNode node = new ParseNode(ParseNode.Kind.Define, Name());
            Expect("(");
            if (Peek() != ")")
            {
                node.Nodes.Add(new ParseNode(ParseNode.Kind.Name, Name()));
                while (Peek() == ",")
                {
                    pos++;
                    node.Nodes.Add(new ParseNode(ParseNode.Kind.Name, Name()));
                }
            }
            Expect(")");
            // The scanner makes ":=" one token when the two characters touch and ":" "=" two
            // tokens when they are spaced; both forms are accepted.
            if (Peek() == ":=")
                pos++;
            else
            {
                Expect(":");
                Expect("=");
            }
            // The body goes last, which is where Define in ParseNode looks for it.
            node.Nodes.Add(Binary(0));
            return node;
        }

        private ParseNode Binary(int level)
        {
            if (level == levels.Length)
                return Power();
            ParseNode left = Binary(level + 1);
            // Peek gives null at the end of the tokens, and IndexOf never finds null in these
            // arrays, so the loop stops there.
            while (Array.IndexOf(levels[level], Peek()) >= 0)
            {
                string op = tokens[pos++];
                // Looping instead of recursing makes each level left associative: "10 - 4 - 3"
                // becomes (10 - 4) - 3, which is 3.
                left = new ParseNode(ParseNode.Kind.Binary, op, left, Binary(level + 1));
            }
            return left;
        }

        // ^ binds to the right: 2 ^ 3 ^ 2 is 2 ^ 9.
        private ParseNode Power()
        {
            // The base comes from Unary, so "- 2 ^ 2" is (-2) ^ 2, that is 4.
            ParseNode left = Unary();
            if (Peek() != "^")
                return left;
            pos++;
            return new ParseNode(ParseNode.Kind.Binary, "^", left, Power());
        }

        private ParseNode Unary()
        {
            string token = Peek();
            if (token == "+" || token == "-")
            {
                pos++;
                return new ParseNode(ParseNode.Kind.Unary, token, Unary());
            }
            return Primary();
        }

        private ParseNode Primary()
        {
            string token = Peek();
            if (token == null)
                throw new FormatException("missing operand");
            // Any token that starts with a digit is a number here; the scanner builds such tokens
            // from digits and at most one fraction part.
            if (char.IsDigit(token[0]))
            {
                pos++;
                return new ParseNode(ParseNode.Kind.Number, token);
            }
            if (token == "(")
            {
                pos++;
                ParseNode inner = Binary(0);
                Expect(")");
                return inner;
            }
            // Anything else must be a name, so an operand such as "$" fails here with "a name is
            // needed".
            string name = Name();
            if (Peek() != "(")
                return new ParseNode(ParseNode.Kind.Name, name);
            ParseNode call = new ParseNode(ParseNode.Kind.Call, name);
            pos++;
            if (Peek() != ")")
            {
                call.Nodes.Add(Binary(0));
                while (Peek() == ",")
                {
                    pos++;
                    call.Nodes.Add(Binary(0));
                }
            }
            Expect(")");
            return call;
        }
    }
}
