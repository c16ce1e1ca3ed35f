using System;
using System.ComponentModel;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// this property serves for setting Max value for NumericUpDown item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class MaxValueAttribute : Attribute
    {
        public MaxValueAttribute([Localizable(false)] string maxValueInModel)
        {
            // Holds the name of the model member that supplies the limit, not a number.
            this.MaxValueInModel = maxValueInModel;
        }

        public string MaxValueInModel { get; }
    }
}
