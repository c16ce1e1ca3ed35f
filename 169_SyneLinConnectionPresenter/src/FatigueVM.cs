/*
 * Model item that carries a plate and a section line of points for fatigue display. Id starts at
 * 0, and both id and name are stored as given. FatigueSectionsVM adds no members; it only provides
 * a separate type for the same data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
    public class FatigueVM : IModelItem
    {
        private int id = 0;

        /// <summary>
        /// Stays null until a caller assigns the list.
        /// </summary>
        public List<Point3D> SectionLine { get; set; }
        
        public IPlate Plate
        { get; set; }


        private string name;

        public System.Guid ContainerID
        {
            get { throw new NotImplementedException(); }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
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
            throw new System.NotImplementedException();
        }
    }

    /// <summary>
    /// Same data as FatigueVM, distinguished only by its type.
    /// </summary>
    public class FatigueSectionsVM : FatigueVM
    {
    }
}
