// Stand-in for DevExpress.Data.Filtering: criteria operators, parsed from text or built in code, evaluated over persistent objects.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo;
using DevExpress.Xpo.Exceptions;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Unlike the real BinaryOperatorType, this enum has no bitwise members (BitwiseAnd, BitwiseOr,
    /// BitwiseXor), so only comparison and arithmetic operators exist here.
    /// </summary>
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Plus, Minus, Multiply, Divide, Modulo }
    public enum GroupOperatorType { And, Or }

    public abstract class CriteriaOperator
    {
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            return new CriteriaParser(criteria, parameters).ParseAll();
        }
        /// <summary>
        /// The real CriteriaOperator.And skips null operands, returns null when none is left and
        /// returns the operand itself when only one is left; this stub always wraps the operands in
        /// a GroupOperator, and an And group with no operands fits any object.
        /// </summary>
        public static CriteriaOperator And(params CriteriaOperator[] operands) { return new GroupOperator(GroupOperatorType.And, operands); }

        internal abstract object Eval(object target);
        // Checks every property path against the class the criteria is evaluated on.
        internal virtual void Validate(XPClassInfo ci) { foreach (var c in Children) c?.Validate(ci); }
        internal virtual IEnumerable<CriteriaOperator> Children { get { return Enumerable.Empty<CriteriaOperator>(); } }
        internal bool Fits(object target) { return Eval(target) is bool b && b; }
    }

    public class BinaryOperator : CriteriaOperator
    {
        internal readonly CriteriaOperator Left, Right;
        internal readonly BinaryOperatorType Type;
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type = BinaryOperatorType.Equal)
            : this(new OperandProperty(propertyName), new OperandValue(value), type) { }
        internal BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type) { Left = left; Right = right; Type = type; }
        internal override IEnumerable<CriteriaOperator> Children { get { return new[] { Left, Right }; } }
        internal override object Eval(object target)
        {
            object a = Left.Eval(target), b = Right.Eval(target);
            switch (Type)
            {
                case BinaryOperatorType.Equal: return Values.AreEqual(a, b);
                case BinaryOperatorType.NotEqual: return !Values.AreEqual(a, b);
                case BinaryOperatorType.Greater: return Values.Compare(a, b) > 0;
                case BinaryOperatorType.Less: return Values.Compare(a, b) < 0;
                case BinaryOperatorType.GreaterOrEqual: return Values.Compare(a, b) >= 0;
                case BinaryOperatorType.LessOrEqual: return Values.Compare(a, b) <= 0;
                default: return Values.Arithmetic(a, b, Type);
            }
        }
    }

    public class GroupOperator : CriteriaOperator
    {
        internal readonly GroupOperatorType Type;
        internal readonly List<CriteriaOperator> Operands;
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            Type = type;
            Operands = operands.Where(o => !ReferenceEquals(o, null)).ToList();
        }
        internal override IEnumerable<CriteriaOperator> Children { get { return Operands; } }
        internal override object Eval(object target)
        {
            return Type == GroupOperatorType.And ? Operands.All(o => o.Fits(target)) : Operands.Any(o => o.Fits(target));
        }
    }

    public class ContainsOperator : CriteriaOperator
    {
        readonly OperandProperty collection;
        readonly CriteriaOperator condition;
        public ContainsOperator(string collectionProperty, CriteriaOperator condition)
        {
            collection = new OperandProperty(collectionProperty);
            this.condition = condition;
        }
        internal override void Validate(XPClassInfo ci)
        {
            XPMemberInfo m = collection.Validate(ci, true);
            condition?.Validate(m.CollectionElementType);
        }
        internal override object Eval(object target)
        {
            var items = collection.Eval(target) as System.Collections.IEnumerable;
            return items != null && items.Cast<object>().Any(o => ReferenceEquals(condition, null) || condition.Fits(o));
        }
    }

    // A property path: "Name", "zakupka.code.ikz", "KBKs.Count", "This".
    class OperandProperty : CriteriaOperator
    {
        internal readonly string Path;
        internal OperandProperty(string path) { Path = path; }
        internal override void Validate(XPClassInfo ci) { Validate(ci, false); }
        internal XPMemberInfo Validate(XPClassInfo ci, bool wantCollection)
        {
            XPMemberInfo m = null;
            bool coll = false;
            foreach (string seg in Path.Split('.'))
            {
                if (seg == "This" && m == null) continue;
                if (coll && seg == "Count") { ci = null; coll = false; m = null; continue; }
                m = ci?.FindMember(seg);
                if (m == null) throw new InvalidPropertyPathException(Path, ci);
                coll = m.IsCollection;
                ci = coll ? m.CollectionElementType : m.ReferenceType;
            }
            if (wantCollection && !coll) throw new InvalidPropertyPathException(Path, ci);
            return m;
        }
        internal override object Eval(object target) { return Values.GetPath(target, Path); }
    }

    class OperandValue : CriteriaOperator
    {
        internal readonly object Value;
        internal OperandValue(object value) { Value = value; }
        internal override object Eval(object target) { return Value; }
    }

    class NotOperator : CriteriaOperator
    {
        readonly CriteriaOperator operand;
        internal NotOperator(CriteriaOperator operand) { this.operand = operand; }
        internal override IEnumerable<CriteriaOperator> Children { get { return new[] { operand }; } }
        internal override object Eval(object target) { return !operand.Fits(target); }
    }

    class InOperator : CriteriaOperator
    {
        readonly CriteriaOperator left;
        readonly List<CriteriaOperator> list;
        internal InOperator(CriteriaOperator left, List<CriteriaOperator> list) { this.left = left; this.list = list; }
        internal override IEnumerable<CriteriaOperator> Children { get { return list.Concat(new[] { left }); } }
        internal override object Eval(object target)
        {
            object v = left.Eval(target);
            return list.Any(o => Values.AreEqual(v, o.Eval(target)));
        }
    }

    // Functions the program writes: IsNullOrEmpty, Iif, ToStr, Substring, Len, and Count() over the queried objects.
    class FunctionOperator : CriteriaOperator
    {
        internal readonly string Name;
        readonly List<CriteriaOperator> args;
        internal FunctionOperator(string name, List<CriteriaOperator> args)
        {
            Name = name.ToLowerInvariant();
            this.args = args;
            int n = args.Count;
            // Only these six function names are accepted here, with the argument counts checked on
            // this line, and any other name throws ArgumentException; the real criteria language
            // has many more functions, such as Upper, Trim and StartsWith.
            bool ok = Name == "isnullorempty" || Name == "tostr" || Name == "len" ? n == 1
                : Name == "iif" ? n >= 3 && n % 2 == 1 : Name == "substring" ? n == 2 || n == 3 : Name == "count" && n == 0;
            if (!ok) throw new ArgumentException("Unknown function or wrong argument count: " + name);
        }
        internal override IEnumerable<CriteriaOperator> Children { get { return args; } }
        internal override object Eval(object target)
        {
            if (Name == "iif")
            {
                int i = 0;
                for (; i + 1 < args.Count; i += 2)
                    if (args[i].Fits(target)) return args[i + 1].Eval(target);
                return args[i].Eval(target);
            }
            if (Name == "count") throw new InvalidOperationException("Count() is evaluated over a set of objects");
            object v = args[0].Eval(target);
            switch (Name)
            {
                case "isnullorempty": return v == null || v as string == "";
                case "tostr": return Values.ToStr(v);
                case "len": return v == null ? null : (object)Values.ToStr(v).Length;
                default:
                    if (v == null) return null;
                    string s = Values.ToStr(v);
                    int start = Math.Min(Convert.ToInt32(args[1].Eval(target)), s.Length);
                    int len = args.Count == 3 ? Convert.ToInt32(args[2].Eval(target)) : s.Length - start;
                    return s.Substring(start, Math.Min(len, s.Length - start));
            }
        }
    }

    class UnaryMinus : CriteriaOperator
    {
        readonly CriteriaOperator operand;
        internal UnaryMinus(CriteriaOperator operand) { this.operand = operand; }
        internal override IEnumerable<CriteriaOperator> Children { get { return new[] { operand }; } }
        internal override object Eval(object target) { return Values.Arithmetic(0, operand.Eval(target), BinaryOperatorType.Minus); }
    }
}
