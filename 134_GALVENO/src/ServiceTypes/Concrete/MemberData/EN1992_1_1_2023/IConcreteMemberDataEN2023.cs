/*
 * Extends concrete member and diagram data with cloneable settings for EN 1992-1-1:2023: a creep
 * coefficient, exposure classes, reduction data, and beam and column data lists exposed without
 * setters.
 */
using System;
using System.Collections.Generic;

namespace GALVENO.ServiceTypes.Concrete.MemberData.EN1992_1_1_2023
{
  using GALVENO.Services.Concrete;
  using GALVENO.Services.Concrete.Ec2;
  using GALVENO.Services.Concrete.SectionModel;
  using GALVENO.Services.MemberData.Concrete;

  public interface IConcreteMemberDataEN2023 :IConcreteMemberData, IConcreteDiagramData, ICloneable
  {
    double CreepCoeffInfinity { get; set; }
    IExposureClassesDataEc2 ExposureClassesData { get; set; }

    IReductionRedistributionDataEc2 ReductionData { get; set; }

    IList<IBeamDataEc2> BeamDataList { get; }

    IList<IColumnDataEc2> ColumnDataList { get; }
  }
}
