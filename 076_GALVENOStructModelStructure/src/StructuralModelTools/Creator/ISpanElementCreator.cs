using System.Collections.Generic;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Structure.Prestress.Tools;

namespace StructuralModelTools.Creator
{
    /// <summary>
    /// Creator of span elements
    /// </summary>
    public interface ISpanElementCreator
    {
        /// <summary>
        /// Get span elements of member
        /// </summary>
        /// <param name="member">the member</param>
        /// <param name="mergeMemberElements">if true then the found member elements belonging to the same member will be merged according to support types</param>
        IList<ISpanElement> GetElements(IMember1D member, bool mergeMemberElements = true);
    }
}
