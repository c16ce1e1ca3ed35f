/*
 * Collects cross-section state records in a public list: each Add turns a combination result and
 * an internal force into a record whose crack state starts undefined.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    using System.Collections.Generic;
    using GALVENO.DataModel;
    using CI.Mathematics;
    using GALVENO.Services.Concrete;
    using GALVENO.Services.Concrete.ServicePoint.Results;
    using GALVENO.Services.Setup;
    using DataModel;

    #region CombinationListTest

    public class CombinationListTest
    {
        public List<StateCrossSectionData> CombinationsTest = new List<StateCrossSectionData>();

        public CombinationListTest() { }

        /// <param name="data">deformation for internal forces </param>
        public void Add(GALVENO.Common.InternalForce force, GALVENO.Services.Concrete.ServicePoint.Results.ResOneCombiBase data)
        {
            // Records are appended in call order and duplicates are kept; the validator reads this
            // list exactly as it stands.
            this.CombinationsTest.Add(data.ToCalcCsData(force, StateOfCrackCrossSection.Undefined));
        }

    }

    #endregion
}
