/*
 * Provides a static factory, marked Obsolete, that maps a material kind to a new ECEN material
 * object with the name "---". Concrete, steel and reinforcement each map to their own ECEN class.
 * The country-code argument has a default of EN.
 */
using GALVENO.MPRL;
using SyneLin.MprlModel.Mat.Concrete;
using SyneLin.MprlModel.Material.Reinforcement;
using SyneLin.MprlModel.Material.Steel;
using System;

namespace SyneLin.MprlModel.Material
{
    [Obsolete]
    public static class MprlMaterialFactory
    {
        public static IMprlElement CreateMprlElement(MprlMaterialType materialType, GALVENO.CountryCode code = GALVENO.CountryCode.EN)
        {
            // Stays null when materialType matches none of the three cases, so callers get null
            // for any other kind.
            IMprlElement mat = null;
            switch (materialType)
            {
                case MprlMaterialType.Concrete:
                    {
                        mat = new MprlMaterialConcreteECEN();
                        // Name is set only after the object exists. Every created element starts
                        // with the same name, "---".
                        mat.Name = "---";
                        break;
                    }
                case MprlMaterialType.Steel:
                    {
                        mat = new MprlMaterialSteelECEN();
                        mat.Name = "---";
                        break;
                    }
                case MprlMaterialType.Reinforcement:
                    {
                        mat = new MprlMaterialReinforcementECEN();
                        mat.Name = "---";
                        break;
                    }
            }

            return mat;
        }

    }
}
