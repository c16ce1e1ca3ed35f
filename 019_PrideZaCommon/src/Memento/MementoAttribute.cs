using System;

namespace PrideZa.Common.Memento
{
    /// <summary>
    /// Use as attribute on class properties to signalize that its value is being stored
    /// </summary>
    public class MementoAttribute : Attribute
    {
        /// <summary>
        /// Constructor of the <see cref="MementoAttribute"/>.
        /// </summary>
        public MementoAttribute()
        {

        }
    }
}
