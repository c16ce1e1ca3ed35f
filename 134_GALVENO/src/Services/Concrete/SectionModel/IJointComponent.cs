namespace GALVENO.Services.Concrete.SectionModel
{
    using System.Collections.Generic;

    using GALVENO.Analysis;
    using GALVENO.Geometry2D;
    using GALVENO.StructModel.Libraries.CrossSection;

    /// <summary>
    /// Represents interface of joint components in cross-section.
    /// </summary>
    public interface IJointComponent : ISectCompModel
    {
        /// <summary>
        /// Gets the joint type.
        /// </summary>
        CssJointType Type { get; }

        /// <summary>
        /// Gets the joint geometry.
        /// </summary>
        IList<IPolygon2D> Geometry { get; }

        /// <summary>
        /// Gets the weight of component is included in self-weight of cross-section.
        /// </summary>
        bool OwnWeight { get; }

        ///<summary>
        ///Gets the list of lower components, which this component is lying on to.
        ///</summary>
        IList<ISectCompModel> LowerComponents { get; }

        ///<summary>
        ///Gets the list of upper components, which lay on this component.
        ///</summary>
        IList<ISectCompModel> UpperComponents { get; }

        /// <summary>
        /// Gets the length in mm.
        /// </summary>
        double Length { get;}
    }
}
