using System;
using System.Collections.Generic;
using System.Linq;

namespace peldaza
{
    /// <summary>
    /// Names to values, kept in the order the names were added, so that DynamicFunction binds its
    /// arguments in the order they were declared.
    /// </summary>
    public class Variables
    {
        private List<string> names = new List<string>();
        private Dictionary<string, object> values = new Dictionary<string, object>();

        public IEnumerable<string> Keys { get { return names; } }

        public object this[string name]
        {
            get { return values[name]; }
            set
            {
                if (!values.ContainsKey(name))
                    names.Add(name);
                values[name] = value;
            }
        }

        internal bool ContainsKey(string name)
        {
            return values.ContainsKey(name);
        }

        /// <summary>
        /// A copy with the same names and values, so that a call does not change the definition.
        /// </summary>
        public Variables Clone()
        {
            Variables copy = new Variables();
            foreach (string name in names)
                copy[name] = values[name];
            return copy;
        }
    }

    /// <summary>
    /// The functions known by name and the scopes of the calls in progress. Default is shared by
    /// the whole program, so a function defined by one expression is there for the next.
    /// </summary>
    public class Context
    {
        public static Context Default = new Context();

        private List<Variables> scopes = new List<Variables>();
        internal Dictionary<string, Function> Functions = new Dictionary<string, Function>();

        public Context()
        {
            Function clear = new ClearFunction();
            Functions[clear.Name] = clear;
            Functions["abs"] = new StaticFunction("abs", p => Math.Abs((double)p[0]), 1, 1);
            Functions["sqrt"] = new StaticFunction("sqrt", p => Math.Sqrt((double)p[0]), 1, 1);
            Functions["round"] = new StaticFunction("round", p => Math.Round((double)p[0]), 1, 1);
            Functions["min"] = new StaticFunction("min", p => Math.Min((double)p[0], (double)p[1]), 2, 2);
            Functions["max"] = new StaticFunction("max", p => Math.Max((double)p[0], (double)p[1]), 2, 2);
        }

        /// <summary>
        /// The number of scopes pushed and not yet popped.
        /// </summary>
        public int CurrentStackSize { get { return scopes.Count; } }

        public void PushScope(Variables scope)
        {
            scopes.Add(scope);
        }

        public void PopScope()
        {
            scopes.RemoveAt(scopes.Count - 1);
        }

        /// <summary>
        /// The value of a parameter from the innermost scope that holds it; scopes pushed as null
        /// are passed over.
        /// </summary>
        internal object Lookup(string name)
        {
            Variables scope = scopes.LastOrDefault(s => s != null && s.ContainsKey(name));
            if (scope == null)
                throw new ArgumentException("unknown name: " + name);
            return scope[name];
        }
    }
}
