/*
 * Parses command-line tokens into a name/value table. A token starting with "-", "--" or "/" names
 * a parameter, and its value follows "=" or ":" in the same token or comes as the next bare token.
 * A name with no value is stored as "true", only the first occurrence of each name is kept, and
 * the indexer reads the result.
 */
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace CommandLine.Utility
{
    public class Arguments
    {
        private StringDictionary Parameters;

        public Arguments(string[] Args)
        {
            Parameters = new StringDictionary();
            // Split is capped at three pieces, so "/Source:C:\in.pdf" gives "", "Source" and
            // "C:\in.pdf", and colons later in the value stay in it.
            Regex splitter = new Regex("^-{1,2}|^/|=|:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips at most one quote from each end of a value; the lazy group stops before a
            // trailing quote.
            Regex remover = new Regex("^['\"]?(.*?)['\"]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Holds a name still waiting for its value in the next token, or null when none is
            // pending.
            string parameter = null;

            foreach (string arg in Args)
            {
                string[] parts = splitter.Split(arg, 3);
                switch (parts.Length)
                {
                    case 1:
                        // A bare token that arrives with no pending name is dropped.
                        if (parameter != null)
                        {
                            if (!Parameters.ContainsKey(parameter))
                            {
                                parts[0] = remover.Replace(parts[0], "$1");
                                Parameters.Add(parameter, parts[0]);
                            }
                            parameter = null;
                        }
                        break;
                    case 2:
                        // The pending name got no value before this new name appeared, so it
                        // becomes a flag.
                        if (parameter != null && !Parameters.ContainsKey(parameter))
                            Parameters.Add(parameter, "true");
                        parameter = parts[1];
                        break;
                    case 3:
                        if (parameter != null && !Parameters.ContainsKey(parameter))
                            Parameters.Add(parameter, "true");
                        parameter = parts[1];
                        if (!Parameters.ContainsKey(parameter))
                        {
                            parts[2] = remover.Replace(parts[2], "$1");
                            Parameters.Add(parameter, parts[2]);
                        }
                        parameter = null;
                        break;
                }
            }

            // A name that is the last token has no value after it, so it is stored as a flag.
            if (parameter != null && !Parameters.ContainsKey(parameter))
                Parameters.Add(parameter, "true");
        }

        /// <summary>
        /// StringDictionary lookups ignore case and return null for an absent key, so callers test
        /// for null to detect a missing option.
        /// </summary>
        public string this[string Param]
        {
            get { return Parameters[Param]; }
        }
    }
}
