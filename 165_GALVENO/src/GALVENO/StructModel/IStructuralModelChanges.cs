namespace GALVENO.StructModel
{
	/// <summary>
	/// Changes of a structural model, told also per kind of loading item (result classes, load
	/// combinations, load groups, load cases, user-defined forces).
	/// </summary>
	public interface IStructuralModelChanges : IModelChanges
	{
		event ModelChangeDelegate ResultClassChanged;
		event ModelChangeDelegate LoadCombinationChanged;
		event ModelChangeDelegate LoadGroupChanged;
		event ModelChangeDelegate LoadCaseChanged;
		event ModelChangeDelegate UserDefinedForcesChanged;
		bool IsGeometryChanged();
	}
}
