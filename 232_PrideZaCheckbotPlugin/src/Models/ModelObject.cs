namespace PrideZa.CheckbotPlugin.Models
{
	/// <summary>Kinds of the project objects the host hands out.</summary>
	public enum ModelObjectType
	{
		Model,
		ConnectionPoint,
	}

	/// <summary>One project object, named by its kind and id.</summary>
	public class ModelObject
	{
		public ModelObject()
		{
		}

		public ModelObject(ModelObjectType type, int id)
		{
			Type = type;
			Id = id;
		}

		public ModelObjectType Type { get; set; }

		public int Id { get; set; }
	}

	/// <summary>How the host exports objects asked for with IProjectService.GetObjects.</summary>
	public class ModelExportOptions
	{
		public static ModelExportOptions Default => new ModelExportOptions();
	}
}
