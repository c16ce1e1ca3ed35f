/*
 * Model item carrying one plate-weld clash, which GetPresenter passes to a
 * PlateWeldClashPresenter. Id is a plain stored value.
 */
using System;
using GALVENO.DataModel;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
    public class PlateWeldClashElementVM : IModelItem
    {
        #region Public properties

        /// <summary>
        /// Null until assigned. GetPresenter passes it on without checking it.
        /// </summary>
        public IPlateWeldClash PlateWeldClash { get; set; }       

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
