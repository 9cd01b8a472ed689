// Part of the Redemption stand-in: evaluates the restriction strings of RDOItems.Restrict and Find,
// "SELECT ... from Folder where <condition> ORDER BY <property> [asc|desc]" or a bare condition.
// A condition joins "Property = 'text'", "Property <> 'text'" and "Property like '%text%'" with
// and / or; '' stands for a quote. Text is compared without regard to case.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace OfficeStubs
{
    internal class Restriction
    {
        private static readonly Regex tokenPattern = new Regex(@"'(?:[^']|'')*'|<>|[=,]|[^\s=,<>']+");
        private readonly List<string> tokens;
        private int pos;

        private Restriction(string filter)
        {
            tokens = tokenPattern.Matches(filter).Cast<Match>().Select(m => m.Value).ToList();
        }

        internal static IEnumerable<StoreMessage> Apply(string filter, IEnumerable<StoreMessage> messages)
        {
            Restriction restriction = new Restriction(filter);
            if (restriction.Is("SELECT"))
            {
                while (restriction.pos < restriction.tokens.Count && !restriction.Is("WHERE") && !restriction.Is("ORDER")) restriction.pos++;
                restriction.Is("WHERE", true);
            }
            if (restriction.pos < restriction.tokens.Count && !restriction.Is("ORDER"))
            {
                Func<StoreMessage, bool> condition = restriction.Or();
                messages = messages.Where(condition);
            }
            if (restriction.Is("ORDER", true))
            {
                restriction.Expect("BY");
                string property = restriction.Next();
                bool descending = restriction.Is("DESC", true);
                restriction.Is("ASC", true);
                messages = descending ? messages.OrderByDescending(m => m.Get(property)) : messages.OrderBy(m => m.Get(property));
            }
            if (restriction.pos < restriction.tokens.Count) throw new ArgumentException("Unerwartet: " + restriction.tokens[restriction.pos]);
            return messages;
        }

        private Func<StoreMessage, bool> Or()
        {
            Func<StoreMessage, bool> left = And();
            while (Is("OR", true))
            {
                Func<StoreMessage, bool> first = left, second = And();
                left = m => first(m) || second(m);
            }
            return left;
        }

        private Func<StoreMessage, bool> And()
        {
            Func<StoreMessage, bool> left = Comparison();
            while (Is("AND", true))
            {
                Func<StoreMessage, bool> first = left, second = Comparison();
                left = m => first(m) && second(m);
            }
            return left;
        }

        /// <summary>
        /// Only =, &lt;&gt; and like against a quoted text are accepted here, and any other
        /// operator or an unquoted number or date throws ArgumentException. Redemption's SQL
        /// restrictions also take comparisons such as &lt; and &gt;.
        /// </summary>
        private Func<StoreMessage, bool> Comparison()
        {
            string property = Next();
            string op = Next().ToUpperInvariant();
            string literal = Next();
            if (!literal.StartsWith("'")) throw new ArgumentException("Text in Hochkommas erwartet: " + literal);
            literal = literal.Substring(1, literal.Length - 2).Replace("''", "'");
            if (op == "LIKE")
            {
                Regex like = new Regex("^" + Regex.Escape(literal).Replace("%", ".*").Replace("_", ".") + "$",
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return m => like.IsMatch(Text(m, property));
            }
            if (op == "=") return m => string.Equals(Text(m, property), literal, StringComparison.OrdinalIgnoreCase);
            if (op == "<>") return m => !string.Equals(Text(m, property), literal, StringComparison.OrdinalIgnoreCase);
            throw new ArgumentException("Unbekannter Vergleich: " + op);
        }

        private static string Text(StoreMessage message, string property)
        {
            return Convert.ToString(message.Get(property), CultureInfo.InvariantCulture) ?? "";
        }

        private bool Is(string keyword, bool consume = false)
        {
            bool found = pos < tokens.Count && string.Equals(tokens[pos], keyword, StringComparison.OrdinalIgnoreCase);
            if (found && consume) pos++;
            return found;
        }

        private void Expect(string keyword)
        {
            if (!Is(keyword, true)) throw new ArgumentException(keyword + " erwartet");
        }

        private string Next()
        {
            if (pos >= tokens.Count) throw new ArgumentException("Die Bedingung ist unvollständig");
            return tokens[pos++];
        }
    }
}
