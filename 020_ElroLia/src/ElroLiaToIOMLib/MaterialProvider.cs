/*
 * Creates open-model materials from native material pointers. Each Create* method builds a
 * short-lived MaterialAxisFactory with the stored model, country code and the given pointer. It
 * asks that factory for a general, steel or concrete material under the given ideaID and disposes
 * the factory on return.
 */
using ElroLia;
using GALVENO.Common;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using System;
using ElroLia.Developer.Helper;
using static ElroLiaToIOMLib.Module1;
using SyneLin.OpenModel.Model;
using PrideZa.Plugin;

namespace ElroLiaToIOMLib
{
    internal class MaterialProvider : IMaterialProvider
    {
        private ModelBIM m_modelBIM;
        private ConversionTable m_conversionTable;
        private CountryCode m_countryCode;
        /// <summary>
        /// Keeps the model, conversion table and country code for later calls. The country code and
        /// model go to each MaterialAxisFactory.
        /// </summary>
        public MaterialProvider(ModelBIM modelBIM, ConversionTable conversionTable, CountryCode countryCode)
        {
            this.m_modelBIM = modelBIM;
            this.m_conversionTable = conversionTable;
            this.m_countryCode = countryCode;
        }

        private unsafe SyneLin.OpenModel.Material.Material CreateMaterialGeneral(IElroLiaMaterial* avmMaterial, Int32 ideaID)
        {
            // The using block disposes the factory even when creation throws; the returned
            // material is used after that disposal.
            using (MaterialAxisFactory materialFactory = new MaterialAxisFactory(this.m_modelBIM, avmMaterial, this.m_countryCode))
            {
                return materialFactory.CreateMaterialGeneral(ideaID);
            }
        }

        private unsafe SyneLin.OpenModel.Material.Material CreateMaterialSteel(IElroLiaMaterial* avmMaterial, Int32 ideaID)
        {
            using (MaterialAxisFactory materialFactory = new MaterialAxisFactory(this.m_modelBIM, avmMaterial, this.m_countryCode))
            {
                return materialFactory.CreateMaterialSteel(ideaID);
            }
        }

        private unsafe SyneLin.OpenModel.Material.Material CreateMaterialConcrete(IElroLiaMaterial* avmMaterial, Int32 ideaID)
        {
            using (MaterialAxisFactory materialFactory = new MaterialAxisFactory(this.m_modelBIM, avmMaterial, this.m_countryCode))
            {
                return materialFactory.CreateMaterialConcrete(ideaID);
            }
        }
    }
}
