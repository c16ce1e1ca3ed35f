using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DotNetKit
{
    public class IniFileParserHelper : IIniFileParserHelper
    {
        private readonly List<string> lines;

        public IniFileParserHelper(IFileReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("IFileReader must not be null");
            }

            this.lines = reader.Lines().ToList();

            // The first uncommented line with '=' mentioning XS_DEFAULT_ROLE is replaced in place by
            // the lines of the file it names; an empty or missing file leaves the line.
            int rolesIndex = this.lines.FindIndex(x => IsUncommentedSetting(x, "XS_DEFAULT_ROLE"));
            if (rolesIndex > -1)
            {
                string roleLine = this.lines.ElementAt(rolesIndex);
                // The line is known to contain '='.
                string rolesFilePath = roleLine.Split('=')[1].Trim();
                string[] rolesLines = reader.Lines(rolesFilePath);
                if (rolesLines.Any())
                {
                    this.lines.RemoveAt(rolesIndex);
                    this.lines.InsertRange(rolesIndex, rolesLines);
                }
            }

            // The first uncommented line with '=' is searched after role expansion, so an
            // environment reference inside the roles file is also expanded.
            int environmentsIndex = this.lines.FindIndex(x => IsUncommentedSetting(x, "XS_DEFAULT_ENVIRONMENT"));
            if (environmentsIndex > -1)
            {
                string environmentLine = this.lines.ElementAt(environmentsIndex);
                string environmentFilePath = environmentLine.Split('=')[1].Trim();
                string[] environmentLines = reader.Lines(environmentFilePath);
                if (environmentLines.Any())
                {
                    this.lines.RemoveAt(environmentsIndex);
                    this.lines.InsertRange(environmentsIndex, environmentLines);
                }
            }
        }

        /// <summary>
        /// True for a line that mentions key, has '=' and carries no comment marker.
        /// </summary>
        private static bool IsUncommentedSetting(string line, string key)
        {
            return line.Contains(key) && line.Contains("=") && !line.Contains("/*") && !line.Contains("//");
        }

        public string ReadProperty(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            // XSBIN always comes from the bin directory, never from the settings lines.
            if (key.Equals("XSBIN"))
            {
                return CommonInteropData.GetBinDir();
            }

            string value = ReadProperty(this.lines, key);

            // A key with no set line reads as empty string, never null.
            return value ?? string.Empty;
        }

        private static string ReadProperty(IEnumerable<string> lines, string key)
        {
            var lineLength = lines.Count();

            string line = null;
            var continueReading = true;

            // Read to bottom of lines to find first 'set' that is not commented
            while (continueReading && lineLength > 0)
            {
                lineLength--;
                line = lines.ElementAt(lineLength);

                var lineKeyValue = GetKeyParameterFromLine(line);

                continueReading = lineKeyValue != key; // continue until we match the key to use the bottom most 'set'
            }

            if (continueReading || string.IsNullOrEmpty(line))
            {
                return null;
            }

            // Everything after the first '=' is the value, so values may contain '='.
            string value = string.Join("=", line.Split('=').Skip(1)).Trim();
            return ExpandReference(lines, value, key, lineLength);
        }

        private static string GetKeyParameterFromLine(string line)
        {
            // Any line containing a comment marker anywhere is ignored entirely.
            if (line.Contains("/*") || line.Contains("//"))
            {
                return string.Empty;
            }

            // Matches "set" anywhere in the line in any case, not only at its start.
            int setIndex = line.IndexOf("set", StringComparison.InvariantCultureIgnoreCase);
            if (setIndex < 0)
            {
                return string.Empty;
            }

            string[] keyValue = line.Substring(setIndex + 3).Trim().Split('=');
            if (keyValue.Length == 0)
            {
                return string.Empty;
            }

            return keyValue[0].Trim();
        }

        private static string ExpandReference(IEnumerable<string> lines, string expLine, string key, int length)
        {
            // Expands the first %NAME% of letters and underscores, then recurses on the rest.
            Match match = Regex.Match(expLine, "(%[a-zA-Z_]{1,}%)");
            if (!match.Success)
            {
                return expLine;
            }

            string variable = match.Groups[1].Value;
            string variableName = variable.Replace("%", string.Empty);

            // Avoid trying to evlaute the same line again for circular references
            var searchLength = key == variableName ? length : lines.Count();
            string valueForReference = ReadProperty(lines.Take(searchLength), variableName);

            // Unknown names fall back to environment variables; if still unresolved, the text up
            // to the token is kept and expansion continues after it.
            expLine = valueForReference == null ? Environment.ExpandEnvironmentVariables(expLine) : expLine.Replace(variable, valueForReference);
            var findIndex = expLine.IndexOf(variable);
            if (findIndex > -1)
            {
                return expLine.Substring(0, findIndex + variable.Length) + ExpandReference(lines, expLine.Substring(findIndex + variable.Length), key, length);
            }

            return ExpandReference(lines, expLine, key, length);
        }
    }
}
