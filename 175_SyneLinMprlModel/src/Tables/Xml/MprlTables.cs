using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SyneLin.MprlModel.Tables.Xml
{
    /// <summary>
    /// The tables of one kind (cross-sections, materials ...) of an MPRL database file, in groups.
    /// </summary>
    public class MprlTableTypeContainer
    {
        private readonly IList<MprlTableGroup> groups = new List<MprlTableGroup>();

        /// <summary>For the file reader.</summary>
        public MprlTableTypeContainer()
        {
        }

        public MprlTableTypeContainer(TableContainerType containerType)
        {
            ContainerType = containerType;
        }

        public TableContainerType ContainerType { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IList<MprlTableGroup> Groups
        {
            get { return groups; }
        }
    }

    /// <summary>
    /// A named group of tables; a new group gets its own identity.
    /// </summary>
    public class MprlTableGroup
    {
        private readonly IList<IMprlElementHeaderTable> tables = new List<IMprlElementHeaderTable>();

        public MprlTableGroup()
        {
            GroupID = Guid.NewGuid();
        }

        public string Name { get; set; }

        public Guid GroupID { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IList<IMprlElementHeaderTable> Tables
        {
            get { return tables; }
        }
    }

    /// <summary>
    /// A table of the file: its name, identity and the headers of the items it lists (the items
    /// themselves are kept in the indexes of MprlDBRoot).
    /// </summary>
    public interface IMprlElementHeaderTable
    {
        string Name { get; set; }

        Guid UniqueTableID { get; set; }

        IList<IMprlElementHeader> Elements { get; }
    }

    /// <summary>
    /// Base of the tables of the file; a new table gets its own identity.
    /// </summary>
    public abstract class MprlElementHeaderTableBase : IMprlElementHeaderTable
    {
        private readonly IList<IMprlElementHeader> elements = new List<IMprlElementHeader>();

        protected MprlElementHeaderTableBase()
        {
            UniqueTableID = Guid.NewGuid();
        }

        public string Name { get; set; }

        public Guid UniqueTableID { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IList<IMprlElementHeader> Elements
        {
            get { return elements; }
        }
    }

    /// <summary>A table of materials (and of steel strands).</summary>
    public class MprlMaterialElementHeaderTable : MprlElementHeaderTableBase
    {
    }

    /// <summary>A table of plate thicknesses.</summary>
    public class MprlPlateThicknessHeaderTable : MprlElementHeaderTableBase
    {
    }

    /// <summary>A table of fasteners.</summary>
    public class MprlFastenerElementHeaderTable : MprlElementHeaderTableBase
    {
    }

    /// <summary>
    /// The items of one kind of the file, found by their identity.
    /// </summary>
    public class MprlElementTable : List<IMprlElement>
    {
    }
}
