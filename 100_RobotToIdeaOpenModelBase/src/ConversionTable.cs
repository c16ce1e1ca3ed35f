using PrideZa.Plugin;

namespace RobotToIdeaOpenModelBase
{
	/// <summary>
	/// Ids given in the open model to the host's items, kept between exports (written beside the
	/// exported files): members by the bar's UniqueId, cross-sections and materials by their
	/// label's UniqueId.
	/// </summary>
	public class ConversionTable
	{
		public ConversionDictionaryInt TableMembers { get; set; }

		public ConversionDictionaryInt TableCrossSection { get; set; }

		public ConversionDictionaryInt TableMaterials { get; set; }

		public ConversionTable()
		{
			Init();
		}

		/// <summary>
		/// Replaces the tables with empty ones.
		/// </summary>
		public void Init()
		{
			TableMembers = new ConversionDictionaryInt();
			TableCrossSection = new ConversionDictionaryInt();
			TableMaterials = new ConversionDictionaryInt();
		}
	}

	/// <summary>
	/// What the converter keeps of each bar it exported: the host's bar number, the member's id in
	/// the open model and the bar's length.
	/// </summary>
	public class MemberHelp
	{
		public int Number { get; set; }

		public int IDEA_Id { get; set; }

		public double Length { get; set; }
	}

	/// <summary>
	/// The host application the converter reads (set by the link before it converts).
	/// </summary>
	public class RobotHost
	{
		public RobotOM.IRobotApplication robApp;
	}
}
