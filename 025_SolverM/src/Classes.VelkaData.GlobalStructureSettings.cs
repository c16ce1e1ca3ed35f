/*
 * Derives model-dependent solver settings for the global structure. SetHangNodes reads the
 * independent mesh technology from the solver input and converts it into parameter_distribution.
 * For the spherical approximation region method, it checks the whole model before copying the
 * region's minimum node count and radius. The other methods turn the model and model_real enums
 * and the two axis flags into numbers and keywords: degrees of freedom, dimension, a numeric model
 * code with a plane stress or strain suffix, a seven-flag DOF mask and a model name. Each mapping
 * throws for any model value it does not list.
 */
using Newtonsoft.Json;
using Serilog.Core;
using Serilog.Sinks.File;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Windows;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class GlobalStructureSettings
        {
            /// <summary>
            /// Does nothing when the input has no structure, no global settings or no independent
            /// mesh technology. vd must already hold its lines, surfaces and solids, because the
            /// suitability checks read all of them.
            /// </summary>
            public void SetHangNodes(solver_input SI, VelkaData vd)
            {
                if(SI.structure?.global_settings?.independent_mesh_technology != null)
                {
                    independent_mesh_technology_base ot = SI.structure.global_settings.independent_mesh_technology;
                    // ot is passed by ref, so ConvertParameterDistribution may replace it; the
                    // later cast to independent_mesh_sphregion works on whatever value it leaves.
                    parameter_distribution = ConvertParameterDistribution(ref ot);
                    if (parameter_distribution == parameter_distribution_independent_mesh.SPHREGION)
                    {
                        // tmp stays true only while the model is suitable, and each later check
                        // short-circuits once it turns false. Any line that carries independent
                        // integrated lines or nodes rules the method out.
                        bool tmp = true;
                        tmp = tmp && !vd.lines.line.Any(x => (x.integrated_lines_independent?.Count > 0 || x.integrated_nodes_independent?.Count > 0));
                        if(tmp)
                        {
                            foreach(Surface s in vd.surfaces.surface)
                            {
                                // Each surface's independent integrated lines, with duplicates
                                // removed, must all be boundary lines of its independent
                                // integrated surfaces. Example: integrated lines {5, 7} and one
                                // integrated surface bounded by {5, 7, 9} leave nothing, so the
                                // check passes; a surface bounded only by {5} leaves {7}, so it
                                // fails. The loop stops at the first failing surface.
                                List<int> li = s.geometry.integrated_lines_independent.ToHashSet().ToList();
                                if (li.Count > 0)
                                {
                                    foreach(int swt in s.geometry.integrated_surfaces_independent)
                                    {
                                        Surface surf = vd.GetSurfaceById(swt);
                                        li = li.Except(surf.geometry.lines.Select(l => l.id)).ToList();
                                    }
                                    if (li.Count > 0)
                                    {
                                        tmp = false;
                                        break;
                                    }
                                }
                            }
                        }
                        // A surface with independent integrated nodes, or a solid with any
                        // independent integrated entity, also rules the method out.
                        tmp = tmp && !vd.surfaces.surface.Any(x => x.geometry.integrated_nodes_independent?.Count > 0);
                        tmp = tmp && !vd.solids.solid.Any(x => (x.integrated_solids_independent?.Count > 0 || x.integrated_surfaces_independent?.Count > 0 || x.integrated_lines_independent?.Count > 0 || x.integrated_nodes_independent?.Count > 0));
                        if (tmp)
                        {
                            independent_mesh_sphregion ims = (independent_mesh_sphregion)ot;
                            // Each value is copied only when its Specified flag is set; otherwise
                            // the current sphregion_min_nodes or sphregion_radius is kept. The
                            // minimum passes through VelkaData.ConvertUint first.
                            if(ims.approx_region_minSpecified)
                            {
                                sphregion_min_nodes = VelkaData.ConvertUint(ims.approx_region_min);
                            }
                            if (ims.approx_region_radiusSpecified)
                            {
                                sphregion_radius = ims.approx_region_radius;
                            }
                        }
                        else
                        {
                            throw new Exception("Spherical approximation region method is not suitable for the current model.");
                        }
                    }
                }
            }
            /// <summary>
            /// PLATE, WALL_XY and MEMBRANE give 3, SHELL gives 6 and WARPING gives 7. WALL_XZ and
            /// WALL_XZ_PLANE_STRAIN are not listed and throw.
            /// </summary>
            public static int GetDOF(model_type model)
            {
                switch (model)
                {
                    case model_type.PLATE: return 3;
                    case model_type.WALL_XY: return 3;
                    case model_type.SHELL: return 6;
                    case model_type.WARPING: return 7;
                    case model_type.MEMBRANE: return 3;
                    default: throw new Exception("Unknown model type:\"" + model.GetType().ToString() + "\".");
                }
            }
            public int GetDOF()
            {
                return GetDOF(model);
            }
            /// <summary>
            /// Follows the same pattern as GetDOF, but here WALL_XZ_PLANE_STRAIN is accepted (3)
            /// and WALL_XZ is not.
            /// </summary>
            public static int GetDimension(model_type model)
            {
                switch(model)
                {
                    case model_type.PLATE: return 2;
                    case model_type.WALL_XY: return 2;
                    case model_type.SHELL: return 3;
                    case model_type.WARPING: return 3;
                    case model_type.MEMBRANE: return 3;
                    case model_type.WALL_XZ_PLANE_STRAIN: return 3;
                    default: throw new Exception("Unknown model type:\"" + model.GetType().ToString() + "\".");
                }
            }
            public int GetDimension()
            {
                return GetDimension(model);
            }

            /// <summary>
            /// Builds the code in two steps: a digit chosen from model, then a suffix chosen from
            /// model_real, which may differ from model. Example: model SHELL with model_real
            /// WALL_XZ_PLANE_STRAIN gives "3, PLANE_STRAIN", and model WALL_XY with model_real
            /// WALL_XY gives "2, PLANE_STRESS". Either switch throws on a value it does not list.
            /// </summary>
            public string NumModel()
            {
                string m = "";
                switch (model)
                {
                    case model_type.PLATE:
                        m = "1";
                        break;
                    case model_type.WALL_XY:
                        m = "2";
                        break;
                    case model_type.WALL_XZ:
                        m = "3";
                        break;
                    case model_type.WALL_XZ_PLANE_STRAIN:
                        m = "3";
                        break;
                    case model_type.SHELL:
                        m = "3";
                        break;
                    case model_type.WARPING:
                        m = "4";
                        break;
                    case model_type.MEMBRANE:
                        m = "5";
                        break;
                    default:
                        throw new Exception("Unknown model!");
                }
                switch (model_real)
                {
                    
                    case model_type.WALL_XZ:
                    case model_type.WALL_XY:
                        m += ", PLANE_STRESS";
                        break;
                    case model_type.WALL_XZ_PLANE_STRAIN:
                        m += ", PLANE_STRAIN";
                        break;
                    case model_type.PLATE:
                    case model_type.SHELL:
                    case model_type.WARPING:
                    case model_type.MEMBRANE:
                        break;
                    default:
                        throw new Exception("Unknown model!");
                }
                return m;
            }

            /// <summary>
            /// Each mask has seven T/F flags. Wherever GetDOF is also defined, the number of T
            /// flags matches it: PLATE has three and SHELL has six, for example. The initial all-T
            /// value is never returned, because unlisted models throw.
            /// </summary>
            public static string GetNexxDofString(model_type m)
            {
                string str = "TTTTTTT";
                switch (m)
                {
                    case model_type.PLATE:
                        str = "FFTTTFF";
                        break;
                    case model_type.WALL_XY:
                        str = "TTFFFTF";
                        break;
                    case model_type.WALL_XZ:
                        str = "TFTFTFF";
                        break;
                    case model_type.WALL_XZ_PLANE_STRAIN:
                        str = "TFTFTFF";
                        break;
                    case model_type.SHELL:
                        str = "TTTTTTF";
                        break;
                    case model_type.WARPING:
                        str = "TTTTTTT";
                        break;
                    case model_type.MEMBRANE:
                        str = "TTTFFFF";
                        break;
                    default:
                        throw new Exception("Unknown model!");

                }
                return "GDOF = " + str;
            }
            /// <summary>
            /// SHELL maps to SOLID. Only five model values are named; the wall XZ variants throw.
            /// </summary>
            public string StrModel()
            {
                string str = "";
                switch (model)
                {
                    case model_type.PLATE:
                        str = "PLATE";
                        break;
                    case model_type.WALL_XY:
                        str = "WALL";
                        break;
                    case model_type.SHELL:
                        str = "SOLID";
                        break;
                    case model_type.WARPING:
                        str = "WARPING";
                        break;
                    case model_type.MEMBRANE:
                        str = "MEMBRANE";
                        break;
                    default:
                        throw new Exception("Unknown model!");
                }
                return str;
            }
            /// <summary>
            /// AxisZ and AxisLocalZ turn globalAxisDown and localAxisDown into DOWN when set and UP
            /// otherwise.
            /// </summary>
            public string AxisZ()
            {
                string m = "";
                if (this.globalAxisDown)
                {
                    m = "DOWN";
                }
                else
                {
                    m = "UP";
                }
                return m;
            }
            public string AxisLocalZ()
            {
                string m = "";
                if (this.localAxisDown)
                {
                    m = "DOWN";
                }
                else
                {
                    m = "UP";
                }
                return m;
            }
        }
    }
}
