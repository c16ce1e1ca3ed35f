/*
 * Describes one drape point of a pretensioned tendon: a position, whether it is relative, the
 * direction it is measured from, and a two-dimensional offset. Setters compare with tolerances,
 * then call Modify and raise a change notification. The owning drape collection is linked through
 * a weak reference.
 */
using System;
using System.Windows;

namespace GALVENO.StructModel.Structure
{

  internal class TendonSourceGeometryPretensionedDrape : GALVENO.DataModel.PersistentBase, ITendonSourceGeometryPretensionedDrape, ICloneable
  {
    /// <summary>
    /// Not serialized, so after deserialization the owner link is null until it is reassigned, and
    /// the getter then returns null.
    /// </summary>
    [NonSerialized]
    private WeakReference pretensionedDrapes;
    private double position;
    private bool relative;
    private DrapePositionDirection direction;
    private Vector offset;

    public TendonSourceGeometryPretensionedDrape()
    {
      pretensionedDrapes = null;
      position = 0;
      relative = false;
      direction = DrapePositionDirection.StartToEnd;
      offset = new Vector();
    }

    #region ITendonSourceGeometryPretensionedDrape members

    public double Position
    {
      get
      {
        return position;
      }

      set
      {
        // The tolerance follows Relative at the time of the call, 1e-10 when relative and 1e-5
        // otherwise, so setting Relative first decides which small differences to Position count
        // as changes.
        if (!GALVENO.Extension.IsEqual(position, value, Relative ? 1e-10 : 1e-5))
        {
          position = value;
          Modify();
          OnPropertyChanged("Position");
        }
      }
    }

    public bool Relative
    {
      get
      {
        return relative;
      }
      set
      {
        if (relative != value)
        {
          relative = value;
          Modify();
          OnPropertyChanged("Relative");
        }
      }
    }

    public DrapePositionDirection Direction
    {
      get
      {
        return direction;
      }
      set
      {
        if (direction != value)
        {
          direction = value;
          Modify();
          OnPropertyChanged("Direction");
        }
      }
    }

    public Vector Offset
    {
      get { return offset; }
      set
      {
        if (!GALVENO.WindowsExtension.IsEquals(offset, value, 1e-5))
        {
          offset = value;
          Modify();
          OnPropertyChanged("Offset");
        }
      }
    }

    #endregion ITendonSourceGeometryPretensionedDrape members

    #region Other members

    public override object Clone()
    {
      // Fields are set directly, so the clone raises no notifications and is not marked modified,
      // and the owner link is not copied.
      return new TendonSourceGeometryPretensionedDrape()
      {
        position = position,
        relative = relative,
        direction = direction,
        offset = offset,
      };
    }

    internal ITendonSourceGeometryPretensionedDrapes PretensionedDrapes
    {
      get { return (pretensionedDrapes != null) ? pretensionedDrapes.Target as ITendonSourceGeometryPretensionedDrapes : null; }
      set
      {
        // The weak reference is created on the first assignment and retargeted on later ones.
        if (pretensionedDrapes == null)
        {
          pretensionedDrapes = new WeakReference(value);
        }
        else
        {
          if (pretensionedDrapes.Target != value) pretensionedDrapes.Target = value;
        }
      }
    }

    #endregion
  }
}
