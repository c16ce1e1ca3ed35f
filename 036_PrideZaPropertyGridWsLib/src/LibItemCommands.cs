/*
 * Declares named command descriptors that open library-item editing dialogs or set up data feeds,
 * each carrying its payload as a typed tuple. Most payloads pair the current data with a setter
 * callback, so the handler of the command hands the edited value back through that delegate
 * instead of returning it.
 */
using SyneLin.GeometricItems;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Commands;
using System;

namespace PrideZa.PropertyGrid.WsLib
{
    public static class LibItemCommands
    {
        public static readonly Command<(PlateMprlData data, Action<PlateMprlData> dataSetter)> OpenPlateThicknessDialog = new Command<(PlateMprlData, Action<PlateMprlData>)>("open_plate_thickness_dialog");
        /// <summary>
        /// The setter takes an int, so the add-material handler reports the new material by id
        /// rather than as a data object.
        /// </summary>
        public static readonly Command<(SyneLin.WsLibCssService.MaterialType materialType, string currentMaterialName, Action<int> materialIdSetter)> OpenAddMaterialDialog = new Command<(SyneLin.WsLibCssService.MaterialType, string, Action<int>)>("add_material");
        public static readonly Command<(MaterialData materialData, string currentMaterialName)> OpenEditMaterialDialog = new Command<(MaterialData, string)>("edit_material");
        public static readonly Command<(MaterialMprlData data, string currentMaterialName, Action<MaterialDataFeedMessage, int> addMaterialMessage)> InitializeMaterialDataFeed = new Command<(MaterialMprlData, string, Action<MaterialDataFeedMessage, int>)>("initialize_material_datafeed");
        public static readonly Command<(CssMprlData data, Action<CssMprlData> dataSetter)> OpenCssShapeDialog = new Command<(CssMprlData, Action<CssMprlData>)>("edit_shape");
        public static readonly Command<(ThinWalledSectCenterline centerlineData, Action<ThinWalledSectCenterline> centerlineDataSetter)> OpenThinWalledSectionDialog = new Command<(ThinWalledSectCenterline, Action<ThinWalledSectCenterline>)>("edit_thin_walled_section");
        public static readonly Command<(GeneralCssWsData data, Action<GeneralCssWsData> dataSetter)> OpenGeneralCssDialog = new Command<(GeneralCssWsData, Action<GeneralCssWsData>)>("edit_general_css");
        /// <summary>
        /// Unlike the dialog commands, this one carries only the data and no callback.
        /// </summary>
        public static readonly Command<CssMprlData> InitializeCssDataFeed =  new Command<CssMprlData>("initialize_css_datafeed");
    }
}
