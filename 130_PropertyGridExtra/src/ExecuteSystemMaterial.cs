/*
 * Drives picking a material from the MPRL tables and turning the picked element into a
 * structural-model material. ExecuteAddSystemMaterialDialogAsync asks a DalMprl service for tables
 * matching the code and material type and shows a navigator dialog over them. On selection, it
 * fetches the element data, all through chained callbacks that overwrite the input record.
 * ConvertToIMaterialAsync syncs the project's current materials into a dictionary and registers
 * the picked element among them. It then either creates a new IMaterial or looks up the existing
 * one through the static Repository that it sets. Both methods report failures to the shared error
 * handler and return a default value.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Sync;
using SyneLin;
using SyneLin.Common;
using SyneLin.MprlModel;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssClient.Mprl;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.Gcss.Service;
using SyneLin.WsLibCssService.Service;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.AppErrorHandler.Services;
using PrideZa.Diagnostics;
using Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace PropertyGrid.Extra
{
    /// <summary>
    /// Carries a material selection between the dialog and the conversion step: which table and
    /// element were picked, the element's raw data, and an attached IMaterial.
    /// </summary>
    public struct ElementData
    {
        public CodeType CountryCode { get; set; }
        public MaterialType MaterialType { get; set; }
        public Guid TableID { get; set; }
        public string Name { get; set; }
        public byte[] MprlElement { get; set; }
        public IMaterial Material { get; set; }
    }

    public static class ExecuteSystemMaterial
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("propertygrid.extra.executesystemmaterial");
        private static readonly IErrorHandler errorHandler = ErrorHandlerFactory.GetErrorHandlerInstance();

        /// <summary>
        /// Starts a selection with no table chosen, so the navigator opens without a preselected
        /// element.
        /// </summary>
        public static Task<ElementData> ExecuteAddSystemMaterialDialogAsync(CodeType codeType, MaterialType materialType)
        {
            var newElementdata = new ElementData()
            {
                MaterialType = materialType,
                TableID = Guid.Empty,
                CountryCode = codeType,
            };
            return ExecuteAddSystemMaterialDialogAsync(newElementdata);
        }

        public static async Task<ElementData> ExecuteAddSystemMaterialDialogAsync(ElementData input)
        {
            try
            {
                IDalMprl service = new DalMprl();
                // The service filters tables by country code and material type joined with a
                // vertical bar.
                var filter = $"{input.CountryCode}|{input.MaterialType}";
                service.GetMaterialTables(filter, (tbl) => MaterialListTable_Listed(tbl)); ;
                void MaterialListTable_Listed(List<MprlTableInfo> table) //Initialize
                {
                    if (table == null) return;
                    MaterialListTableVM data = new MaterialListTableVM(service, table, filter);
    
                    // Passing the previous TableID and Name lets the navigator start at the
                    // element chosen before.
                    data.Initialize(input.TableID, input.Name);
                    new MprlTablesNavigatorDialog(data, "Material", MaterialTable_TableSelected).ShowDialog();
                }
                void MaterialTable_TableSelected(TableVM table) //TableSelected
                {
                    if (table == null) return;
                    service.GetMprlElementData(table.Id, table.ActualElement, (mprlData) => GetElementData(table, mprlData));
                }
                void GetElementData(TableVM table, byte[] mprlData) // GetData
                {
                    // Replaces the captured input with the picked element. MaterialType is parsed
                    // by name from the table's AddData, so a name that does not match the enum
                    // throws and ends in the catch block. TableID stays empty when no element is
                    // active, and Material is carried over unchanged.
                    input = new ElementData()
                    {
                        CountryCode = table.CountryCode,
                        MaterialType = (MaterialType)Enum.Parse(typeof(MaterialType), table.AddData),
                        Name = table.ActualElement,
                        TableID = table.ActualElement != null ? table.Id : Guid.Empty,
                        MprlElement = mprlData,
                        Material = input.Material,
                    };
                }
                service.Dispose();
                // Returns whatever input holds once GetMaterialTables has returned and the service
                // is disposed; the local functions only change it when their callbacks run.
                return input;
            }
            catch (Exception e)
            {
                await errorHandler.HandleErrorAsync(ideaLogger, e, "Method \"ExecuteAddSystemMaterialDialog\" failed with error ");
            }

            // On failure every field is at its default, so TableID is Guid.Empty and Name and
            // MprlElement are null.
            return default(ElementData);
        }

        /// <summary>
        /// Set by ConvertToIMaterialAsync from the project; Get reads it, so Get depends on a prior
        /// conversion call.
        /// </summary>
        public static PrideZa.ILibEntityRepository Repository { get; set; }


        public static async Task<IMaterial?> ConvertToIMaterialAsync(this ElementData ObsoleteElementData, CodeType codeType, IContainer<IMaterial> stateContainer, IIdeaProject ideaProject)
        {
            try
            {
                Repository = ideaProject.LibraryEntityRepository;
                WsSMMaterialCSSConverter converter = new WsSMMaterialCSSConverter();
                Dictionary<int, MaterialData> materials = new Dictionary<int, MaterialData>();
                converter.SyncMaterialsSMtoWS(codeType, materials, new MaterialContainerConversionTable(), stateContainer.GetElements());  // all materials which are currently in SM structure

                // The match on name, country code and type is taken before the new element is
                // registered, so it reflects only materials already in the structure.
                var existingMaterial = materials.Values.Where(x => (x.IdMprl.Name == ObsoleteElementData.Name 
                && x.IdMprl.CountryCode == ObsoleteElementData.CountryCode && x.IdMprl.Type == ObsoleteElementData.MaterialType)).FirstOrDefault(); // check if material exists

                MaterialMprlData newCSSMaterial = new MaterialMprlData //construct Material
                {
                    TableId = ObsoleteElementData.TableID,
                    CountryCode = ObsoleteElementData.CountryCode,
                    MprlElement = ObsoleteElementData.MprlElement,
                    Name = ObsoleteElementData.Name,
                    Type = ObsoleteElementData.MaterialType
                };
                var wsmaterials = new DiWrapperDictionary<MaterialData, MaterialDiWrapper>(new UnityContainer(), materials, "material", true); // wrapper over the synced materials
                newCSSMaterial.Id = CrossSectionHelper.MaterialTestAndAdd(wsmaterials, newCSSMaterial, false); // MaterialTestAndAdd returns the id of material

                // A new material is built from the raw element data under the id just assigned,
                // while an existing one is fetched from the repository's conversion table under
                // that id.
                if (existingMaterial == null) // if new material
                {
                    return Create(new MaterialData() { Id = newCSSMaterial.Id, IdMprl = newCSSMaterial, Data = ObsoleteElementData.MprlElement });
                }
                else
                {
                     return Get(newCSSMaterial.Id);
                }                
            }
            catch (Exception e)
            {
                await errorHandler.HandleErrorAsync(ideaLogger, e, "Method \"ConvertToIMaterial\" failed with error ");
            }

            return null;
        }

        public static IMaterial Create(MaterialData mat)
        {
            return WsSMMaterialConverter.CreateSMFromWS(mat);
        }

        /// <summary>
        /// Looks the id up in the repository's conversion table and returns the structural-model
        /// material written to the out value.
        /// </summary>
        public static IMaterial? Get(int id)
        {
            ((ConversionTableAdapter)Repository.ConversionTable).TryGetSMMaterial(id, out var currentMat);
            return currentMat;
        }
    }
}
