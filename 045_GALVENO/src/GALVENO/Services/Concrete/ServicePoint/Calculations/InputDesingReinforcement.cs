/*
 * Groups three design points, labelled top, bottom and side, with one stress-strain diagram into a
 * single input object for a reinforcement calculation.
 */
using GALVENO.ServiceTypes.Concrete;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    public class InputDesingReinforcement
    {
        /// <summary>
        /// Stores each argument unchanged, so a null argument leaves its property null, and the
        /// public setters let callers replace any value later.
        /// </summary>
        public InputDesingReinforcement(IDesignPoint dpT, IDesignPoint dpB, IDesignPoint dpS, IStressStrainDiagram stressStrainDiagram)
        {
            this.TopDesignPoint = dpT;
            this.BottomDesignPoint = dpB;
            this.SideDesignPoint = dpS;
            this.StressStrainDiagram = stressStrainDiagram;
        }

        public IDesignPoint TopDesignPoint { get; set; }
        public IDesignPoint BottomDesignPoint { get; set; }
        public IDesignPoint SideDesignPoint { get; set; }
        public IStressStrainDiagram StressStrainDiagram { get; set; }
        
    }
}
