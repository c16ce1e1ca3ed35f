/*
 * Declares a static Present entry point that takes 1D members and beam presentation settings; its
 * body is empty, so a call draws nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.GiCL2D;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.PresenterSetup;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Structure;
using WinMedia = System.Windows.Media;

namespace GALVENO.StructuralModelPresenter.Presenter2D.ElementPresenters
{
    [Obsolete("Use the same object from SyneLin.StructuralModelPresenter2D.ElementPresenters")]
    public class Members1DPresenter2D
    {
        public static void Present(IEnumerable<IMember1D> members, BeamPresentationSettings settings)
        {
        }
    }

}
