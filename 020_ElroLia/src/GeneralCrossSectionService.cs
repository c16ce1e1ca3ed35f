/*
 * Gives a service that builds a general cross-section from a native cross-section pointer. This
 * implementation returns a new CrossSectionParameter without reading either argument.
 */
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using System.Runtime.InteropServices;
using ElroLia;

unsafe interface IGeneralCrossSectionService
{
    CrossSectionParameter GeneralCrossSection(IElroLiaCrossSection* avmCss, bool createOnlyShape);
}

class GeneralCrossSectionService : IGeneralCrossSectionService
{
    /// <summary>
    /// The flag is marshalled as a one-byte bool (U1) for interop callers.
    /// </summary>
    public virtual unsafe CrossSectionParameter GeneralCrossSection(IElroLiaCrossSection* avmCss, [MarshalAs(UnmanagedType.U1)] bool createOnlyShape)
    {
        var csp = new CrossSectionParameter();

       
        return csp;
    }
}
