using System;
using System.ComponentModel;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Value for this properties is also in ConToBackModel.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class InGeneratedModelAttribute : Attribute
    {
        public InGeneratedModelAttribute([Localizable(false)] string inConModel)
        {
            // The name is stored as a string and is not checked.
            this.InConModel = inConModel;
        }

        public string InConModel { get; }
    }
}
