/*
 * Support view model. The local coordinate system and a point are fixed by the constructor, while
 * width, height and support type are set afterwards. SupportPresenter3D draws it. Id is always 0,
 * and NotifyAllChanges does nothing.
 */
using System;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;
using GALVENO.Common.CheckMember;

namespace SyneLin.ConnectionPresenter
{
    public class SupportVM : IModelItem
    {
        private Matrix44 lcs;
        private IPoint3D ptx;

        public SupportVM(Matrix44 lcs, IPoint3D ptx)
        {
            this.lcs = lcs;
            this.ptx = ptx;
        }

        public double Width { get; set; }

        public double Height { get; set; }

        /// <summary>
        /// Exposes the constructor's matrix as IMatrix44; no setter exists.
        /// </summary>
        public IMatrix44 LCS => lcs;

        /// <summary>
        /// Uses the same BeamSegmentEndFlags type as the static behaviour of a point load.
        /// </summary>
        public Connections.Model.BeamSegmentEndFlags SupportType { get; set; }

        public Guid ContainerID
        {
            get
            {
                throw new NotImplementedException();

            }
        }

        /// <summary>
        /// A constant, so every support shares id 0.
        /// </summary>
        public int Id
        {
            get { return 0; }
            set { throw new NotImplementedException(); }
        }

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

        public void Modify()
        {
            throw new NotImplementedException();
        }


        public void NotifyAllChanges()
        {
            
        }

        public int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
    }
}
