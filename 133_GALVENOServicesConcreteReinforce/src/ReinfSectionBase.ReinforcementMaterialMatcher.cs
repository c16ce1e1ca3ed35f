/*
 * Tests whether a given material is the one assigned to a transverse bar, by comparing material
 * ids.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Services.ServiceContracts;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public abstract partial class ReinfSectionBase : ElementWithAttributes, IReinforcedSection, IReinforcedSectionCom, IReinforcedSectionObserver
    {
        internal sealed class ReinforcementMaterialMatcher
        {
            /// <summary>
            /// Must be set before either match method is called; a null bar is tolerated.
            /// </summary>
            public ITransverseBar tranvReinf;

            internal bool MatchesMaterial(IMaterial m)
            {
                // If the bar or its material is null, the comparison uses the Id type's default
                // value, so a material whose Id equals that default still matches.
                return m.Id == (tranvReinf?.Material?.Id).GetValueOrDefault();
            }

            /// <summary>
            /// Performs exactly the same comparison as MatchesMaterial.
            /// </summary>
            internal bool MatchesTransverseBarMaterial(IMaterial m)
            {
                return m.Id == (tranvReinf?.Material?.Id).GetValueOrDefault();
            }
        }
    }
}
