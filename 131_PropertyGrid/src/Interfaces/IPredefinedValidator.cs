/*
 * Read-only contract exposing comparable minimum, maximum and value entries, an error message and
 * an IValidationClass.
 */
using System;

namespace PropertyGrid.Interfaces
{
    public interface IPredefinedValidator
    {
        IComparable MaxValue { get; }
        IComparable MinValue { get; }
        IComparable Value { get; }
        string ErrorMessage { get; }
        

        IValidationClass ValidationClass { get; }
    }
}   
