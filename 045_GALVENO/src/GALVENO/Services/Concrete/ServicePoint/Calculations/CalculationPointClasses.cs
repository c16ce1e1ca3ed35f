namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
  using System.Diagnostics;
  using System.Windows;

  using GALVENO.Common;

  /// <summary>
  /// Defines point in plane, storing the strain in the point
  /// </summary>
  public class PlanePoint
  {
    /// <summary>
    /// Strain in the point of plane
    /// </summary>
    public double strain;

    /// <summary>
    /// Coordinates of point
    /// </summary>
    public Point? Position;

    /// <summary>
    /// Initializes a new instance of the <see cref="PlanePoint"/> class
    /// </summary>
    /// <param name="position">Coordinates of point.</param>
    /// <param name="strain">Strain in the point of plane.</param>
    public PlanePoint(Point? position, double strain)
    {
      // Position is nullable and is stored as given, so a point may carry a strain while having no
      // coordinates; readers must check HasValue before using it.
      this.Position = position;
      // The strain is stored unchanged, with no check on sign or range, so tension and compression
      // follow whatever sign convention the caller uses.
      this.strain = strain;
    }
  }

  /// <summary>
  /// This class extends <see cref="PlaneDeformation"/> about point's eigenvalues.
  /// PlaneDeformation describes 2D strain state of a particular point eg. in a reinforcement grit.
  /// As this 2D strain state is a tensor, the Eigenvalues are determined easily in ci.math library.
  /// </summary>
  [DebuggerDisplay("Eps1={Eps1}, Eps2={Eps2}, EpsX={EpsX}, EpsY={EpsY}, EpsZ={EpsZ}")]
  public class PlaneDeformationExtended : PlaneDeformation
  {
    /// <summary>
    /// the lower eigenvalue. Eps value can have minus value and it is tensile value
    /// </summary>
    /// <remarks>
    /// inheritance in xml serialization problem - wrong order of element in the serialized result
    /// http://msdn.microsoft.com/en-us/vstudio/bb427291.aspx
    /// http://wiki.tripwiresolutions.com/wiki/How_Determine_XML_Element_Sequence_when_a_Class_Inherits_from_another_Class
    /// http://goo.gl/FhMJD6
    /// XmlObjectSerializer serialization engine respects base class members first,
    /// followed by derived class members.
    /// It sorts the base class members first but does not sort the base class members when
    /// combining them with the derived class members.
    /// </remarks>
    private double eigen1;

    /// <summary>
    /// the higher eigenvalue. Eps value can have minus value and it is tensile value
    /// </summary>
    /// <remarks>
    /// inheritance in xml serialization problem - wrong order of element in the serialized result
    /// http://msdn.microsoft.com/en-us/vstudio/bb427291.aspx
    /// http://wiki.tripwiresolutions.com/wiki/How_Determine_XML_Element_Sequence_when_a_Class_Inherits_from_another_Class
    /// http://goo.gl/FhMJD6
    /// XmlObjectSerializer serialization engine respects base class members first,
    /// followed by derived class members.
    /// It sorts the base class members first but does not sort the base class members when
    /// combining them with the derived class members.
    /// </remarks>
    private double eigen2;

    /// <summary>
    /// Initializes a new instance of the <see cref="PlaneDeformationExtended"/> class.
    /// </summary>
    public PlaneDeformationExtended()
    {
    }

    /// <summary>
    /// Gets or sets the lower eigenvalue
    /// </summary>
    public double Eps1
    {
      // The getter and setter only pass the value through: nothing keeps Eps1 at or below Eps2, so
      // callers that assign both must keep that order themselves.
      get
      {
        return this.eigen1;
      }

      set
      {
        this.eigen1 = value;
      }
    }

    /// <summary>
    /// Gets or sets the higher eigenvalue
    /// </summary>
    public double Eps2
    {
      // Eps2 is stored independently of the tensor components held by the base class; nothing here
      // recomputes it when EpsX, EpsY or EpsZ change, so it can become stale after those are
      // edited.
      get
      {
        return this.eigen2;
      }

      set
      {
        this.eigen2 = value;
      }
    }
  }
}
