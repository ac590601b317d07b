/*
 * Keeps a separate, initially empty list of names that callers register and later test for. Names
 * are stored and compared exactly as given, case-sensitively and without trimming, and the same
 * name may be added more than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace peldaza
{
    class user_functions
    {
        //----------------- all functions collection in orignal --------------------------
        List<string> allfunctions = new List<string>();
        public void addfunction(string function_name)
        {
            allfunctions.Add(function_name);
        }
        public bool functionexists(string function_name)
        {
            bool rb = false;
            if (allfunctions.Contains(function_name))
            {
                rb = true;
            }
            return rb;
        }
    }

}
