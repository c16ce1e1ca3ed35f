using Lorvara.TSDCellbeam.Model;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Helpers
{
    /// <summary>
    /// This class is used to represent a array of objects, it can save and load arrays of objects from XML files.
    /// For this method to work, all objects need to be registered into the handle registry class.
    /// </summary>
    public class WBeamArray
    {
        private List<WBeamObject> m_Items { get; set; }

        /// <summary>
        /// Returns objects list count
        /// </summary>
        public int Count
        {
            get
            {
                return m_Items.Count;
            }
        }

        /// <summary>
        /// Returns item on index i
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public WBeamObject this[int i]
        {
            get
            {
                return m_Items[i];
            }
            set
            {
                m_Items[i] = value;
            }

        }

        /// <summary>
        /// Add new object to array
        /// </summary>
        /// <param name="item">object</param>
        public void Add(WBeamObject item)
        {
            m_Items.Add(item);
        }

        /// <summary>
        /// Internal, so only the library creates arrays; ItemLabel names every item element.
        /// </summary>
        internal WBeamArray(string itemLabel)
        {
            m_Items = new List<WBeamObject>();
            this.ItemLabel = itemLabel;
        }

        internal string ItemLabel { get; private set; }

        /// <summary>
        /// Creates the item type from the handle read from the file and appends it. An unknown
        /// handle throws before anything is added.
        /// </summary>
        internal WBeamObject AddNewItem(int child_handle)
        {
            WBeamObject child = LorvaraHandleRegistry.CreateObject(child_handle);
            m_Items.Add(child);
            return child;
        }
    }

    /// <summary>
    /// This class is used to represent a collection of objects, it can save and load collections of objects from XML files (nested).
    /// For this method to work, all objects need to be registered into the handle registry class.
    /// </summary>
    public class WBeamCollection : WBeamObject
    {
        /// <summary>
        /// Has to stay a property rather than a field, because Process hands x =&gt; x.m_Items to a
        /// helper that casts the member to PropertyInfo.
        /// </summary>
        private List<WBeamObject> m_Items { get; set; }

        private Type[] m_MyTypes;

        /// <summary>
        /// Returns objects list count
        /// </summary>
        public int Count
        {
            get
            {
                return m_Items.Count;
            }
        }

        /// <summary>
        /// Returns item on index i
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public WBeamObject this[int i]
        {
            get
            {
                return m_Items[i];
            }
            set
            {
                m_Items[i] = value;
            }

        }

        /// <summary>
        /// Add new object to the collection
        /// </summary>
        /// <param name="item">object</param>
        public void Add(WBeamObject item)
        {
            m_Items.Add(item);
        }

        /// <summary>
        /// The handle identifies the collection itself. itemLabel names each item element, and
        /// lengthLabel names the count element written before them.
        /// </summary>
        public WBeamCollection(int handle, string itemLabel, string lengthLabel, params Type[] types)
        {
            m_Items = new List<WBeamObject>();
            this.Handle = handle;
            this.ItemLabel = itemLabel;
            this.LengthLabel = lengthLabel;
            this.m_MyTypes = types;
        }

        internal string ItemLabel { get; private set; }
        internal string LengthLabel { get; private set; }

        internal WBeamObject AddNewItem(int child_handle)
        {
            WBeamObject child = LorvaraHandleRegistry.CreateObject(child_handle);
            m_Items.Add(child);
            return child;
        }

        /// <summary>
        /// Passing the list itself routes this object to the helper's list branch, which reads and
        /// writes the items.
        /// </summary>
        internal override void Process(XElement xe, LorvaraProcessType pType)
        {
            xe.Process<WBeamCollection, List<WBeamObject>>(this, x => x.m_Items, pType);
        }
    }
}
