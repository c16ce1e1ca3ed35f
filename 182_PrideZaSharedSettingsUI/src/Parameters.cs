/*
 * Typed parameter keys for values stored in a property's PropertyParameters. Section is read by
 * both mutators to group and filter properties.
 */
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Common;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.UI
{
	public class Parameters
	{
		public static readonly Parameter<string> Section = new Parameter<string>("Section");
		public static readonly Parameter<CodeType> CodeType = new Parameter<CodeType>("CodeType");
		public static readonly Parameter<Key[]> Keys = new Parameter<Key[]>("Keys");
		public static readonly Parameter<string> AutomationId = new Parameter<string>("automation_id");
	}
}
