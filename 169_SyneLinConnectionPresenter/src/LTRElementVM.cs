/*
 * Model item pairing a lateral torsional restraint area with a scale. The presenter manager turns
 * it into an LTRestraintPresenter. Id is a plain stored value, and no other state is held.
 */
using System;
using GALVENO.DataModel;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
    public class LTRElementVM : IModelItem
    {
        #region Public properties

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public ILateralTorsionalRestraintArea LateralTorsionalRestraintArea { get; set; }        

        /// <summary>
        /// Starts at 0 unless a caller sets it.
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
