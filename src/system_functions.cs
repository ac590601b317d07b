/*
 * Keeps several lookup tables in memory: a fixed, extendable list of recognised command names,
 * user-defined functions and variables held in flat lists of consecutive entries, and named string
 * lists held in a dictionary. Callers check first and act second. checklist, checklistlimit and
 * checklistindex test a name or position before newlist, addtolist, addtolistindex or getlistindex
 * index the dictionary directly. Function and variable lookups find a name's first position and
 * read the entry right after it, so each store depends on entries being appended in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO.Ports;

namespace peldaza
{
    /// <summary>
    /// All tables are instance fields, so callers must share one instance to see the same
    /// functions, variables and lists.
    /// </summary>
    class system_functions
    {
        /// <summary>
        /// The name is trimmed before lookup, so " data " and "data" find the same list, and
        /// matching is case-sensitive under the dictionary's default comparer.
        /// </summary>
        public bool checklist(string listname)
        {
            bool exists = false;

            if (ListDict.ContainsKey(listname.Trim()))
            {
                exists=true;
            }
            else
            {
                exists=false;
            }

            return exists;
        }
        /// <summary>
        /// Gives true only when the list exists and holds fewer than 500 items: at 499 items one
        /// more may be added, at 500 the answer is false, and an unknown name also gives false.
        /// </summary>
        public bool checklistlimit(string listname)
        {
            bool withinlimit = false;

            if (ListDict.ContainsKey(listname.Trim()))
            {
                // Lists are capped at 500 items.
                if (ListDict[listname.Trim()].Count < 500)
                {
                    withinlimit = true;
                }
            }
            else
            {
                withinlimit = false;
            }

            return withinlimit;
        }
        /// <summary>
        /// The name is not trimmed here, and the list must already exist because the dictionary
        /// indexer throws KeyNotFoundException for an unknown key. For a three-item list, 0 to 2
        /// pass while -1 and 3 fail.
        /// </summary>
        public bool checklistindex(string listname, int listindex)
        {
            bool validindex = false;

            // The index must be a position in the named list.
            if (listindex >= 0 && listindex < ListDict[listname].Count)
            {
                validindex = true;
            }
            else
            {
                validindex = false;
            }

            return validindex;
        }
        /// <summary>
        /// Stores the name exactly as given; Dictionary.Add throws ArgumentException when that name
        /// is already present.
        /// </summary>
        public void newlist(string listname)
        {
            ListDict.Add(listname, new List<string>());
        }
        /// <summary>
        /// Appends without enforcing the 500-item cap, which callers keep by asking checklistlimit
        /// first.
        /// </summary>
        public void addtolist(string listname, string listdata)
        {
            ListDict[listname].Add(listdata);
        }
        /// <summary>
        /// Overwrites an existing position rather than inserting; an index outside 0..Count-1
        /// throws, which checklistindex guards against.
        /// </summary>
        public void addtolistindex(string listname, string listdata,int listindex)
        {
            ListDict[listname][listindex]=listdata;
        }
        public string getlistindex(string listname, int listindex)
        {
           return ListDict[listname][listindex];
        }
        /// <summary>
        /// Empties the items but keeps the name registered, so checklist still finds it.
        /// </summary>
        public void resetlist(string listname)
        {
            ListDict[listname].Clear();
        }
        /// <summary>
        /// Wraps each item in brackets: items "a" and "b" give " [ a ]  [ b ] ", and a list with no
        /// items gives an empty result.
        /// </summary>
        public string listdata(string listname)
        {
            string result = "";
            for (int i = 0; i < ListDict[listname].Count(); i++)
            {
                result=result+" [ "+ ListDict[listname][i]+" ] ";
            }
            return result;
        }
        
        //----------------- all functions collection in orignal --------------------------
        List<string> allfunctions = new List<string>{"kyNdr",
"EMq",
"nvc`rt",
"SurUE`q",
"byrMg",
"ph`V`",
"q`rIK",
"sm`N",
"rMg",
"c@kr",
"burSrUp",
"mMfl",
"E`ieq",
"qsvIr",
"Kqm",
"lg`q`rrMg",
"klmrMg",
"isKr",
"c`rt",
"hor",
"nvc`rt",
"Q@ly",
"p`eI",
"p`eIrUp",
"qsvIr",
"cl",
"jdik",
"jy",
"J`kI",
"klmrMg",
"ipCl`rMg",
"burSrUp",
"sUcIC`p",
"sUcI",
"sUcImu@l",
"sUcIs`P",
"sUcIlVI",
"sUcIlVImu@l",
"E@gy",
"E@Kr",
"k`rj",
"nvpUrq",
"mMfl",
"E`ieq",
"cqurBuj",
"c@kr",
"c`rtrUp",
"c`rtlVI",
"ph`V`",
"ip@Cy",
"s@jy",
"K@by",
"duhr`au",
"resetlist",
"getlistindex",
"addlistindex",
"time",
"date",
"pahada",
"charttype",
"chart",
"chartseries",
"removechart",
"updated",
"E@gy",
"fillpie",
"drawpie",
"drawimage",
"center",
"left",
"right",
"top",
"bottom",
"while",
"for",
"else",
"if",
"<=",
">=",
">",
"==",
"<",
"var",
"=",
"show",
"+",
"fd",
"rt",
"lt",
"penup",
"pendown",
"bk",
"repeat",
"]",
"reset",
"drawtext",
"fillrect",
"rect",
"[",
"var",
"function",
"end",
"pencolor",
"rcolor",
"rbgcolor",
"bgcolor",
"circle",
"fillcircle","setbrush","list","addlist","showlist"};
        /// <summary>
        /// Trims and appends without looking for an existing entry, so a name can appear more than
        /// once.
        /// </summary>
        public void addfunction(string function_name)
        {
            function_name = function_name.Trim();
            allfunctions.Add(function_name);
            
        }
        /// <summary>
        /// Tests exact, case-sensitive membership after trimming; repeated entries in allfunctions
        /// make no difference here.
        /// </summary>
        public bool functionexists(string function_name)
        {
            function_name = function_name.Trim();
            bool rb = false;
            if (allfunctions.Contains(function_name))
            {
                rb = true;
            }
            return rb;
        }
        //----------------- manmade functions collection reset --------------------------
        List<string> manmadefunctions = new List<string>{""};
        List<string> manmadepunjabifunctions = new List<string> { "" };

        /// <summary>
        /// Stores each function as a name-then-body pair after the list's initial element: adding
        /// "sq" with body "fd 10" turns [""] into ["", "sq", "fd 10"].
        /// </summary>
        public void addmanmadefunction(string function_name, string functiondata)
        {
            function_name = function_name.Trim();
            functiondata = functiondata.Trim();
            manmadefunctions.Add(function_name);
            manmadefunctions.Add(functiondata);
        }
        /// <summary>
        /// Uses the same name-then-body layout, but in manmadepunjabifunctions.
        /// </summary>
        public void functionpunjabi(string function_name, string functiondata)
        {
            function_name = function_name.Trim();
            functiondata = functiondata.Trim();
            manmadepunjabifunctions.Add(function_name);
            manmadepunjabifunctions.Add(functiondata);
        }
        /// <summary>
        /// Returns the element right after the first match of the trimmed key, which is the stored
        /// body; if a name was added twice, the first body wins.
        /// </summary>
        public string getmanmadefunction(string key)
        {
            string data = "";
            key = key.Trim();
            if (manmadefunctions.Contains(key))
            {
                int index = manmadefunctions.FindIndex(x => x == key);
                data = manmadefunctions.ElementAt(index + 1);
            }
            return data;
        }
        /// <summary>
        /// Replaces the body after the first matching name, storing the new body untrimmed; an
        /// unknown key changes nothing.
        /// </summary>
        public string updatemanmadefunction(string key, string data)
        {
            string data2 = "";
            key = key.Trim();
            if (manmadefunctions.Contains(key))
            {
                int index = manmadefunctions.FindIndex(x => x == key);
                manmadefunctions[index + 1] = data;
            }
            return data2;
        }
        public bool checkmanmadefunction(string function_name)
        {
            function_name = function_name.Trim();
            bool rb = false;
            if (manmadefunctions.Contains(function_name))
            {
                rb = true;
            }
            return rb;
        }
        /// <summary>
        /// Splits on single spaces and reports whether any word is a stored function name, and
        /// setting i to the word count stops the loop at the first hit; "repeat sq 4" gives true
        /// once "sq" has been added.
        /// </summary>
        public bool exploremanmadefunction(string function_name)
        {
            bool rb = false;
            string function_name2 = "";
            function_name = function_name.Trim();
            string[] con = function_name.Split(new[] { ' ' });
            for (int i = 0; i < con.Count(); i++)
            {
                function_name2 = con[i].Trim();
                if (manmadefunctions.Contains(function_name2))
                {
                    rb = true;
                    i = con.Count();
                }
            }
            return rb;
        }
        //----------------- manmade variables collection reset --------------------------
        List<string> manmadevariables = new List<string> { "" };
        List<string> manmadejustvariables = new List<string> { "" };
        /// <summary>
        /// Each variable fills three consecutive slots in manmadevariables (name, value, type),
        /// while manmadejustvariables holds names alone so membership tests never match a value or
        /// a type. For example, adding x = "5" of type "int" appends "x", "5", "int" to the first
        /// list and "x" to the second.
        /// </summary>
        public void addmanmadevariables(string variable_name, string variabledata, string variabletype)
        {
            variable_name = variable_name.Trim();
            variabledata = variabledata.Trim();
            manmadevariables.Add(variable_name);
            manmadevariables.Add(variabledata);
            manmadevariables.Add(variabletype);
            manmadejustvariables.Add(variable_name);
        }
        /// <summary>
        /// Confirms the name in the names-only list, then returns the slot after the name's first
        /// position, which holds the value; the type slot is not returned.
        /// </summary>
        public string getmanmadevariables(string key)
        {
            string data = "";
            key = key.Trim();
            if (manmadejustvariables.Contains(key))
            {
                int index = manmadevariables.FindIndex(x => x == key);
                data = manmadevariables.ElementAt(index + 1);
            }
            return data;
        }
        public bool checkmanmadevariablesx(string variable_name,string calling)
        {
            variable_name = variable_name.Trim();
            bool rb = false;
            if (manmadejustvariables.Contains(variable_name))
            {
                    rb = true;
            }
            return rb;
        }
        public bool checkmanmadevariables(string variable_name)
        {
            variable_name = variable_name.Trim();
            bool rb = false;
            if (manmadejustvariables.Contains(variable_name))
            {
                rb = true;
            }
            return rb;
        }
        //-------------- update local varaible ------------------------------
        public string isValid(string input)
        {
            // Tries int parsing and then float parsing under the current culture, and the later
            // float test overwrites the result, so "42" ends as "double" just like "4.5". Text
            // that parses as neither and is under 30 characters, such as "abc", gives "string";
            // longer non-numeric text gives an empty result.
            string result = "";
            int maxlength = 30;
            if (string.IsNullOrEmpty(input)) { return result; }
            int number;
            if (int.TryParse(input, out number))
            {
                result = "int";
            }
            float double_number;
            if (float.TryParse(input, out double_number))
            {
                result = "double";
            }
            // Only a short input that parsed as neither int nor double is a "string".
            if (result == "" && input.Length < maxlength)
            {
                result = "string";
            }
            return result;
        }
        /// <summary>
        /// Overwrites only the value slot after the name's first position and leaves the type slot
        /// as it was; -2 stays as the marker when the name is unknown, and then nothing is written.
        /// </summary>
        public bool updatevariable(string variable_name, string variabledata)
        {
            variable_name = variable_name.Trim();
            variabledata = variabledata.Trim();
            int index = -2;
            bool verify = false;
            if (manmadejustvariables.Contains(variable_name))
            {
                index = manmadevariables.FindIndex(x => x == variable_name);
            }
            if (index != -2)
            {
                manmadevariables[index + 1] = variabledata;
            }
            return verify;
        }
        // Replace occurrances of complete word, i.e. don't replace "car" with "carry"
        public string ReplaceWholeWord(string original, string wordToFind, string replacement, RegexOptions regexOptions = RegexOptions.None)
        {
            // wordToFind is placed between \b anchors, so replacing "x" with "5" in "x+xy" gives
            // "5+xy".
            string pattern = String.Format(@"\b{0}\b", wordToFind);
            string ret = Regex.Replace(original, pattern, replacement, regexOptions);
            return ret;
        }
        /// <summary>
        /// Copies the second variable's value into the first and leaves the second unchanged: with
        /// x=1 and y=2 the result is x=2 and y=2, and neither type slot changes.
        /// </summary>
        public bool exchangevariable(string variable_name, string variable_name2)
        {
            string variable_name2data = "y";
            variable_name = variable_name.Trim();
            variable_name2 = variable_name2.Trim();
            int index = -2;
            int index2 = -2;
            bool verify = false;
            if (manmadejustvariables.Contains(variable_name))
            {
                index = manmadevariables.FindIndex(x => x == variable_name);
            }
            if (manmadejustvariables.Contains(variable_name2))
            {
                index2 = manmadevariables.FindIndex(x => x == variable_name2);
                variable_name2data = manmadevariables.ElementAt(index2 + 1);
            }
            // Nothing is written unless both names are variables.
            if (index != -2 && index2 != -2)
            {
                manmadevariables[index+1] = variable_name2data;
            }
            return verify;
        }
        //-------------- capture list ------------------
        List<string> manmadelist = new List<string> { "" };
        List<string> manmadelistdata = new List<string> { "" };
        /// <summary>
        /// Maps each list name to its items; every list method above reads or writes through this
        /// dictionary.
        /// </summary>
        Dictionary<string, List<string>> ListDict = new Dictionary <string, List<string>>();
        //---------------manmade functions reset ends here ---------------------
        //---------------manmade variables reset ends here ---------------------
    }
}
