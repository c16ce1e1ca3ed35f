/*
 * Defines a common welding material that holds the electrode strength Fu. It also defines one
 * subclass per design code, and each subclass only changes the country code and adds the inputs
 * that code needs. Every class tags itself as MaterialType.Weld. Because constructors run from
 * base to derived, a subclass's CountryCode assignment replaces the Common value set by the base.
 */
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.AISC;
using SyneLin.MprlModel.Material.AS;
using SyneLin.MprlModel.Material.CHN;
using SyneLin.MprlModel.Material.CISC;
using SyneLin.MprlModel.Material.ECEN;
using SyneLin.MprlModel.Material.HKG;
using SyneLin.MprlModel.Material.IS;
using SyneLin.MprlModel.Material.RUS;
using PrideZa.ConnectionBasicTypes.Data;

namespace SyneLin.MprlModel.Mat.Weld
{
    public class MprlWeldingMaterial : MprlMaterialBase, IMprlWeldingMaterial
    {
        /// <summary>
        /// Backing field for Fu. It defaults to 0 until it is set.
        /// </summary>
        private double fu;

        public MprlWeldingMaterial()
        {
            MaterialType = MaterialType.Weld;
            // Common is the country code only for a plain MprlWeldingMaterial. Each subclass below
            // overwrites it after this constructor has run.
            CountryCode = GALVENO.CountryCode.Common;
        }

        /// <summary>
        /// Fu Electrode in N/m2
        /// </summary>
        public double Fu
        {
            get { return fu; }
            set { fu = value; }
        }
    }

    public class MprlWeldingMaterialAISC : MprlWeldingMaterial, IMprlWeldingMaterialAISC
    {
        public MprlWeldingMaterialAISC()
        {
            // Reassigning Weld here repeats the base constructor's value and has no further
            // effect.
            MaterialType = MaterialType.Weld;
            CountryCode = GALVENO.CountryCode.US;
        }
    }

    public class MprlWeldingMaterialAS : MprlWeldingMaterial, IMprlWeldingMaterialAS
    {
        public MprlWeldingMaterialAS()
        {
            MaterialType = MaterialType.Weld;
            CountryCode = GALVENO.CountryCode.AUS;
        }
    }

    public class MprlWeldingMaterialCHN : MprlWeldingMaterial, IMprlWeldingMaterialCHN
    {
        public MprlWeldingMaterialCHN()
        {
            MaterialType = MaterialType.Weld;
            CountryCode = GALVENO.CountryCode.CHN;
        }
        /// <summary>
        /// Holds the weld loading category, taken from the WeldLoadTypeCHN enum.
        /// </summary>
        public WeldLoadTypeCHN Loading { get; set; }
    }

    public class MprlWeldingMaterialCISC : MprlWeldingMaterial, IMprlWeldingMaterialCISC
    {
        public MprlWeldingMaterialCISC()
        {
            MaterialType = MaterialType.Weld;
            CountryCode = GALVENO.CountryCode.CAN;
        }
    }

    public class MprlWeldingMaterialECEN : MprlWeldingMaterial, IMprlWeldingMaterialECEN
    {
        public MprlWeldingMaterialECEN()
        {
            MaterialType = MaterialType.Weld;
            CountryCode = GALVENO.CountryCode.EN;
        }
        /// <summary>
        /// UseBetaWMod picks between BetaW and BetaWMod. The class itself never reads either value.
        /// </summary>
        public bool UseBetaWMod { get; set; }
        public double BetaW { get; set; }
        public double BetaWMod { get; set; }
    }

    public class MprlWeldingMaterialHKG : MprlWeldingMaterial, IMprlWeldingMaterialHKG
    {
        public MprlWeldingMaterialHKG()
        {
            MaterialType = MaterialType.Weld;
            CountryCode = GALVENO.CountryCode.HKG;
        }
        /// <summary>
        /// A flag for the electrode kind. Only the HKG variant stores it.
        /// </summary>
        public bool EcenElectrode { get; set; }
    }

    public class MprlWeldingMaterialIS : MprlWeldingMaterial, IMprlWeldingMaterialIS
    {
        public MprlWeldingMaterialIS()
        {
            MaterialType = MaterialType.Weld;
            CountryCode = GALVENO.CountryCode.IND;
        }
    }

    public class MprlWeldingMaterialRUS : MprlWeldingMaterial, IMprlWeldingMaterialRUS
    {
        public MprlWeldingMaterialRUS()
        {
            MaterialType = MaterialType.Weld;
            CountryCode = GALVENO.CountryCode.RUS;
        }

        /// <summary>
        /// Stores the welding position flag together with the WeldingTypeSNIP process type. Neither
        /// value is used inside this class.
        /// </summary>
        public bool FlatPosition { get; set; }

        public WeldingTypeSNIP WeldingType { get; set; }
    }
}
