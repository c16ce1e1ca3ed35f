using System;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;

namespace ElroLiaToIOMLib
{
    public unsafe partial class MaterialAxisFactory
    {
        public MaterialAxisFactory(ModelBIM modelBIM, IElroLiaMaterial* avmMaterial, CountryCode countryCode)
        {
            m_ModelBIM = modelBIM;
            m_avmMaterial = avmMaterial;
            m_countryCode = countryCode;
        }

        /// <summary>
        /// The open model has no general material: a general one goes over as steel of the code,
        /// with the values read.
        /// </summary>
        public Material CreateMaterialGeneral(int ideaID)
        {
            return CreateMaterialSteel(ideaID);
        }

        /// <summary>
        /// Steel of the factory's code; the Swiss code takes the EN steels. Any other code throws.
        /// </summary>
        public Material CreateMaterialSteel(int ideaID)
        {
            MatSteel material;
            switch (m_countryCode)
            {
                case CountryCode.ECEN:
                case CountryCode.SIA:
                    MatSteelEc2 steelEc2 = new MatSteelEc2();
                    SetSteelEc2(steelEc2);
                    material = steelEc2;
                    break;
                case CountryCode.India:
                    MatSteelIND steelIND = new MatSteelIND();
                    SetSteelIND(steelIND);
                    material = steelIND;
                    break;
                case CountryCode.American:
                    MatSteelAISC steelAISC = new MatSteelAISC();
                    SetSteelAISC(steelAISC);
                    material = steelAISC;
                    break;
                case CountryCode.Canada:
                    MatSteelCISC steelCISC = new MatSteelCISC();
                    SetSteelCISC(steelCISC);
                    material = steelCISC;
                    break;
                case CountryCode.Australia:
                    MatSteelAUS steelAUS = new MatSteelAUS();
                    SetSteelAUS(steelAUS);
                    material = steelAUS;
                    break;
                case CountryCode.RUS:
                    MatSteelRUS steelRUS = new MatSteelRUS();
                    SetSteelRUS(steelRUS);
                    material = steelRUS;
                    break;
                case CountryCode.CHN:
                    MatSteelCHN steelCHN = new MatSteelCHN();
                    SetSteelCHN(steelCHN);
                    material = steelCHN;
                    break;
                case CountryCode.HKG:
                    MatSteelHKG steelHKG = new MatSteelHKG();
                    SetSteelHKG(steelHKG);
                    material = steelHKG;
                    break;
                default:
                    throw new ArgumentException(string.Format("{0} is not supported code", m_countryCode), "countryCode");
            }
            SetCommon(material, ideaID);
            return material;
        }

        /// <summary>
        /// Concrete of the factory's code. Any other code throws.
        /// </summary>
        public Material CreateMaterialConcrete(int ideaID)
        {
            MatConcrete material;
            switch (m_countryCode)
            {
                case CountryCode.ECEN:
                    MatConcreteEc2 concreteEc2 = new MatConcreteEc2();
                    SetConcreteEc2(concreteEc2);
                    material = concreteEc2;
                    break;
                case CountryCode.SIA:
                    MatConcreteSIA concreteSIA = new MatConcreteSIA();
                    SetConcreteSIA(concreteSIA);
                    material = concreteSIA;
                    break;
                case CountryCode.India:
                    MatConcreteIND concreteIND = new MatConcreteIND();
                    SetConcreteIND(concreteIND);
                    material = concreteIND;
                    break;
                case CountryCode.American:
                    MatConcreteACI concreteACI = new MatConcreteACI();
                    SetConcreteACI(concreteACI);
                    material = concreteACI;
                    break;
                case CountryCode.Canada:
                    MatConcreteCAN concreteCAN = new MatConcreteCAN();
                    SetConcreteCAN(concreteCAN);
                    material = concreteCAN;
                    break;
                case CountryCode.Australia:
                    MatConcreteAUS concreteAUS = new MatConcreteAUS();
                    SetConcreteAUS(concreteAUS);
                    material = concreteAUS;
                    break;
                case CountryCode.RUS:
                    MatConcreteRUS concreteRUS = new MatConcreteRUS();
                    SetConcreteRUS(concreteRUS);
                    material = concreteRUS;
                    break;
                case CountryCode.CHN:
                    MatConcreteCHN concreteCHN = new MatConcreteCHN();
                    SetConcreteCHN(concreteCHN);
                    material = concreteCHN;
                    break;
                case CountryCode.HKG:
                    MatConcreteHKG concreteHKG = new MatConcreteHKG();
                    SetConcreteHKG(concreteHKG);
                    material = concreteHKG;
                    break;
                default:
                    throw new ArgumentException(string.Format("{0} is not supported code", m_countryCode), "countryCode");
            }
            SetCommon(material, ideaID);
            return material;
        }

        /// <summary>
        /// The values every material has; moduli are stresses and are scaled as the strengths are.
        /// </summary>
        private void SetCommon(Material material, int ideaID)
        {
            material.Id = ideaID;
            material.Name = Input.GetMatName(m_avmMaterial);
            material.E = stressCoeff * Input.GetE(m_avmMaterial);
            material.G = stressCoeff * Input.GetG(m_avmMaterial);
            material.Poisson = Input.GetNu(m_avmMaterial);
            material.UnitMass = Input.GetRho(m_avmMaterial);
            material.ThermalExpansion = Input.GetAlphaT(m_avmMaterial);
        }

        /// <summary>
        /// Lets go of the native material; the factory reads nothing after this.
        /// </summary>
        private void Destruct()
        {
            m_avmMaterial = null;
        }
    }
}
