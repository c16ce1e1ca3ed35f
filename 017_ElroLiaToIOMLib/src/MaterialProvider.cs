/*
 * Turns a native material into an open-model material. The material number is mapped through the
 * conversion table, and the material type picks a creation path. Each path builds a short-lived
 * MaterialAxisFactory that is disposed right after it returns the material. Steel is the fallback
 * for any type the switch does not handle.
 */
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.Plugin;

namespace ElroLiaToIOMLib
{
    class MaterialProvider : IMaterialProvider
    {
        private ModelBIM m_modelBIM;
        private ConversionTable m_conversionTable;
        private CountryCode m_countryCode;

        public MaterialProvider(ModelBIM modelBIM, ConversionTable conversionTable, CountryCode countryCode)
        {
            m_modelBIM = modelBIM;
            m_conversionTable = conversionTable;
            m_countryCode = countryCode;
        }

        #region IMaterialProvider Members

        public unsafe virtual SyneLin.OpenModel.Material.Material GetIdeaMaterial(IElroLiaMaterial* axisMaterial)
        {
            // ConversionDictionary contain all converted materials
            ConversionDictionaryInt conversionDictionary = m_conversionTable.TableMaterials;

            SyneLin.OpenModel.Material.Material iomMaterial;

            int axisMatId = Input.GetMatNumber(axisMaterial);
            // Every creation path receives the id returned by MapId, not the native material
            // number.
            int materialId = conversionDictionary.MapId(axisMatId);
            iomMaterial = null;
            EMaterialType theMaterialType = Input.GetMatType(axisMaterial);
            switch (theMaterialType)
            {
                case EMaterialType.EMT_Other:
                    iomMaterial = CreateMaterialGeneral(axisMaterial, materialId);
                    break;
                case EMaterialType.EMT_Steel:
                    iomMaterial = CreateMaterialSteel(axisMaterial, materialId);
                    break;
                case EMaterialType.EMT_Concrete:
                    iomMaterial = CreateMaterialConcrete(axisMaterial, materialId);
                    break;
                // Aluminium goes through the steel path, while Other and Material go through the
                // general path.
                case EMaterialType.EMT_Aluminium:
                    iomMaterial = CreateMaterialSteel(axisMaterial, materialId);
                    break;
                case EMaterialType.EMT_Material:
                    iomMaterial = CreateMaterialGeneral(axisMaterial, materialId);
                    break;
            }
            // A null result covers both unlisted types and a creation path that returned null. In
            // either case a steel material is built with the same mapped id.
            if (iomMaterial == null)
            {
                // unsuported materials are converted to default steel
                iomMaterial = CreateMaterialSteel(axisMaterial, materialId);
            }
            return iomMaterial;
        }

        // idea id is passed insted of avm id. AVM material code has to be changed in order to get avm id in if necessary
        private unsafe SyneLin.OpenModel.Material.Material CreateMaterialGeneral(IElroLiaMaterial* avmMaterial, int ideaID)
        {
            // The using block disposes the factory, and with it its native resources, after the
            // created material is returned; the material itself outlives the factory.
            using (MaterialAxisFactory activator = new MaterialAxisFactory(m_modelBIM, avmMaterial, m_countryCode))
            {
                return activator.CreateMaterialGeneral(ideaID);
            }
        }

        private unsafe SyneLin.OpenModel.Material.Material CreateMaterialSteel(IElroLiaMaterial* avmMaterial, int ideaID)
        {
            using (MaterialAxisFactory activator = new MaterialAxisFactory(m_modelBIM, avmMaterial, m_countryCode))
            {
                return activator.CreateMaterialSteel(ideaID);
            }
        }

        private unsafe SyneLin.OpenModel.Material.Material CreateMaterialConcrete(IElroLiaMaterial* avmMaterial, int ideaID)
        {
            using (MaterialAxisFactory activator = new MaterialAxisFactory(m_modelBIM, avmMaterial, m_countryCode))
            {
                return activator.CreateMaterialConcrete(ideaID);
            }
        }
        #endregion
    }
}
