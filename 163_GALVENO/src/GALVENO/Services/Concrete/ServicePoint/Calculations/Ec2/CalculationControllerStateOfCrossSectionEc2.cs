/*
 * Builds the list of Eurocode 2 calculation tasks for one section extreme. A cross-section state
 * check is queued only when four things hold: the section has a cross-section or is a two-way
 * slab, integer settings read from the shared DE data store permit it, the member type qualifies,
 * and no result from that calculator is already stored. Tasks are returned unstarted.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GALVENO.Common;
using GALVENO.Concrete.Calculations.CalculationControl;
using GALVENO.Results.Checks;
using GALVENO.ServiceTypes;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
  public class CalculationControllerStateOfCrossSectionEc2 : CalculationControllerEc2
  {
    public CalculationControllerStateOfCrossSectionEc2()
    {
      
    }

    public override IList<Task> GetTasksForSection(ICalculatorProvider calculatorManager, IResultInSectionCaseProvider resProvider, ISectionExtremeBase extreme, IResultCheckBase resultCheckBase)
    {
      var tasks = new List<Task>();

      // Without a cross-section and without a two-way slab there is nothing to check, so an empty
      // list is returned.
      if (extreme.ReinfSection.CrossSection == null && ! extreme.ReinfSection.TwoWaySlabSection()
      )
        return tasks;

      var resInSection = resProvider.GetResultsInSection(extreme, true);
      Object loadsInSection = LoadsInSectionFactory.GetLoadsObject(extreme);

      IConcreteMemberDataEc2 concreteMemberData = extreme.CheckMember.GetAttribute<IConcreteMemberData>() as IConcreteMemberDataEc2;
      
      // use capacity limitation
      uint useCapacityLimitation = 1;
      object cfValueObj;
      // When setting 1001 is absent the limitation stays 1; a stored 0 means no task is ever
      // added.
      bool result = DE.Instance.Data.TryGetValue(1001, out cfValueObj);
      if (cfValueObj != null)
        useCapacityLimitation = (uint)cfValueObj;
      if (useCapacityLimitation >= 1)
      {
        // Columns with nominal shear reinforcement get no task from this method.
        if (concreteMemberData.MemberType != GALVENO.StructModel.Structure.MemberType.ColumnWithNominalShearReinforcement)
        {
          // Reset so that a missing setting 1007 leaves shapes unrestricted.
          useCapacityLimitation = 0;
          result = DE.Instance.Data.TryGetValue(1007, out cfValueObj);
          if (cfValueObj != null)
          {
            useCapacityLimitation = (uint)cfValueObj;
            if (useCapacityLimitation > 0)
            {
              // A nonzero setting 1007 restricts the check to shapes the helper accepts; any other
              // shape returns an empty list.
              if (!ShapeTypeHelper.IsAvailableFroSmallBusiness(extreme.ReinfSection.ShapeType))
              {
                return tasks;
              }
            }
          }
        
          // The calculator's type GUID identifies an existing result, so a section that already
          // has one is not calculated twice.
          if (resInSection.GetResultByCalculatorId(typeof(CrossSectionStateCalculatorEC2).GUID) == null)
          {
            var calculator = calculatorManager.GetCalulator(typeof(CrossSectionStateCalculatorEC2));
            // The task is created but not started; the caller owns starting it.
            tasks.Add(new Task(() =>
                  SingleCheckCalcTask(calculatorManager, calculator, extreme, loadsInSection, resProvider, null) /*null - not nested*/
                ));


          }
          
          

        }

       
    }
     

      return tasks;
    }
   

   
    /// <summary>
    /// Reports the check as available for every section; the conditions in GetTasksForSection
    /// decide whether a task is actually queued.
    /// </summary>
    protected override bool IsAvailableStateOfCrossSection(ISectionBase section)
    {
      return true;
    }
  }
}
