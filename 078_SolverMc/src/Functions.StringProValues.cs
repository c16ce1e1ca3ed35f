using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SolverMc {
	public static partial class Functions {
		/// <summary>
		/// One list record of a solver's .PRO file: "KEY = v1, v2, ...". Values are written in the
		/// order they were added, each with its optional prefix (e.g. "real_functions 3") and the
		/// comment added after it; a record longer than the line width continues on the next line
		/// (the line ends with "," and the next one is indented under the first value).
		/// </summary>
		public class StringProValues {
			readonly string key;
			readonly int width;
			readonly string prefix;
			readonly List<string> values = new List<string>();

			public StringProValues(string key, int width, string prefix = null) {
				this.key = key ?? string.Empty;
				this.width = width;
				this.prefix = prefix ?? string.Empty;
			}

			public int Count => values.Count;

			public void AddValue(object value) {
				string text = value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
				values.Add(prefix + text);
			}

			/// <summary>Text written right after the last value added (nothing when no value was added yet).</summary>
			public void AddComment(string comment) {
				if (values.Count == 0 || string.IsNullOrEmpty(comment))
					return;
				values[values.Count - 1] += " " + comment.TrimStart(',', ' ');
			}

			public override string ToString() {
				var sb = new StringBuilder(key);
				string indent = new string(' ', key.Length);
				int lineLength = key.Length;
				for (int i = 0; i < values.Count; i++) {
					string piece = values[i] + (i < values.Count - 1 ? ", " : string.Empty);
					if (i > 0 && width > 0 && lineLength + piece.TrimEnd().Length > width) {
						sb.Append(Environment.NewLine).Append(indent);
						lineLength = indent.Length;
					}
					sb.Append(piece);
					lineLength += piece.Length;
				}
				return sb.ToString().TrimEnd();
			}
		}
	}
}
