// Stand-in for DevExpress.Data.Filtering.Helpers: the criteria text parser and the value rules the evaluation follows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Xpo;
using DevExpress.Xpo.Exceptions;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Data.Filtering.Helpers
{
    class CriteriaParser
    {
        readonly string text;
        readonly object[] parameters;
        int pos, param;
        string tok; // current token; identifiers keep their text, strings start with a quote
        bool tokIsName;

        internal CriteriaParser(string text, object[] parameters)
        {
            this.text = text ?? "";
            this.parameters = parameters ?? new object[0];
            Next();
        }

        internal CriteriaOperator ParseAll()
        {
            if (tok == null) return null;
            CriteriaOperator r = Or();
            if (tok != null) throw Error("unexpected '" + tok + "'");
            return r;
        }

        /// <summary>
        /// Every parse error in this stub is an ArgumentException, whereas the real
        /// CriteriaOperator.Parse throws CriteriaParserException.
        /// </summary>
        Exception Error(string what) { return new ArgumentException("Criteria parse error at " + pos + ": " + what + " in \"" + text + "\""); }
        bool Is(string s) { return tok != null && string.Equals(tok, s, tokIsName ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal); }
        bool Take(params string[] ss) { foreach (var s in ss) if (Is(s)) { Next(); return true; } return false; }
        void Expect(string s) { if (!Take(s)) throw Error("'" + s + "' expected"); }

        void Next()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
            tokIsName = false;
            if (pos >= text.Length) { tok = null; return; }
            int start = pos;
            char c = text[pos];
            if (c == '\'')
            {
                var sb = new System.Text.StringBuilder("'");
                for (pos++; ; pos++)
                {
                    if (pos >= text.Length) throw Error("unclosed string");
                    if (text[pos] == '\'') { if (pos + 1 < text.Length && text[pos + 1] == '\'') pos++; else break; }
                    sb.Append(text[pos]);
                }
                pos++;
                tok = sb.ToString();
            }
            else if (c == '[')
            {
                int end = text.IndexOf(']', pos);
                if (end < 0) throw Error("unclosed [");
                tok = text.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                tokIsName = true;
                tok = "[" + tok; // marks a bracketed path, never a keyword or function
            }
            else if (char.IsLetter(c) || c == '_' || char.IsDigit(c))
            {
                bool num = char.IsDigit(c);
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.')) pos++;
                tok = text.Substring(start, pos - start);
                tokIsName = !num;
            }
            else
            {
                string two = pos + 1 < text.Length ? text.Substring(pos, 2) : "";
                tok = two == "==" || two == "!=" || two == "<>" || two == "<=" || two == ">=" || two == "&&" || two == "||" ? two : c.ToString();
                pos += tok.Length;
            }
        }

        CriteriaOperator Or()
        {
            CriteriaOperator l = And();
            while (Take("or", "||")) l = new GroupOperator(GroupOperatorType.Or, l, And());
            return l;
        }
        CriteriaOperator And()
        {
            CriteriaOperator l = Not();
            while (Take("and", "&&")) l = new GroupOperator(GroupOperatorType.And, l, Not());
            return l;
        }
        CriteriaOperator Not()
        {
            if (Take("not", "!")) return new NotOperator(Not());
            return Compare();
        }
        CriteriaOperator Compare()
        {
            CriteriaOperator l = Add();
            string[] ops = { "==", "=", "!=", "<>", "<=", ">=", "<", ">" };
            BinaryOperatorType[] types = { BinaryOperatorType.Equal, BinaryOperatorType.Equal, BinaryOperatorType.NotEqual, BinaryOperatorType.NotEqual,
                BinaryOperatorType.LessOrEqual, BinaryOperatorType.GreaterOrEqual, BinaryOperatorType.Less, BinaryOperatorType.Greater };
            for (int i = 0; i < ops.Length; i++)
                if (!tokIsName && Take(ops[i])) return new BinaryOperator(l, Add(), types[i]);
            if (tokIsName && Take("in"))
            {
                Expect("(");
                var list = new List<CriteriaOperator>();
                if (!Take(")")) { do list.Add(Add()); while (Take(",")); Expect(")"); }
                return new InOperator(l, list);
            }
            return l;
        }
        CriteriaOperator Add()
        {
            CriteriaOperator l = Mul();
            while (!tokIsName && (Is("+") || Is("-")))
            {
                var t = Is("+") ? BinaryOperatorType.Plus : BinaryOperatorType.Minus;
                Next();
                l = new BinaryOperator(l, Mul(), t);
            }
            return l;
        }
        CriteriaOperator Mul()
        {
            CriteriaOperator l = Unary();
            while (!tokIsName && (Is("*") || Is("/") || Is("%")))
            {
                var t = Is("*") ? BinaryOperatorType.Multiply : Is("/") ? BinaryOperatorType.Divide : BinaryOperatorType.Modulo;
                Next();
                l = new BinaryOperator(l, Unary(), t);
            }
            return l;
        }
        CriteriaOperator Unary()
        {
            if (!tokIsName && Take("-")) return new UnaryMinus(Unary());
            return Primary();
        }
        CriteriaOperator Primary()
        {
            if (tok == null) throw Error("operand expected");
            string t = tok;
            bool name = tokIsName;
            Next();
            if (!name)
            {
                if (t == "?")
                {
                    if (param >= parameters.Length) throw Error("too few parameters");
                    return new OperandValue(parameters[param++]);
                }
                if (t == "(") { CriteriaOperator e = Or(); Expect(")"); return e; }
                if (t[0] == '\'') return new OperandValue(t.Substring(1));
                if (char.IsDigit(t[0]))
                {
                    if (t.Contains(".")) return new OperandValue(double.Parse(t, CultureInfo.InvariantCulture));
                    long n = long.Parse(t, CultureInfo.InvariantCulture);
                    return new OperandValue(n >= int.MinValue && n <= int.MaxValue ? (object)(int)n : n);
                }
                // Any other symbol fails here, including '#', so the #...# date literals of the
                // real criteria language do not parse in this stub.
                throw Error("unexpected '" + t + "'");
            }
            if (t[0] == '[') return new OperandProperty(t.Substring(1));
            switch (t.ToLowerInvariant())
            {
                case "true": return new OperandValue(true);
                case "false": return new OperandValue(false);
                case "null": return new OperandValue(null);
            }
            if (!Take("(")) return new OperandProperty(t);
            var args = new List<CriteriaOperator>();
            if (!Take(")")) { do args.Add(Or()); while (Take(",")); Expect(")"); }
            return new FunctionOperator(t, args);
        }
    }

    // Comparison, arithmetic and path rules: persistent objects compare by key, DateTime.MinValue reads as null.
    static class Values
    {
        internal static object GetPath(object target, string path)
        {
            object cur = target;
            foreach (string seg in path.Split('.'))
            {
                if (cur == null) return null;
                if (seg == "This") continue;
                if (seg == "Count" && cur is ICollection c) { cur = c.Count; continue; }
                var xo = cur as XPBaseObject;
                XPMemberInfo m = xo?.ClassInfo.FindMember(seg);
                if (m == null) throw new InvalidPropertyPathException(path, xo?.ClassInfo);
                cur = m.GetValue(xo);
            }
            return Norm(cur, false);
        }

        static object Norm(object v, bool key)
        {
            if (v is DateTime d && d == DateTime.MinValue) return null;
            if (key && v is XPBaseObject o && !o.IsNew) return o.Key;
            if (v is Enum) return Convert.ToInt32(v);
            return v;
        }

        static bool IsNum(object v) { return v is int || v is long || v is double || v is decimal || v is short || v is byte || v is float || v is bool; }
        static bool IsIntegral(object v) { return v is int || v is long || v is short || v is byte; }

        internal static bool AreEqual(object a, object b)
        {
            a = Norm(a, true); b = Norm(b, true);
            if (a == null || b == null) return a == null && b == null;
            if (IsNum(a) && IsNum(b)) return Convert.ToDouble(a) == Convert.ToDouble(b);
            if (a is string || b is string) return ToStr(a) == ToStr(b);
            return a.Equals(b);
        }

        internal static int? Compare(object a, object b)
        {
            a = Norm(a, true); b = Norm(b, true);
            if (a == null || b == null) return null;
            if (IsNum(a) && IsNum(b)) return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            if (a is string || b is string) return string.CompareOrdinal(ToStr(a), ToStr(b));
            return ((IComparable)a).CompareTo(b);
        }

        // Orders values for sorting: nulls first, as the database does.
        internal static int Order(object a, object b)
        {
            a = Norm(a, true); b = Norm(b, true);
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            return Compare(a, b).Value;
        }

        internal static object Arithmetic(object a, object b, BinaryOperatorType type)
        {
            if (a == null || b == null) return null;
            if (type == BinaryOperatorType.Plus && (a is string || b is string)) return ToStr(a) + ToStr(b);
            if (IsIntegral(a) && IsIntegral(b))
            {
                long x = Convert.ToInt64(a), y = Convert.ToInt64(b);
                long r = type == BinaryOperatorType.Plus ? x + y : type == BinaryOperatorType.Minus ? x - y
                    : type == BinaryOperatorType.Multiply ? x * y : type == BinaryOperatorType.Divide ? x / y : x % y;
                return a is long || b is long ? (object)r : (int)r;
            }
            double dx = Convert.ToDouble(a), dy = Convert.ToDouble(b);
            return type == BinaryOperatorType.Plus ? dx + dy : type == BinaryOperatorType.Minus ? dx - dy
                : type == BinaryOperatorType.Multiply ? dx * dy : type == BinaryOperatorType.Divide ? dx / dy : dx % dy;
        }

        // Text as the database gives it: dates as stored (yyyy-MM-dd HH:mm:ss), numbers in the invariant culture.
        internal static string ToStr(object v)
        {
            v = Norm(v, false);
            if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
