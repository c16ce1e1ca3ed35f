/*
 * Adds two nested types to StructuralAnalysisDispatch: a struct with the begin and end
 * eccentricities of a 1D finite element, and an interface that exposes a material.
 */
using System.Windows;
using AnalysisModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Loading;
using GALVENO.DataModel;
using GALVENO.Services.Common;
using GALVENO.Services.Setup;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel.Libraries;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.ServiceTypes.Concrete;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.ServicesCommon;
using GALVENO.Common;


namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        public struct FemElem1DEcc
        {
            /// <summary>
            /// In a default struct all six offsets are zero, meaning no eccentricity at either end.
            /// </summary>
            public double EccBegX, EccBegY, EccBegZ;
            public double EccEndX, EccEndY, EccEndZ;
        }

        internal interface IMaterialMap
        {
            /// <summary>
            /// The interface declares no setter, so implementers expose the material read-only
            /// through it.
            /// </summary>
            GALVENO.StructModel.Libraries.Material.IMaterial Material { get;}
        }
    }
}
