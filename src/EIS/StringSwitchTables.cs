/*
 * Holds nineteen string-to-integer lookup tables as internal static fields, shared by all code in
 * the assembly for the life of the process.
 */
using System.Collections.Generic;

namespace EIS
{
    /// <summary>
    /// No field has an initializer, so each table is null until it is assigned, and a lookup made
    /// before that throws a NullReferenceException.
    /// </summary>
    internal class StringSwitchTables
    {
        /// <summary>
        /// Each table maps a string key to an integer, and because these fields are static, a
        /// single assignment is seen by every caller.
        /// </summary>
        internal static Dictionary<string, int> Table1;
        internal static Dictionary<string, int> Table2;
        internal static Dictionary<string, int> Table3;
        internal static Dictionary<string, int> Table4;
        internal static Dictionary<string, int> Table5;
        internal static Dictionary<string, int> Table6;
        internal static Dictionary<string, int> Table7;
        internal static Dictionary<string, int> Table8;
        internal static Dictionary<string, int> Table9;
        internal static Dictionary<string, int> Table10;
        internal static Dictionary<string, int> Table11;
        internal static Dictionary<string, int> Table12;
        internal static Dictionary<string, int> Table13;
        internal static Dictionary<string, int> Table14;
        internal static Dictionary<string, int> Table15;
        internal static Dictionary<string, int> Table16;
        internal static Dictionary<string, int> Table17;
        internal static Dictionary<string, int> Table18;
        internal static Dictionary<string, int> Table19;
    }
}
