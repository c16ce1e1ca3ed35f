using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// VelkaData class for any member_load_base.
        /// </summary>
        [Serializable]
        public class MemberLoad_base { }

        /// <summary>
        /// VelkaData class for member rotary motion.
        /// </summary>
        [Serializable]
        public class MemberLoad_rotary_motion : MemberLoad_base
        {
            /// <summary>
            /// List of components.
            /// </summary>
            public List<MemberLoad_rotary_motion_base> components { get; private set; } = new List<MemberLoad_rotary_motion_base>();

            /// <summary>
            /// Creates an instance of velkadata member_rotary_motion
            /// </summary>
            /// <param name="mrm">Instance of XML member_rotary_motion.</param>
            public MemberLoad_rotary_motion(member_rotary_motion mrm)
            {
                // A null rotary_motion array leaves the component list empty.
                if (mrm.rotary_motion != null)
                {
                    int nRM = mrm.rotary_motion.Count();
                    for (int i = 0; i < nRM; i++)
                    {
                        // Each rotary motion is its own component with its own axis, velocity and
                        // acceleration.
                        components.Add(new MemberLoad_rotary_motion_base(mrm.rotary_motion[i]));
                    }
                }
            }
        }

        /// <summary>
        /// VelkaData class for member rotary motion base.
        /// </summary>
        [Serializable]
        public class MemberLoad_rotary_motion_base : MemberLoad_base
        {
            /// <summary>
            /// Axis point one [x1,y1,z1].
            /// </summary>
            public double[] axisnode1 { get; private set; }

            /// <summary>
            /// Axis point two [x2,y2,z2].
            /// </summary>
            public double[] axisnode2 { get; private set; }

            /// <summary>
            /// Vector of velocity [vx,vy,vz].
            /// </summary>
            public double[] velocity { get; private set; }

            /// <summary>
            /// Vector of acceleration [ax,ay,az].
            /// </summary>
            public double[] acceleration { get; private set; }

            /// <summary>
            /// Creates an instance of rotary motion load.
            /// </summary>
            /// <param name="m">Instance of XML member_load_rotary_motion.</param>
            public MemberLoad_rotary_motion_base(member_load_rotary_motion m)
            {
                // Axis point one (x1,y1,z1).
                axisnode1 = ConvertPoint(m.axisnode1);
                // Axis point two (x2,y2,z2).
                axisnode2 = ConvertPoint(m.axisnode2);
                // Vector of velocity (Vx,Vy,Vz).
                velocity = ConvertDoubleArray(m.velocity);
                // Vector of acceleration (Ax,Ay,Az).
                acceleration = ConvertDoubleArray(m.acceleration);
            }
        }
    }
}
