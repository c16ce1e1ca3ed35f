using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SyneLin.WsBase
{
    /// <summary>
    /// Item of the loading lists the wizard edits: a load group, a load case, a combination or a
    /// list of combinations, with the items it holds.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ContainerItem
    {
        #region constructors

        /// <summary>
        /// Constructor of a group or combination item
        /// </summary>
        /// <param name="name">Name of the item</param>
        /// <param name="idLc">ID of the load group, load case or combination</param>
        /// <param name="typeContainerItem">Kind of the item</param>
        /// <param name="relation">Relation of the item</param>
        public ContainerItem(String name, Int32 idLc, TypeContainerItem typeContainerItem, Relation relation)
        {
            Name = name;
            IdLc = idLc;
            TypeContainerItem = typeContainerItem;
            Relation = relation;
            ContainerItemLoadGroup = new ContainerItemLoadGroup();
            Items = new List<ContainerItem>();
            ItemsLC = new List<ContainerItem>();
        }

        /// <summary>
        /// Constructor of an item taken with a coefficient, e.g. a load case in a group
        /// </summary>
        /// <param name="name">Name of the item</param>
        /// <param name="coefficient">Coefficient of the item</param>
        /// <param name="idLc">ID of the load group, load case or combination</param>
        /// <param name="typeContainerItem">Kind of the item</param>
        public ContainerItem(String name, Double coefficient, Int32 idLc, TypeContainerItem typeContainerItem)
        {
            Name = name;
            Coefficient = coefficient;
            IdLc = idLc;
            TypeContainerItem = typeContainerItem;
            ContainerItemLoadGroup = new ContainerItemLoadGroup();
            Items = new List<ContainerItem>();
            ItemsLC = new List<ContainerItem>();
        }

        #endregion

        #region properties

        /// <summary>
        /// Name of the item
        /// </summary>
        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// ID of the load group, load case or combination
        /// </summary>
        [DataMember]
        public Int32 IdLc { get; set; }

        /// <summary>
        /// Coefficient of the item
        /// </summary>
        [DataMember]
        public Double Coefficient { get; set; }

        /// <summary>
        /// Kind of the item
        /// </summary>
        [DataMember]
        public TypeContainerItem TypeContainerItem { get; set; }

        /// <summary>
        /// Relation of the item
        /// </summary>
        [DataMember]
        public Relation Relation { get; set; }

        /// <summary>
        /// True for the default load group
        /// </summary>
        [DataMember]
        public Boolean IsDefaultLoadGroup { get; set; }

        /// <summary>
        /// Group type of a bridge load group
        /// </summary>
        [DataMember]
        public Int32 TypeBridgeGroupType { get; set; }

        /// <summary>
        /// Factors of a load group
        /// </summary>
        [DataMember]
        public ContainerItemLoadGroup ContainerItemLoadGroup { get; set; }

        /// <summary>
        /// The item this one belongs to
        /// </summary>
        [DataMember]
        public ContainerItem ParentContainerItem { get; set; }

        /// <summary>
        /// Items held by this one
        /// </summary>
        [DataMember]
        public List<ContainerItem> Items { get; set; }

        /// <summary>
        /// Load cases (or combinations of a list) held by this one
        /// </summary>
        [DataMember]
        public List<ContainerItem> ItemsLC { get; set; }

        #endregion
    }
}
