using System.Collections;
using System.Collections.Generic;
using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Geometry2D;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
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
