/*
 * Attribute for fields, at most one per field, that pairs a format template with any number of
 * format strings; both are stored as passed and exposed read-only.
 */
using System;
using System.ComponentModel;

namespace PropertyGrid.Atributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class WriteAsAttribute : Attribute
    {
        public WriteAsAttribute([Localizable(false)] string formatTemplate, [Localizable(false)] params string[] format)
        {
            this.Template = formatTemplate;
            this.Format = format;
        }

        public string[] Format { get; }

        public string Template { get; }
    }


}
