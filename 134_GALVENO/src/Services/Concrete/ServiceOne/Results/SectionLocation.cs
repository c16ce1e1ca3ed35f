/*
 * Names three horizontal placements: center, left and right.
 */
#region Using Directives


#endregion

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    public enum SectionLocation
    {
        /// <summary>
        /// Value zero, so an unset SectionLocation defaults to Center.
        /// </summary>
        Center,
        Left,
        Right
    }
}
