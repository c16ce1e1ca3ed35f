/*
 * Gathers component type names for tpack packages as string constants. Each value carries a Tekla
 * prefix that the member names drop. Because they are const, the values are compiled into every
 * calling assembly.
 */
using Trimble.Package.Manager;

namespace DotNetKit
{
	public static class TpackComponentTypes
	{
		public const string TpackPluginForm = "TeklaPluginForm";
		public const string TpackPlugin = "TeklaPlugin";
		public const string TpackTranslation = "TeklaTranslationFile";
		public const string TpackBitmap = "TeklaBitmapFile";
		public const string TpackAttribute = "TeklaAttributeFile";
		public const string TpackAdditionalSearchPath = "TeklaAdditionalSearchPath";
		public const string TpackObjectDimensioningPlugin = "TeklaObjectDimensioningPlugin";
		public const string TpackDrawingPresentationPlugin = "TeklaDrawingPresentationPlugin";
		public const string TpackCustomPropertyPlugin = "TeklaCustomPropertyPlugin";
	}
}
