/*
 * Cloneable contract holding a relative position and the TorsionMethod chosen there; the Ec2
 * variant extends it.
 */
using GALVENO.Services.Concrete.ReinforcedSection;
using System;
using System.Xml.Serialization;

namespace GALVENO.Services.MemberData.Concrete {
    public interface IAlternativeTorsionTaperedCss: ICloneable {
        double RelPosition { get; set; }
        TorsionMethod TorsionCssMethod { get; set; }
    }
}
