using System;

namespace GALVENO.BasicTypes
{
	/// <summary>
	/// Marks a class as one of the basic types shared by all parts (such as the exceptions in
	/// GALVENO.Common.Exceptions).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface, Inherited = false)]
	public sealed class IsBasicTypeAttribute : Attribute
	{
	}
}
