/*
 * Resolves a steel material name to a material id in a project's material table, adding a new
 * steel entry when the name is not yet there. The static constructor fetches the shared MPRL
 * manager and storage once for all instances. The instance constructor picks the material factory
 * and material GUID from the project's country code, and GetSteelMaterial uses both when it builds
 * a new entry.
 */
using System;
using Unity;
using SyneLin.WsBase;
using SyneLin.WsLib;
using SyneLin.MPRL;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.Mat;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.MprlModel;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.American;
using ConModeler.Data;

namespace SyneLin.BimToConnections.Service
{
    internal class MaterialProvider
    {
        IMaterialFactory matFactory;
        private ConDataContract project;
        static IMprlManager Mprl;
        private CodeType codeType { get; set; }
        private Guid materialGuid { get; set; }
        static IStorage MprlDb;

        static MaterialProvider()
        {
            Mprl = SyneLin.WsBase.SharedAppData.Container.Resolve<IMprlManager>();
            MprlDb = MprlSimpleService.MprlStorage;
        }

        internal MaterialProvider(ConDataContract project)
        {
            this.project = project;
            codeType = project.ProjectData.CountryCode;

            // The American code gets the American factory and ASTM steel; every other code uses
            // the ECEN pair.
            if (project.ProjectData.CountryCode == CodeType.American)
            {
                matFactory = new MaterialFactoryAmerican(null, Mprl);
                materialGuid = MaterialItem_GUID.SteelASTM;
            }
            else
            {
                matFactory = new MaterialFactoryECEN(null, Mprl);
                materialGuid = MaterialItem_GUID.SteelECEN;
            }
        }

        /// <summary>
        /// Linear scan with an exact, case-sensitive name match. The first matching key wins, and
        /// -1 comes back when nothing matches.
        /// </summary>
        bool IsMaterialInProject(string matName, out int materialId)
        {
            foreach (var keyValue in project.Material)
            {
                string name = keyValue.Value.ReadName();
                if (matName.Equals(name))
                {
                    materialId = keyValue.Key;
                    return true;
                }
            }
            materialId = -1;
            return false;
        }

        internal int GetSteelMaterial(string matName)
        {
            if (IsMaterialInProject(matName, out int materialId))
            {
                return materialId;
            }

            // The new id is one more than the largest existing id.
            int id = 1;
            // Example: keys 1, 2 and 7 give 8; an empty table gives 1.
            foreach (var keyValue in project.Material)
            {
                if (keyValue.Key >= id)
                {
                    id = keyValue.Key + 1;
                }
            }
            MaterialType materialType = MaterialType.Steel;
            MaterialMprlData matMprl = MaterialMprlData.DefaultMaterial(codeType, materialType);
            matMprl.Name = matName;
            matMprl.Id = id;

            MaterialData matData = new MaterialData { IdMprl = matMprl };

            // The item's initial row data is overwritten from the factory's default steel of the
            // same name, and only then written into MaterialData and added under the new id.
            IMaterialItem matItem = MaterialItemFactory.Create(matMprl, materialGuid);
            var rowData = matItem.Define().InitData;

            IMatSteel GetSMSteelDefault = matFactory.CreateMatSteel(matName) as IMatSteel;

            matItem.UpdateFromSM(rowData, GetSMSteelDefault);
            matData.WriteData(rowData);

            project.Material.Add(id, matData);
            return id;
        }
    }
}
