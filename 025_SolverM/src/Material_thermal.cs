using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu thermal.
        /// </summary>
        [Serializable]
        public class Material_thermal : Material
        {
            /// <summary>
            /// Seznam materiálů - teplot.
            /// </summary>
            public List<(int, double)> materials_temp { get; private set; } = new List<(int, double)>();

            public Material_thermal() : base()
            {

            }
            /// <summary>
            /// Konstruktor materiálu isotropic/thermal.
            /// </summary>
            /// <param name="m">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            public Material_thermal(material_thermal m, int i)
                : base(m, i)
            {
                // Each entry pairs a referenced material index with a temperature.
                foreach (thermal_material_reference c in m.material)
                {
                    materials_temp.Add((VelkaData.ConvertUint(c.@ref), c.temperature));
                }
                // The list is sorted ascending by temperature. OrderBy is stable, so entries with
                // equal temperatures keep their input order.
                materials_temp = materials_temp.OrderBy(x => x.Item2).ToList();//seřadí materiály podle teploty
            }
            /// <summary>
            /// Thermal tables refer to other materials and do not scale. Any modification throws.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                throw new Exception("Thermal_material cannot be modified.");
            }
        }
    }
}
