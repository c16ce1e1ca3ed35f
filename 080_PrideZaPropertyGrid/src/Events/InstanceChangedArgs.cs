/*
 * Carries the previous and the new instance; either may be null.
 */
namespace PrideZa.PropertyGrid.Events;

public class InstanceChangedArgs
{
	public object? Old { get; }

	public object? New { get; }

	internal InstanceChangedArgs(object? old, object? @new)
	{
		Old = old;
		New = @new;
	}
}
