/*
 * Splits an expression into string tokens for Parser in one pass from left to right, taking each
 * token as the longest run of its kind.
 */
using System.Collections.Generic;

namespace peldaza
{
    /// <summary>
    /// Splits an expression into tokens: numbers, names, the operators of two characters (<=, >=,
    /// :=, ==) and single characters. Whitespace between tokens is skipped.
    /// </summary>
    public class Scanner
    {
        public Scanner()
        {
        }

        internal List<string> Scan(string input)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < input.Length)
            {
                char c = input[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (char.IsDigit(c))
                {
                    while (i < input.Length && char.IsDigit(input[i])) i++;
                    // A fraction is taken only when a digit follows the point: "3.5" is one token,
                    // while "3." gives "3" and ".".
                    if (i + 1 < input.Length && input[i] == '.' && char.IsDigit(input[i + 1]))
                    {
                        i++;
                        while (i < input.Length && char.IsDigit(input[i])) i++;
                    }
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < input.Length && (char.IsLetterOrDigit(input[i]) || input[i] == '_')) i++;
                }
                else if ((c == '<' || c == '>' || c == ':' || c == '=') && i + 1 < input.Length && input[i + 1] == '=')
                {
                    // Only a following "=" joins two characters, so "<>" stays as "<" and ">".
                    i += 2;
                }
                else
                {
                    // Any other character, such as "$", becomes a token on its own and is left for
                    // Parser to refuse.
                    i++;
                }
                tokens.Add(input.Substring(start, i - start));
            }
            return tokens;
        }
    }
}
