/*
 * Declares cloneable contracts for alternative circle data: a list of circles, each with a Point
 * centre, a diameter, a CircleType and a Valid flag, plus a mapping from bar ids to vertexes.
 */
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;

namespace GALVENO.Services.MemberData.Concrete {
    public interface IAlternativeInscribeCircle : ICloneable {
        IList<int> BarIdToCssVertexes { get; set; }
        IList<IInscribeCircleData> InscribeCircles { get; set; }
        /// <summary>
        /// MaxDk has only a getter, while Tk and Ak are settable; all three may be null.
        /// </summary>
        double? MaxDk { get; }
        double? Tk { get; set; }
        double? Ak { get; set; }
    }

    public enum CircleType {
        Inscribe,
        Attributed
    }

    public interface IInscribeCircleData : ICloneable {
        Point Centre { get; set; }
        double Diameter { get; set; }
        CircleType Type { get; set; }
        bool Valid { get; set; }
    }
}
