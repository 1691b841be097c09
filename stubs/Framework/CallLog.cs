// Stand-in for the work the modelling application would do: every member that stands for such
// work writes one line with its name and arguments here, and returns the result a test has set
// for that name (throwing it if it is an exception), or true.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Syrofen.Framework.Application
{
    public static class CallLog
    {
        private static readonly List<string> lines = new List<string>();
        private static readonly Dictionary<string, object> results = new Dictionary<string, object>();

        public static IList<string> Lines
        {
            get { return lines; }
        }

        public static void Clear()
        {
            lines.Clear();
            results.Clear();
        }

        /// <summary>
        /// Sets what the command, action or call of that name returns from now on; an exception
        /// is thrown instead.
        /// </summary>
        public static void SetResult(string name, object result)
        {
            results[name] = result;
        }

        public static object Call(string name, params object[] args)
        {
            Write(name, args);
            return Result(name);
        }

        public static object Result(string name)
        {
            object result;
            if (!results.TryGetValue(name, out result))
                return true;
            if (result is Exception)
                throw (Exception)result;
            return result;
        }

        public static void Write(string name, params object[] args)
        {
            string line = args == null || args.Length == 0 ? name : name + " " + string.Join(" ", args.Select(Format));
            lines.Add(line);
            Console.WriteLine(line);
        }

        public static string Format(object value)
        {
            if (value == null)
                return "null";
            if (value is string)
                return (string)value;
            if (value is Delegate)
                return ((Delegate)value).Method.Name;
            if (value is IDictionary)
                return "{" + string.Join(", ", ((IDictionary)value).Keys.Cast<object>().OrderBy(k => k.ToString())
                    .Select(k => Format(k) + ":" + Format(((IDictionary)value)[k]))) + "}";
            if (value is IEnumerable)
                return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
            string text = value.ToString();
            return value is Control || text == value.GetType().ToString() ? value.GetType().Name : text;
        }
    }
}
