/*
 * Holds fixed GUID identifiers, one for each named check result, such as capacity, crack width,
 * detailing, internal forces, interaction, overall, shear and torsion, and the two stress
 * limitations.
 */
using System;

namespace MellaRia.Infrastructure
{
    public class XEP_CheckResultsId
    {
        public XEP_CheckResultsId()
        {
        }

        /// <summary>
        /// The values are parsed when the class is first used, and the empty constructor sets
        /// nothing.
        /// </summary>
        public static Guid CapacityCheck_NM_ULS = Guid.Parse("efa90847-c5c7-4750-858d-5825eccef0d9");
        public static Guid CrackWidth_SLS = Guid.Parse("ed79ee7d-68ad-4169-afe0-f13602f5b94f");
        public static Guid DetailingProvisions = Guid.Parse("d5824a0e-dff7-46c6-99e9-babee1ee8647");
        public static Guid InternalForces = Guid.Parse("18b79083-50fb-4a68-8fd2-e8fc950950d7");
        public static Guid Interaction_NMVT_ULS = Guid.Parse("cc2dfecb-a916-4381-b4cd-65e61bd9d0d7");
        public static Guid OveralCheck = Guid.Parse("1e1cfda8-ff3b-4d3b-ae19-a27db2e6d965");
        public static Guid ShearAndTorsion_VT_ULS = Guid.Parse("336646c8-d5e7-4670-83e0-1d96939fece7");
        public static Guid StressLimitation_SLS = Guid.Parse("7a6d52ef-d9bc-4fba-869d-3eac9aa6d656");
		public static Guid StressLimitation_Tendons = Guid.Parse("d7f3ae7d-80ec-4bfa-8db2-f9ef3f3d0aca");
    }
}
