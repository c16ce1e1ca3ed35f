/*
 * Pairs an InternalForce with a position value. The default constructor gives position 0 and a new
 * zeroed force.
 */
using GALVENO.Analysis;

namespace GALVENO.Common
{
    public class InternalForcePosition
    {
        private double position;
        private InternalForce internalForce;

        public InternalForcePosition(InternalForce internalForce, double position)
        {
            this.position = position;
            // Stores the reference given, so later changes to that force show here. Null is
            // accepted.
            this.internalForce = internalForce;
        }

        public InternalForcePosition()
        {
            this.position = 0.0;
            this.internalForce = new InternalForce();
        }


        public double Position
        {
            get { return position; }
            set { position = value; }
        }

        public InternalForce InternalForce
        {
            get { return internalForce; }
            set { internalForce = value; }
        }
    }
}
