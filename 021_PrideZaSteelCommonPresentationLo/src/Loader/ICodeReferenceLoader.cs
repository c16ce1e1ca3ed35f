using System.Collections.Generic;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader
{
    /// <summary>
    /// The rows of the three code reference tables (concrete, steel, common).
    /// </summary>
    public interface ICodeReferenceLoader
    {
        IEnumerable<CodeReferenceConcrete> CodeReferencesConcrete { get; }

        IEnumerable<CodeReferenceSteel> CodeReferencesSteel { get; }

        IEnumerable<CodeReferenceCommon> CodeReferencesCommon { get; }
    }
}
