#region Using

using System.Linq;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Common;

#endregion

namespace GALVENO.Concrete.Results
{
    /// <summary>
    /// Component which is not bar but polygon with outer contour
    /// </summary>
    public interface IResultPolygonComponent : IResultComponentBase
    {
        /// <summary>
        /// Is plane which is defined base on restraints input value OR strain from first iteration
        /// </summary>
        PlaneDeformation InitialPlane
        {
            // This plane comes either from the restraint input or from the strain of the first
            // iteration.
            get;
        }

        /// <summary>
        /// It is index of extreme fiber where is located minimal strain in polygon which belong to this result
        /// </summary>
        int IndexOfExtremeFiberWithMinStrain
        {
            // This index and IndexOfExtremeFiberWithMaxStrain both refer to the polygon that
            // belongs to this result.
            get;
        }

        /// <summary>
        /// It is index of extreme fiber where is located maximal strain in polygon which belong to this result
        /// </summary>
        int IndexOfExtremeFiberWithMaxStrain
        {
            get;
        }
    }
}
