// Stand-in for the analyzer platform: the SCPI command tree and its dispatcher.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Agilent.SA.InstInterfaces;
using Keysight.Ccl.Api.UI;

namespace Keysight.Ccl.Api.UI.Scpi
{
    /// <summary>
    /// Matches headers in short or long form, any case, with [optional] parts, and queues
    /// -113 for an unknown header and -200 when a command's action throws.
    /// </summary>
    public class ScpiTree
    {
        private readonly List<KeyValuePair<Regex, Func<string, string>>> m_commands = new List<KeyValuePair<Regex, Func<string, string>>>();
        private readonly List<KeyValuePair<Regex, Func<string, string>>> m_queries = new List<KeyValuePair<Regex, Func<string, string>>>();
        private readonly List<ScpiNode> m_nodes = new List<ScpiNode>();

        /// <summary>Adds a command, or a query if the header ends with '?'; the handler gets the arguments.</summary>
        public void Add(string header, Func<string, string> handler)
        {
            string pattern = header.TrimEnd('?').Replace("*", "\\*").Replace("[", "(?:").Replace("]", ")?");
            pattern = Regex.Replace(pattern, "([A-Z]+)([a-z]+)", m => m.Groups[1].Value + "(?:" + m.Groups[2].Value + ")?");
            Regex regex = new Regex("^" + (pattern.StartsWith(":") || pattern.StartsWith("(") || pattern.StartsWith("\\*") ? "" : ":") + pattern + "$", RegexOptions.IgnoreCase);
            (header.EndsWith("?") ? m_queries : m_commands).Add(new KeyValuePair<Regex, Func<string, string>>(regex, handler));
        }

        public void AddNode(ScpiNode node)
        {
            node.Tree = this;
            m_nodes.Add(node);
        }

        public ScpiNode FindNode(string path)
        {
            return m_nodes.Find(node => string.Equals(node.Name, path, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Runs one line; returns a query's answer, else null.</summary>
        public string Execute(string line)
        {
            line = line.Trim();
            int space = line.IndexOfAny(new[] { ' ', '\t' });
            string header = space < 0 ? line : line.Substring(0, space);
            string arguments = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            bool query = header.EndsWith("?");
            header = header.TrimEnd('?');
            header = header.StartsWith(":") || header.StartsWith("*") ? header : ":" + header;
            MessageService messages = InstrumentServiceProvider.GetService<MessageService>();
            KeyValuePair<Regex, Func<string, string>> entry = (query ? m_queries : m_commands).Find(item => item.Key.IsMatch(header));
            if (line.Length == 0 || entry.Value == null)
            {
                if (line.Length > 0)
                {
                    messages.PostErrorMsg(ScpiStatusNumber.UndefinedHeader, "Undefined header");
                }
                return null;
            }
            try
            {
                return entry.Value(arguments);
            }
            catch (Exception ex)
            {
                messages.PostErrorMsg(ScpiStatusNumber.ExecutionError, "Execution error;" + ex.Message);
                return null;
            }
        }
    }
}
