#region Using

using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Geometry2D;

#endregion

namespace GALVENO.Concrete.Results
{
    /// <summary>
    /// Component which is bar
    /// </summary>
    public interface IResultBarComponent : IResultComponentBase
    {
        /// <summary>
        /// Bar which belongs to this result - result in this component
        /// </summary>
        IResultCheckPoint Bar
        {
            // The bar result point is get-only.
            get;
        }

        /// <summary>
        /// Concrete cover of rebar
        /// </summary>
        double Cover
        {
            // The cover is read-only here.
            get;
        }

        /// <summary>
        /// Origin edge of rebar result
        /// </summary>
        IEdge Edge
        {
            // This is the edge the rebar result originates from. It is read-only.
            get;
        }

        /// <summary>
        /// Special mark which serve only for visulisation. You cann't use it as a condition in code.
        /// </summary>
        MarkBarComponent SpecialMark { get; set; }
    }

    /// <summary>
    /// Special notation as a help - service only for wisulisation 
    /// </summary>
    public enum MarkBarComponent
    {
        /// <summary>
        /// None is the first member, so it has value zero and is what an unset SpecialMark holds.
        /// </summary>
        None,
        ZoneCrackWidth
    }
}
