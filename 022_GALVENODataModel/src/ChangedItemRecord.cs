/*
 * Persistent record of one model item change: the container ID and item ID that locate the item,
 * plus the change flags. The constructor copies these values from the item at the moment of the
 * change, so later changes to the item do not alter the record.
 */
using Perst;
using System;
using System.Xml.Serialization;

namespace GALVENO.DataModel
{
  public class ChangedItemRecord : Persistent, IChangedItemRecord
  {
    public Guid containerId;
    public int modelItemId;
    public ModelItemChangeFlags flags;

    public ChangedItemRecord()
    {
    }

    public ChangedItemRecord(IModelItem modelItem, ModelItemChangeFlags flags)
    {
      this.modelItemId = modelItem.Id;
      this.containerId = modelItem.ContainerID;
      this.flags = flags;
    }

    /// <summary>
    /// Get/set container ID
    /// </summary>
    public Guid ContainerId
    {
      get { return this.containerId; }
      set { this.containerId = value; }
    }

    /// <summary>
    /// Get/set item ID
    /// </summary>
    public Int32 ModelItemId
    {
      get { return this.modelItemId; }
      set { this.modelItemId = value; }
    }

    /// <summary>
    /// Get/set flags
    /// </summary>
    public ModelItemChangeFlags Flags
    {
      get { return this.flags; }
      set { this.flags = value; }
    }
  }

}
