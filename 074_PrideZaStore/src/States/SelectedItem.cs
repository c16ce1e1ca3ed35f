/*
 * Identifies a selected model item by id, type and unique name, with None (id -1) as the empty
 * selection. Extension helpers test the item's type by assignability. ChangedItemRecord pairs an
 * item kind and id with a change. NotContaineredItem is a minimal IModelItem whose container,
 * modify, notify and compare members are not supported.
 */
using System;
using System.Collections.Immutable;

using GALVENO;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;


namespace PrideZa.Store.States
{
    public sealed class SelectedItem
    {
        public static readonly SelectedItem None = new SelectedItem(-1, typeof(SelectedItem), "");

        public SelectedItem(int id, System.Type typenew, string uniqueName = "")
        {
            Id = id;
            UniqueName = uniqueName;
            Type = typenew;
        }

        // Copy-constructor
        public SelectedItem(SelectedItem source) : this(source.Id, source.Type, source.UniqueName) { }

        public override string ToString()
        {
            // Example: None prints as "PrideZa.Store.States.SelectedItem: -1 : ", since Type
            // formats as its full name and UniqueName is empty.
            return $"{Type}: {Id} : {UniqueName}";
        }

        public int Id { get; }

        public System.Type Type { get; }

        public string UniqueName { get; }

        /// <summary>
        /// All properties are get-only, so the memberwise copy keeps the same id, type and name as
        /// the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public static class SelectedItemHelpers
    {
        public static bool IsType<T>(this SelectedItem item)
        {
            if(item == null)
                return false;

            // A null item gives false. IsAssignableFrom also matches types that implement or
            // derive from T, so an item whose Type is a class implementing IMaterial passes
            // IsMaterial.
            return typeof(T).IsAssignableFrom(item.Type);
        }

        public static bool IsMaterial(this SelectedItem item)
        {
            return item.IsType<IMaterial>();
        }

        public static bool IsBoltAssembly(this SelectedItem item)
        {
            return item.IsType<IBoltAssembly>();
        }

        public static bool IsCrossSection(this SelectedItem item)
        {
            return item.IsType<ICrossSection>();
        }
    }

    public sealed class ChangedItemRecord
    {
        public ChangedItemRecord(SelectedItemType itemType, int itemId, ChangeType changeType)
        {
            ItemType = itemType;
            Id = itemId;
            Change = changeType;
        }

        public SelectedItemType ItemType { get; internal set; }

        public int Id { get; internal set; }

        public ChangeType Change { get; internal set; }
    }

    public class NotContaineredItem : IModelItem, IComparable
    {
        public NotContaineredItem(int id, SelectedItemType type)
        {
            Id = id;
            Type = type;
        }

        public int Id { get; set; }

        public SelectedItemType Type { get; }

        public string FilePath { get; set; }

        /// <summary>
        /// ContainerID, Modify, NotifyAllChanges and CompareTo all throw NotSupportedException.
        /// Such items therefore cannot be sorted through IComparable or asked to notify changes.
        /// </summary>
        public Guid ContainerID => throw new NotSupportedException();

        public string Name { get; set; }

        public void Modify()
        {
            throw new NotSupportedException();
        }

        public void NotifyAllChanges()
        {
            throw new NotSupportedException();
        }

        public int CompareTo(object obj)
        {
            throw new NotSupportedException();
        }
    }
}
