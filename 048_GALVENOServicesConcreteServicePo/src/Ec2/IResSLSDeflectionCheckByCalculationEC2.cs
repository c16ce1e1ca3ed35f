using System.Collections;
using System.Collections.Generic;
using GALVENO.Analysis;
using GALVENO.Analysis.Formula;
using GALVENO.BasicTypes;
using GALVENO.BasicTypes.Methods;
using GALVENO.BasicTypes.Orientation;
using GALVENO.ConcreteResults.Concrete.Deformations;
using GALVENO.ConcreteResults.Results;
using GALVENO.ConcreteResults.Results.Draw2d;
using GALVENO.Geometry2D;
using GALVENO.MathLib;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.MemberData.Structure.Concrete;
using GALVENO.Services.MemberData.Structure.Objects;
using GALVENO.Services.Setup.Concrete.Ec2;

// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    #if WINDOWS
    
    [System.Runtime.InteropServices.ComVisible(true)]
    #endif
    public interface IResSLSDeflectionCheckByCalculationEC2 : IResOneCombiBase
    {
        /// <summary>
        /// Dictionary represents the deformations and rotations based on type of displacement direction 
        /// </summary>
        /// <value>Deformations and rotations.</value>
        IDictionary<DeformationType, IDeformations> Deformations { get; }
    }
}
