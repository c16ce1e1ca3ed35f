namespace GALVENO.Services.Concrete.SectionModel
{
    using GALVENO.Analysis;
    using GALVENO.Geometry2D;
    using CI.Math;
    using GALVENO.Services.Concrete.ServicePoint.Results;
    using GALVENO.Services.Setup;
    using GALVENO.StructModel;
    using GALVENO.StructModel.Libraries.CrossSection;
    using GALVENO.StructModel.Libraries.Material;

    /// <summary>
    /// Allow to access the derived component of cross-section.
    /// </summary>
    public interface ISectCompModel : System.ICloneable
    {
        /// <summary>
        /// Gets the geometrical model underlying in the ISectCompModel
        /// </summary>
        IGeomSectCompModel GeometricalBaseComponent { get; }

        /// <summary>
        /// Gets the material diagram of ISectCompModel
        /// </summary>
        IStressStrainDiagram StressStrainDiagram { get; }

        /// <summary>
        /// Gets the attribute of ISectCompModel
        /// </summary>
        CssCompModelAttribute Attribute { get; }

        /// <summary>
        /// Gets the calculation character of ISectCompModel
        /// </summary>
        ISectModelCalcChar Chars { get; }

        /// <summary>
        /// Gets the ID of ISectCompModel
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Gets the time of ISectCompModel
        /// </summary>
        double Time { get; }

        /// <summary>
        /// Gets the model state of ISectCompModel
        /// </summary>
        int? Phase { get; }


        /// <summary>
        /// Gets the point index
        /// </summary>
        int Index { get; }

        /// <summary>
        /// Gets the parent component
        /// </summary>
        object ParentComponent { get; }

        /// <summary>
        /// It check if the components has an attribute
        /// </summary>
        /// <param name="mask">The mask of attribute</param>
        /// <returns>True if the attribute is present</returns>
        bool IsAttributedBy(int mask);

        /// <summary>
        /// Return Es or Ef depending on the ISectCompModel type
        /// </summary>
        /// <param name="modulusType">Type of modulus</param>
        /// <param name="strain">Strain value for the concrete. It is neglected for the reinforcement</param>
        /// <returns>Modulus of elasticity</returns>
        double GetModulus(EModulusType modulusType, double strain = 0);

        /// <summary>
        /// Gets the calculation character of ISectCompModel according to the loading.
        /// </summary>
        /// <param name="loading">The loading of the cross-section.</param>
        /// <param name="plane">The plane of the characteristics.</param>
        /// <param name="modulusType">The type of calculation modulus.</param>
        /// <param name="withInitials">Whether to add the initial characteristics.</param>
        /// <returns>The calculation character of ISectCompModel.</returns>
        ISectModelCalcChar CharsAccLoading(ComponentLoading loading, GALVENO.Common.PlaneDeformation plane, EModulusType modulusType, bool withInitials);
    }

    /// <summary>
    /// Allows access the RC wall.
    /// </summary>
    public interface ITransBarCompModel : ISectCompModel, System.ICloneable
    {
        /// <summary>
        /// Gets or sets the geometry of RC wall.
        /// </summary>
        IPolyLine2D Geometry { get; set; }

        /// <summary>
        /// Gets or sets the owner of RC wall
        /// </summary>
        ISectCompModel Owner { get; set; }

        /// <summary>
        /// Gets or sets the diameter of RC wall.
        /// </summary>
        double Diameter { get; set; }

        /// <summary>
        /// Gets the area of RC wall.
        /// </summary>
        double As { get; }

        /// <summary>
        /// Gets or sets the distance of RC wall.
        /// </summary>
        double Distance { get; set; }
    }

    /// <summary>
    /// Allows access the tendon.
    /// </summary>
    public interface ITendonComponent : IBarComponent, ISectCompModel, System.ICloneable
    {
        /// <summary>
        /// Gets the owner of duct.
        /// </summary>
        ISectCompModel DuctOwner { get; }

        /// <summary>
        /// Gets the inclination of the tendon
        /// </summary>
        double InclinationXY { get; }

        /// <summary>
        /// Gets the inclination of the tendon
        /// </summary>
        double InclinationXZ { get; }

        /// <summary>
        /// Gets the attribute of the tendon
        /// </summary>
        CssTendonModelAttribute TendonAttribute { get; }
    }

    /// <summary>
    /// Allows access the stirrup.
    /// </summary>
    public interface IStirrupCompModel : ISectCompModel, System.ICloneable
    {
        /// <summary>
        /// Gets the geometry of stirrup.
        /// </summary>
        IPolyLine2D Geometry { get; }

        /// <summary>
        /// Gets the owner of stirrup.
        /// </summary>
        ISectCompModel Owner { get; }

        /// <summary>
        /// Gets the diameter of stirrup.
        /// </summary>
        double Diameter { get; }

        /// <summary>
        /// Gets the reinforcement area of stirrup.
        /// </summary>
        double As { get; }

        /// <summary>
        /// Gets the ACI 318 coefficient of stirrup.
        /// </summary>
        double AreaCoeff { get; }

        /// <summary>
        /// Gets whether the stirrup will be checked by generex check.
        /// </summary>
        bool ShearCheck { get; }

        /// <summary>
        /// Gets whether the stirrup will be checked by generex torsion check.
        /// </summary>
        bool TorsionCheck { get; }

        /// <summary>
        /// Gets the distance of stirrup.
        /// </summary>
        double Distance { get; }

        /// <summary>
        /// Gets the inner diameter of mandrel.
        /// </summary>
        double InnerDiameterOfMandrel { get; }
    }

    /// <summary>
    /// Represents type of components for chart result manipulation.
    /// </summary>
    public enum TypeOfAnchorageZoneData
    {
        /// <summary>
        /// None.
        /// </summary>
        eNone = 0,
        /// <summary>
        /// Length of transmission length stirrup model 1
        /// </summary>
        eLpt1,
        /// <summary>
        /// Length of transmission length stirrup model 2
        /// </summary>
        eLpt2,
        /// <summary>
        /// Length of transmission length of tendon
        /// </summary>
        eLbpd
    }
}
