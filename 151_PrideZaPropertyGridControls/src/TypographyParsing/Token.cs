namespace PrideZa.PropertyGrid.Controls.TypographyParsing
{
    /// <summary>
    /// How a piece of a label is set: on the line, raised (after '^') or lowered (after '_').
    /// </summary>
    public enum TypeSetting
    {
        Normal,
        Top,
        Subscript,
    }

    /// <summary>
    /// The kinds of characters the tokenizer tells apart.
    /// </summary>
    internal enum TokenType
    {
        Text,
        Top,
        Subscript,
        OpenBracket,
        CloseBracket,
        Backslash,
        Whitespace,
        Interpunction,
    }

    /// <summary>
    /// A run of text characters or one other character, with its kind.
    /// </summary>
    internal sealed class Token
    {
        internal Token(TokenType type, string value)
        {
            Type = type;
            Value = value;
        }

        internal Token(TokenType type, char value)
            : this(type, value.ToString())
        {
        }

        internal TokenType Type { get; }

        internal string Value { get; }
    }
}
