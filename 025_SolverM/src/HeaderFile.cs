using System;
using System.Linq;
using static SolverM.VelkaData;

namespace SolverM
{
    /// <summary>
    /// Counts and switches of a task's model that head its binary input files (PXDS, SUPX ...):
    /// file version, model type and dimension, degrees of freedom per node, the numbers of nodes
    /// and elements, and which nonlinearities and subsoils the analysis has.
    /// </summary>
    public class HeaderFile
    {
        /// <summary>Version of the binary input files written.</summary>
        public const int CurrentVersion = 572;

        public int version { get; private set; } = CurrentVersion;
        public int sub_version { get; private set; }
        public int model { get; private set; }
        public int dimension { get; private set; }
        public int DOF { get; private set; }
        public int number_nodes { get; private set; }
        public int number_beam { get; private set; }
        public int number_element { get; private set; }
        public int number_brick { get; private set; }
        public bool subsoil_surface { get; private set; }
        public bool subsoil_member { get; private set; }
        public int number_support_parametrs { get; private set; }
        public bool nonlinearity_geometric { get; private set; }
        public bool nonlinearity_physical { get; private set; }
        /// <summary>1 linear, 2 second order, 3 large deformations.</summary>
        public int order_calculation { get; private set; } = 1;
        /// <summary>Kirchhoff plates (no shear deformation).</summary>
        public bool plate_theory { get; private set; }
        public bool nonlinearity_supports { get; private set; }
        public bool contact_solids { get; private set; }

        public void SetNumberSupportParametrs(int n) { number_support_parametrs = n; }

        private static void FillMesh(HeaderFile h, Mesh mesh, model_type model)
        {
            h.model = (int)model;
            h.DOF = GlobalStructureSettings.GetDOF(model);
            h.dimension = mesh?.dimension != null ? (int)mesh.dimension : 3;
            h.number_nodes = mesh?.xyz?.count ?? 0;
            h.number_beam = mesh?.elem1d?.count ?? 0;
            h.number_element = mesh?.elem2d?.count ?? 0;
            h.number_brick = mesh?.elem3d?.count ?? 0;
        }

        /// <summary>Header of an analysis of the model.</summary>
        public static HeaderFile Create(VelkaData VD, VelkaData.Analysis analysis)
        {
            HeaderFile h = new HeaderFile();
            FillMesh(h, VD.mesh, VD.globalStructureSettings.model);
            h.subsoil_surface = VD.supports?.surface_subsoil?.Count > 0;
            h.subsoil_member = VD.supports?.member_subsoil?.Count > 0;
            h.contact_solids = VD.solids?.contactSolidIds?.Count > 0;
            if (analysis?.settings is StaticAnalysisSettings s)
            {
                h.nonlinearity_geometric = s.geometric_nonlinearity != geometric_nonlinearity.Linear;
                h.nonlinearity_physical = s.Physical_nonlinearity();
                h.order_calculation = s.geometric_nonlinearity == geometric_nonlinearity.Linear ? 1 : s.geometric_nonlinearity == geometric_nonlinearity.SecondOrder ? 2 : 3;
            }
            return h;
        }

        /// <summary>Header of a mesh alone (a geotechnical surface calculated on its own).</summary>
        public static HeaderFile Create(Mesh mesh, model_type model)
        {
            HeaderFile h = new HeaderFile();
            FillMesh(h, mesh, model);
            return h;
        }
    }
}
