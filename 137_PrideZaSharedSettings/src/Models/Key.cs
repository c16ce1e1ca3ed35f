/*
 * Represents a settings key as an immutable list of path parts plus an integer version, written as
 * the parts joined by '/' followed by '@' and the version. Strings convert implicitly through a
 * Sprache parser, ToString writes the same form back, and Equals and GetHashCode work on that
 * text.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Globalization;

using Sprache;

namespace PrideZa.SharedSettings.Models
{
	/// <summary>
	/// Key of project settings item.
	/// Example: "Results/DiagramSettings/ProjectTree/FilterControl/Hiding/ShowHidden@25"
	/// </summary>
	[DebuggerStepThrough]
	public class Key : IComparable<Key>
	{
		private static readonly Parser<string> KeyPartParser = Parse.Text(Parse.LetterOrDigit.Or(Parse.Char('-')).Or(Parse.Char('_')).AtLeastOnce());

		private static readonly Parser<int> VersionParser = Parse.Number.Select(int.Parse);

		/// <summary>
		/// Needs at least one part made of letters, digits, '-' or '_', with optional whitespace
		/// around each '/', then '@' and a digit run; "A/B@7" yields parts A and B with version 7,
		/// and text without '@' fails to parse.
		/// </summary>
		private static readonly Parser<Key> KeyParser = from keyParts in KeyPartParser.DelimitedBy(Parse.Token(Parse.Char('/')))
														from x in Parse.Char('@')
														from version in VersionParser
														select new Key(keyParts, version);

		public ImmutableList<string> KeyParts => keyParts;

		private readonly ImmutableList<string> keyParts = ImmutableList<string>.Empty;

		public int Version => version;

		private readonly int version = 1;

		public Key(IEnumerable<string> keyParts, int version = 1)
		{
			this.keyParts = keyParts.ToImmutableList();
			this.version = version;
		}

		private Key(ImmutableList<string> keyParts, int version)
		{
			this.keyParts = keyParts;
			this.version = version;
		}

		/// <summary>
		/// Returns a new Key and leaves this one unchanged; AddVersion works the same way.
		/// </summary>
		public Key AppendKeyPart(params string[] keyPart)
		{
			return new Key(keyParts.AddRange(keyPart), version);
		}

		public Key AddVersion(int version)
		{
			return new Key(keyParts, version);
		}

		public static implicit operator Key(string key) => KeyParser.Parse(key);

		public override string ToString()
		{
			// Pads the version to at least two digits: parts A and B with version 7 give "A/B@07",
			// while version 123 stays "123".
			return string.Join("/", keyParts) + "@" + version.ToString("D2", CultureInfo.InvariantCulture);
		}

		public int CompareTo(Key other)
		{
			if (other == null)
			{
				return 1;
			}
			// Compares only the joined parts, ordinally, and ignores the version, so "A@01" and
			// "A@02" compare as 0 while Equals treats them as different.
			return string.CompareOrdinal(string.Join("/", keyParts), string.Join("/", other.keyParts));
		}

		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			return ToString().Equals(obj.ToString(), StringComparison.Ordinal);
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}
	}
}
