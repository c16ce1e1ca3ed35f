/*
 * Immutable name and value pair used as one XML enum choice; the constructor rejects null for
 * either part with ArgumentException.
 */
using System;

namespace TORTETRA.OpenAPI.ResultsCalculation.Property
{
    internal class XmlValueWithName
    {
        public string Name { get; }
        public string Value { get; }
        public XmlValueWithName(string name, string value)
        {
            if (name == null || value == null)
                throw new ArgumentException("Parameter cannot be null!");

            Name = name;
            Value = value;
        }
    }
}
