/*
 * Defines the Redux actions that add to, clear or replace the store's list of non-conformity
 * issues, plus a logging helper. The single-issue constructors wrap the issue in a one-element
 * collection, so the reducer handles both forms alike.
 */
using System.Collections.Generic;
using GALVENO.Services.NonConformity;
using Redux;

namespace GALVENO.Common.Store.Actions;

public static class ActionExtensions
{
	/// <summary>
	/// A null action formats as ": ", because both interpolated parts become empty.
	/// </summary>
	public static string GetMessage4Logger(this IAction? action) =>
		$"{action?.GetType().Name}: {action}";
}

public abstract class NonConformityAction : IAction
{
	public override string ToString()
	{
		// Because this returns an empty string, logged messages end after the type name, for
		// example "ClearNonConformityAction: ".
		return string.Empty;
	}
}

public class AddNonConformityAction : NonConformityAction
{
	public AddNonConformityAction(INonConformityIssue nc)
		=> NonConformities = [nc];

	public AddNonConformityAction(IEnumerable<INonConformityIssue> nc)
		=> NonConformities = nc;

	internal IEnumerable<INonConformityIssue> NonConformities { get; }
}

public sealed class ClearNonConformityAction : NonConformityAction
{
}

public sealed class ReplaceNonConformityAction : NonConformityAction
{
	public ReplaceNonConformityAction(INonConformityIssue nc)
		=> NonConformities = [nc];

	public ReplaceNonConformityAction(IEnumerable<INonConformityIssue> nc)
		=> NonConformities = nc;

	internal IEnumerable<INonConformityIssue> NonConformities { get; }
}
