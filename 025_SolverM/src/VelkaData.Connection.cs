/*
 * Holds one connection as a serializable record: the two joined objects with their part arrays,
 * the connection type, an input kind, ecc and rotation values, and three identifiers. Every
 * property has a private setter, so only code inside the class can assign them.
 */
using System;

namespace SolverM
{
    public partial class VelkaData
	{
        [Serializable]
        public partial class Connection
        {
            public bool old_merge { get; private set; }

            public input_type input { get; private set; }
            public double[] ecc { get; private set; }
            public Rotation1d rotation { get; private set; }

            public int general_id { get; private set; }
            public int id { get; private set; }
            public int ix { get; private set; }

            public int master_object { get; private set; }
            public int slave_object { get; private set; }
            public double[] master_part { get; private set; }
            public double[] slave_part { get; private set; }
            public connection_type connection_typ { get; private set; }
        }
	}
}
