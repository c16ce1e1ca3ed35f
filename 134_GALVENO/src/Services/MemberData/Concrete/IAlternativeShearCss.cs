/*
 * Cloneable contract for shear section values; the Boolean flags UserBw, UserD and UserTheta sit
 * beside Bw, D and Theta, while Z has no flag.
 */
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Xml.Serialization;

namespace GALVENO.Services.MemberData.Concrete {
    public interface IAlternativeShearCss : ICloneable {
        bool UserBw { get; set; }
        double Bw { get; set; }
        bool UserD { get; set; }
        double D { get; set; }
        double Z { get; set; }
        bool UserTheta { get; set; }
        double Theta { get; set; }
    }
}
