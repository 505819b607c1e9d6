/*
 * Defines an attribute that carries a string and a CtrLog flag, and a static Logging helper. The
 * helper writes to the RAGE verbose log with a type-name prefix or a level filter. When
 * configured, it also appends performance lines to a text file.
 */
using System;
using System.IO;
using Rage;

namespace RAGE_Transportation.Classes
{
    [System.AttributeUsage(System.AttributeTargets.Class,
        Inherited = false, AllowMultiple = true)]

    sealed class LoggingAttributes : Attribute
    {
        readonly string positionalString;
        public LoggingAttributes(string positionalString)
        {
            this.positionalString = positionalString;
        }

        public string PositionalString
        {
            get { return positionalString; }
        }
        public bool CtrLog { get; set; }
    }

    public static class Logging
    {
        /// <summary>
        /// Threshold for the level overload: with 1, Log(x, 2) is written and Log(x, 0) is dropped.
        /// </summary>
        private static int _lvl = 1;
        public static void Log(string txt, Type t)
        {
            Game.LogVerbose("[" + t.Name + "] " + txt);
        }

        /// <summary>
        /// Uses the runtime type, so a derived object logs under its own class name.
        /// </summary>
        public static void Log(string txt, object o)
        {
            Type t = o.GetType();
            Log(txt, t);
        }

        public static void Log(string txt, int lvl)
        {
            if (lvl >= _lvl)
                Game.LogVerbose(txt);
        }

        public static void LogPerformance(string className, string funct, string time)
        {
            if (!Transportation.Configuration.LOG_PERFORMANCE)
            {
                return;
            }
            // Example line: "[Truck] Spawn | t: 12 |".
            string txt = "[" + className + "] " + funct + " | t: " + time + " |";
            // Write to log
            using (StreamWriter w = File.AppendText(PATHS.LOG_PERFORMANCE))
            {
                w.WriteLine(txt);
            }
        }
    }
}
