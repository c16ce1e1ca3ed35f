/*
 * Wraps a fastener grid as a model item so the presenter manager can draw its contact plane with
 * ContactPlanePresenter. The grid is the only data held, and it can be replaced after
 * construction. Id is always 0, and NotifyAllChanges does nothing.
 */
using System;
using GALVENO.DataModel;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
    public class ContactPlaneVM: IModelItem 
    {

        #region Fields

        /// <summary>
        /// The grid whose contact plane is drawn; the constructor and the ConnectorGrid setter both
        /// assign it.
        /// </summary>
        IFastenerGrid connGrid;

        #endregion


        #region Constructor

        public ContactPlaneVM(IFastenerGrid connGrid)
        {
            this.connGrid = connGrid;
        }
        #endregion


        #region Public properties

        public IFastenerGrid ConnectorGrid { get => connGrid; set => connGrid = value; }

        #endregion

        #region IModelItem implementation        

        public System.Guid ContainerID
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns a constant, so every instance reports the same id.
        /// </summary>
        public int Id
        {
            get { return 0; }
            set { throw new NotImplementedException(); }
        }

        public string Name
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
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

        #endregion
    }
}
