// Stand-in for the DevExpress criteria language (DevExpress.Data.Filtering), written from its callers in this tree.
// Parses only the forms the callers use: [Field] op value (=, ==, <>, !=, <, >, <=, >=, LIKE), literals, AND/OR/NOT, parentheses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        string text;
        public static CriteriaOperator Parse(string criteria)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            var p = new Parser(criteria);
            var c = p.Or();
            // A criteria that does not parse raises FormatException in this stub; DevExpress
            // raises CriteriaParserException.
            if (p.Peek() != null) throw new FormatException("Unexpected '" + p.Peek() + "' in criteria: " + criteria);
            c.text = criteria.Trim();
            return c;
        }
        public static string ToString(CriteriaOperator c) => c?.ToString() ?? string.Empty;
        /// <summary>
        /// This gives the trimmed text passed to Parse, and the type name for inner nodes.
        /// DevExpress builds the string from the operator tree, so its spacing and form can differ.
        /// </summary>
        public override string ToString() => text ?? base.ToString();

        /// <summary>Value of the criteria for a row; field values come from the callback.</summary>
        public abstract object Evaluate(Func<string, object> field);
        /// <summary>True when the row satisfies the criteria.</summary>
        public bool Fit(Func<string, object> field) => Evaluate(field) is bool b && b;

        sealed class Lit : CriteriaOperator { public object V; public override object Evaluate(Func<string, object> f) => V; }
        sealed class Prop : CriteriaOperator { public string N; public override object Evaluate(Func<string, object> f) => f(N); }
        sealed class Not : CriteriaOperator { public CriteriaOperator A; public override object Evaluate(Func<string, object> f) => !A.Fit(f); }
        sealed class Bin : CriteriaOperator
        {
            public string Op; public CriteriaOperator A, B;
            public override object Evaluate(Func<string, object> f)
            {
                if (Op == "AND") return A.Fit(f) && B.Fit(f);
                if (Op == "OR") return A.Fit(f) || B.Fit(f);
                object a = A.Evaluate(f), b = B.Evaluate(f);
                if (Op == "LIKE")
                    return a != null && b != null && Regex.IsMatch(Convert.ToString(a, CultureInfo.InvariantCulture),
                        "^" + Regex.Escape(b.ToString()).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (a == null || b == null)
                    return Op == "=" ? a == b : Op == "<>" ? a != b : (object)false;
                int c = Compare(a, b);
                switch (Op)
                {
                    case "=": return c == 0;
                    case "<>": return c != 0;
                    case "<": return c < 0;
                    case ">": return c > 0;
                    case "<=": return c <= 0;
                    default: return c >= 0;
                }
            }
            static int Compare(object a, object b)
            {
                if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
                if (a.GetType() != b.GetType())
                {
                    try { b = Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture); }
                    catch (Exception) { return string.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal); }
                }
                return a is IComparable ca ? ca.CompareTo(b) : string.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal);
            }
            static bool IsNumber(object o) => o is int || o is long || o is short || o is byte || o is double || o is float || o is decimal || o is uint || o is ulong || o is ushort;
        }

        sealed class Parser
        {
            readonly List<string> tokens = new List<string>();
            int pos;
            public Parser(string s)
            {
                foreach (Match m in Regex.Matches(s, @"\s*(\[[^\]]*\]|'(?:[^']|'')*'|==|<>|!=|<=|>=|[=<>()]|[-+]?\d+(?:\.\d+)?|[A-Za-z_][A-Za-z0-9_]*|\S)"))
                    tokens.Add(m.Groups[1].Value);
            }
            public string Peek() => pos < tokens.Count ? tokens[pos] : null;
            string Next() => tokens[pos++];
            bool Is(string kw) { if (string.Equals(Peek(), kw, StringComparison.OrdinalIgnoreCase)) { pos++; return true; } return false; }

            public CriteriaOperator Or()
            {
                var a = And();
                while (Is("OR") || Is("||")) a = new Bin { Op = "OR", A = a, B = And() };
                return a;
            }
            CriteriaOperator And()
            {
                var a = Unary();
                while (Is("AND") || Is("&&")) a = new Bin { Op = "AND", A = a, B = Unary() };
                return a;
            }
            CriteriaOperator Unary() => Is("NOT") || Is("!") ? new Not { A = Unary() } : Comparison();
            CriteriaOperator Comparison()
            {
                var a = Operand();
                var op = Peek()?.ToUpperInvariant();
                if (op == "==" ) op = "=";
                if (op == "!=") op = "<>";
                if (op == "=" || op == "<>" || op == "<" || op == ">" || op == "<=" || op == ">=" || op == "LIKE")
                {
                    pos++;
                    return new Bin { Op = op, A = a, B = Operand() };
                }
                return a;
            }
            CriteriaOperator Operand()
            {
                if (Is("("))
                {
                    var e = Or();
                    if (!Is(")")) throw new FormatException("Missing ')' in criteria");
                    return e;
                }
                var t = Peek() ?? throw new FormatException("Criteria ends too early");
                pos++;
                if (t.StartsWith("[")) return new Prop { N = t.Substring(1, t.Length - 2) };
                if (t.StartsWith("'")) return new Lit { V = t.Substring(1, t.Length - 2).Replace("''", "'") };
                if (char.IsDigit(t[t.Length - 1]))
                    return new Lit { V = t.Contains(".") ? (object)double.Parse(t, CultureInfo.InvariantCulture) : long.Parse(t, CultureInfo.InvariantCulture) };
                if (t.Equals("true", StringComparison.OrdinalIgnoreCase)) return new Lit { V = true };
                if (t.Equals("false", StringComparison.OrdinalIgnoreCase)) return new Lit { V = false };
                if (t.Equals("null", StringComparison.OrdinalIgnoreCase)) return new Lit { V = null };
                // A bare name such as Name is rejected here, while DevExpress reads an unbracketed
                // name as a property.
                throw new FormatException("Unexpected '" + t + "' in criteria");
            }
        }
    }
}
