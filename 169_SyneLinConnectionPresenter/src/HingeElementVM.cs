/*
 * Property bag describing how to draw a hinge on a member: the hinge element, its design member, a
 * point, a local coordinate system, a colour, offsets, a size and a scale. There is no
 * constructor, so every value comes from the caller. Numeric properties start at 0 and reference
 * properties start at null until assigned. Only Id is a stored identity.
 */
using System;
using System.Windows.Media;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using GALVENO.Common.CheckMember;

namespace SyneLin.ConnectionPresenter
{
    public class HingeElementVM : IModelItem
    {
        #region Public properties

        public IHingeElement1D HingeElement1D { get; set; }

        public IDesignMember DesignMember { get; set; }

        public IPoint3D Member1DPoint { get; set; }

        public IMatrix44 HingeLcs { get; set; }

        public Color HingeColor { get; set; }

        /// <summary>
        /// The three offsets start at 0 and are read independently of Radius and Height.
        /// </summary>
        public double OffsetX { get; set; }

        public double OffsetY { get; set; }

        public double OffsetZ { get; set; }

        public double Radius { get; set; }

        public double Height { get; set; }

        /// <summary>
        /// Starts at 0, not 1, when a caller does not set it.
        /// </summary>
        public double ScaleXYZ { get; set; }

        #endregion


        #region IModelItem implementation

        public Guid ContainerID
        {
           get
            {
                throw new NotImplementedException();
            }
        }

        public int Id { get; set; }


        public string Name
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }

        public void Modify()
        {
            throw new NotImplementedException();
        }

        public void NotifyAllChanges()
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
