/*
 * Keeps per-material lists of material maps and per-cross-section lists of component material
 * assignments, and returns an existing entry when an equal one is already stored instead of adding
 * a duplicate. Both methods read and change the dictionaries materialMap and
 * crossSectionCreepMatMap. PhysicalTypeKey pairs a cross-section object with a thermal temperature
 * result. PhysicalTypeKeyComparer lets that pair act as a dictionary key that matches by reference
 * identity.
 */
using System.Collections.Generic;
using System.Linq;
using GALVENO;

namespace AnalysisModelCreator;

#region material maps

public partial class StructuralAnalysisDispatch
{
    internal partial class MaterialsWrapper
    {
        /// <summary>
        /// Adds the new map for material.
        /// </summary>
        /// <param name="mat">The material.</param>
        /// <param name="ratio">Prestress steel ratio</param>
        /// <returns>Material assignment to element component.</returns>
        public PrestressSteelMaterial AddPrestressSteelMaterial(GALVENO.StructModel.Libraries.Material.IMaterial mat,
            double ratio)
        {
            IList<IMaterialMap> list;
            // A material seen for the first time gets a new list holding one new map, and that map
            // is returned at once.
            if (!materialMap.TryGetValue(mat, out list))
            {
                list = new List<IMaterialMap>();
                var map = new PrestressSteelMaterial(mat, ratio);
                list.Add(map);
                materialMap.Add(mat, list);

                return map;
            }

            // Only PrestressSteelMaterial entries are matched, and their ratios are compared
            // within 1e-6, so 0.5 and 0.5000004 share one map while 0.5 and 0.501 get separate
            // maps.
            var aMap = list.FirstOrDefault(item =>
                item is PrestressSteelMaterial tmp && tmp.Ratio.IsEqual(ratio, 1e-6));

            if (aMap == null)
            {
                aMap = new PrestressSteelMaterial(mat, ratio);
                list.Add(aMap);
            }

            // The cast cannot give null here, because aMap either passed the type pattern above or
            // was just created as PrestressSteelMaterial.
            return aMap as PrestressSteelMaterial;
        }

        /// <summary>
        /// Assigns the material to component.
        /// </summary>
        /// <param name="css">The crosssection.</param>
        /// <param name="inxComp">index of component from begin(included solids).</param>
        /// <param name="crMat">The material map.</param>
        public CrossSectionComponent AssignMatToComponent(GALVENO.StructModel.Libraries.CrossSection.ICrossSection css,
            int inxComp, IMaterialMap crMat)
        {
            IList<CrossSectionComponent> list;
            if (!crossSectionCreepMatMap.TryGetValue(css, out list))
            {
                list = new List<CrossSectionComponent>();
                crossSectionCreepMatMap.Add(css, list);
            }

            // The list keeps at most one entry per component index. An entry whose material is the
            // same reference is returned unchanged. Any other entry for that index is removed and
            // replaced by a new one.
            CrossSectionComponent map = list.FirstOrDefault(it => it.ComponentIndex == inxComp);

            if (map != null)
            {
                if (map.Material == crMat)
                    return map;

                list.Remove(map);
            }

            map = new CrossSectionComponent(inxComp, crMat);
            list.Add(map);

            return map;
        }
    }

    internal class PhysicalTypeKey
    {
        private object css;
        private GALVENO.Results.IThermalCrossSectionTemperature thCss;

        public PhysicalTypeKey(object css, GALVENO.Results.IThermalCrossSectionTemperature thCss)
        {
            this.css = css;
            this.thCss = thCss;
        }

        internal object Css
        {
            get { return css; }
        }

        internal GALVENO.Results.IThermalCrossSectionTemperature ThCss
        {
            get { return thCss; }
        }
    }

    internal class PhysicalTypeKeyComparer : IEqualityComparer<PhysicalTypeKey>
    {
        public bool Equals(PhysicalTypeKey x, PhysicalTypeKey y)
        {
            // Css is typed object and ThCss is an interface, so both == checks compare references,
            // not values.
            return x.Css == y.Css && x.ThCss == y.ThCss;
        }

        public int GetHashCode(PhysicalTypeKey obj)
        {
            // The hash uses only Css, which is consistent with Equals because equal keys share
            // Css. A null Css throws here.
            return obj.Css.GetHashCode();
        }
    }

    #endregion
}
