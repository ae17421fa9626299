// Stand-in for DevExpress.Data.Filtering: criteria, parsed from the text syntax the project writes and evaluated on objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using DevExpress.Xpo;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// A filter over objects. Parse reads: ==, =, !=, &lt;&gt;, &gt;=, &lt;=, &gt;, &lt;; and/&amp;&amp;, or/||, !/not;
    /// parentheses; property paths (dotted, optionally in [brackets]); 'strings' and numbers; ? parameters;
    /// IsNull, IsNullOrEmpty, Substring. A string literal '@This.Path' is read from the "this" object given to Fit.
    /// </summary>
    public abstract class CriteriaOperator
    {
        /// <summary>Null or blank text means no filter and gives null.</summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria))
                return null;
            return new CriteriaParser(criteria, parameters ?? new object[] { null }).ParseAll();
        }

        /// <summary>True when the object meets the criteria; thisObject resolves '@This.Path' literals.</summary>
        public bool Fit(object obj, object thisObject = null)
        {
            return CriteriaEvaluator.ToBool(Evaluate(obj, thisObject));
        }

        /// <summary>
        /// None of these criteria classes overrides ToString, so printing one gives its type name,
        /// while DevExpress prints the criteria text.
        /// </summary>
        internal abstract object Evaluate(object obj, object thisObject);
    }

    public class BinaryOperator : CriteriaOperator
    {
        private readonly CriteriaOperator left;
        private readonly CriteriaOperator right;

        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : this(new OperandProperty(propertyName), new OperandValue(value), type)
        {
        }

        internal BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type)
        {
            this.left = left;
            this.right = right;
            OperatorType = type;
        }

        public BinaryOperatorType OperatorType { get; }

        internal override object Evaluate(object obj, object thisObject)
        {
            object l = left.Evaluate(obj, thisObject), r = right.Evaluate(obj, thisObject);
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return CriteriaEvaluator.AreEqual(l, r);
                case BinaryOperatorType.NotEqual: return !CriteriaEvaluator.AreEqual(l, r);
            }
            int? c = CriteriaEvaluator.Compare(l, r);
            if (c == null)
                return false;
            switch (OperatorType)
            {
                case BinaryOperatorType.Greater: return c > 0;
                case BinaryOperatorType.GreaterOrEqual: return c >= 0;
                case BinaryOperatorType.Less: return c < 0;
                default: return c <= 0;
            }
        }
    }

    /// <summary>
    /// Only the six comparisons are defined; the DevExpress enum also has arithmetic and bitwise
    /// members such as Plus and BitwiseAnd.
    /// </summary>
    public enum BinaryOperatorType
    {
        Equal,
        NotEqual,
        Greater,
        Less,
        LessOrEqual,
        GreaterOrEqual
    }

    /// <summary>
    /// Internal here, while DevExpress exposes OperandProperty, OperandValue, GroupOperator and
    /// FunctionOperator as public classes.
    /// </summary>
    internal sealed class OperandProperty : CriteriaOperator
    {
        private readonly string path;

        public OperandProperty(string path)
        {
            this.path = path;
        }

        internal override object Evaluate(object obj, object thisObject)
        {
            return CriteriaEvaluator.GetPathValue(obj, path);
        }
    }

    internal sealed class OperandValue : CriteriaOperator
    {
        private readonly object value;

        public OperandValue(object value)
        {
            this.value = value;
        }

        internal override object Evaluate(object obj, object thisObject)
        {
            if (thisObject != null && value is string s && s.StartsWith("@This.", StringComparison.Ordinal))
                return CriteriaEvaluator.GetPathValue(thisObject, s.Substring(6));
            return value;
        }
    }

    internal sealed class GroupOperator : CriteriaOperator
    {
        private readonly CriteriaOperator left, right;
        private readonly bool isAnd;

        public GroupOperator(CriteriaOperator left, CriteriaOperator right, bool isAnd)
        {
            this.left = left;
            this.right = right;
            this.isAnd = isAnd;
        }

        internal override object Evaluate(object obj, object thisObject)
        {
            bool l = CriteriaEvaluator.ToBool(left.Evaluate(obj, thisObject));
            if (isAnd ? !l : l)
                return l;
            return CriteriaEvaluator.ToBool(right.Evaluate(obj, thisObject));
        }
    }

    /// <summary>
    /// DevExpress has no NotOperator class; negation there is a UnaryOperator with
    /// UnaryOperatorType.Not.
    /// </summary>
    internal sealed class NotOperator : CriteriaOperator
    {
        private readonly CriteriaOperator operand;

        public NotOperator(CriteriaOperator operand)
        {
            this.operand = operand;
        }

        internal override object Evaluate(object obj, object thisObject)
        {
            return !CriteriaEvaluator.ToBool(operand.Evaluate(obj, thisObject));
        }
    }

    internal sealed class FunctionOperator : CriteriaOperator
    {
        private readonly string name;
        private readonly List<CriteriaOperator> args;

        public FunctionOperator(string name, List<CriteriaOperator> args)
        {
            this.name = name;
            this.args = args;
        }

        internal override object Evaluate(object obj, object thisObject)
        {
            object a = args[0].Evaluate(obj, thisObject);
            switch (name)
            {
                case "isnull": return a == null;
                case "isnullorempty": return a == null || (a is string s && s.Length == 0);
                default:
                    // Substring(s, start, length); a start or length past the end gives the part that exists.
                    if (a == null)
                        return null;
                    string text = a.ToString();
                    int start = Math.Min(Convert.ToInt32(args[1].Evaluate(obj, thisObject)), text.Length);
                    int length = Math.Min(Convert.ToInt32(args[2].Evaluate(obj, thisObject)), text.Length - start);
                    return text.Substring(start, length);
            }
        }
    }

    /// <summary>Reading paths and comparing values the way the criteria need.</summary>
    internal static class CriteriaEvaluator
    {
        public static bool ToBool(object value)
        {
            if (value == null)
                return false;
            if (value is bool b)
                return b;
            throw new InvalidOperationException("Criteria operand is not a boolean: " + value);
        }

        public static object GetPathValue(object obj, string path)
        {
            object current = obj;
            foreach (string part in path.Split('.'))
            {
                if (current == null)
                    return null;
                PropertyInfo property = FindProperty(current.GetType(), part);
                if (property == null)
                    throw new InvalidOperationException("Criteria property '" + part + "' is not found on " + current.GetType().FullName);
                current = property.GetValue(current, null);
            }
            return current;
        }

        private static readonly Dictionary<(Type, string), PropertyInfo> properties = new Dictionary<(Type, string), PropertyInfo>();

        private static PropertyInfo FindProperty(Type type, string name)
        {
            lock (properties)
            {
                if (properties.TryGetValue((type, name), out PropertyInfo found))
                    return found;
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    PropertyInfo property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (property != null && property.GetIndexParameters().Length == 0)
                        found = property;
                }
                return properties[(type, name)] = found;
            }
        }

        /// <summary>
        /// Persistent objects are equal when they are one object or have the same key; an object and a number
        /// compare by the object's key; an enum and a string compare by the enum member the string names.
        /// </summary>
        public static bool AreEqual(object a, object b)
        {
            if (a == null || b == null)
                return a == null && b == null;
            if (a is PersistentBase pa && b is PersistentBase pb)
                return ReferenceEquals(pa, pb) || (pa.Key != 0 && pa.Key == pb.Key);
            return Compare(a, b) == 0;
        }

        /// <summary>Order of two values, or null when they cannot be compared.</summary>
        public static int? Compare(object a, object b)
        {
            if (a == null || b == null)
                return null;
            object na = Normalize(a, b);
            b = Normalize(b, a);
            a = na;
            if (a is decimal da && b is decimal db)
                return da.CompareTo(db);
            if (a is string sa && b is string sb)
                return string.CompareOrdinal(sa, sb);
            if (a.GetType() == b.GetType() && a is IComparable ca)
                return ca.CompareTo(b);
            return a.Equals(b) ? 0 : (int?)null;
        }

        private static object Normalize(object value, object other)
        {
            if (value is PersistentBase p)
                return IsNumber(other) ? (object)(decimal)p.Key : value;
            if (value is Enum e)
                return Convert.ToDecimal(e, CultureInfo.InvariantCulture);
            if (value is string && other is Enum oe)
            {
                try
                {
                    return Convert.ToDecimal(Enum.Parse(oe.GetType(), (string)value), CultureInfo.InvariantCulture);
                }
                catch (ArgumentException)
                {
                    return value;
                }
            }
            if (IsNumber(value))
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return value;
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is decimal || value is double || value is float;
        }
    }

    /// <summary>Recursive-descent parser: or &lt; and &lt; not &lt; comparison &lt; operand.</summary>
    internal sealed class CriteriaParser
    {
        private readonly string text;
        private readonly object[] parameters;
        private int pos;
        private int parameterIndex;

        public CriteriaParser(string text, object[] parameters)
        {
            this.text = text;
            this.parameters = parameters;
        }

        public CriteriaOperator ParseAll()
        {
            CriteriaOperator result = ParseOr();
            SkipSpaces();
            if (pos < text.Length)
                throw Error("unexpected '" + text.Substring(pos) + "'");
            return result;
        }

        private CriteriaOperator ParseOr()
        {
            CriteriaOperator left = ParseAnd();
            while (TrySymbol("||") || TryWord("or"))
                left = new GroupOperator(left, ParseAnd(), false);
            return left;
        }

        private CriteriaOperator ParseAnd()
        {
            CriteriaOperator left = ParseNot();
            while (TrySymbol("&&") || TryWord("and"))
                left = new GroupOperator(left, ParseNot(), true);
            return left;
        }

        private CriteriaOperator ParseNot()
        {
            SkipSpaces();
            if (pos < text.Length && text[pos] == '!')
            {
                pos++;
                return new NotOperator(ParseNot());
            }
            if (TryWord("not"))
                return new NotOperator(ParseNot());
            return ParseComparison();
        }

        private CriteriaOperator ParseComparison()
        {
            CriteriaOperator left = ParseOperand();
            string[] symbols = { "==", "!=", "<>", ">=", "<=", "=", ">", "<" };
            BinaryOperatorType[] types =
            {
                BinaryOperatorType.Equal, BinaryOperatorType.NotEqual, BinaryOperatorType.NotEqual, BinaryOperatorType.GreaterOrEqual,
                BinaryOperatorType.LessOrEqual, BinaryOperatorType.Equal, BinaryOperatorType.Greater, BinaryOperatorType.Less
            };
            for (int i = 0; i < symbols.Length; i++)
                if (TrySymbol(symbols[i]))
                    return new BinaryOperator(left, ParseOperand(), types[i]);
            return left;
        }

        /// <summary>
        /// Only paths, strings, numbers, ? parameters, functions and parenthesized groups are read;
        /// the DevExpress parser also takes arithmetic, In, Between and #date# literals.
        /// </summary>
        private CriteriaOperator ParseOperand()
        {
            SkipSpaces();
            if (pos >= text.Length)
                throw Error("an operand is missing at the end");
            char c = text[pos];
            if (c == '(')
            {
                pos++;
                CriteriaOperator inner = ParseOr();
                Expect(')');
                return inner;
            }
            if (c == '?')
            {
                pos++;
                if (parameterIndex >= parameters.Length)
                    throw Error("more '?' than parameters");
                return new OperandValue(parameters[parameterIndex++]);
            }
            if (c == '\'')
                return new OperandValue(ReadString());
            if (char.IsDigit(c) || (c == '-' && pos + 1 < text.Length && char.IsDigit(text[pos + 1])))
                return new OperandValue(ReadNumber());
            if (c == '[')
            {
                int end = text.IndexOf(']', pos);
                if (end < 0)
                    throw Error("']' is missing");
                string path = text.Substring(pos + 1, end - pos - 1).Trim();
                pos = end + 1;
                return new OperandProperty(path);
            }
            if (char.IsLetter(c) || c == '_')
            {
                string name = ReadName();
                SkipSpaces();
                if (pos < text.Length && text[pos] == '(')
                    return ReadFunction(name);
                return new OperandProperty(name);
            }
            throw Error("unexpected '" + c + "'");
        }

        private CriteriaOperator ReadFunction(string name)
        {
            string key = name.ToLowerInvariant();
            // Any function but IsNull, IsNullOrEmpty and a three-argument Substring is rejected,
            // whereas DevExpress knows many more, such as Contains and StartsWith, and also takes
            // a two-argument Substring.
            int count = key == "isnull" || key == "isnullorempty" ? 1 : key == "substring" ? 3 : -1;
            if (count < 0)
                throw Error("unknown function " + name);
            pos++;
            var args = new List<CriteriaOperator>();
            for (int i = 0; i < count; i++)
            {
                if (i > 0)
                    Expect(',');
                args.Add(ParseOr());
            }
            Expect(')');
            return new FunctionOperator(key, args);
        }

        private string ReadName()
        {
            int start = pos;
            while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.'))
                pos++;
            return text.Substring(start, pos - start);
        }

        private string ReadString()
        {
            var sb = new StringBuilder();
            pos++;
            while (true)
            {
                if (pos >= text.Length)
                    throw Error("a string is not closed");
                if (text[pos] == '\'')
                {
                    if (pos + 1 < text.Length && text[pos + 1] == '\'')
                    {
                        sb.Append('\'');
                        pos += 2;
                        continue;
                    }
                    pos++;
                    return sb.ToString();
                }
                sb.Append(text[pos++]);
            }
        }

        private object ReadNumber()
        {
            int start = pos++;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                pos++;
            string number = text.Substring(start, pos - start);
            if (number.IndexOf('.') < 0 && int.TryParse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out int i))
                return i;
            if (decimal.TryParse(number, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d))
                return d;
            throw Error("bad number " + number);
        }

        private void Expect(char c)
        {
            SkipSpaces();
            if (pos >= text.Length || text[pos] != c)
                throw Error("'" + c + "' is expected");
            pos++;
        }

        private bool At(string symbol)
        {
            return string.CompareOrdinal(text, pos, symbol, 0, symbol.Length) == 0;
        }

        private bool TrySymbol(string symbol)
        {
            SkipSpaces();
            if (!At(symbol))
                return false;
            pos += symbol.Length;
            return true;
        }

        private bool TryWord(string word)
        {
            SkipSpaces();
            int end = pos + word.Length;
            if (end > text.Length || string.Compare(text, pos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0)
                return false;
            if (end < text.Length && (char.IsLetterOrDigit(text[end]) || text[end] == '_' || text[end] == '.'))
                return false;
            pos = end;
            return true;
        }

        private void SkipSpaces()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                pos++;
        }

        private FormatException Error(string what)
        {
            // This stub throws FormatException for text it cannot parse, where DevExpress throws
            // CriteriaParserException.
            return new FormatException("Cannot parse the criteria \"" + text + "\" at position " + pos + ": " + what + ".");
        }
    }
}
