/*
 * Turns parsed XML solid-load records into SolidLoad objects. CreateSolidLoad walks the input
 * array and sends each entry, by its runtime type, to one of two constructors. The plain-load
 * constructor resolves solid ids into a flat solid list and picks a load subtype by pattern match.
 * The form-finding constructor builds one solid list per solid set through CreateSolidSet.
 * DeleteSolids prunes those references later, and any unrecognised record type throws during
 * construction.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {
        #region Solid Load
        [Serializable]
        public class SolidLoad
        {
            public int id { private set; get; } = 0;
            /// <summary>
            /// Only the plain-load constructor fills this flat list, and only the form-finding
            /// constructor fills solid_list, so on any given instance one of the two stays empty.
            /// </summary>
            public List<Solid> solid { private set; get; } = new List<Solid>();
            public List<List<Solid>> solid_list { private set; get; } = new List<List<Solid>>();
            public SolidLoad_base load { private set; get; }

            /// <summary>
            /// Solids are resolved in the order the XML lists them, so solid[i] matches
            /// SL.solids[i], and a repeated id gives a repeated entry.
            /// </summary>
            public SolidLoad(ref SolverMi.XML.solid_load_base SL, ref VelkaData VD)
            {
                this.id = (int)SL.id;

                for (int i = 0; i < SL.solids.Count(); i++)
                { this.solid.Add(VD.solids.GetSolidById((int)SL.solids[i])); }

                // The case that matches decides the concrete load subtype. Only SolidLoad_Force
                // receives VD, because its uniform-force components take the model data.
                switch (SL)
                {
                    case SolverMi.XML.solid_force mf:
                        this.load = new SolidLoad_Force(mf, VD);
                        break;
                    case SolverMi.XML.solid_temperature mT:
                        this.load = new SolidLoad_Temperature(mT);
                        break;
                    case SolverMi.XML.solid_strain mE:
                        this.load = new SolidLoad_Strain(mE);
                        break;
                    case SolverMi.XML.solid_mass ma:
                        this.load = new SolidLoad_Mass(ma);
                        break;
                    case SolverMi.XML.solid_rotary_motion mo:
                        this.load = new SolidLoad_rotary_motion(mo);
                        break;
                    default:
                        // id has already been assigned above, so the message carries the numeric
                        // id of the record that was rejected.
                        throw new Exception("Unknown surface load ID:\"" + id + "\".");
                }
            }

            /// <summary>
            /// Each solid_set becomes its own inner list instead of being merged. For example, sets
            /// {1,2} and {3} give solid_list [[1,2],[3]], while the flat solid list stays empty.
            /// </summary>
            public SolidLoad(ref SolverMi.XML.solid_load_ff_base ml, ref VelkaData VD)
            {
                this.id = (int)ml.id;

                for (int i = 0; i < ml.solid_set.Count(); i++)
                {
                    this.solid_list.Add(CreateSolidSet(ml.solid_set[i].solids, ref VD));
                }

                switch (ml)
                {
                    case SolverMi.XML.solid_form_finding mF:
                        this.load = new SolidLoad_Formfinding(mF, ref VD);
                        break;
                    default:
                        throw new Exception("Unknown solid load ID:\"" + id + "\".");
                }
            }

            /// <summary>
            /// A null array gives an empty list. The first entry of an unrecognised type throws and
            /// aborts the whole call, so no partial list is returned.
            /// </summary>
            public static List<SolidLoad> CreateSolidLoad(SolverMi.XML.solid_load_base_all[] mls, ref VelkaData vd)
            {
                List<SolidLoad> loads = new List<SolidLoad>();
                if (mls != null)
                {
                    for (int i = 0; i < mls.Count(); i++)
                    {
                        switch (mls[i])
                        {
                            case SolverMi.XML.solid_load_base sL:
                                loads.Add(new SolidLoad(ref sL, ref vd));
                                break;
                            case SolverMi.XML.solid_load_ff_base sLF:
                                loads.Add(new SolidLoad(ref sLF, ref vd));
                                break;
                            default:
                                throw new Exception("Unknown solid load ID:\"" + mls[i].id + "\".");
                        }
                    }
                }
                return loads;
            }

            /// <summary>
            /// Keeps the input order and any duplicate ids, casting each uint id to int before the
            /// lookup.
            /// </summary>
            public static List<Solid> CreateSolidSet(uint[] solids, ref VelkaData VD)
            {
                List<Solid> solid = new List<Solid>();
                for (int i = 0; i < solids.Count(); i++)
                { solid.Add(VD.GetSolidById((int)solids[i])); }

                return solid;
            }

            /// <summary>
            /// Removes single solids from the flat list, but drops a whole set if any one of its
            /// members is deleted. For example, solid_list [[1,2],[3]] with solidIds [2] becomes
            /// [[3]].
            /// </summary>
            public void DeleteSolids(List<int> solidIds)
            {
                solid = solid.Where(x => !solidIds.Contains(x.id)).ToList();

                // Walking backwards keeps RemoveAt from shifting the indices that have not been
                // checked yet.
                for (int i = solid_list.Count - 1; i > -1; i--)
                {
                    // any solids in a solid list have a matching solidId, then delete this solid list
                    if (solid_list[i].Any(x => solidIds.Contains(x.id)))
                    {
                        solid_list.RemoveAt(i);
                    }
                }
            }

        }


        [Serializable]
        public class SolidLoad_base
        {
            public SolidLoad_base()
            {
            }
        }
        [Serializable]
        public class SolidLoad_Force : SolidLoad_base
        {
            public List<SolidLoad_Force_base> components { private set; get; } = new List<SolidLoad_Force_base>();

            /// <summary>
            /// Components are added with all uniform forces first and all buoyancy loads after,
            /// each group in input order. A null array simply adds nothing.
            /// </summary>
            public SolidLoad_Force(SolverMi.XML.solid_force mf, VelkaData vd)
            {
                if (mf.uniform_force != null)
                {
                    for (int i = 0; i < mf.uniform_force.Count(); i++)
                    {
                        components.Add(new SolidLoad_uniform_force(mf.uniform_force[i], vd));
                    }
                }
                if (mf.buoyancy_load != null)
                {
                    for (int i = 0; i < mf.buoyancy_load.Count(); i++)
                    {
                        components.Add(new SolidLoad_buoyancy(mf.buoyancy_load[i]));
                    }
                }
            }
        }
        #endregion


    }
}
