namespace SyneLin.OpenModel.Model
{
	/// <summary>
	/// A selection of an operation command (kept by its ActualId by the connection plug-in's
	/// SelectOpCmdProp); no caller reads it through this interface.
	/// </summary>
	public interface ISelectOpCmdProp
	{
	}

	/// <summary>
	/// Filter of a cut-shape operation command's cross-section (printed after its Id); its values
	/// are named by no caller.
	/// </summary>
	public enum CssOpCmdPropFilter
	{
	}

	/// <summary>
	/// Kind of an entity in a filter of operation commands; its values are named by no caller.
	/// </summary>
	public enum EntityType
	{
	}
}
