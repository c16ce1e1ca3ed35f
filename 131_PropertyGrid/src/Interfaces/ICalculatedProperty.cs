/*
 * Contract that takes a context, a target property and source properties to calculate from.
 */
using System.Reflection;

namespace PropertyGrid.Interfaces
{
    public interface ICalculatedProperty
    {
        void Calculate (object context, PropertyInfo saveTo, params PropertyInfo[] calculatedOn);
    }
}
