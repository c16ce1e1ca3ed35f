using System;
using System.Collections.Generic;
using System.Collections;

namespace RFEMSupport
{
    /// <summary>
    /// Class <see cref="ImpulsePosition"/>.
    /// </summary>
    public class ImpulsePosition
    {
        /// <summary>
        /// Position.
        /// </summary>
        public double Position;
        /// <summary>
        /// Impulse.
        /// </summary>
        public double Impulse;
        /// <summary>
        /// Parametric constructor.
        /// </summary>
        /// <param name="position">Position.</param>
        /// <param name="impulse">Impulse.</param>
        public ImpulsePosition(double position, double impulse)
        {
            Position = position;
            Impulse = impulse;
        }
    }

    /// <summary>
    /// Class <see cref="ImpulsePositionComparer"/>.
    /// </summary>
    public class ImpulsePositionComparer : IEqualityComparer<ImpulsePosition>
    {
        public virtual bool Equals(ImpulsePosition x, ImpulsePosition y)
        {

            // Check whether the compared objects reference the same data.
            if (object.ReferenceEquals(x, y))
                return true;

            // Check whether any of the compared objects is null.
            if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null))
            {
                return false;
            }
            // Both Position and Impulse must match within 0.001.
            if (Math.Abs(x.Position - y.Position) < 0.001 && Math.Abs(x.Impulse - y.Impulse) < 0.001)
                return true;
            else
                return false;
        }

        public virtual int GetHashCode(ImpulsePosition ip)
        {
            if (object.ReferenceEquals(ip, null))
            {
                return 0;
            }
            // Rounding to 1/1000 can give neighbouring hashes for values that compare equal, such
            // as 0.0014 and 0.0016.
            int hashPosition = (int)Math.Round(ip.Position * 1000);
            int hasimpulse = (int)Math.Round(ip.Impulse * 1000);
            return hasimpulse ^ hashPosition;
        }
    }
}
