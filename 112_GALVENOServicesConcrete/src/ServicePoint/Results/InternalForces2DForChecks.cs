using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.Services.Concrete.ServicePoint.Results {
    [Serializable]
    public class InternalForces2DForChecks {

        private List<InternalCheckForces2D> forces;

        
        // сохраняем только уникальные углы (без повторений), 
        // если есть одинаковые углы, то может получиться что будут значимы другие стадии (они все равно класть должны)
        // и если углы одинаковые, то какая-то выкинет (из-за dictionary)
        // поэтому делал через список
        private SortedSet<double> angles;


        public  InternalForces2DForChecks()
        {
            forces = new List<InternalCheckForces2D>();
            angles = new SortedSet<double>();
        }



        public List<InternalCheckForces2D> Forces
        {
            get
            {
                // Returns the stored list itself, so items added through this property bypass the
                // angle set.
                return forces;
            }
        }



        public List<double> Angles
        {
            get
            {
                // Returns a new list in ascending order; changing it does not change the stored
                // angles.
                return angles.ToList();
            }
        }

        public void Add(InternalCheckForces2D force)
        {
            forces.Add(force);
            // Every force is kept in the list, but a repeated angle is not added again, so Angles
            // holds each angle once.
            bool temp = angles.Add(force.Ang);
        }
    }
}
