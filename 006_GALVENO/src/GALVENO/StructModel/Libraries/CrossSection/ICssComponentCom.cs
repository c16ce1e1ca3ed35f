/*
 * A COM-visible contract for one component of a cross-section, pairing a material with a 2D region
 * and an integer phase value.
 */
using System.Runtime.InteropServices;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.CrossSection
{
    [ComVisible(true)]
    [Guid("9C0D42DD-D5A0-4e52-86A3-1C34A78C010C")]
    public interface ICssComponentCom
    {
        IMaterialCom MaterialCom
        {
            get;
            set;
        }

        IRegion2DCom GeometryCom
        {
            get;
            set;
        }

        int Phase
        {
            get;
            set;
        }
    }
}
