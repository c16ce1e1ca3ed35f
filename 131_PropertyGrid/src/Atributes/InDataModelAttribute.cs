using System;
using System.ComponentModel;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// This attribute marks location of the given property in model.
    /// Value should be as follows: "LoadsAndActions/LoadCase".
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class InDataModelAttribute : Attribute
    {
        public InDataModelAttribute([Localizable(false)] string inModel)
        {
            // A path string, matched by name only.
            this.InModel = inModel;
        }

        public string InModel { get; }
    }
}
