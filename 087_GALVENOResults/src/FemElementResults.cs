/*
 * Serializable record for one 2D element result, keyed by element and node numbers, name and load
 * case. Its untyped Result may hold Macro2DInternalForces, which XmlInclude allows the serializer
 * to write.
 */
using GALVENO.StructModel.Structure;
using System;
using System.Xml.Serialization;

namespace GALVENO.Results
{
    [XmlRoot(ElementName = "FemElementResults", IsNullable = false)]
    [XmlInclude(typeof(Macro2DInternalForces))]
    public class FemElementResults
    {
        /// <summary>
        /// Private, so XmlSerializer skips it; SetElement2D is the only place it is assigned.
        /// </summary>
        IElement2D member;
        public FemElementResults() { }
        public void SetElement2D(IElement2D b)
        {
            member = b;
        }

        public int Elem { get; set; }
        public int Node { get; set; }
        public string Name { get; set; }
        public string Lc { get; set; }
        public Object Result { get; set; }
        public string NameReinforcementClass { get; set; }
        public string TypeLoadCase { get; set; }

        public string IdKey { get; set; }
    }
}
