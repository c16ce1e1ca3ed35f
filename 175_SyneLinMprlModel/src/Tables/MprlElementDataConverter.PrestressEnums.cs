/*
 * Maps stored text to the prestress material enums used for SIA and ECEN steel, one static method
 * per enum. Each method compares the string by exact, case-sensitive equality and returns a fixed
 * default for any text it does not recognise.
 */
namespace SyneLin.MprlModel.Tables
{
    using GALVENO.BasicTypes;
    using SyneLin.MprlModel.DataContract;
    using System;
    using GALVENO.StructModel.Libraries.Material;
    using GALVENO.StructModel.Libraries.Material.SIA;
    using GALVENO.StructModel.Libraries.Material.ECEN;

    public partial class MprlElementDataConverter
    {
        /// <summary>
        /// The argument must not be null, since Equals is called on it; this holds for every
        /// converter here.
        /// </summary>
        private static SurfaceCharacteristicTypeSIA ConvertSurfaceCharacteristicTypeSIA(string str)
        {
            if (str.Equals("Indented")) { return SurfaceCharacteristicTypeSIA.Indented; }
            else if (str.Equals("Ribbed")) { return SurfaceCharacteristicTypeSIA.Ribbed; }
            // Any other text, including "indented" in lower case or an empty string, ends up as
            // Smooth.
            return SurfaceCharacteristicTypeSIA.Smooth;
        }

        private static ProductionType ConvertProductionType(string str)
        {
            if (str.Equals("Patented")) { return ProductionType.Patented; }
            else if (str.Equals("ColdDrawn")) { return ProductionType.ColdDrawn; }
            else if (str.Equals("StressRelieved")) { return ProductionType.StressRelieved; }
            else if (str.Equals("LowRelaxation")) { return ProductionType.LowRelaxation; }
            // HotRolled is both a real value and the fallback, so an unknown string reads as
            // HotRolled.
            return ProductionType.HotRolled;
        }

        private static RelaxationClassType ConvertRelaxationClassType(string str)
        {
            if (str.Equals("Class2")) { return RelaxationClassType.Class2; }
            else if (str.Equals("Class3")) { return RelaxationClassType.Class3; }
            // For example, "Class4" returns Class1.
            return RelaxationClassType.Class1;
        }

        /// <summary>
        /// The ECEN and SIA relaxation converters share the same keys and default to Equation.
        /// </summary>
        private static RelaxationTableECENType ConvertRelaxationTableECENType(string str)
        {
            if (str.Equals("Table")) { return RelaxationTableECENType.Table; }
            else if (str.Equals("User")) { return RelaxationTableECENType.User; }
            return RelaxationTableECENType.Equation;
        }

        private static RelaxationTableSIAType ConvertRelaxationTableSIAType(string str)
        {
            if (str.Equals("Table")) { return RelaxationTableSIAType.Table; }
            else if (str.Equals("User")) { return RelaxationTableSIAType.User; }
            return RelaxationTableSIAType.Equation;
        }
    }
}
