/*
 * Holds one point of a tendon source polygon: the surface its vertical distance is measured from,
 * plus vertical and horizontal distance values, defaulting to the top surface and zeros. Each
 * setter stores only a changed value, then calls Modify before raising the change notification.
 */
using GALVENO.DataModel;
using System;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{

  [BriviDexIgnoreClassAttribute]
  internal class TendonSourceGeometryPolygonPoint : PersistentBase, ICloneable, ITendonSourceGeometryPolygonPoint
  {
    private VerticalDistanceFrom verticalDistance;
    private double verticalDistanceValue;
    private double horizontalDistanceValue;

    public TendonSourceGeometryPolygonPoint()
    {
      verticalDistance = VerticalDistanceFrom.TopSurface;
      verticalDistanceValue = 0;
      horizontalDistanceValue = 0;
    }

    #region ICloneable Members

    public override object Clone()
    {
      // Using GetType keeps a subclass clone of its own type, and that type needs a parameterless
      // constructor.
      TendonSourceGeometryPolygonPoint c = Activator.CreateInstance(GetType()) as
        TendonSourceGeometryPolygonPoint;
      CopyTo(c);
      return c;
    }

    protected virtual void CopyTo(ITendonSourceGeometryPolygonPoint to)
    {
      // Copying through the setters makes the clone run Modify and notify for each value that
      // differs from its defaults: a VerticalDistanceValue of 2.5 fires once, and a value of 0 not
      // at all.
      to.VerticalDistance = this.VerticalDistance;
      to.VerticalDistanceValue = this.VerticalDistanceValue;
      to.HorizontalDistanceValue = this.HorizontalDistanceValue;
    }

    #endregion

    #region ITendonSourceGeometryPolygonPoint Members

    public VerticalDistanceFrom VerticalDistance
    {
      get { return verticalDistance; }
      set
      {
        if (verticalDistance != value)
        {
          verticalDistance = value;
          Modify();
          OnPropertyChanged(nameof(VerticalDistance));
        }
      }
    }

    public double VerticalDistanceValue
    {
      get { return verticalDistanceValue; }
      set
      {
        if (verticalDistanceValue != value)
        {
          verticalDistanceValue = value;
          Modify();
          OnPropertyChanged(nameof(VerticalDistanceValue));
        }
      }
    }

    public double HorizontalDistanceValue
    {
      get { return horizontalDistanceValue; }
      set
      {
        if (horizontalDistanceValue != value)
        {
          horizontalDistanceValue = value;
          Modify();
          OnPropertyChanged(nameof(HorizontalDistanceValue));
        }
      }
    }

    #endregion
  }
}
