/*
 * A COM-visible factory contract for cross-sections: each Create method takes a material plus
 * dimensions or points and returns an ICrossSectionCom, while AddCutCom changes an existing
 * section.
 */
using System.Runtime.InteropServices;
using System.Collections;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.CrossSection
{
    [ComVisible(true)]
    [Guid("D2EAF16E-04FA-41ce-BB70-81FE81651BF0")]
    public interface ICssFactoryCom
    {
        IMaterialFactoryCom MaterialFactoryCom
        {
            get;
            set;
        }

        ICrossSectionCom CreateRectangleCom(double width, double height, IMaterialCom material);
        ICrossSectionCom CreateGeneralShapeCom(IMaterialCom material, IList points);
        ICrossSectionCom CreateRectangleTwoWaySlabCom(double width, double height, IMaterialCom material);
        /// <summary>
        /// Returns a success flag; the point, direction and section are passed by ref, so COM
        /// callers see any values the implementation assigns to them.
        /// </summary>
        bool AddCutCom(ref IdaComPoint2D point, DirectionType directionType, ref IdaComVector2D direction, IntegrationSide side, ref ICrossSectionCom crossSection);
        ICrossSectionCom CreateShapeICom(double h, double bh, double bs, double ts, double th, double tw, IMaterialCom material);
    }
}
