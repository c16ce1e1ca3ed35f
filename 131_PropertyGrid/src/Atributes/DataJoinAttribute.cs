using System;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Used to indicate that field should be inside information from a different BaseData type that Unturs it references.
    /// </summary>
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1649 // File name should match first type name
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class DataJoinAttribute : Attribute
    {
        /// <summary>
        /// Unlike most attributes here, this one is inherited and may also be placed on classes.
        /// </summary>
        public DataJoinAttribute(Type targetValue)
        {
            // Stores the referenced type only; nothing about it is checked here.
            this.TargetValue = targetValue;
        }

        /// <summary>
        /// Gets value of type.
        /// </summary>
        public Type TargetValue { get; }
    }
}
