/*
 * Extends the tapered torsion contract with a list of section points for torsion stirrups and
 * nested torsion section data, and stays cloneable.
 */
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.MemberData.Concrete;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GALVENO.Services.MemberData.Concrete.Ec2 {
    public interface IAlternativeTorsionTaperedCssEc2: IAlternativeTorsionTaperedCss, ICloneable {
        IList<IReinfSectPointBase> EffTorsionStirrupPoints { get; set; }
        IAlternativeTorsionCss TorsionCssData { get; set; }
    }
}
