/*
 * Builds the calculation task for designing reinforcement at one section extreme, returning zero
 * or one task in a list. GetTasksForSection filters in order: sections lacking both a cross
 * section and a two-way slab, numeric settings in DE.Instance.Data, precast members, restricted
 * shape types, then an already stored DesignReinforcementSIA result. The returned task is created
 * unstarted, so the caller must start or run it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GALVENO.Calculations.BasicTypes2;
using GALVENO.Checks.Results;
using GALVENO.Common;
using GALVENO.Concrete.Calculations.CalculationControl;
using GALVENO.DataLayer;
using GALVENO.DataLayer.ListTables;
using GALVENO.Results;
using GALVENO.Results.Checks;
using GALVENO.Services.MemberData.Concrete.SIA;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.ServicesCommon;
using GALVENO.Services.Concrete.ConcreteResults.SIA;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Core;
using GALVENO.DataModel;
using GALVENO.ServiceTypes;
using GALVENO.ConcreteResults.SIA;
using GALVENO.Calculations.BasicTypesSIA.Results.Concrete;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    public class DesignControllerSIA : CalculationControllerSIA
    {
        public DesignControllerSIA()
            : base()
        {}

        public override IList<Task> GetTasksForSection(ICalculatorProvider calculatorManager, IResultInSectionCaseProvider resProvider, ISectionExtremeBase extreme)
        {
            List<Task> list = new List<Task>();

            // An empty list here means no task for a section with no cross section unless it
            // reports a two-way slab.
            if (extreme.ReinfSection.CrossSection == null && extreme.ReinfSection.TwoWaySlabSection()!=true)
                return list;

            IResultInSectionProvider resultsInSection = resProvider.GetResultsInSection(extreme, true);

            // The loads object is built once and captured by the task closure below.
            object loads = LoadsInSectionFactory.GetLoadsObject(extreme);
            IConcreteMemberDataSIA memberData = (extreme.CheckMember.GetAttribute<IConcreteMemberData>() as IConcreteMemberDataSIA);

            // Defaults to 1 when key 1001 is absent, so the check below passes; only a stored 0
            // disables design tasks.
            uint dcaFamily = 1;
            object dcaFamObj; DE.Instance.Data.TryGetValue(1001, out dcaFamObj);
            if (dcaFamObj != null) dcaFamily = (uint)dcaFamObj;
            if ( (dcaFamily >= 1) )
            {
                // no design calculations for precast structures
                if (memberData.MemberType != MemberType.Precast)
                {
                    // Stays 0 when key 1007 is absent, so shape types are not restricted in that
                    // case.
                    uint IsStructureSingleMember = 0;
                    object ISSMObj; DE.Instance.Data.TryGetValue(1007, out ISSMObj);
                    if (ISSMObj != null)
                    {
                        IsStructureSingleMember = (uint)ISSMObj;

                        if (IsStructureSingleMember > 0 && !ShapeTypeHelper.IsAvailableFroSmallBusiness(extreme.ReinfSection.ShapeType))
                             return list;
                    }
                   

                    Type calcType = typeof(DesignReinforcementSIA);

                    // Skipping when a result for this calculator's type GUID already exists keeps
                    // repeated calls from scheduling the same design twice.
                    if (resultsInSection.GetResultByCalculatorId(calcType.GUID) == null)
                    {
                        ICheck check = calculatorManager.GetCalulator(calcType);
                        // new Task creates a cold task that does not run until started.
                        Task t = new Task(() => { SingleCheckCalcTask(calculatorManager, check, extreme, loads, resProvider); });

                        list.Add(t);
                    }
                }
            }
            return list;
        }
    }
}
