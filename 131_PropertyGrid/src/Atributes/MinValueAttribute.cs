using System;
using System.ComponentModel;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// this property serves for setting min value for NumericUpDown item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class MinValueAttribute : Attribute
    {
        public MinValueAttribute([Localizable(false)] string minValueInModel)
        {
            // Holds the name of the model member that supplies the limit, not a number.
            this.MinValueInModel = minValueInModel;
        }

        public string MinValueInModel { get; }
    }
}
