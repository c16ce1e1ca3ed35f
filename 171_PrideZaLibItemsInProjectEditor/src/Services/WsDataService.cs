/*
 * Converts between stored cross-section data and structural-model cross-sections in both
 * directions. Reading creates a library client from the data's library id, builds the section, and
 * then overwrites its names, id and flags from the stored record. Writing looks up a library item
 * from the section's GUID, fills its initial data from the section using the first component's
 * material, and validates it. Only a validated result becomes the new data record, and every
 * failure throws.
 */
using System;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Sync;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.Lib;
using PrideZa.Diagnostics;

namespace PrideZa.LibItemsInProjectEditor.Services
{
    public class WsDataService
    {
        private readonly IIdeaLogger _ideaLogger;
        private readonly IMaterialContainerConversionTable _matConversionTable;

        public WsDataService(IMaterialContainerConversionTable matConversionTable)
        {
            _ideaLogger = IdeaDiagnostics.GetLogger("wsdataservice");
            _matConversionTable = matConversionTable;
        }

        public ICrossSection CreateSmFromCrossSectionData(CrossSectionData cssData)
        {
            // A null record, unreadable library data, or a client that returns no section all fall
            // through to the single exception at the end.
            if (cssData != null)
            {
                _ideaLogger.LogDebug($"CreateSmFromCrossSectionData cssId = {cssData.Id}, cssName = '{cssData?.Name}'");
                var libData = cssData.ReadData();
                if (libData != null)
                {
                    var cssClient = CssItemFactory.Create(cssData.LibraryId);
                    var smCss = cssClient.GetCrossSection(libData, cssClient.GetLocalCssFactory(), _matConversionTable, cssData.Id);
                    if (smCss != null)
                    {
                        smCss.MPRLName = cssData.ReadLibDataShortName();
                        string dataName = cssData.ReadDataName();
                        // The stored data name takes priority; the full name is used only when the
                        // data name is null or empty.
                        if (string.IsNullOrEmpty(dataName))
                        {
                            smCss.Name = cssData.ReadFullName();
                        }
                        else
                        {
                            smCss.Name = dataName;
                        }
                        smCss.Id = cssData.Id;
                        // Flags are copied only when the section also implements ILibraryItem;
                        // other sections keep their own.
                        if (smCss is ILibraryItem libItem)
                        {
                            libItem.Flags = cssData.Flags;
                        }

                        return smCss;
                    }
                }
            }

            throw new Exception("CrossSectionData are not fully filled. ICrossSection can not be created.");
        }

        public CrossSectionData CreateCrossSectionDataFromSm(ICrossSection smCss)
        {
            // Later lines index the first component, so an empty component list is rejected here.
            if (smCss == null || smCss.Components == null || smCss.Components.Items.Count == 0)
            {
                throw new Exception("CrossSection is not fully filled in. Css or css.components or css.components.items are null");
            }

            // Only the first component's material id is passed to the library item, even for
            // composite sections.
            int materialId = smCss.Components.Items[0].Material.Id;

            _ideaLogger.LogDebug(
                $"CreateCrossSectionDataFromSm cssId = {smCss.Id}, cssName = {smCss.Name}, materialId = {materialId}");
            Guid guid = CssItemHelper.GetCssGUID(smCss);

            ICssItem csItem = CssItemFactory.Create(guid);
            if (csItem == null)
            {
                throw new Exception($"CssItem with id '{guid}' was not found. It is null.");
            }

            // Order matters: Define supplies initial data at default rounding, UpdateCrossSection
            // writes the section's values into it, and Validate checks the result.
            LibItemDefine define = csItem.Define(PreferredRounding.Default);
            csItem.UpdateCrossSection(define.InitData, smCss, materialId, _matConversionTable);
            ValidateResult validateRes = csItem.Validate(define.InitData);
            // A null ResData is how validation reports failure; the message is logged and a
            // localized error naming the section is thrown.
            if (validateRes.ResData == null)
            {
                _ideaLogger.LogDebug($"CreateCrossSectionDataFromSm : Css Validation failed {smCss?.Name}, {smCss?.Id}, {validateRes?.Message}");
                throw new Exception(string.Format(Properties.Resources.InvalidCssProperties, smCss?.Name, smCss?.Id));
            }

            // An empty section name gives the short name "css".
            validateRes.ResData.ShortName = string.IsNullOrEmpty(smCss.Name) ? "css" : smCss.Name;

            // Material type follows the first component only: concrete if that component is
            // concrete, otherwise steel.
            MaterialType materialType = MaterialType.Steel;
            if (smCss.Components.Items[0].Material is GALVENO.StructModel.Libraries.Material.IMatConcrete)
            {
                materialType = MaterialType.Concrete;
            }

            // Flags fall back to LibraryItemFlags.None for sections that do not implement
            // ILibraryItem.
            CrossSectionData data = new CrossSectionData()
            {
                LibraryId = guid,
                Name = smCss.Name,
                LibData = validateRes.ResData,
                CssType = materialType,
                Flags = (smCss as ILibraryItem)?.Flags ?? LibraryItemFlags.None

            };


            return data;
        }
    }
}
