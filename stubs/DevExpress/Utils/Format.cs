// Stand-in for DevExpress.Utils format settings: how a value is turned into display text.
using System;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && FormatString.Length > 0)
                try { return string.Format(FormatString.Contains("{") ? FormatString : "{0:" + FormatString + "}", value); }
                catch (FormatException) { }
            return value.ToString();
        }
    }
}
