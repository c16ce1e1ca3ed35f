using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Represents a parent structural element for UA design members that are spans, 
    /// such as <see cref="GALVENO.StructModel.Structure.IElement1D"/> instances.
    /// </summary>
    public interface ISpanRebarParentElementDesignMember
    {
        /// <summary>
        /// Span representation of the design member.
        /// </summary>
         ISpan Span { get; set; }
    }
}
