/*
 * Pairs alternative concrete strength data with a relative position on a tapered section;
 * implementers must also support Clone.
 */
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Xml.Serialization;

namespace GALVENO.Services.MemberData.Concrete {
    public interface IAlternativeConcreteStrengthTaperedCss: ICloneable {
        IAlternativeConcreteStrength ConcreteStrengthCssData { get; set; }
        double RelPosition { get; set; }
    }
}
