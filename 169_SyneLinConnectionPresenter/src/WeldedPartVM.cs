/*
 * Describes a welded part, optionally the part it is welded to and their placement. GetPresenter
 * draws a plain plate when WeldedToPart is null, and otherwise a plate placed against the other
 * part. Both parts are typed as object and are cast to IPlate there.
 */
using SyneLin.Connections.Data;
using System;
using GALVENO.DataModel;

namespace SyneLin.ConnectionPresenter
{   
    public class WeldedPartVM : IModelItem
    {
        /// <summary>
        /// Passed to the plate presenter as DrawCustomLabels.
        /// </summary>
        public bool DrawEdgeNumbers { get; set; }

        public object WeldedPart { get; set; }
        
        /// <summary>
        /// Null selects the plain plate presenter in GetPresenter.
        /// </summary>
        public object WeldedToPart { get; set; }

        /// <summary>
        /// Used only when WeldedToPart is set.
        /// </summary>
        public GeneralWeldPlacement Placement { get; set; }
        
        public Guid ContainerID => throw new NotImplementedException();

        public int Id
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        public string Name
        {
            get => throw new NotImplementedException();
            set => throw new NotImplementedException();
        }

        public void Modify()
        {
            throw new NotImplementedException();
        }

        public void NotifyAllChanges()
        {
            throw new NotImplementedException();
        }

        public int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
    }
}
