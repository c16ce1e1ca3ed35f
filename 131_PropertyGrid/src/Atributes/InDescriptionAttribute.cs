using System;
using System.ComponentModel;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Attribute marks property that should be displayed in Description tab.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class InDescriptionAttribute : Attribute
    {
        public InDescriptionAttribute([Localizable(false)] string inModel)
        {
            // Stored as a string and not validated here.
            this.InModel = inModel;
        }

        public string InModel { get; }
    }
}
