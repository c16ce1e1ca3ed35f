using System;
using System.Resources;
using System.Security.Permissions;
using PrideZa.BasicTypes;


namespace GALVENO.Services.Concrete.SectionModel
{
    public static class CssCompModelAttributeHelper
    {
        public static bool IsSubset(CssCompModelAttribute part, CssCompModelAttribute entire)
        {
            // The OR leaves entire unchanged only if every bit of part is already in it. For
            // example, 0b0101 | 0b0111 gives 0b0111, so the result is true. A part of zero is
            // always a subset.
            return (part | entire) == entire;
        }

        public static bool IsSubset(CssCompModelAttribute part, int entire)
        {
            return ((int)part | entire) == entire;
        }

        public static CssCompModelAttribute AtributeAccordingToId(int id)
        {
            // The ranges overlap at their bounds and the first match wins. Id 10000 gives Concrete
            // and 20000 gives Tendon. Negative ids and ids above 30000 fall through to Stirrup.
            if (id >= 0 && id <= 10000)
                return CssCompModelAttribute.Concrete;

            if (id >= 10000 && id <= 20000)
                return CssCompModelAttribute.Tendon;

            // PolygonReinforcementBar is never returned, so this mapping cannot tell it apart from
            // ReinforcementBar.
            if (id >= 20000 && id <= 30000)
                return CssCompModelAttribute.ReinforcementBar;

            return CssCompModelAttribute.Stirrup;
        }

        /// <summary>
        /// Get base of id for the kind of component given by its attribute.
        /// <para>0 for Concrete</para>
        /// <para>10000 for Tendon</para>
        /// <para>20000 for Rebar</para>
        /// <para>30000 for Stirrup</para>
        /// </summary>
        /// <param name="cssCompModelAttribute">Attribute of component for which you get return result</param>
        /// <returns>
        /// Number of base for specific component.        
        /// Return -1 if base id is not set.
        /// </returns>
        public static int BaseComponenetIdAccrodingToCssCompModelAttribute(CssCompModelAttribute cssCompModelAttribute)
        {
            switch (cssCompModelAttribute)
            {
                case CssCompModelAttribute.Concrete:
                    return 0;
                case CssCompModelAttribute.Tendon:
                    return 10000;
                case CssCompModelAttribute.ReinforcementBar:
                // Both bar kinds share base 20000, so their ids come from one range.
                case CssCompModelAttribute.PolygonReinforcementBar:
                    return 20000;
                case CssCompModelAttribute.Stirrup:
                    return 30000;
                default:
                    // Kinds with no base return -1. Callers should test for that before adding an
                    // offset.
                    return -1;
            }
        }
    }
}
