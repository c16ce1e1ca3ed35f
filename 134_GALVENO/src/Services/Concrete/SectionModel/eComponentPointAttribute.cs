namespace GALVENO.Services.Concrete.SectionModel
{
    /// <summary>
    /// Gets the attribut of component point.
    /// </summary>
    public enum eComponentPointAttribute
    {
        /// <summary>
        /// Gets the outline component point.
        /// </summary>
        eOutlineComponentPoint,

        /// <summary>
        /// Gets the inner component point.
        /// </summary>
        eInnerComponentPoint
    }
}
