/*
 * Model item that gathers other model items into one list. The constructor creates an empty list,
 * so Group is non-null unless a caller replaces it. Container id, id and name are plain stored
 * properties.
 */
using System;
using System.Collections.Generic;
using GALVENO.DataModel;

namespace SyneLin.ConnectionPresenter
{
    public class GroupElement: IModelItem
    {

        #region Constructor

        public GroupElement()
        {
            Group = new List<IModelItem>();
        }

        #endregion
    

        #region Public properties

        /// <summary>
        /// The setter can replace the list, including with null, so readers should not assume the
        /// constructor's list is still in place.
        /// </summary>
        public List<IModelItem> Group { get; set; }

        #endregion


        #region IModelItem implementation

        public Guid ContainerID { get; set; }
        
        public int Id { get; set; }
        
        public string Name { get; set; }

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
