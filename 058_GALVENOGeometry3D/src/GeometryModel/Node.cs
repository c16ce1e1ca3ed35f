using System;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.ComponentModel;

using GALVENO.DataModel;
using PropertyChangedEventManager = GALVENO.DataModel.PropertyChangedEventManager;

namespace GALVENO.Geometry3D.GeometryModel {
  /// <summary>
  /// Class <c>Node</c> describes a joint connecting plates and bars. It is identified by its coordinates in 3D.
  /// </summary>
  public class Node : ElementBase, IGeometryElementBase, INode {

    /// <summary>
    /// Base point whose change notifications drive NotifyAllChanges through ReceiveWeakEventTo.
    /// </summary>
    private IPoint3D basePoint;
 
    public Node() {
      this.basePoint = new Point3D();
      SubscribeGeometryEvents();
    }

    /// <summary>
    /// Stores the given point by reference, so changes made through the caller's instance reach
    /// this node.
    /// </summary>
    public Node(IPoint3D point3D) {
      this.basePoint = point3D;
      SubscribeGeometryEvents();
    }

    // copy constructor
    public Node(Node node)
      : base() {
      // Copies the point, so moving the copy never moves the source node.
      this.basePoint = new Point3D(node.basePoint);
      SubscribeGeometryEvents();
    }

    /// <summary>
    /// Gets or sets the base point of the node.
    /// </summary>
    public IPoint3D BasePoint {
      get { return this.basePoint; }
      set {
        // Reference comparison; assigning the same instance again neither resubscribes nor calls
        // Modify.
        if (this.basePoint != value) {
          // Unsubscribing from the old point before replacing it keeps it from raising changes on
          // this node.
          this.UnsubscribeGeometryEvents();
          this.basePoint = value;
          SubscribeGeometryEvents();
          this.Modify();
        }
      }
    }

    /// <summary>
    /// Gets or sets the geometric representation of the node.
    /// </summary>
    public ElementBase Geometry {
      // Returns null when the point does not derive from ElementBase.
      get { return this.basePoint as ElementBase; }
      set {
        if (this.basePoint != value) {
          this.UnsubscribeGeometryEvents();
          // A value that is not an IPoint3D leaves the base point null.
          this.basePoint = value as IPoint3D;
          this.SubscribeGeometryEvents();
          this.Modify();
        }
      }
    }
    public override void RegisterEvents() {
      SubscribeGeometryEvents();
    }
    public override void UnRegisterEvents() {
    }

    #region public methods

    public override string ToString() {
      return "N" + Id.ToString();
    }

    /// <summary>
    /// Subscriptions are not persisted, so they are restored after loading.
    /// </summary>
    public override void OnLoad() {
      base.OnLoad();
      SubscribeGeometryEvents();
    }

    private void SubscribeGeometryEvents() {
    }
    private void UnsubscribeGeometryEvents() {
    }
    private void OnGeometryChanged(object sender) {
      this.NotifyAllChanges();
    }
    /// <summary>
    /// The base handler runs first; only PropertyChangedEventManager events are reported as
    /// handled.
    /// </summary>
    protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e) {
      base.ReceiveWeakEventTo(managerType, sender, e);
      if (managerType == typeof(PropertyChangedEventManager)) {
        this.OnGeometryChanged(sender);
        return true;
      }
      return false;
    }
    #endregion
  }

  /// <summary>
  /// Class <c>NodeOnLine</c> describes support node located on surface or a line. Such a support node cannot be moved in Studio
  /// and its position is defined by a distance and an angle from a beam or a base of a column.
  /// </summary>
  public class NodeOnLine : ElementBase, IGeometryElementBase, INodeOnLine {

    /// <summary>
    /// Location given by a distance and angle along a line, not by free coordinates.
    /// </summary>
    private IPointOnLine basePointOnLine;

    public NodeOnLine() {
      this.basePointOnLine = new PointOnLine();
      this.SubscribeGeometryEvents();
    }

    /// <summary>
    /// Keeps the caller's instance by reference, not a copy.
    /// </summary>
    public NodeOnLine(IPointOnLine pointOnLine) {
      this.basePointOnLine = pointOnLine;
      this.SubscribeGeometryEvents();

    }

    // copy constructor
    public NodeOnLine(NodeOnLine nodeOnLine)
      : base() {
      // Copies the point on line so the new node is independent of the source.
      this.basePointOnLine = new PointOnLine(nodeOnLine.basePointOnLine);
      this.SubscribeGeometryEvents();
    }

    /// <summary>
    /// Gets or sets the geometric representation of the node.
    /// </summary>
    public IPointOnLine BasePointOnLine {
      get { return this.basePointOnLine; }
      set {
        // Reference comparison; the same instance again triggers no Modify.
        if (this.basePointOnLine != value) {
          this.UnsubscribeGeometryEvents();
          this.basePointOnLine = value;
          this.SubscribeGeometryEvents();
          this.Modify();
        }
      }
    }

    /// <summary>
    /// Gets or sets the geometric representation of the node.
    /// </summary>
    public ElementBase Geometry {
      get { return this.basePointOnLine as ElementBase; }
      set {
        if (this.basePointOnLine != value) {
          this.UnsubscribeGeometryEvents();
          // A value that is not an IPointOnLine leaves the field null.
          this.basePointOnLine = value as IPointOnLine;
          this.SubscribeGeometryEvents();
          this.Modify();
        }
      }
    }

    public override void RegisterEvents() {
      SubscribeGeometryEvents();
    }
    public override void UnRegisterEvents() {
    }

    public override string ToString() {
      return "NL" + Id.ToString();
    }

    /// <summary>
    /// Subscriptions are restored after loading because they are not persisted.
    /// </summary>
    public override void OnLoad() {
      base.OnLoad();
      SubscribeGeometryEvents();
    }

    private void SubscribeGeometryEvents() {
    }
    private void UnsubscribeGeometryEvents() {
    }
    private void OnGeometryChanged(object sender) {
      this.NotifyAllChanges();
    }
    /// <summary>
    /// Only PropertyChangedEventManager events count as handled; any other type returns false after
    /// the base handler.
    /// </summary>
    protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e) {
      base.ReceiveWeakEventTo(managerType, sender, e);
      if (managerType == typeof(PropertyChangedEventManager)) {
        this.OnGeometryChanged(sender);
        return true;
      }
      return false;
    }
  }

  /// <summary>
  /// Class <c>NodeOnRegion</c> describes support node located on surface or a line. Such a support node cannot be moved in Studio
  /// and its position is defined by two orthogonal dimensions.
  /// </summary>
  public class NodeOnRegion : ElementBase, IGeometryElementBase, INodeOnRegion {

    /// <summary>
    /// Location given by two orthogonal dimensions on a region.
    /// </summary>
    private IPointOnRegion basePointOnRegion;

    public NodeOnRegion() {
      this.basePointOnRegion = new PointOnRegion();
      this.SubscribeGeometryEvents();
    }

    public NodeOnRegion(IPointOnRegion pointOnRegion) {
      this.basePointOnRegion = pointOnRegion;
      this.SubscribeGeometryEvents();
    }

    /// <summary>
    /// Gets or sets the geometric representation of the node.
    /// </summary>
    public IPointOnRegion BasePointOnRegion {
      get { return this.basePointOnRegion; }
      set {
        if (this.basePointOnRegion != value) {
          this.UnsubscribeGeometryEvents();
          this.basePointOnRegion = value;
          this.SubscribeGeometryEvents();
          this.Modify();
        }
      }
    }

    /// <summary>
    /// Gets or sets the geometric representation of the node.
    /// </summary>
    public ElementBase Geometry {
      // Reads through the property, giving the same result as reading the field.
      get { return this.BasePointOnRegion as ElementBase; }
      set {
        if (this.basePointOnRegion != value) {
          this.UnsubscribeGeometryEvents();
          // Assigns through BasePointOnRegion, whose own setter already unsubscribes, resubscribes
          // and calls Modify, so on this path those steps run twice.
          this.BasePointOnRegion = value as IPointOnRegion;
          this.SubscribeGeometryEvents();
          this.Modify();
        }
      }
    }

    public override void RegisterEvents() {
      SubscribeGeometryEvents();
    }
    public override void UnRegisterEvents() {
    }
    /// <summary>
    /// Unlike Node and NodeOnLine, this class does not override OnLoad, so nothing resubscribes
    /// after loading.
    /// </summary>
    public override string ToString() {
      return "NR" + this.Id.ToString();
    }
    private void SubscribeGeometryEvents() {
    }
    private void UnsubscribeGeometryEvents() {
    }
    private void OnGeometryChanged(object sender) {
      this.NotifyAllChanges();
    }
    /// <summary>
    /// Only PropertyChangedEventManager events are reported as handled.
    /// </summary>
    protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e) {
      base.ReceiveWeakEventTo(managerType, sender, e);
      if (managerType == typeof(PropertyChangedEventManager)) {
        this.OnGeometryChanged(sender);
        return true;
      }
      return false;
    }
  }
}
