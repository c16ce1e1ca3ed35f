using System;

namespace CSInfrastructure.Helpers
{
    /// <summary>
    /// Says that objects of the marked type refer to objects of the given types, so those have to
    /// be converted first. Inherited by derived types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true, Inherited = true)]
    public sealed class DependsOnAttribute : Attribute
    {
        public DependsOnAttribute(params Type[] types)
        {
            this.Types = types ?? Type.EmptyTypes;
        }

        public Type[] Types { get; }
    }
}
