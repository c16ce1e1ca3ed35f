using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;

namespace PrideZa.CADCommon
{
    /// <summary>
    /// Descriptor of SteelConnection that accept user selected objects on the place where connection is created
    /// </summary>
    [Serializable]
    public class SelectionDescriptorSerializable
    {
        /// <summary>
        /// Position where connection is created
        /// </summary>
        public double X { get; set; }
        /// <summary>
        /// Position where connection is created
        /// </summary>
        public double Y { get; set; }
        /// <summary>
        /// Position where connection is created
        /// </summary>
        public double Z { get; set; }
        /// <summary>
        /// Selected beams
        /// </summary>
        public List<Selectionidentificator> Beams { get; set; }
        /// <summary>
        /// Selected objects - beams, column , fasteners,....
        /// </summary>
        public List<Selectionidentificator> ConectedObjects { get; set; }
        /// <summary>
        /// Revit element Id of SteelConnectionDB
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// There is option if import of SC in ObjectReaktory - ExportToPromaScript() should also import recommended welds if they do not exist.
        /// In many case there is no weld recommendation for object in Prcomponent, SCDB grup and others, then we can not import recommended weld.
        /// </summary>
        public bool ImportRecommendedWelds { get; set; }

        /// <summary>
        /// The constructor leaves Beams and ConectedObjects null, so callers must assign both lists
        /// before adding items or iterating them. A public parameterless constructor is kept so
        /// serializers that create the object before setting its properties can build it; X, Y, Z,
        /// Id and ImportRecommendedWelds start at zero or false until set.
        /// </summary>
        public SelectionDescriptorSerializable()
        {}
    }

    /// <summary>
    /// Identificator of selected object
    /// </summary>
    [Serializable]
    public class Selectionidentificator
    {
        /// <summary>
        /// ICAD element id number
        /// </summary>
        public long ASId { get; set; }
        /// <summary>
        /// Revit element id string
        /// </summary>
        public string Handle { get; set; }
    }
}
