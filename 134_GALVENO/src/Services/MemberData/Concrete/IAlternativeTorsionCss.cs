/*
 * Cloneable contract for torsion section values plus stirrup diameter, distance and material,
 * where the material is held both as an object and as a nullable id.
 */
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Windows;
using System.Xml.Serialization;

namespace GALVENO.Services.MemberData.Concrete {
    public interface IAlternativeTorsionCss : ICloneable {
        double Ak { get; set; }
        double Uk { get; set; }
        double Teff { get; set; }
        double StirrupDiameter { get; set; }
        IMatReinforcement StirrupMaterial { get; set; }
        int? StirrupMaterialId { get; set; }
        double StirrupDistance { get; set; }
    }
}
