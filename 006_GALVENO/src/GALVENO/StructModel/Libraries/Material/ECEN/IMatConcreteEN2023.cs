/*
 * Declares a concrete material contract under IMatConcreteECEN, adding a Fck_cube value, an
 * aggregate type of its own enum and a strength development class.
 */
using GALVENO.DataModel;
using System.Runtime.InteropServices;
using System;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
    [Guid("10929654-57E4-4129-9F4C-669AEFD3DE41")]
    public interface IMatConcreteEN2023 : IMatConcreteECEN
    {
        double Fck_cube { get; set; }

        ConcAggregateTypeEN2023 AggregateType { get; set; }

        StrengthDevelopmentClass StrengthDevelopmentClass { get; set; }
    }
}
