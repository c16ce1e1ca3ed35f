/*
 * Pairs alternative shear data with a relative position; implementers must be cloneable.
 */
using System;
using System.Xml.Serialization;

namespace GALVENO.Services.MemberData.Concrete {
    public interface IAlternativeShearTaperedCss: ICloneable {
        IAlternativeShearCss ShearCssData { get; set; }
        double RelPosition { get; set; }
    }
}
