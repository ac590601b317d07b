/*
 * Starts a Windows Forms application and defines graphics, which checks and rewrites one line of a
 * small drawing-command language. drawgraphics pads operators with spaces, splits the line into
 * tokens and walks them with a switch. Each case checks its command's arguments and advances the
 * index past them, so arguments are never read as commands. while, if, function and updated blocks
 * are expanded or removed by text replacement on a working copy of the line, and variable names
 * are replaced by their values at the end. Declarations are handed to the sf field and later lines
 * consult the same field, so a var, list or function line affects how later lines are checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Windows.Forms.DataVisualization.Charting;


namespace peldaza
{
    /// <summary>
    /// Entry point that enables visual styles and runs the main form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the main thread to be a single-threaded COM apartment for dialogs,
        /// the clipboard and drag and drop.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any form or control is created, or controls are drawn without the
            // current theme.
            Application.EnableVisualStyles();
            // Blocks in the message loop until Mainform closes; the process ends when Main
            // returns.
            Application.Run(new Mainform());
        }
    }

    /// <summary>
    /// Checks and rewrites one command line per drawgraphics call. Working strings, counters and
    /// helper objects are instance fields shared by every call, so two calls on one instance must
    /// not overlap.
    /// </summary>
    class graphics
    {
        /// <summary>
        /// Its evaluate results are compared with the literal strings True and False and with one
        /// fixed error text, so those exact spellings are part of what this class relies on.
        /// </summary>
        calculateexpr cexp = new calculateexpr();
        user_functions user_functions = new user_functions();
        system_functions sf = new system_functions();
        /// <summary>
        /// Holds the colour text last checked by pencolor or bgcolor; it is overwritten by each
        /// such command and is not cleared at the start of drawgraphics.
        /// </summary>
        string hexvalue = "";  // storing temp string

        /// <summary>
        /// Padded, tokenised form of the last input, saved before any while, if or function
        /// rewriting; returnstring hands it out.
        /// </summary>
        string mainstring = "";
        /// <summary>
        /// Trimmed raw input of the last call, before any operator is padded.
        /// </summary>
        string originalstring = "";

        /// <summary>
        /// Tokens of the padded line. The main loop indexes this array, and it is replaced by a
        /// split of the rewritten line just before variables are substituted.
        /// </summary>
        string[] splitlinex;
        string[] splitliney;
        string[] originalstringx;

        public graphics()
        {
        }

        //---------------------------------------------------------------------------------------------------------------
        //---------------------------------------------- Executer function ----------------------------------------------
        //---------------------------------------------------------------------------------------------------------------
        int rcount, bcount, fcount, dotcount, endcount;
        int i;
        float j, my_l;
        int currentposition;
        /// <summary>
        /// Reset by the while and if cases and used to count brace tokens across the whole line.
        /// </summary>
        int openbracket, closebracket, openbracketw, closebracketw;

        /// <summary>
        /// Returned by show, getlist, getlistindex and list; cleared at the start of each
        /// drawgraphics call.
        /// </summary>
        public string result = "";
        /// <summary>
        /// Holds the message of the last early return, which is usually an error but is also the
        /// success text of an assignment and the outcome of show. Cleared at the start of each call
        /// and again before each token.
        /// </summary>
        public string error = "";

        string leftside, rightside;

        /// <summary>
        /// Returns a message as soon as any check fails or a command ends the line, so at most one
        /// error is reported per line. When every token passes, it returns the rewritten line with
        /// blocks expanded and variable names replaced by their values.
        /// </summary>
        public string drawgraphics(String mstring)
        {
            // Every per-call string is cleared first, so text from an earlier line cannot leak
            // into this one.
            originalstring = "";
            result = "";
            mainstring = "";
            error = "";

            // The limit applies to the raw text before Trim and padding, so a line of 501
            // characters is refused even when most of it is spaces.
            if (mstring.Length > 500) { error = "glqI :- km~f ivc E@Kr~ dI v@D qoN v@D igxqI = 500 "; return error; }
            mstring = mstring.Trim();
            originalstring = mstring;
            // Every = is padded first, and the replacements below rejoin the two-character
            // operators this splits. For x>=3 the line becomes x> = 3, then x >  = 3 once > is
            // padded, and the >  = rule turns it back into >=, so x >= 3 remains after spaces
            // collapse.
            mstring = mstring.Replace("=", " = "); 
            
            // Rejoins comparison operators that were typed with a space before the =, which the
            // padding above has widened to two spaces.
            mstring = sf.ReplaceWholeWord(mstring, " >  = ", " >= ", RegexOptions.None);         mstring = sf.ReplaceWholeWord(mstring, " <  = ", " <= ", RegexOptions.None);           
            mstring = sf.ReplaceWholeWord(mstring, "if", " if ", RegexOptions.None);               
            // For a==b the first pass gives a =  = b; the =  = rule rejoins it as a single ==
            // token.
            mstring = mstring.Replace("==", " == ");  mstring = mstring.Replace("=  =", " == "); mstring = mstring.Replace("<", " < ");  
            mstring = mstring.Replace(">", " > ");    mstring = mstring.Replace(">=", " >= "); mstring = mstring.Replace("<=", " <= ");
            mstring = mstring.Replace(" > =", " >= "); mstring = mstring.Replace(" < =", " <= "); mstring = mstring.Replace("> = ", " >= ");
            // Brackets become separate tokens, because the repeat check and the final bracket
            // count compare whole tokens exactly.
            mstring = mstring.Replace("< = ", " <= "); mstring = mstring.Replace("(", " ( "); mstring = mstring.Replace(")", " ) "); 
                                                      mstring = mstring.Replace(">  =", " >= "); 
            // A quote becomes its own token, which the assignment case tests to tell text values
            // from expressions.
            mstring = mstring.Replace("<  =", " <= "); mstring = mstring.Replace("\"", " \" "); mstring = mstring.Replace("*", " * "); mstring = mstring.Replace("+", " + ");
            // Padding - also splits a signed number, so -5 reaches the switch as the two tokens -
            // and 5.
            mstring = mstring.Replace("-", " - "); mstring = mstring.Replace("^", " ^ "); mstring = mstring.Replace("%", " % "); mstring = mstring.Replace("else", " else ");
            mstring = mstring.Replace("while", " while "); mstring = mstring.Replace("[", " [ "); mstring = mstring.Replace("]", " ] "); mstring = mstring.Replace("{", " { ");
            // Runs of two or more spaces collapse to one. A single leading or trailing space from
            // padding can remain, which is why empty tokens are skipped in the loop.
            mstring = mstring.Replace("}", " } "); mstring = mstring.Replace(":", " : ");mstring = System.Text.RegularExpressions.Regex.Replace(mstring, @" {2,}", " ");
             

            // Snapshot taken after padding but before block rewriting; mstring keeps changing
            // below.
            mainstring = mstring;
            // Token positions in this array drive the whole switch: cases read arguments at x + 1,
            // x + 2 and so on.
            splitlinex = mstring.Split(' ');
            originalstringx = originalstring.Split(' ');

            // x is moved forward inside the cases to consume arguments, and several cases jump it
            // to a closing token or return at once.
            for (int x = 0; x < splitlinex.Count(); x++)
            {
                string item = splitlinex[x];
                if (item != "")
                {
                    error = "";
                    // Arguments are consumed by the case that owns them, so an integer seen here
                    // is one that no command claimed. In fd 10 20, fd consumes 10 and then 20 is
                    // refused here.
                    if (int.TryParse(item, out i)) { error = "glqI : - ExprB`iSq E@Kr j~ km~f dI vrqoN"; return error; }                    
                    // Each command is matched under an English keyword and a second spelling that
                    // share the same case, so both behave identically.
                    switch (item)
                    {
                        // Layout words, brackets and the colon are accepted with no checks and
                        // consume nothing; brackets are counted after the loop instead.
                        case "rbgcolor":
                        case " ":
                        case "]":
                        case "[":
                        case "(":
                        case ")":
                        case ":":
                        case "center":
                        case "kyNdr":
                        case "left":
                        case "SurUE`q":
                        case "right":
                        case "Kqm":
                        case "top":
                        case "isKr":
                        case "bottom":
                        case "Q@ly":
                            break;

                        // Needs four numeric arguments: width and height each above 0 and at most
                        // 500, then a start angle and a sweep each above 0 and at most 360.
                        case "drawpie":
                        case "p`eI":              
                            //-----------------------

                            try
                            {
                                // The four argument slots must exist. For drawpie 100 100 90 180
                                // at x = 0 the last index read is 4 and Count is 5.
                                if (x + 4 < splitlinex.Count())
                                {
                                    // checkvariable runs before TryParse, so a declared variable
                                    // holding 120 is accepted as the width just like the literal
                                    // 120.
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || (!float.TryParse(checkvariable( splitlinex[x + 1]), out j)))
                                    {
                                        error = "glqI :  km~f p`eI leI Ewog isMtYks (  p`eI  coV`eI  auc`eI  SruA`qI kox  svIpkox  )  dI aumId  ";
                                        return error;
                                    }

                                    // Parse cannot fail here because TryParse on the same text has
                                    // just succeeded; only the range is left to check.
                                    float piewidth = float.Parse(checkvariable(splitlinex[x + 1])); 
                                    if (piewidth > 500 || piewidth <= 0) { error = "glqI : km~f p`eI leI wog coV`eI ( 1 qo 500 )"; return error; }

                                    if (splitlinex[x + 2] == null || splitlinex[x + 2] == "" || (!float.TryParse(checkvariable( splitlinex[x + 2]), out j)))
                                    {
                                        error = "glqI : km`f p`eI leI wog auc`eI ( 1 qo 500 )";
                                        return error;
                                    }

                                    float pieheight = float.Parse(checkvariable( splitlinex[x + 2])); 
                                    if (pieheight > 500 || pieheight <= 0) { error = "glqI : km~f p`eI leI wog auc`eI ( 1 qo 500 ) "; return error; }

                                    if (splitlinex[x + 3] == null || splitlinex[x + 3] == "" || (!float.TryParse(checkvariable( splitlinex[x + 3]), out j)))
                                    {
                                        error = "glqI : km~f p`eI leI wog SruE`qI kox   ( 1 qo 360 )";
                                        return error;
                                    }

                                    // my_l is scratch space for the value being range checked and
                                    // is reused by most cases.
                                    my_l = float.Parse(checkvariable( splitlinex[x + 3])); if (my_l > 360 || my_l <= 0) { error = "glqI : km~f p`eI leI wog SruE`qI kox   ( 1 qo 360 )"; return error; }

                                    if (splitlinex[x + 4] == null || splitlinex[x + 4] == "" || (!float.TryParse(checkvariable( splitlinex[x + 4]), out j)))
                                    {
                                        error = "glqI : km~f p`eI leI wog svIp kox   ( 1 qo 360 )";
                                        return error;
                                    }

                                    my_l = float.Parse(checkvariable( splitlinex[x + 4])); if (my_l > 360 || my_l <= 0) { error = "glqI : km~f p`eI leI wog svIp kox   ( 1 qo 360 )"; return error; }
                                }
                                else
                                {
                                    error = "glqI : - km~f p`eI leI wog isMtYks (  p`eI  coV`eI  auc`eI  SruE`qI kox  svIpkox  )  dI aumId  ";
                                    return error;
                                }
                                // Skips the four arguments so they are not taken as commands.
                                x = x + 4;
                            }
                            catch
                            {
                                error = "glqI :  km~f p`eI leI Ewog isMtYks (  p`eI  coV`eI  auc`eI  SruA`qI kox  svIpkox  )  dI aumId  ";
                                return error;
                            }

                            break;

                             

                        //------------------

                        case "fillpie":
                        // Same argument layout as drawpie, but every limit admits 0: width and
                        // height from 0 to 500, and both angles from 0 to 360.
                        case "p`eIrUp":
                            //-----------------------

                            try
                            {
                                // Four argument slots must exist after the keyword, as for
                                // drawpie.
                                if (x + 4 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || (!float.TryParse(checkvariable( splitlinex[x + 1]), out j)))
                                    {
                                        error = "glqI :- km~f p`eIrUp leI wog cOV`eI dI aumId (0 qoN 500)";
                                        return error;
                                    }

                                    my_l = float.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 500 || my_l < 0) { error = "glqI :- km~f p`eIrUp leI wog cOV`eI dI aumId (0 qoN 500)"; return error; }
                                    

                                    if (splitlinex[x + 2] == null || splitlinex[x + 2] == "" || (!float.TryParse(checkvariable( splitlinex[x + 2]), out j)))
                                    {
                                        error = "glqI :- km~f p`eIrUp leI wog lMb`eI dI aumId (0 qoN 500)";
                                        return error;
                                    }

                                    my_l = float.Parse(checkvariable( splitlinex[x + 2])); if (my_l > 500 || my_l < 0) { error = "glqI :- km~f p`eIrUp leI wog lMb`eI dI aumId (0 qoN 500)"; return error; }

                                    if (splitlinex[x + 3] == null || splitlinex[x + 3] == "" || (!float.TryParse(checkvariable( splitlinex[x + 3]), out j)))
                                    {
                                        error = "glqI : km~f p`eIrUp leI wog SruE`qI kox   ( 1 qo 360 )";
                                        return error;
                                    }

                                    my_l = float.Parse(checkvariable( splitlinex[x + 3])); if (my_l > 360 || my_l < 0) { error = "glqI : km~f p`eIc@kr leI wog SruE`qI kox   ( 1 qo 360 )"; return error; }



                                    if (splitlinex[x + 4] == null || splitlinex[x + 4] == "" || (!float.TryParse(checkvariable( splitlinex[x + 4]), out j)))
                                    {
                                        error = "glqI : km~f p`eIc@kr leI wog svIp kox   ( 1 qo 360 )";
                                        return error;
                                    }

                                    my_l = float.Parse(checkvariable( splitlinex[x + 4])); if (my_l > 360 || my_l < 0) { error = "glqI : km~f p`eIc@kr leI wog svIp kox   ( 1 qo 360 )"; return error; }
                                }
                                else
                                {
                                    error = "glqI : - km~f p`eIrUp leI wog isMtYks (  p`eIrUp  coV`eI  auc`eI  SruE`qI kox  svIpkox  )  dI aumId  ";
                                    return error;
                                }
                                // Skips width, height and both angles.
                                x = x + 4;
                            }
                            catch { }

                            break;

                        //------------------

                        case "drawimage":
                        // Reads a file name and two sizes. The name goes through checkvariable, so
                        // a variable holding the name is accepted.
                        case "qsvIr":
                            try
                            {
                                if (x + 3 > splitlinex.Count())
                                { error = "glqI : - km~f qsvIr leI qsvIr ,coV`eI Eqy auc`eI dI loV hY [E`pSn ivc j` ky ic@qr cuxo ijvyN ( qsvIr 150 180)";return error; }

                                string original_filename = checkvariable(splitlinex[x + 1]);
                                string original_width = checkvariable(splitlinex[x + 2]);
                                string original_height = checkvariable(splitlinex[x + 3]);
                                // A name equal to the fixed text nnnnn is refused before the sizes
                                // are looked at.
                                if (original_filename == "nnnnn") { error = "glqI : - km~f qsvIr leI E`pSn ivc j` ky ic@qr cuxo iPr ( qsvIr 150 180)";  return error; }

                                

                                // Width and height only have to parse as numbers; no range is
                                // enforced here.
                                if (splitlinex[x + 2] == null || splitlinex[x + 2] == "" || (!float.TryParse(checkvariable( splitlinex[x + 2]), out j)))
                                {
                                    error = "glqI : - km~f qsvIr leI coV`eI Eqy auc`eI dI loV hY ijvyN ( qsvIr 150 180)";
                                    return error;
                                }

                                if (splitlinex[x + 3] == null || splitlinex[x + 3] == "" || (!float.TryParse(checkvariable( splitlinex[x + 3]), out j)))
                                {
                                    error = "glqI : - km~f qsvIr leI coV`eI Eqy auc`eI dI loV hY ijvyN ( qsvIr 150 180)";
                                    return error;
                                }

                                // Skips the name, width and height.
                                x = x + 3;
                            }
                            catch
                            {
                                error = "glqI : - km~f qsvIr leI qsvIr ,coV`eI Eqy auc`eI dI loV hY [E`pSn ivc j` ky ic@qr cuxo ijvyN ( qsvIr 150 180)";
                                return error;
                            }
                    
                            break;

                        // Creating variable
                        case "var":
                        // var name declares a variable whose starting value is 0. The name must be
                        // 1 to 25 characters drawn from ASCII letters, backtick, @ and ~, must not
                        // be accepted by checklist or functionexists, and must not already be
                        // declared.
                        case "cl":
                            try
                            {
                                if (x + 1 > splitlinex.Count()) { error = "glqI: km~f cl leI glq isMtYks, (vyrIeybl n`m ) dI aumId"; return error; }

                                if (
                                    sf.checklist(splitlinex[x + 1]) ||
                                    sf.functionexists(splitlinex[x + 1]) ||
                                    splitlinex[x + 1].Length > 25 ||
                                    splitlinex[x + 1].Length < 1 ||
                                    splitlinex[x + 1] == null || splitlinex[x + 1] == "" ||
                                    !(System.Text.RegularExpressions.Regex.IsMatch(splitlinex[x + 1], @"^[a-zA-Z`@~]+$"))
                                    )
                                {
                                    error = "glqI : cl leI (pMj`bI vrxm`l` , lMb`eI 1-25,Ex r`NKvyN nwm) dI cox kro "; return error;
                                }

                                // Declaring an existing variable again is an error; it does not
                                // reset the value to 0.
                                if (sf.checkmanmadevariables(splitlinex[x + 1])) { error = "glqI :- n`m pihl~ hI prB`iSq kIq` j` cu@k` hY "; return error; }

                                string newvariable = splitlinex[x + 1];
                                // Registered with 0 so the name can be read before any assignment.
                                sf.addmanmadevariables(newvariable, "0", "var");

                                // Consumes only the name, so in var a = 5 the following = is
                                // handled by the assignment case on the next iteration.
                                x++;
                            }
                            catch
                            {
                                error = "glqI: km~f cl leI glq isMtYks, (cl n`m ) dI aumId";
                                return error;
                            }
                            break;
                            

                        case "while":
                        // while { condition } commands repeats the trailing commands a fixed
                        // number of times. The count is worked out once from the condition; the
                        // condition is not tested again. The condition sits between the braces and
                        // the body is everything after the }.
                        case "jdik":
                            try
                            {
                                string leftofwhile = "";
                                string rightofwhile = "";
                                string originalwhilesemantics = "";

                                openbracket = 0;
                                closebracket = 0;

                                int closebracketposition = 0;

                                string whilereplacement = "";

                                if (x + 3 > splitlinex.Count())
                                {
                                    error = "glqI :- jdik km~f leI glq isMtYks(audwhrx jdik { 18 > 12 } E@gy 50 .kyvl <=,>=,<,> hI vrqoN,jdik kMfISn qo b`Ed gr`iPks km`Nf` dI vrqo kro";
                                    return error;
                                }

                                // The { must follow the keyword directly, so while 3 < 5 { fd 10 }
                                // is refused.
                                if (splitlinex[x + 1].Trim() != "{")
                                {
                                    error = "glqI :- jdik km~f leI glq isMtYks(aud`hrx jdik { 18 > 12 } E@gy 50 .kyvl <=,>=,<,> hI vrqoN ,jdik kMfISn qo b`Ed gr`iPks km`Nf` dI vrqo kro";
                                    return error;
                                }

                                string whileopenbracket = splitlinex[x + 1];

                                string everythingwithin_while = "";


                                // Brace tokens are counted over the whole line and each kind must
                                // occur exactly once. A second while, an if, or drawtext braces on
                                // the same line therefore make the line fail.
                                for (int i = 0; i < splitlinex.Count(); i++)
                                {
                                    string item2 = splitlinex[i];
                                    if (item2.Trim() == "}") { openbracket++; }
                                    if (item2.Trim() == "{") { closebracket++; }
                                }

                                if (openbracket != 1)
                                {
                                    error = "glqI :- jdik km~f leI glq isMtYks(aud`hrx jdik { 18 > 12 } E@gy 50,jdik kMfISn qo b`Ed gr`iPks km`Nf` dI vrqo kro ";
                                    return error;
                                }
                                if (closebracket != 1)
                                {
                                    error = "glqI :- jdik km~f leI glq isMtYks(aud`hrx jdik { 18 > 12 } E@gy 50,jdik kMfISn qo b`Ed gr`iPks km`Nf` dI vrqo kro ";
                                    return error;
                                }

                                if (splitlinex.Contains("}"))
                                {
                                    // IndexOf finds the first } anywhere in the line. Positions
                                    // before the first condition slot at x + 2 are refused, which
                                    // catches a } typed ahead of the {.
                                    closebracketposition = Array.IndexOf(splitlinex, "}");
                                    if (closebracketposition < x + 2)
                                    {
                                        error = "jdik km~f vic byloVI brYkt ";
                                        return error;
                                    }
                                }
                                else
                                {
                                    error = "jdik km~f vic  brYkt dI aumId ";
                                    return error;
                                }


                                // Splits the rest of the line at the }. Condition tokens go into
                                // leftofwhile with variables replaced by their values and into
                                // originalwhilesemantics as typed, but a token followed by = is
                                // left out of leftofwhile. Tokens after the } form the body.
                                for (int i = x + 2; i < splitlinex.Count(); i++)
                                {
                                    rightofwhile = splitlinex[i];
                                    // The } itself joins neither side, because i equals
                                    // closebracketposition there.
                                    if (i < closebracketposition && rightofwhile != "")
                                    {
                                        if (splitlinex[i + 1] != "=") { leftofwhile = leftofwhile + " " + checkvariable(rightofwhile); }
                                        originalwhilesemantics = originalwhilesemantics + " " + rightofwhile;
                                    }

                                    if (i > closebracketposition && rightofwhile != "")
                                    {
                                        everythingwithin_while = everythingwithin_while + " " + rightofwhile;
                                    }
                                    currentposition = Array.IndexOf(splitlinex, "}");
                                }

                                // Only graphics commands may repeat. Any body containing show,
                                // var, an arithmetic or assignment symbol is rejected. These are
                                // substring checks, so a name that merely contains "var"
                                // or "-" also fails.
                                if (everythingwithin_while.Contains("show") ||
                                    everythingwithin_while.Contains("var") ||
                                    everythingwithin_while.Contains("+") ||
                                    everythingwithin_while.Contains("/") ||
                                    everythingwithin_while.Contains("-") ||
                                    everythingwithin_while.Contains("=") ||
                                    everythingwithin_while.Contains("==") ||
                                    everythingwithin_while.Contains(">=") ||
                                    everythingwithin_while.Contains("<=") ||
                                    everythingwithin_while.Contains("^")
                                )
                                {
                                    error = "glqI :- jdik km~f leI glq isMtYks(aud`hrx jdik { 18 > 12 } E@gy 50,jdik kMfISn qo b`Ed gr`iPks km`Nf` dI vrqo kro "; return error;
                                }
                                // Jumps to the }, so the body tokens that follow are still visited
                                // and checked one by one as ordinary commands.
                                x = closebracketposition;
                                whilereplacement = everythingwithin_while;

                                // Removes the keyword, the braces and the condition from the
                                // working line, so only the body stays in place for expansion.
                                mstring = mstring.Replace("{", "");
                                mstring = mstring.Replace("while", "");
                                mstring = mstring.Replace("}", "");
                                mstring = mstring.Replace(leftofwhile, "");
                                mstring = mstring.Replace(originalwhilesemantics, "");
                                mstring = mstring.Replace(whileopenbracket, "");


                                string new_whilereplacement = "";

                               

                                int howmanytimeslooprun = 0;
                                bool checkifequaltosign = false;
                                // The body is expanded only when the condition is True now. False,
                                // or any other result, returns an error instead of giving zero
                                // copies.
                                if (cexp.evaluate(leftofwhile) == "True")
                                {
                                    string difference_lhs = leftofwhile;
                                    // checkifequaltosign must be read from leftofwhile before
                                    // difference_lhs is rewritten, because the rewrite removes every
                                    // "=".
                                    if (leftofwhile.Contains("=")) { checkifequaltosign = true; }
                                    // The count is the distance between the two sides: < and >
                                    // become minus and = is dropped. For 3 <= 5 the text becomes 3
                                    // - 5. A result of -2 gives 2, and the = adds 1, so the body
                                    // appears 3 times.
                                    difference_lhs = difference_lhs.Replace("=", " "); difference_lhs = difference_lhs.Replace(" = ", " "); difference_lhs = difference_lhs.Replace("<", " - "); difference_lhs = difference_lhs.Replace(">", " - ");
                                    // int.Parse throws if evaluate returns anything that is not an
                                    // integer, and the catch then reports the while error.
                                    howmanytimeslooprun  = int.Parse(cexp.evaluate(difference_lhs));
                                    // Direction does not matter: 5 > 3 and 3 < 5 both give 2.
                                    if (howmanytimeslooprun < 0) { howmanytimeslooprun = Math.Abs(howmanytimeslooprun); }
                                    // <= and >= count both ends, so they give one more copy than <
                                    // and >.
                                    if (checkifequaltosign) { howmanytimeslooprun++; }
                                    checkifequaltosign = false;

                                    // 100 or more copies returns an error before anything is
                                    // expanded, so the most a loop can produce is 99.
                                    if (howmanytimeslooprun > 99)
                                    {
                                        error = "glqI :- jdik lUp isrP 100 v`r duhr`ieE` j` skd` hY";
                                        return error;
                                    }

                                    // Each copy keeps the body's leading space, so the copies stay
                                    // separated when they are joined.
                                    for (int i = 0; i < howmanytimeslooprun; i++)
                                    {
                                        new_whilereplacement = new_whilereplacement + " " + whilereplacement;
                                    }

                                    

                                    // whilereplacement starts with a space, so the search only
                                    // matches the body as it was typed, token by token after "}".
                                    // The body is swapped in place for its repeated copies, whose
                                    // variables are replaced by their values at the end.
                                    mstring = mstring.Replace(whilereplacement, new_whilereplacement);
                                }
                                else
                                {
                                    error = "glqI : jdik km~f leI glq ivEMjk d` iesqym`l";
                                    return error;
                                }
                            }
                            catch
                            {
                                error = "glqI :- jdik km~f leI glq isMtYks(aud`hrx jdik { 18 > 12 } E@gy 50,jdik kMfISn qo b`Ed gr`iPks km`Nf` dI vrqo kro "; return error; 
                            }
                            break;


                        case "if":
                        // if { condition } commands keeps or deletes parts of the working line
                        // according to the condition's value now. An optional else splits the
                        // commands after } into a true part and an else part. As with while, the
                        // whole line may hold exactly one { and one }.
                        case "jy":
                            try
                            {
                                string truestatement = "";
                                string conditionstatement = "";
                                string thewholeifstatement = "";
                                string newelsestatement = "";

                                openbracket = 0;
                                closebracket = 0;

                                int closebracketposition = 0;
                                if (x + 3 > splitlinex.Count())
                                {
                                    error = "glqI :- jy km~f leI glq isMtYks(aud`hrx jy { 18 > 12 } E@gy 50 (ie@k v`r  'jy' Eqy 'hor' d` iesqym`l kro)";
                                    return error;
                                }
                                // No Trim is applied here, unlike while, but Split on spaces
                                // yields tokens that contain no spaces, so both tests behave the
                                // same.
                                if (splitlinex[x + 1] != "{")
                                {
                                    error = "glqI :- jy km~f leI glq isMtYks(aud`hrx jy { 18 > 12 } E@gy 50 (ie@k v`r  'jy' Eqy 'hor' d` iesqym`l kro)";
                                    return error;
                                }
                                // Kept so that the { token itself can be removed from the working
                                // line later.
                                string truestatementx = splitlinex[x + 1];

                                // Same whole-line brace count as while, so nested or repeated
                                // blocks are refused.
                                for (int i = 0; i < splitlinex.Count(); i++)
                                {
                                    string item2 = splitlinex[i];
                                    if (item2.Trim() == "}") { openbracket++; }
                                    if (item2.Trim() == "{") { closebracket++; }
                                }

                                if (openbracket != 1)
                                {
                                    error = "glqI :- jy km~f leI glq isMtYks(aud`hrx jy { 18 > 12 } E@gy 50 (ie@k v`r  'jy' Eqy 'hor' d` iesqym`l kro)";
                                    return error;
                                }
                                if (closebracket != 1)
                                {
                                    error = "glqI :- jy km~f leI glq isMtYks(aud`hrx jy { 18 > 12 } E@gy 50 (ie@k v`r  'jy' Eqy 'hor' d` iesqym`l kro)";
                                    return error;
                                }

                                if (splitlinex.Contains("}"))
                                {
                                    // The first } ends the condition and must come after the {.
                                    closebracketposition = Array.IndexOf(splitlinex, "}");
                                    if (closebracketposition < x + 2)
                                    {
                                        error = "glqI :- jy km~f leI glq isMtYks j`N byloVI brYkt (aud`hrx jy { 18 > 12 } E@gy 50 ";
                                        return error;
                                    }
                                }
                                else
                                {
                                    error = "glqI :- jy km~f leI glq isMtYks(aud`hrx jy { 18 > 12 } E@gy 50";
                                    return error;
                                }


                                // Tokens between "{" and "}" form the condition, kept both raw and
                                // with variables substituted. Everything after "}" is the body as
                                // typed, including any else part, so that it is found in mstring.
                                for (int i = x + 2; i < splitlinex.Count(); i++)
                                {
                                    conditionstatement = splitlinex[i];
                                    if (i < closebracketposition && conditionstatement != "")
                                    {
                                        truestatement = truestatement + " " + checkvariable(conditionstatement);
                                        thewholeifstatement = thewholeifstatement + " " + conditionstatement;

                                    }

                                    if (i > closebracketposition && conditionstatement != "")
                                    {
                                        newelsestatement = newelsestatement + " " + conditionstatement;
                                    }
                                    currentposition = Array.IndexOf(splitlinex, "}");


                                }
                                // Jumps to the }, so the commands in both branches are still
                                // checked individually by later iterations.
                                x = closebracketposition;


                                // Applies the same body restriction as while. newelsestatement
                                // holds everything after }, so both branches are checked at once.
                                if (newelsestatement.Contains("show") ||
                                    newelsestatement.Contains("var") ||
                                    newelsestatement.Contains("+") ||
                                    newelsestatement.Contains("/") ||
                                    newelsestatement.Contains("-") ||
                                    newelsestatement.Contains("=") ||
                                    newelsestatement.Contains("==") ||
                                    newelsestatement.Contains(">=") ||
                                    newelsestatement.Contains("<=") ||
                                    newelsestatement.Contains("^")
                                )
                                {
                                    error = "glqI :- jy km~f qoN b`Ed kyvl gr`iPks km`Nf hI vrqo(aud`hrx jy { 18 > 12 } E@gy 50";
                                    return error;
                                }

                                // The keywords, braces and condition are stripped before the
                                // branch is chosen. The branch texts in newelsestatement still
                                // hold the token "hor" or "else", which is used as the split point below.
                                mstring = mstring.Replace("{", "");
                                mstring = mstring.Replace("if", "");
                                // Removes the second keyword spelling only where it stands as a
                                // separate token, using lookarounds for non-space characters.
                                mstring = Regex.Replace(mstring, @"(?<!\S)jy(?!\S)", "");
                                mstring = mstring.Replace("hor", "");
                                mstring = mstring.Replace("}", "");
                                // The condition is removed both with values substituted and as
                                // typed, because the working line still holds the names and only
                                // one form may match.
                                mstring = mstring.Replace(truestatement, "");
                                mstring = mstring.Replace(thewholeifstatement, "");
                                mstring = mstring.Replace(truestatementx, "");
                                mstring = mstring.Replace("else", "");





                                /****************************** Main Else Processing ******************/
                                string temp_text = "";
                                string main_condition = "";
                                int how_many_else_are_there = 0;

                                // Zero "hor" or "else" tokens means there is only a true branch. Exactly one
                                // splits the body into the true part (before) and the else part
                                // (after). More than one is an error.
                                how_many_else_are_there = Regex.Matches(newelsestatement, @"hor|else").Count;

                                if(how_many_else_are_there > 0 && how_many_else_are_there == 1)
                                {
                                    // Splits on the single else token. For fd 10 else bk 5 the
                                    // parts are fd 10 and bk 5, each keeping its surrounding
                                    // spaces.
                                    string[] splitwithelse = newelsestatement.Split(new[] { "hor", "else" }, StringSplitOptions.None);
                                    temp_text = splitwithelse[0];
                                    main_condition = splitwithelse[1];
                                }

                                if (how_many_else_are_there > 1)
                                {
                                    error = "glqI : -jy km`Nf ivc ie@k qoN ijE`d` ' hor ' dI vrqoN nhI kIqI j` skdI ";
                                    return error;
                                }


                                // True with an else part: the else commands are deleted from the
                                // working line, which leaves the true commands.
                                if (cexp.evaluate(truestatement) == "True" && main_condition.Trim().Length > 0)
                                {
                                    mstring = mstring.Replace(main_condition, "");
                                }

                                
                                // False: with no else the whole body is deleted, and with an else
                                // only the true part is deleted. For if { 1 > 2 } fd 10 else bk 5
                                // only bk 5 is left.
                                if (cexp.evaluate(truestatement) == "False")
                                {
                                    if (how_many_else_are_there < 1)
                                    {
                                        mstring = mstring.Replace(newelsestatement, "");
                                    }

                                    if (temp_text.Trim().Length > 0)
                                    {
                                        mstring = mstring.Replace(temp_text, "");
                                    }
                                   
                                }
                                // Any result other than True or False, such as an evaluator error,
                                // is refused. The branches above have not touched the working line
                                // in that case.
                                if(cexp.evaluate(truestatement) != "True" && cexp.evaluate(truestatement) != "False")
                                {
                                    error = "glqI : jy km~f leI glq ivEMjk d` iesqym`l";
                                    return error;
                                }
                            }
                            catch
                            {
                                error = "glqI :- jy km~f leI glq isMtYks(aud`hrx jy { 18 > 12 } E@gy 50 (ie@k v`r  'jy' Eqy 'hor' d` iesqym`l kro)";
                                return error;
                            }
                            break;


                        // = assigns everything after it to the token just before it and then ends
                        // the line with a fixed success text. Commands placed after an assignment
                        // are therefore taken as part of the value.
                        case "=":
                            if (x + 1 > splitlinex.Count()) { error = "glqI : = leI glq isMtYks ( s@jy p`sy cl Eqy K@by p`sy mu@l) "; return error; }
                            // The token before = must already be a declared variable; an
                            // undeclared name gives the assignment error.
                            if (!(sf.checkmanmadevariables(splitlinex[x - 1]))) { error = "glqI : = leI glq isMtYks ( s@jy p`sy cl Eqy K@by p`sy mu@l) "; return error; }

                            string rightstring = "";
                            // Unquoted values: the first token must not be a user function or a
                            // built-in name and must be 1 to 25 characters long.
                            if (!(splitlinex[x + 1] == "\""))
                            {
                                if ((sf.checkmanmadefunction(splitlinex[x + 1])) ||
                                        sf.functionexists(splitlinex[x + 1]) ||
                                        splitlinex[x + 1].Length > 25 ||
                                        splitlinex[x + 1].Length < 1 ||
                                        splitlinex[x + 1] == null
                                    )
                                { error = "glqI : cl inrD`rq krn  leI (pMj`bI vrxm`l` , lMb`eI 1-25,Ex r`NKvyN n`m) dI cox kro "; return error; }


                            }

                            // Quoted text joins every token after the opening quote, closing quote
                            // included, with a leading space each and variables replaced. For a =
                            // "hi" the value is space, hi, space, quote, which is four characters.
                            // The result must stay within 1 to 25 characters.
                            if (splitlinex[x + 1] == "\"")
                            {
                                for (int i = x + 2; i < splitlinex.Count(); i++)
                                {
                                    rightstring += " " + checkvariable(splitlinex[i]);
                                }

                                if (rightstring.Length > 25 || rightstring.Length < 1 || rightstring == null)
                                {
                                    error = "glqI : cl inrD`rq krn  leI (pMj`bI vrxm`l` , lMb`eI 1-25,Ex r`NKvyN n`m) dI cox kro "; return error;
                                }
                            }
                            else
                            {

                                rightstring = "";
                                // Expression values: tokens after = have variables replaced and
                                // are joined with spaces, then evaluated. For a = b + 1 with b
                                // holding 4, the text evaluate returns for 4 + 1 is stored.
                                for (int i = x + 1; i < splitlinex.Count(); i++)
                                {
                                    rightstring += " " + checkvariable(splitlinex[i]);

                                }
                                // The evaluator reports a failed expression with its error text,
                                // and the variable keeps its old value in that case.
                                if (cexp.evaluate(rightstring) != "glqI: glq ivEMjk d` iesqym`l")
                                {
                                    rightstring = cexp.evaluate(rightstring);
                                }
                                else
                                {
                                    error = "glqI: glq ivEMjk d` iesqym`l"; return error;
                                }

                            }

                            sf.updatevariable(splitlinex[x - 1], rightstring);

                            x = splitlinex.Count();
                            error = "kMm sPlq` n`l pUr` ho igE` hY";
                            return error;                            

                        // Show functionality
                        case "show":
                        // show ends the line with a message. If the next token is a user function,
                        // its stored body is returned. Otherwise the rest of the line is
                        // evaluated: True and False map to two fixed texts, and any other result
                        // maps to a third.
                        case "J`kI":
                            try
                            {
                                // At least one token must follow show.
                                if (x + 1 < splitlinex.Count())
                                {
                                    rightstring = "";
                                    for (int i = x + 1; i < splitlinex.Count(); i++)
                                    {

                                        rightstring += " " + checkvariable(splitlinex[i]);
                                        
                                    }

                                }
                                else { error = "glqI : J`kI km`Nf leI glq isMtYks ( n`m dI aumId )"; return error; }



                                if (sf.checkmanmadefunction(splitlinex[x + 1]))
                                {
                                    // The stored body is passed through punjabiconvert, so its
                                    // keywords are shown in their second spellings.
                                    result = sf.getmanmadefunction(splitlinex[x + 1]);
                                    result = punjabiconvert(result); return result;
                                }
                                else
                                {
                                    result = cexp.evaluate(rightstring);
                                    if (result.ToLower() == "true")
                                    {
                                        result = "shI";
                                    }
                                    else if(result.ToLower() == "false")
                                    {
                                        result = "glq";
                                    }
                                    else
                                    {
                                        result = "glq ivEMjk dI vrqoN";
                                    }
                                    error = result;
                                    return error;
                                }

                            }
                            catch { error = "glqI : J`kI km`Nf leI glq isMtYks ( n`m dI aumId )"; return error; }


                        // Changing pen color functionality
                        case "pencolor":
                        // Takes one argument that must be exactly six hexadecimal digits, such as
                        // ff0000. It can be typed directly or held in a variable named here.
                        case "klmrMg":


                            try
                            {
                                // x + 1 >= Count means no colour token follows the keyword.
                                if (x + 1 >= splitlinex.Count()) { error = "glqI: km`Nf klmrMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }
                                if (splitlinex[x + 1] == null || splitlinex[x + 1] == "") { error = "glqI: km`Nf klmrMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }

                                if (checker(splitlinex[x + 1]))
                                {
                                    string code = sf.getmanmadefunction(splitlinex[x + 1]);
                                    hexvalue =   code.ToString();
                                }

                                // checkvariable turns a variable name into its value; any other
                                // token passes through unchanged and is then checked as hex.
                                hexvalue =  (checkvariable(splitlinex[x + 1])).ToString();
                                x++;

                                // The two length tests together require exactly 6 characters, and
                                // IsHex then requires every character to be 0-9, a-f or A-F.
                                if (hexvalue.Length > 6 || hexvalue.Length < 6) { error = "glqI: km`Nf klmrMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }
                                if (!IsHex(hexvalue)) { error = "glqI: km`Nf klmrMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }

                            } catch { error = "glqI: km`Nf klmrMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }

                            break;


                        // Changing the color of the background

                        case "bgcolor":
                        // Same six-digit hex rule as pencolor, without the function lookup.
                        case "ipCl`rMg":
                            try
                            {

                                if (x + 1 >= splitlinex.Count()) { error = "glqI: km`Nf ipCl`rMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }
                                if (splitlinex[x + 1] == null || splitlinex[x + 1] == "") { error = "glqI: km`Nf ipCl`rMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }

                                hexvalue = checkvariable(splitlinex[x + 1]);

                                


                                if (hexvalue.Length > 6 || hexvalue.Length < 6) { error = "glqI: km`Nf ipCl`rMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }
                                if (!IsHex(hexvalue)) { error = "glqI: km`Nf ipCl`rMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }
                                x++;
                            }
                            catch { error = "glqI: km`Nf ipCl`rMg leI 6 EMkiVE`N dy hYks`fYsIml kof dI aumId ijvyN klmrMg efefef "; return error; }
                            break;

                        //-----------------------

                        case "setbrush":
                        // Accepts only 0 or 1, typed or taken from a variable. The comparison is
                        // on a float, so 1.0 also passes; a non-numeric token makes float.Parse
                        // throw into the catch.
                        case "burSrUp":

                            try
                            {
                                if (x + 1 >= splitlinex.Count()) { error = "glqI: km`Nf burSrUp leI ( 0 j`N 1 ) dI aumId ijvyN burSrUp 0  ";  return error; }
                                if (splitlinex[x + 1] == null || splitlinex[x + 1] == "") { error = "glqI: km`Nf burSrUp leI ( 0 j`N 1 ) dI aumId ijvyN burSrUp 0  ";  return error; }

                                my_l = float.Parse(checkvariable(splitlinex[x + 1]));
                                if (my_l != 1 && my_l != 0) { error = "glqI: km`Nf burSrUp leI ( 0 j`N 1 ) dI aumId ijvyN burSrUp 0  "; return error; }
                                x++;
                            }
                            catch {error = "glqI: km`Nf burSrUp leI ( 0 j`N 1 ) dI aumId ijvyN burSrUp 0  ";  return error; }

                            break;



                            case "getlist":
                            // getlist name returns the list's data and ends the line. The name
                            // must be accepted by checklist, must not be a user function, must not
                            // read as a number once variables are replaced, and must be at most 25
                            // characters. With nothing after the keyword, the empty result is
                            // returned.
                            case "sUcIC`p":
                            try
                            {
                                if (x + 1 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || !sf.checklist(splitlinex[x + 1]) || sf.checkmanmadefunction(splitlinex[x + 1]) || splitlinex[x + 1] == "" || float.TryParse(checkvariable( splitlinex[x + 1]), out j) || splitlinex[x + 1].Length > 25) { error = "glqI : ExprB`iSq  sucI n`m "; return error; }
                                    result = sf.listdata(splitlinex[x + 1]);
                                    x++;
                                }
                                return result;
                            }
                            catch { error = "glqI : ExprB`iSq  sucI n`m "; return error; }



                        case "list":
                        // list name calls newlist and returns a fixed confirmation at once, so
                        // anything after the name is ignored. Here checklist must return false,
                        // the reverse of getlist, so an existing list name is refused.
                        case "sUcI":
                            try
                            {
                                if (x + 1 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || sf.checklist(splitlinex[x + 1]) || sf.checkmanmadefunction(splitlinex[x + 1]) || splitlinex[x + 1] == "" || float.TryParse(checkvariable( splitlinex[x + 1]), out j) || splitlinex[x + 1].Length > 25)
                                    {error = "glqI : sUcI bn`aux leI shI n`m dI cox kro(lMb`eI <25 , ExprB`iSq  n`m )";  return error; }
                                    sf.newlist(splitlinex[x + 1]);

                                }

                                else
                                {error = "glqI : sUcI bn`aux leI shI n`m dI cox kro(lMb`eI <25 , ExprB`iSq  n`m )";  return error; }
                                
                                x++;
                                result = "sUcI iqE`r ho geI hY "; return result;
                                
                            }
                            catch
                            { error = "glqI : sUcI bn`aux leI shI n`m dI cox kro(lMb`eI <25 , ExprB`iSq  n`m )";  return error; }

                         

                        case "addlist":
                        // addlist name value requires a list accepted by checklist and by
                        // checklistlimit, and a value of 1 to 25 characters. It then skips both
                        // tokens.
                        case "sUcImu@l":

                            
                            try
                            {
                                // Both argument slots must exist, so x + 2 < Count.
                                if (x + 2 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 2] == null || splitlinex[x + 2] == "" || splitlinex[x + 2].Length > 25) { error = "glqI :sUcI ivc d`Kl krnl leI glq mu@l  "; return error; }
                                    if (splitlinex[x + 1] == null || sf.checklist(splitlinex[x + 1]) == false || splitlinex[x + 1] == "") { error = "glqI :  ExprB`iSq  sUcI"; return error; }
                                    if (sf.checklistlimit(splitlinex[x + 1]) == false) { error = "glqI :sUcI dI BMf`rn smr@Q`( 500 )pUrI ho cu@kI hY "; return error; }
                                    x = x + 2;
                                }
                                else
                                { error = "glqI :  ExprB`iSq  sUcI j`N glq mu@l";  return error; }
                            }
                            catch
                            { error = "glqI :  ExprB`iSq  sUcI j`N glq mu@l"; return error; }

                            break;




                        case "resetlist":
                        // resetlist name requires a name accepted by checklist and passes it to
                        // sf.resetlist.
                        case "sUcIs`P":
                            try
                            {
                                if (x + 1 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || sf.checklist(splitlinex[x + 1]) == false || splitlinex[x + 1] == "") { error = "glqI :  ExprB`iSq  sUcI"; return error; }

                                    sf.resetlist(splitlinex[x + 1]);
                                    x++;
                                }
                                else
                                { error = "glqI :  ExprB`iSq  sUcI ";  return error; }
                            }
                            catch
                            { error = "glqI :  ExprB`iSq  sUcI j`N glq mu@l"; return error; }
                            break;


                        case "getlistindex":
                        // getlistindex name index returns one element and ends the line. The index
                        // is parsed with int.Parse directly, without checkvariable, so it must be
                        // a literal integer; anything else throws and the catch reports the error.
                        case "sUcIlVI":
                            try
                            {
                                if (x + 2 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || sf.checklist(splitlinex[x + 1]) == false || splitlinex[x + 1] == "") { error = "glqI :  ExprB`iSq  sUcI"; return error; }
                                    if (sf.checklistlimit(splitlinex[x + 1]) == false) { error = "glqI :sUcI dI BMf`rn smr@Q`( 500 )pUrI ho cu@kI hY "; return error; }

                                    // checklistindex vets the index before getlistindex is called
                                    // with it.
                                    if (sf.checklistindex(splitlinex[x + 1], int.Parse(splitlinex[x + 2])) == false) { error = "glqI :sUcI  leI glq ieMfYks  "; return error; }
                                    result = sf.getlistindex(splitlinex[x + 1], int.Parse(splitlinex[x + 2]));
                                    x = x + 2;
                                    return result;
                                }
                                else
                                { error = "glqI :  ExprB`iSq  sUcI j`N glq mu@l,ieMfYks"; return error; }
                            }
                            catch
                            { error = "glqI :  ExprB`iSq  sUcI j`N glq mu@l j`N glq ieMfYks"; return error; }

                             

                        case "addlistindex":
                        // addlistindex name index value requires the same list checks as addlist,
                        // a literal integer index accepted by checklistindex, and a value of 1 to
                        // 25 characters.
                        case "sUcIlVImu@l":
                            
                            try
                            {
                                // Three slots must exist after the keyword: list, index and value.
                                if (x + 3 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 3] == null || splitlinex[x + 3] == "" || splitlinex[x + 3].Length > 25) { error = "glqI :sUcI ivc d`Kl krn leI glq mu@l  "; return error; }
                                    if (splitlinex[x + 1] == null || sf.checklist(splitlinex[x + 1]) == false || splitlinex[x + 1] == "") { error = "glqI :  ExprB`iSq  sUcI"; return error; }
                                    if (sf.checklistlimit(splitlinex[x + 1]) == false) { error = "glqI :sUcI dI BMf`rn smr@Q`( 500 )pUrI ho cu@kI hY "; return error; }
                                    if (sf.checklistindex(splitlinex[x + 1], int.Parse(splitlinex[x + 2])) == false) { error = "glqI :sUcI ivc d`Kl krnl leI glq ieMfYks  "; return error; }

                                    // The call takes list, value and then index, while the command
                                    // line gives name, index, value.
                                    sf.addtolistindex(splitlinex[x + 1], splitlinex[x + 3], int.Parse(splitlinex[x + 2]));

                                    x = x + 3;
                                }
                                else
                                { error = "glqI :  ExprB`iSq  sUcI j`N glq mu@l,ieMfYks";  return error; }
                            }
                            catch
                            { error = "glqI :  ExprB`iSq  sUcI j`N glq mu@l";  return error; }
                            break;



                        case "fd":
                        // fd takes one distance from 0 to 50000, as a number or as a variable
                        // holding one.
                        case "E@gy":
                            //-----------------------

                            try
                            {
                                if (x + 1 < splitlinex.Count())
                                {
                                    // The value must parse as a float after variables are
                                    // replaced, so fd 12.5 passes.
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || (!float.TryParse(checkvariable( splitlinex[x + 1]), out j))) { error = "glqI : km~f  E@gy  leI shI  mu@l j~ igxqI d`Kl kro "; return error; }

                                    // Negative distances are refused, and 0 is allowed.
                                    my_l = float.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 50000 || my_l < 0) { error = "glqI : km~f  E@gy  leI Ewog mu@l j~ nMbr (0 qoN 50000) dI aumId "; return error; }
                                    x++;
                                }
                                else
                                {
                                    error = "glqI : km~f - E@gy – leI Ewog mu@l j~ nMbr (0 qoN 50000) dI aumId";return error; }

                            }
                            catch
                            { error = "glqI : km~f - E@gy – leI Ewog mu@l j~ nMbr (0 qoN 50000) dI aumId";  return error; }

                            break;
                        // Writing text enclosed in { }

                        case "drawtext":
                        // drawtext { words } takes free text between braces. The text runs up to
                        // the first } and x jumps there, so the words never reach the switch and
                        // need not be commands.
                        case "E@Kr":
                            string message; int startcount, endcount;
                            try
                            {
                                message = ""; startcount = 0; endcount = 0;
                                if (x + 1 < splitlinex.Count())
                                {
                                    // The token right after drawtext must be exactly {.
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || splitlinex[x + 1] != "{") { error = "glqI : E@Kr km`Nf leI glq isMtYks aud`hrx E@Kr { svyr }"; return error; }

                                    for (int i = x + 2; i < splitlinex.Count(); i++)
                                    {
                                        if (splitlinex[i] == "}")
                                        {
                                            // Setting i to Count ends the scan at the first }, so
                                            // later braces are not read.
                                            endcount = i; startcount++; i = splitlinex.Count();
                                        }
                                        else
                                        {
                                            message = message + " " + splitlinex[i];
                                        }
                                    }

                                    // No } after the { means the text is unterminated, which is an
                                    // error.
                                    if (startcount < 1)
                                    {
                                        message = "";
                                        error = "glqI : E@Kr km`Nf leI glq isMtYks aud`hrx E@Kr { svyr }";
                                        return error;
                                    }
                                    else if (startcount > 1)
                                    {
                                        message = "";
                                        error = "glqI : E@Kr km`Nf leI glq isMtYks aud`hrx E@Kr { svyr } j`N byloVI brYkt";
                                        return error;
                                    }

                                    // Moves x to the }, so the loop resumes with the token after
                                    // the text.
                                    x = endcount;
                                }
                                else
                                {
                                    error = "glqI : E@Kr km`Nf leI glq isMtYks aud`hrx E@Kr { svyr }";
                                    return error;
                                }
                            }
                            catch
                            {
                                error = "glqI : E@Kr km`Nf leI glq isMtYks aud`hrx E@Kr { svyr }";
                                return error;
                            }
                            break;

                        // Functions

                        case "function":
                        // function name : commands EMq stores commands under name. The name
                        // follows the var character rules, and the colon must come right after it.
                        // The whole line may hold at most one function keyword, one colon and one
                        // end or EMq, and EMq must appear after the colon.
                        case "k`rj":
                            string functionbody, functionouter, rightside; int functionrun;
                            try
                            {
                                // The counters are shared fields, so they are reset here before
                                // this line is counted.
                                functionbody = ""; functionouter = ""; rightside = ""; fcount = 0; dotcount = 0; endcount = 0; functionrun = 0;
                                if (x + 3 > splitlinex.Count())
                                {
                                    error = "glqI : km`Nf k`rj ivc glq isMtYks ( k`rj n`m : E@gy 90 s@jy 90 EMq ) "; return error;
                                }

                                if (sf.checklist(splitlinex[x + 1]) ||
                                    sf.functionexists(splitlinex[x + 1]) ||
                                    splitlinex[x + 1].Length > 25 ||
                                    splitlinex[x + 1].Length < 1 ||
                                    splitlinex[x + 1] == null || splitlinex[x + 1] == "" ||
                                    !(System.Text.RegularExpressions.Regex.IsMatch(splitlinex[x + 1], @"^[a-zA-Z`~@]+$"))
                                    )
                                {
                                    error = "glqI : k`rj km`Nf  leI (pMj`bI vrxm`l` , lMb`eI 1-25,Ex r`NKvyN n`m)n`m dI cox kro "; return error;
                                }

                                // The colon must be the third token of the definition, directly
                                // after the name.
                                if (splitlinex[x + 2] != ":")
                                {
                                    error = "glqI : km`Nf k`rj ivc glq isMtYks ( k`rj n`m : E@gy 90 s@jy 90 EMq )  " + Environment.NewLine; return error;
                                }

                                // A name already used for a function or a variable is refused, so
                                // function cannot overwrite a body; updated is the command for
                                // that.
                                if (sf.checkmanmadefunction(splitlinex[x + 1]) || sf.checkmanmadevariables(splitlinex[x + 1]))
                                {
                                    error = "glqI : k`rj d` n`m pihl`N hI prB`iSq hY "; return error;
                                }

                                rightside = splitlinex[x + 1];

                                // Counts run over the whole line rather than from x onwards. A
                                // definition therefore cannot share its line with a second
                                // definition or with another colon, such as one inside drawtext.
                                for (int i = 0; i < splitlinex.Count(); i++)
                                {
                                    string item2 = splitlinex[i];
                                    if (item2.Trim() == "function") { fcount = fcount + 1; }
                                    if (item2.Trim() == "end") { endcount = endcount + 1; }
                                    if (item2.Trim() == "EMq") { endcount = endcount + 1; }
                                    if (item2.Trim() == ":") { dotcount = dotcount + 1; }
                                }


                                if (fcount > 1)
                                {
                                    error = "glqI: ie@k sqr ivc kyvl iek k`rj hI prB`iSq kIq` j` skd` hY"; return error;
                                }

                                if (dotcount > 1)
                                {
                                    error = "glqI:byloV` ':' j`N ie@k sqr ivc kyvl iek k`rj hI prB`iSq kIq` j` skd` hY"; return error;
                                }

                                if (endcount > 1)
                                {
                                    error = "glqI: ie@k sqr ivc kyvl iek k`rj hI prB`iSq kIq` j` skd` hY"; return error;
                                }

                                // IndexOf takes the first EMq, which must lie past the colon at x
                                // + 2. For function sq : fd 90 rt 90 EMq at x = 0 the EMq is at 7
                                // and the body is fd 90 rt 90.
                                if (splitlinex.Contains("EMq"))
                                {
                                    functionrun = Array.IndexOf(splitlinex, "EMq");
                                    if (functionrun <= x + 2)
                                    {
                                        error = "glqI:byloV` 'EMq' j`N ie@k sqr ivc kyvl iek k`rj hI prB`iSq kIq` j` skd` hY"; return error;
                                    }
                                }
                                else
                                {
                                    error = "glqI : km`Nf k`rj ivc glq isMtYks ( k`rj n`m : E@gy 90 s@jy 90 EMq ) "; return error;
                                }

                                // Collects the tokens between the colon and EMq as the body, each
                                // with a leading space.
                                for (int i = x + 3; i < splitlinex.Count(); i++)
                                {
                                    functionouter = splitlinex[i];
                                    if (i < functionrun)
                                    {
                                        functionbody = functionbody + " " + functionouter;
                                    }
                                    currentposition = Array.IndexOf(splitlinex, "EMq");
                                }

                                // The body is passed as typed, leading space included, to both
                                // addmanmadefunction and functionpunjabi.
                                sf.addmanmadefunction(rightside, functionbody);

                                sf.functionpunjabi(rightside, functionbody);

                                // Jumps to EMq so the body tokens are not run through the switch
                                // now.
                                x = functionrun;
                                // Strips the definition from the working line, so defining a
                                // function leaves no commands behind in the returned text.
                                mstring = mstring.Replace(":", "");
                                mstring = mstring.Replace("function", "");
                                mstring = mstring.Replace("k`rj", "");
                                mstring = mstring.Replace("EMq", "");
                                mstring = mstring.Replace(functionbody, "");
                                mstring = mstring.Replace(rightside, "");
                            }
                            catch
                            {
                                error = "glqI : km`Nf k`rj ivc glq isMtYks ( k`rj n`m : E@gy 90 s@jy 90 EMq ) "; return error;
                            }
                            break;


                        case "updated":
                        // updated name : commands EMq replaces the body of an existing function
                        // through updatemanmadefunction. The name must already be a function and
                        // must not be a variable, and the colon and EMq rules of function apply.
                        case "nvpUrq":
                            string functionbody2, functionouter2, rightside2; int functionrun2;
                            try
                            {
                                // The shared counters are reset before this line is counted.
                                functionbody2 = ""; functionouter2 = ""; rightside2 = ""; fcount = 0; dotcount = 0; endcount = 0; functionrun2 = 0;
                                if (x + 3 > splitlinex.Count())
                                {
                                    error = "glqI : km`Nf nvpUrq ivc glq isMtYks ( nvpUrq n`m : E@gy 90 s@jy 90 EMq ) "; return error;
                                }

                                // checklist is not consulted here, unlike in function and var.
                                if (sf.functionexists(splitlinex[x + 1]) ||
                                    splitlinex[x + 1].Length > 25 ||
                                    splitlinex[x + 1].Length < 1 ||
                                    splitlinex[x + 1] == null || splitlinex[x + 1] == "" ||
                                    !(System.Text.RegularExpressions.Regex.IsMatch(splitlinex[x + 1], @"^[a-zA-Z`~@]+$"))
                                    )
                                {
                                    error = "glqI : nvpUrq km`Nf  leI (pMj`bI vrxm`l` , lMb`eI 1-25,Ex r`NKvyN n`m)n`m dI cox kro "; return error;
                                }

                                if (splitlinex[x + 2] != ":")
                                {
                                    error = "glqI : km`Nf nvpUrq ivc glq isMtYks ( nvpUrq n`m : E@gy 90 s@jy 90 EMq )  " + Environment.NewLine; return error;
                                }

                                if (sf.checkmanmadevariables(splitlinex[x + 1]))
                                {
                                    error = "glqI :nvpUrq k`rj d` n`m pihl`N hI prB`iSq hY "; return error;
                                }

                                if (!(sf.checkmanmadefunction(splitlinex[x + 1])))
                                {
                                    error = "glqI :nvpUrq k`rj d` n`m pihl`N  prB`iSq nhI hY "; return error;
                                }

                                rightside2 = splitlinex[x + 1];

                                for (int i = 0; i < splitlinex.Count(); i++)
                                {
                                    string item2 = splitlinex[i];
                                    if (item2.Trim() == "updatefunction") { fcount = fcount + 1; }
                                    if (item2.Trim() == "EMq") { endcount = endcount + 1; }
                                    if (item2.Trim() == ":") { dotcount = dotcount + 1; }
                                }


                                if (fcount > 1)
                                {
                                    error = "glqI: ie@k sqr ivc kyvl iek k`rj hI prB`iSq kIq` j` skd` hY"; return error;
                                }

                                if (dotcount > 1)
                                {
                                    error = "glqI:byloV` ':' j`N ie@k sqr ivc kyvl iek k`rj hI prB`iSq kIq` j` skd` hY"; return error;
                                }

                                if (endcount > 1)
                                {
                                    error = "glqI: ie@k sqr ivc kyvl iek k`rj hI prB`iSq kIq` j` skd` hY"; return error;
                                }

                                if (splitlinex.Contains("EMq"))
                                {
                                    functionrun2 = Array.IndexOf(splitlinex, "EMq");
                                    if (functionrun2 <= x + 2)
                                    {
                                        error = "glqI:byloV` 'EMq' j`N ie@k sqr ivc kyvl iek k`rj hI prB`iSq kIq` j` skd` hY"; return error;
                                    }
                                }
                                else
                                {
                                    error = "glqI : km`Nf nvpUrq k`rj ivc glq isMtYks (nvpUrq k`rj n`m : E@gy 90 s@jy 90 EMq ) "; return error;
                                }

                                for (int i = x + 3; i < splitlinex.Count(); i++)
                                {
                                    functionouter2 = splitlinex[i];
                                    if (i < functionrun2)
                                    {
                                        functionbody2 = functionbody2 + " " + functionouter2;
                                    }
                                    currentposition = Array.IndexOf(splitlinex, "EMq");
                                }

                                sf.updatemanmadefunction(rightside2, functionbody2);

                                // Skips the new body and strips the definition from the working
                                // line, as the function case does.
                                x = functionrun2;
                                mstring = mstring.Replace(":", "");
                                mstring = mstring.Replace("updated", "");
                                mstring = mstring.Replace("nvpUrq", "");
                                mstring = mstring.Replace("EMq", "");
                                mstring = mstring.Replace(functionbody2, "");
                                mstring = mstring.Replace(rightside2, "");

                            }
                            catch
                            {
                                error = "glqI : km`Nf nvpUrq k`rj ivc glq isMtYks (nvpUrq k`rj n`m : E@gy 90 s@jy 90 EMq ) "; return error;
                            }
                            break;

                        //----------------

                        case "fillcircle":
                        // One radius from 0 to 500, parsed as a float, so 12.5 is accepted.
                        case "mMfl":
                            try
                            {
                                if (x + 1 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !float.TryParse(checkvariable( splitlinex[x + 1]), out j)) { error = "glqI : mMfl leI glq isMtYks ( mMfl Gyr`(1 qoN 500)  ijvyN mMfl 50)"; return error; }

                                    my_l = float.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 500 || my_l < 0) { error = "glqI : mMfl leI glq isMtYks ( mMfl Gyr`(1 qoN 500)  ijvyN mMfl 50)"; return error; }
                                }
                                else
                                { error = "glqI : mMfl leI glq isMtYks ( mMfl Gyr`(1 qoN 500)  ijvyN mMfl 50)"; return error; }


                            }
                            catch { error = "glqI : mMfl leI glq isMtYks ( mMfl Gyr`(1 qoN 500)  ijvyN mMfl 50)"; return error; }
                            // Skips the radius token. It sits after the try, but every failing
                            // path inside the try returns first.
                            x++;
                            break;


                        case "rect":
                        // Two numbers, each from 0 to 500, either of which may come from a
                        // variable.
                        case "E`ieq":
                            try
                            {
                                if (x + 2 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !float.TryParse(checkvariable( splitlinex[x + 1]), out j)) { error = "glqI : E`ieq leI glq isMtYks ( E`ieq cOV`eI(1-500) lMb`eI(1-500) )  ijvyN E`ieq 50 100)"; return error; }
                                    my_l = float.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 500 || my_l < 0) { error = "glqI : E`ieq leI glq isMtYks ( E`ieq cOV`eI(1-500) lMb`eI(1-500) )  ijvyN E`ieq 50 100)"; return error; }
                                    if (splitlinex[x + 2] == null || splitlinex[x + 2] == "" || !float.TryParse(checkvariable( splitlinex[x + 2]), out j)) { error = "glqI : E`ieq leI glq isMtYks ( E`ieq cOV`eI(1-500) lMb`eI(1-500) )  ijvyN E`ieq 50 100)"; return error; }
                                    my_l = float.Parse(checkvariable( splitlinex[x + 2])); if (my_l > 500 || my_l < 0) { error = "glqI : E`ieq leI glq isMtYks ( E`ieq cOV`eI(1-500) lMb`eI(1-500) )  ijvyN E`ieq 50 100)"; return error; }
                                }
                                else
                                { error = "glqI : E`ieq leI glq isMtYks ( E`ieq cOV`eI(1-500) lMb`eI(1-500) )  ijvyN E`ieq 50 100)"; return error; }
                            }
                            catch { error = "glqI : E`ieq leI glq isMtYks ( E`ieq cOV`eI(1-500) lMb`eI(1-500) )  ijvyN E`ieq 50 100)"; return error; }
                            x = x + 2;
                            break;


                        case "fillrect":
                        // Same two-number check as rect.
                        case "cqurBuj":
                            try
                            {
                                if (x + 2 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !float.TryParse(checkvariable( splitlinex[x + 1]), out j)) { error = "glqI : cqurBuj leI glq isMtYks ( cqurBuj cOV`eI(1-500) lMb`eI(1-500) )  ijvyN cqurBuj 50 100)"; return error; }
                                    my_l = float.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 500 || my_l < 0) { error = "glqI : cqurBuj leI glq isMtYks ( cqurBuj cOV`eI(1-500) lMb`eI(1-500) )  ijvyN cqurBuj 50 100)"; return error; }
                                    if (splitlinex[x + 2] == null || splitlinex[x + 2] == "" || !float.TryParse(checkvariable( splitlinex[x + 2]), out j)) { error = "glqI : cqurBuj leI glq isMtYks ( cqurBuj cOV`eI(1-500) lMb`eI(1-500) )  ijvyN cqurBuj 50 100)"; return error; }
                                    my_l = float.Parse(checkvariable( splitlinex[x + 2])); if (my_l > 500 || my_l < 0) { error = "glqI : cqurBuj leI glq isMtYks ( cqurBuj cOV`eI(1-500) lMb`eI(1-500) )  ijvyN cqurBuj 50 100)"; return error; }
                                }
                                else
                                { error = "glqI : cqurBuj leI glq isMtYks ( cqurBuj cOV`eI(1-500) lMb`eI(1-500) )  ijvyN cqurBuj 50 100)"; return error; }
                            }
                            catch { error = "glqI : cqurBuj leI glq isMtYks ( cqurBuj cOV`eI(1-500) lMb`eI(1-500) )  ijvyN cqurBuj 50 100)"; return error; }
                            x = x + 2;
                            break;

                        case "circle":
                        // The radius must parse as an int first, so 12.5 is refused here even
                        // though fillcircle takes it; the range is 0 to 500.
                        case "c@kr":
                            try
                            {
                                if (x + 1 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !int.TryParse(checkvariable( splitlinex[x + 1]), out i)) { error = "glqI : c@kr leI glq isMtYks ( c@kr Gyr`(0 qoN 500)  ijvyN c@kr 50)"; return error; }
                                    my_l = float.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 500 || my_l < 0) { error = "glqI : c@kr leI glq isMtYks ( c@kr Gyr`(0 qoN 500)  ijvyN c@kr 50)"; return error; }
                                }
                                else
                                { error = "glqI : c@kr leI glq isMtYks ( c@kr Gyr`(0 qoN 500)  ijvyN c@kr 50)"; return error; }
                            }
                            catch { error = "glqI : c@kr leI glq isMtYks ( c@kr Gyr`(0 qoN 500)  ijvyN c@kr 50)"; return error; }
                            x++;
                            break;

                        //------------

                        case "charttype":
                        // One integer from 0 to 9.
                        case "c`rtrUp":
                            int floater;
                            try
                            {
                                floater = 0;
                                if (x + 1 < splitlinex.Count())
                                {
                                    // TryParse into an int requires a whole number, so 2.5 is
                                    // refused before the range check.
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || (int.TryParse(checkvariable( splitlinex[x + 1]), out floater) == false)) { error = "glqI :- km~f  c`rtrUp  leI Ewog mu@l j~ nMbr (0 qoN 9) dI aumId"; return error; }
                                    my_l = 0;
                                    my_l = int.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 9 || my_l < 0) { error = "glqI :- km~f  c`rtrUp  leI Ewog mu@l j~ nMbr (0 qoN 9) dI aumId"; return error; }
                                }
                                else { error = "glqI :- km~f  c`rtrUp  leI Ewog mu@l j~ nMbr (0 qoN 9) dI aumId"; return error; }
                                x++;
                            }
                            catch
                            {
                                error = "glqI :- km~f  c`rtrUp  leI Ewog mu@l j~ nMbr (0 qoN 9) dI aumId";
                                return error;
                            }

                            break;

                        //----------------

                        case "chartseries":
                        // chartseries label value: the label must not read as a number once
                        // variables are replaced and may be up to 50 characters. The value is a
                        // number from 0 to 3,000,000.
                        case "c`rtlVI":
                            try
                            {
                                if (x + 2 < splitlinex.Count())
                                {
                                    // A label that parses as a number is refused, so the first
                                    // argument has to be a name.
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || float.TryParse(checkvariable( splitlinex[x + 1]), out j)) { error = "glqI : c`rtlVI leI glq isMtYks ( c`rtlVI lVIn`m mu@l )  ijvyN c`rtlVI ibsmIq 1000)"; return error; }
                                    if (splitlinex[x + 2] == null || splitlinex[x + 2] == "" || !float.TryParse(checkvariable( splitlinex[x + 2]), out j)) { error = "glqI : c`rtlVI leI glq isMtYks ( c`rtlVI lVIn`m mu@l )  ijvyN c`rtlVI ibsmIq 1000)"; return error; }
                                    my_l = 0; my_l = float.Parse(checkvariable( splitlinex[x + 2])); if (my_l > 3000000 || my_l < 0) { error = "glqI : c`rtlVI leI glq isMtYks ( c`rtlVI lVIn`m mu@l(0-30,00000 )  ijvyN c`rtlVI ibsmIq 1000)"; return error; }
                                    if (splitlinex[x + 1].Trim().Length > 50) { error = "glqI : c`rtlVI leI glq isMtYks ( c`rtlVI lVIn`m( lMb`eI 50) mu@l(0-30,00000 )  ijvyN c`rtlVI ibsmIq 1000)"; return error; }
                                }
                                else
                                { error = "glqI : c`rtlVI leI glq isMtYks ( c`rtlVI lVIn`m mu@l )  ijvyN c`rtlVI ibsmIq 1000)"; return error; }
                            }
                            catch { error = "glqI : cqurBuj leI glq isMtYks ( cqurBuj cOV`eI(1-500) lMb`eI(1-500) )  ijvyN cqurBuj 50 100)"; return error; }
                            x = x + 2;
                            break;


                        case "pahada":
                        // Two arguments: the first any number from 0 to 100, the second an integer
                        // from 0 to 100. The second is range checked before the first.
                        case "ph`V`":
                            int intval;
                            try
                            {
                                if (x + 2 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !float.TryParse(checkvariable( splitlinex[x + 1]), out j)) { error = "glqI : ph`V` leI glq isMtYks ( ph`V` mu@l(1-100) ij@Qy q@k(1-100)  ijvyN ph`V` 2 50)"; return error; }
                                    intval = 0;
                                    if (splitlinex[x + 2] == null || splitlinex[x + 2] == "" || !int.TryParse(checkvariable( splitlinex[x + 2]), out intval)) { error = "glqI : ph`V` leI glq isMtYks ( ph`V` mu@l(1-100) ij@Qy q@k(1-100)  ijvyN ph`V` 2 50)"; return error; }
                                    my_l = 0;
                                    my_l = float.Parse(checkvariable( splitlinex[x + 2])); if (my_l > 100 || my_l < 0) { error = "glqI : ph`V` leI glq isMtYks ( ph`V` mu@l(1-100) ij@Qy q@k(1-100)  ijvyN ph`V` 2 50)"; return error; }
                                    my_l = 0;
                                    my_l = float.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 100 || my_l < 0) { error = "glqI : ph`V` leI glq isMtYks ( ph`V` mu@l(1-100) ij@Qy q@k(1-100)  ijvyN ph`V` 2 50)"; return error; }
                                }
                                else
                                { error = "glqI : ph`V` leI glq isMtYks ( ph`V` mu@l(1-100) ij@Qy q@k(1-100)  ijvyN ph`V` 2 50)"; return error; }
                            }
                            catch { error = "glqI : ph`V` leI glq isMtYks ( ph`V` mu@l(1-100) ij@Qy q@k(1-100)  ijvyN ph`V` 2 50)"; return error; }
                            x = x + 2;
                            break;
                        //------------
                        case "removechart":
                        // One numeric argument of at most 50 characters, with no range limit.
                        case "nvc`rt":
                            try
                            {
                                if (x + 1 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !float.TryParse(checkvariable( splitlinex[x + 1]), out j)) { error = "glqI : nvc`rt leI glq isMtYks ( nvc`rt f`t`ibMdU nMbr )  ijvyN nvc`rt 0 "; return error; }
                                    if (splitlinex[x + 1].Trim().Length > 50) { error = "glqI : nvc`rt leI glq isMtYks ( nvc`rt f`t`ibMdU nMbr )  ijvyN nvc`rt 0 "; return error; }
                                }
                                else
                                { error = "glqI : nvc`rt leI glq isMtYks ( nvc`rt f`t`ibMdU nMbr )  ijvyN nvc`rt 0 "; return error; }
                            }
                            catch { error = "glqI : nvc`rt leI glq isMtYks ( nvc`rt f`t`ibMdU nMbr )  ijvyN nvc`rt 0 "; return error; }
                            x++;
                            break;

                        //------------

                        case "bk":
                        // Same 0 to 50000 distance rule as fd.
                        case "ip@Cy":
                            try
                            {
                                if (x + 1 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !float.TryParse(checkvariable( splitlinex[x + 1]), out j)) { error = "glqI :- km~f  ip@Cy  leI Ewog mu@l j~ nMbr (0 qoN 50000) dI aumId"; return error; }
                                    my_l = float.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 50000 || my_l < 0) { error = "glqI : km~f  ip@Cy  leI Ewog mu@l j~ nMbr (0 qoN 50000) dI aumId"; return error; }
                                }
                                else
                                { error = "glqI : km~f  ip@Cy  leI Ewog mu@l j~ nMbr (0 qoN 50000) dI aumId"; return error; }
                            }
                            catch { error = "glqI : km~f  ip@Cy  leI Ewog mu@l j~ nMbr (0 qoN 50000) dI aumId"; return error; }
                            x++;
                            break;


                        case "rt":
                        // One angle from 0 to 360; decimals are accepted.
                        case "s@jy":
                            try
                            {
                                if (x + 1 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !float.TryParse(checkvariable( splitlinex[x + 1]), out j)) { error = "glqI :- km~f s@jy leI Ewog mu@l j~ nMbr (0 qoN 360) dI aumId"; return error; }
                                    my_l = float.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 360 || my_l < 0) { error = "glqI :- km~f s@jy leI Ewog mu@l j~ nMbr (0 qoN 360) dI aumId"; return error; }
                                }
                                else
                                { error = "glqI :- km~f s@jy leI Ewog mu@l j~ nMbr (0 qoN 360) dI aumId"; return error; }
                            }
                            catch { error = "glqI :- km~f s@jy leI Ewog mu@l j~ nMbr (0 qoN 360) dI aumId"; return error; }
                            x++;
                            break;


                        case "lt":
                        // Unlike rt, the angle must be an integer. This case has no try, so only
                        // the checks written here guard it.
                        case "K@by":
                            //-----------------------
                            if (x + 1 < splitlinex.Count())
                            {
                                if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !int.TryParse(checkvariable( splitlinex[x + 1]), out i)) { error = "glqI :- km~f K@by leI Ewog mu@l j~ nMbr (0 qoN 360) dI aumId "; return error; }
                                my_l = int.Parse(checkvariable( splitlinex[x + 1])); if (my_l > 360 || my_l < 0) { error = "glqI :- km~f K@by leI Ewog mu@l j~ nMbr (0 qoN 360) dI aumId"; return error; }
                            }
                            else
                            { error = "glqI : km~f K@by leI Ewog mu@l j~ nMbr (0 qoN 360) dI aumId";  return error; }
                            x++;
                            break;
                            
                        case "repeat":
                        // repeat n ( commands ): n must be an integer no greater than 5000, typed
                        // or taken from a variable, and the very next token must be (. Only the
                        // count and the ( are skipped, so the commands inside are checked one by
                        // one. The matching ) is confirmed by the bracket count after the loop.
                        case "duhr`au":
                            try
                            {
                                rcount = 0;
                                bcount = 0;
                                if (x + 1 < splitlinex.Count())
                                {
                                    if (splitlinex[x + 1] == null || splitlinex[x + 1] == "" || !int.TryParse(checkvariable( splitlinex[x + 1]), out i)) { error = "glqI :- km`Nf  duhr`au  leI glq isMtYks  aud`hrx (duhr`au 400 ( E@gy 90)  ) ,duhr`au dI igxqI 1-5000 ivck`r hoxI c`hIdI hY "; return error; }
                                    // The count is read through checkvariable, so a variable can
                                    // supply it; values above 5000 are refused.
                                    if (int.Parse(checkvariable(splitlinex[x + 1])) > 5000) { error = "glqI :- km`Nf  duhr`au  leI glq isMtYks  aud`hrx (duhr`au 400 ( E@gy 90)  ) ,duhr`au dI igxqI 1-5000 ivck`r hoxI c`hIdI hY "; return error; }

                                    // If no token follows the count, indexing x + 2 throws and the
                                    // catch returns the repeat error, so a missing ( is reported
                                    // either way.
                                    if (stringint(checkvariable( splitlinex[x + 1])) == false || splitlinex[x + 2].Trim() != "(") { error = "glqI :- km`Nf  duhr`au  leI glq isMtYks  aud`hrx (duhr`au 400 ( E@gy 90)  ) ,duhr`au dI igxqI 1-5000 ivck`r hoxI c`hIdI hY "; return error; }
                                } else {error = "glqI :- km`Nf  duhr`au  leI glq isMtYks  aud`hrx (duhr`au 400 ( E@gy 90)  ) ,duhr`au dI igxqI 1-5000 ivck`r hoxI c`hIdI hY "; return error; }
                            }
                            catch { error = "glqI :- km`Nf  duhr`au  leI glq isMtYks  aud`hrx (duhr`au 400 ( E@gy 90)  ) ,duhr`au dI igxqI 1-5000 ivck`r hoxI c`hIdI hY "; return error; }
                            x = x + 2;
                            break;


                        // Any other token must be a user function or a variable unless
                        // functionexists accepts it. A function name is swapped in the working
                        // line for its stored body, which is how calls expand.
                        default:
                            try
                            {
                                if (!sf.functionexists(item))
                                {
                                    bool itsval = false;
                                    if (sf.checkmanmadefunction(item))
                                    {
                                        itsval = true;

                                        // body is the text stored for the function, with its
                                        // leading space.
                                        string body = sf.getmanmadefunction(item);
                                        string[] sep = body.Split(' ');

                                        for (int i = 0; i < sep.Count(); i++)
                                        {
                                            mstring = sf.ReplaceWholeWord(mstring, item, body, RegexOptions.None);
                                        }

                                    }

                                    // A variable name is allowed as a bare token, so an assignment
                                    // line such as a = 5 can begin with the name.
                                    if (sf.checkmanmadevariablesx(item, "default"))
                                    {
                                        itsval = true;
                                    }
                                    // A token that is neither a built-in, a user function nor a
                                    // variable is an unknown command.
                                    if (itsval == false)
                                    {
                                        error = "glqI :-ExprB`iSq km~f dI vrqoN"; return error;
                                    }
                                }
                            }
                            catch { error = "glqI :-ExprB`iSq km~f dI vrqoN"; return error; }
                            break;
                    }



                }
            }

            // Bracket balance is checked over the original tokens after every command has passed.
            // For repeat 4 ( fd 10 there is one ( against zero ), which returns one error; a
            // surplus ) returns a different one.
            rcount = bcount = 0;
            for (int i = 0; i < splitlinex.Count(); i++)
            {
                string item2 = splitlinex[i];
                if (item2.Trim() == "(") { rcount = rcount + 1; }
                if (item2.Trim() == ")") { bcount = bcount + 1; }
            }
            if (rcount < bcount) { error = "glqI : km`Nf ivc  byloVI ')'"; return error; }
            if (rcount > bcount) { error = "glqI :  km`Nf ivc brYkt dI loV"; return error; }

            // Splits again because while, if, function and call expansion have changed the working
            // line since the first split.
            splitlinex = mstring.Split(' ');
            
            // Every token that is a declared variable is replaced by its value throughout the
            // line, so the returned text carries values rather than names. For fd s with s holding
            // 50, the result is fd 50.
            for (int i = 0; i < splitlinex.Count(); i++)
            {
                string item = splitlinex[i];
                if (item.Length > 0 && item != "" && sf.checkmanmadevariables(item))
                {
                    string value = sf.getmanmadevariables(item);
                    mstring = sf.ReplaceWholeWord(mstring, item, value, RegexOptions.None);
                }
            }

            // On success the caller gets the rewritten commands rather than a message.
            return mstring;

        }

        // Adding a value to a list

        public void addtolist(string a,string b)
        {
            // Forwards the list name and the value unchanged to sf.addtolist.
            sf.addtolist(a, b);
        }

        // Returning the formatted command string
        public string returnstring()
        {
            // Returns the padded, tokenised form of the last line as it was before any block
            // rewriting, which can differ from the string drawgraphics returned.
            return mainstring;
        }

        // Replacing words with punjabi word

        public string punjabiconvert(string mstring)
        {
            // Rewrites English keywords to their second spellings in a fixed order, mostly by
            // plain substring replacement. The order matters: updated is converted before date, so
            // the date rule cannot break it apart.
            mstring = mstring.Replace("fd", "E@gy");
            mstring = mstring.Replace("else", "hor");
            mstring = mstring.Replace("show", "J`kI");
            mstring = mstring.Replace("bk", "ip@Cy");
            mstring = mstring.Replace("pencolor", "klmrMg");
            mstring = mstring.Replace("bgcolor", "ipCl`rMg");
            mstring = mstring.Replace("setbrush", "burSrUp");
            mstring = mstring.Replace("drawtext", "E@Kr");
            mstring = mstring.Replace("function", "k`rj");
            mstring = mstring.Replace("updated", "nvpUrq");
            // Matching end only as a whole word keeps it from being rewritten inside a longer
            // token such as pendown.
            mstring = sf.ReplaceWholeWord(mstring, "end", "EMq");
            mstring = mstring.Replace("var", "cl");
            // circle is converted as a whole word before fillcircle, so fillcircle is left for its
            // own rule on the next line.
            mstring = sf.ReplaceWholeWord(mstring, "circle", "c@kr");
            mstring = mstring.Replace("fillcircle", "mMfl");
            // Same ordering as circle: the whole-word rect rule leaves fillrect for the rule that
            // follows.
            mstring = sf.ReplaceWholeWord(mstring, "rect", "E`ieq");
            mstring = mstring.Replace("fillrect", "cqurBuj");
            // rt is matched only as a whole word, so words that merely contain those letters keep
            // them.
            mstring = sf.ReplaceWholeWord(mstring, "rt", "s@jy");
            mstring = mstring.Replace("if", "jy");
            mstring = mstring.Replace("lt", "K@by");
            mstring = mstring.Replace("repeat", "duhr`au");
            mstring = mstring.Replace("list", "sUcI");
            mstring = mstring.Replace("pahada", "ph`V`");
            // chart as a whole word leaves chartseries, charttype and removechart for their own
            // rules below.
            mstring = sf.ReplaceWholeWord(mstring, "chart", "c`rt");
            mstring = mstring.Replace("chartseries", "c`rtlVI");
            mstring = mstring.Replace("charttype", "c`rtrUp");
            mstring = mstring.Replace("removechart", "nvc`rt");
            mstring = mstring.Replace("fillpie", "p`eIrUp");
            mstring = mstring.Replace("drawpie", "p`eI");
            mstring = mstring.Replace("drawimage", "qsvIr");
            mstring = mstring.Replace("center", "kyNdr");
            mstring = mstring.Replace("top", "isKr");
            mstring = mstring.Replace("bottom", "Q@ly");
            mstring = mstring.Replace("left", "SurUE`q");
            mstring = mstring.Replace("right", "Kqm");
            mstring = mstring.Replace("while", "jdik");
            mstring = mstring.Replace("rcolor", "lg`q`rrMg");
            mstring = mstring.Replace("penup", "byrMg");
            mstring = mstring.Replace("pendown", "rMg");
            mstring = mstring.Replace("date", "q`rIK");
            mstring = mstring.Replace("time", "sm`N");

            return mstring;
        }

        // To Check Function
        public bool checker(string item)
        {
            // True only when the name is a user function; pencolor consults it.
            if (sf.checkmanmadefunction(item)) { return true; }
            return false;
        }

        // Replacing a variable with its value
        public string checkvariable(string item)
        {
            // Returns the variable's value when the token names a variable, otherwise the token
            // unchanged, and skips the lookup for empty tokens. Most numeric arguments pass
            // through here, so fd s works once s holds a number.
            if (item != "" && sf.checkmanmadevariablesx(item, "graphics"))
            {
                item = sf.getmanmadevariables(item);
            }
           
            return item;
        }

        //checking if hexadecimal number
        public bool IsHex(string test)
        {
            // \A and \Z anchor the whole string, and the class allows one or more of 0-9, a-f and
            // A-F. Callers check the length separately.
            return System.Text.RegularExpressions.Regex.IsMatch(test, @"\A\b[0-9a-fA-F]+\b\Z");
        }

        // Checking if string is integer
        private bool stringint(string x)
        {
            // Returns true only when the trimmed text parses as an int; repeat uses it on its
            // count.
            x = x.Trim();
            int i = 0;
            if (x == null || x == "" || !int.TryParse(x, out i))
            {
                return false;
            }
            return true;
        }

        // Checking of integer
        private bool checknextstring(int x, int count, string value)
        {
            int i = 0;
            if ((x + 1) < count) { return false; }
            // When the value is not an integer, the shared error field is set as well as false
            // being returned.
            if (value == null || value == "" || !int.TryParse(value, out i))
            {
                error = "glqI : kmWf - A`gy – leI shI  mu`l jW igxqI dwKl kro ";
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
