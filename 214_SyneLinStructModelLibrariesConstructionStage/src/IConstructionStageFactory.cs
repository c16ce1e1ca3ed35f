namespace SyneLin.StructModel.Libraries.ConstructionStage
{
	/// <summary>
	/// Creates the construction stages of a structural model.
	/// </summary>
	public interface IConstructionStageFactory
	{
	}
}
