/*
 * Declares three marker attributes that apply only to properties. Only AliasProperty holds data:
 * an alias string set by its constructor and changeable later.
 */
using System;

namespace GALVENO.DataModel;

[AttributeUsage(AttributeTargets.Property)]
public sealed class InterpolableAttribute : Attribute
{
}

[AttributeUsage(AttributeTargets.Property)]
public sealed class AliasProperty : Attribute
{
	private string alias = string.Empty;

	public string Alias
	{
		get
		{
			return alias;
		}
		set
		{
			alias = value;
		}
	}

	public AliasProperty(string alias)
	{
		this.alias = alias;
	}
}

[AttributeUsage(AttributeTargets.Property)]
public sealed class NotForAutoCopy : Attribute
{
}
