/*
 * A serializable container, filled by the caller through public setters, for deformation planes at
 * the current time, at check time and from creep, plus the check internal force and the E and
 * Index values.
 */
using GALVENO.Services.Concrete.SectionModel;
using System;
using GALVENO.Results.Checks;
using GALVENO.Services.NonConformity;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using System.Xml.Serialization;
using GALVENO.Common;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    public class ComponentInitial : IComponentInitial
    {
        public ComponentInitial() { }

        /// <summary>
        /// Every property is marked XmlIgnore, so XML serialization writes none of them, and a
        /// deserialized instance keeps nulls and zeros.
        /// </summary>
        [XmlIgnore]
        public PlaneDeformation CurrentTimePlane
        {
            get;
            set;
        }

        [XmlIgnore]
        public PlaneDeformation CheckTimePlane
        {
            get;
            set;
        }

        [XmlIgnore]
        public InternalForce CheckInternalForce
        {
            get;
            set;
        }

        [XmlIgnore]
        public PlaneDeformation CreepPlane
        {
            get;
            set;
        }

        [XmlIgnore]
        public Double E
        { get; set; }

        [XmlIgnore]
        public double Index { get; set; }
    }
}
