namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Specifies that a type has required members or that a member is required.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	internal sealed class RequiredMemberAttribute : Attribute
	{ }
}
