/*
 * Defines XML-serializable records for beam results: displacements with rotations, six internal
 * forces, a generic per-beam wrapper, and a fatigue variant built on arrays. Each numeric value
 * has a matching Bold flag marked XmlIgnore, so the flags exist only in memory and are dropped
 * from the XML. BeamResults carries its payload as an untyped Result, and Val0 to Val5 expose its
 * first six values.
 */
using System;
using System.Windows;
using System.Xml.Serialization;

namespace GALVENO.Results
{
    [XmlRoot(ElementName = "DeformationOnBeam", IsNullable = false)]
    public class DeformationOnBeam
    {
        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }
        public double fix { get; set; }
        public double fiy { get; set; }
        public double fiz { get; set; }

        /// <summary>
        /// Bold flags are not written to XML, so after deserialization every one of them is false.
        /// </summary>
        [XmlIgnore]
        public bool xBold { get; set; }

        [XmlIgnore]
        public bool yBold { get; set; }

        [XmlIgnore]
        public bool zBold { get; set; }

        [XmlIgnore]
        public bool fixBold { get; set; }

        [XmlIgnore]
        public bool fiyBold { get; set; }

        [XmlIgnore]
        public bool fizBold { get; set; }
    }

    [XmlRoot(ElementName = "InternalForces", IsNullable = false)]
    public class InternalForces
    {
        public double N { get; set; }
        public double Vy { get; set; }
        public double Vz { get; set; }
        public double Mx { get; set; }
        public double My { get; set; }
        public double Mz { get; set; }

        [XmlIgnore]
        public bool NBold { get; set; }

        [XmlIgnore]
        public bool VyBold { get; set; }

        [XmlIgnore]
        public bool VzBold { get; set; }

        [XmlIgnore]
        public bool MxBold { get; set; }

        [XmlIgnore]
        public bool MyBold { get; set; }

        [XmlIgnore]
        public bool MzBold { get; set; }
    }

    [XmlRoot(ElementName = "BeamResults", IsNullable = false)]
    [XmlInclude(typeof(InternalForces))]
    [XmlInclude(typeof(DeformationOnBeam))]
    public class BeamResults
    {
        /// <summary>
        /// XmlSerializer writes only public members, so this field is never serialized; SetBeam is
        /// the only place it is assigned.
        /// </summary>
        [XmlIgnore]
        private GALVENO.DataModel.IModelItem beam;

        public BeamResults() { }

        public void SetBeam(GALVENO.DataModel.IModelItem b)
        {
            beam = b;
        }

        public string Beam { get; set; }
        public double Dx { get; set; }
        public string Lc { get; set; }

        [XmlIgnore]
        public string IdKey { get; set; }

        /// <summary>
        /// Typed as object, so the XmlInclude attributes above let the serializer write an
        /// InternalForces or DeformationOnBeam instance here, tagged with its type.
        /// </summary>
        public Object Result { get; set; }

        /// <summary>
        /// Val0 to Val5 index into Result read as a double array, so they only work when Result
        /// holds a double[] with at least six entries; they are not serialized.
        /// </summary>
        [XmlIgnore]
        public double Val0 { get { return (Result as double[])[0]; } }
        [XmlIgnore]
        public double Val1 { get { return (Result as double[])[1]; } }
        [XmlIgnore]
        public double Val2 { get { return (Result as double[])[2]; } }
        [XmlIgnore]
        public double Val3 { get { return (Result as double[])[3]; } }
        [XmlIgnore]
        public double Val4 { get { return (Result as double[])[4]; } }
        [XmlIgnore]
        public double Val5 { get { return (Result as double[])[5]; } }
    }

    [XmlRoot(ElementName = "InternalForces", IsNullable = false)]
    public class InternalForcesFatigue
    {
        public double[] Val { get; set; }

        /// <summary>
        /// ValBold is not serialized, so it is null after deserialization until code sets it again.
        /// </summary>
        [XmlIgnore]
        public bool[] ValBold { get; set; }
    }
}
