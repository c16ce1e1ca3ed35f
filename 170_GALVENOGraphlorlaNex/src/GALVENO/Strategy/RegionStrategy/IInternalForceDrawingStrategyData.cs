using GALVENO.GraphlorlaNex;

namespace GALVENO.Strategy.RegionStrategy
{
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Data;

  using GALVENO.Geometry3D;
  using GALVENO.Results;

  using Vector3D = System.Windows.Media.Media3D.Vector3D;
  
  /// <summary>
  /// Orientation of the values(in local Y and Z axis of the cross-section) for both N, Vz, My diagrams
  /// </summary>
  public enum DiagramOrientation
  {
    /// <summary>
    /// Diagram values are plotted along the local Y axis of the cross-section.
    /// </summary>
    LCSYAxis,
    /// <summary>
    /// Same axis as LCSYAxis with the plotting direction reversed.
    /// </summary>
    LCSYAxisInverted,
    /// <summary>
    /// Diagram values are plotted along the local Z axis of the cross-section.
    /// </summary>
    LCSZAxis,
    /// <summary>
    /// Same axis as LCSZAxis with the plotting direction reversed.
    /// </summary>
    LCSZAxisInverted,
  };

  /// <summary>
  /// Set of different forces of the eurocode 3.
  /// </summary>
  public enum ForceToDraw
  {
    /// <summary>
    /// Axial force. The N, Vz and My members each select a matching set of AddForce,
    /// DiagramOriention, ForceList and OffsetForce members.
    /// </summary>
    N,
    /// <summary>
    /// Shear force Vz, drawn from ForceListVz using VzDiagramOriention and OffsetForceVz.
    /// </summary>
    Vz,
    /// <summary>
    /// Bending moment My. MomentConverter is the converter offered for moment values, while
    /// ForceConverter is offered for force values.
    /// </summary>
    My,
  };

  /// <summary>
  /// Interface specifying the <see cref="IDrawStrategy3D"/>.
  /// </summary>
  public interface IInternalForceDrawStrategy3DData : GALVENO.GraphlorlaNex.IDrawStrategyData
  {
    /// <summary>
    /// Gets a value indicating whether or not should be diagram values attached to diagram.
    /// </summary>
    bool AddDescription { get; }

    /// <summary>
    /// Gets the array of values that represents the extremes
    /// </summary>
    double[] GlobalExtremes { get; }

    /// <summary>
    /// Gets the unit converter for the moment values based on the main units.
    /// </summary>
    IValueConverter MomentConverter { get; }

    /// <summary>
    /// Gets the unit converter for the force values based on the main units.
    /// </summary>
    IValueConverter ForceConverter { get; }

    /// <summary>
    /// Gets the moment values representation
    /// </summary>
    LabelType DiagramLabels { get;}

    /// <summary>
    /// Gets the annotations vertical placement 0-- relative to central axis on 1---relative to the drawn shape(direction depends on color, positive or negative)
    /// </summary>
    double LabelPosition { get;}

    /// <summary>
    /// Gets the placement of the diagrams in order that they dont collide with beam. (if 0, diagram base points are placed directly on object axis)
    /// </summary>
    double BaseSize { get; }

    /// <summary>
    /// Gets the maximum size of the amplitude of the diagram
    /// </summary>
    double MaxAmplitude { get; }

    /// <summary>
    /// Gets the scale of the values in all three axis
    /// </summary>
    double ScaleXYZ { get;  }

    /// <summary>
    /// Gets the orientation of the diagram
    /// </summary>
    Vector3D Orientation { get; }

    /// <summary>
    /// Gets PointList.
    /// </summary>
    IList<IPoint3D> PointList { get; }

    /// <summary>
    /// Gets a value indicating whether or not should be the N force drawed.
    /// </summary>
    bool AddForceN { get; }

    /// <summary>
    /// Specifies if the diagram is either in L Y or Z axis orientation for N Diagram
    /// </summary>
    DiagramOrientation NDiagramOriention { get; }

    // gets the list of the n forces
    IList<double> ForceListN { get; }
    /// <summary>
    /// Offset applied to the N diagram, separate from the Vz and My offsets so that several
    /// diagrams drawn at once can be shifted apart.
    /// </summary>
    IPoint3D OffsetForceN { get; }
    /// <summary>
    /// Gets a value indicating whether or not should be the Vz force drawed.
    /// </summary>
    bool AddForceVz { get; }
    /// <summary>
    /// Specifies if the diagram is either in L Y or Z axis orientation for Vz Diagram
    /// </summary>
    DiagramOrientation VzDiagramOriention { get; }

    // gets the list of the Vz forces
    IList<double> ForceListVz { get; }
    /// <summary>
    /// Offset applied to the Vz diagram, paired with ForceListVz.
    /// </summary>
    IPoint3D OffsetForceVz { get; }

    /// <summary>
    /// Gets a value indicating whether or not should be the My force drawed.
    /// </summary>
    bool AddForceMy { get; }
    /// <summary>
    /// Specifies if the diagram is either in L Y or Z axis orientation for My Diagram
    /// </summary>
    DiagramOrientation MyDiagramOriention { get; }

    // gets the list of the My forces
    IList<double> ForceListMy { get; }
    /// <summary>
    /// Offset applied to the My diagram, paired with ForceListMy.
    /// </summary>
    IPoint3D OffsetForceMy { get; }

    /// <summary>
    /// Gets the color corresponding with input force and sign.
    /// </summary>
    System.Windows.Media.Color GetColor(ForceToDraw force, int sign);

    /// <summary>
    /// The method searches for the force specified and takes the gloabal extreme values. BothEnds must be the same!
    /// </summary>
    /// <param name="force">
    /// Specifies the force to draw [N, Vz, My]
    /// </param>
    /// <param name="maxValue">
    /// If true pick
    /// </param>
    /// <returns>
    /// Return true if the force is to be drawn as restult of the current index in the internal count of time added local extreems.
    /// <warning> Always call ReportAdded after Adding </warning>
    /// </returns>
    bool AddGlobalExtreme(ForceToDraw force, bool maxValue);

    /// <summary>
    /// Called by the class when the value is obtained and drawn into global extremes for the defined force.
    /// </summary>
    void ReportGlobalExtremeAdded(ForceToDraw force, bool maxValue);
  }
}
