namespace AnalysisModel
{
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// The degrees of freedom of a node in the order the constraint keeps them (index 0 to 5).
    /// </summary>
    public enum SingleConstrainDegreOfFreedom
    {
        X,
        Y,
        Z,
        RX,
        RY,
        RZ,
    }

    /// <summary>
    /// The components of a node as the solver file numbers them (1 to 6): the translations, then
    /// the rotations.
    /// </summary>
    public enum SinglePointConstraintComponent
    {
        Ux = 1,
        Uy = 2,
        Uz = 3,
        Rx = 4,
        Ry = 5,
        Rz = 6,
    }

    /// <summary>
    /// A single point constraint of a node (SPC card): for each degree of freedom the support type
    /// set for it (SupportTypeInDirrection as a number; 1, rigid, constrains it) and the settlement
    /// prescribed in it. A direction with a settlement is constrained to that displacement.
    /// </summary>
    public class SinglePointConstraint : AnalysisElemBase, ISinglePointConstraint
    {
        private const int Rigid = 1;

        private int[] constraints = new int[6];

        /// <inheritdoc />
        public int ID { get; set; }

        /// <inheritdoc />
        public int UniqueId { get; set; }

        /// <inheritdoc />
        public int IdNode { get; set; }

        public double SettlementX { get; set; }

        public double SettlementY { get; set; }

        public double SettlementZ { get; set; }

        public double SettlementRx { get; set; }

        public double SettlementRy { get; set; }

        public double SettlementRz { get; set; }

        private double[] Settlements => new[] { SettlementX, SettlementY, SettlementZ, SettlementRx, SettlementRy, SettlementRz };

        /// <summary>
        /// Sets the support type of the degree of freedom <paramref name="direction"/> (0 to 5).
        /// </summary>
        public void SetConstraintInDirrection(int direction, int value)
        {
            constraints[direction] = value;
        }

        /// <inheritdoc />
        public int GetConstraintInDirrection(SingleConstrainDegreOfFreedom dof)
        {
            return constraints[(int)dof];
        }

        /// <summary>
        /// Frees every degree of freedom.
        /// </summary>
        public void FreeAll()
        {
            constraints = new int[6];
        }

        /// <inheritdoc />
        public bool IsAllFree()
        {
            return CreateSupString().Length == 0;
        }

        /// <summary>
        /// The constrained components as the card lists them, e.g. "123" for a pinned node.
        /// </summary>
        public string CreateSupString()
        {
            var settlements = Settlements;
            var sb = new StringBuilder();
            for (int i = 0; i < 6; i++)
            {
                if (constraints[i] == Rigid || settlements[i] != 0)
                {
                    sb.Append(i + 1);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// The SPC card: set, node, components and the prescribed displacement (the settlement of
        /// the first settled direction, else 0).
        /// </summary>
        public override string ToString()
        {
            double settlement = Settlements.FirstOrDefault(s => s != 0);
            return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}",
                "SPC", ID, IdNode, CreateSupString(), NastranFormat.DoubleToString(settlement));
        }
    }
}
