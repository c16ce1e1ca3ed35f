using System.Collections.Generic;
using GALVENO.UI.Common.Dialogs;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using PrideZa.SharedSettings.UI.Models;

namespace PrideZa.SharedSettings.UI.Services
{
	/// <summary>
	/// The menu of the general settings, and the design codes the settings menus are made from.
	/// The general settings form is in no part, so this menu has no options of its own.
	/// </summary>
	public class GeneralSettingsMenuOptionsService : BaseMenuOptionsService
	{
		public GeneralSettingsMenuOptionsService(IFileFolderDialogService fileFolderDialogService, IDataCopyService dataCopyService, JsonProvider jsonProvider, FileProvider fileProvider)
			: base(fileFolderDialogService, dataCopyService, jsonProvider, fileProvider)
		{
		}

		/// <summary>
		/// The codes the steel (142) and concrete (113) settings menus list, each with its
		/// material; no part holds the flags' images, so no flag is given.
		/// </summary>
		public static IEnumerable<CodeMenuWFlagOption> GetAllAvailableCodes()
		{
			yield return Code(Codes.EN1993, Materials.Steel);
			yield return Code(Codes.AISC, Materials.Steel);
			yield return Code(Codes.CAN, Materials.Steel);
			yield return Code(Codes.AS, Materials.Steel);
			yield return Code(Codes.SNIP, Materials.Steel);
			yield return Code(Codes.GB, Materials.Steel);
			yield return Code(Codes.IS, Materials.Steel);
			yield return Code(Codes.HKG, Materials.Steel);
			yield return Code(Codes.DetailEN, Materials.Concrete);
			yield return Code(Codes.DetailACI, Materials.Concrete);
		}

		private static CodeMenuWFlagOption Code(Codes code, Materials material)
		{
			return new CodeMenuWFlagOption { Code = code, Material = material };
		}
	}
}
