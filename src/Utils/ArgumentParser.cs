/*
 * Splits a command line into arguments at spaces outside double quotes. Quote characters stay in
 * the argument, and an unclosed quote makes the rest of the line one argument.
 */
using System.Collections.Generic;

namespace RCONServerLib.Utils
{
    public abstract class ArgumentParser
    {
        public static IList<string> ParseLine(string line)
        {
            bool inQuote = false;
            IList<string> arguments = new List<string>();
            string currentSubstring = string.Empty;

            foreach (char c in line)
            {
                if (c == '"')
                {
                    inQuote = !inQuote;
                }

                if (c == ' ' && !inQuote)
                {
                    if (!string.IsNullOrEmpty(currentSubstring))
                    {
                        arguments.Add(currentSubstring);
                        currentSubstring = string.Empty;
                    }
                    else
                    {
                        // A space with nothing collected before it adds an empty argument, so "a
                        // b" yields "a", "" and "b", and a leading space yields a leading empty
                        // one.
                        arguments.Add(string.Empty);
                    }
                }
                else
                {
                    currentSubstring += c;
                }
            }

            if (!string.IsNullOrEmpty(currentSubstring))
            {
                arguments.Add(currentSubstring);
            }

            return arguments;
        }
    }
}
