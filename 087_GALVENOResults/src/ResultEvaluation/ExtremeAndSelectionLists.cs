/*
 * Holds one extreme result found for a structural item under a load combination, together with the
 * result properties it belongs to, and gathers such items in an enumerable list. An ExtremeItem is
 * built by one of the public constructors, or by the internal parameterless constructor followed
 * by SetData. Its ComparableValue turns the stored raw result object into a number through the
 * first result property's converter. ExtremeSelectionList appends items in arrival order and hands
 * them out for enumeration.
 */
using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using GALVENO.Services.Common;
using GALVENO.Services.Common.ServiceOne;
using GALVENO.StructModel;
using GALVENO.Results.ResultEvaluation;

namespace GALVENO.Results.ResultEvaluation
{
    public class ExtremeItem : IExtremeItem, ICloneable
    {
        private CombiDescription combiDescription;
        private object resultObject;
        private IModelItem structuralItem;
        private IModelItem structuralItemParent;
        private IList<IResultsProperty> resultProperties;
        private IModelItem resultClass;
        private bool onDg;
        public ExtremeItem(object resultObject, CombiDescription combiDescription, IModelItem structuralItem, 
            IResultsProperty resultPropery, IModelItem resultClass)
        {
            this.resultObject = resultObject;
            this.combiDescription = combiDescription;
            this.structuralItem = structuralItem;
            // The property list starts with exactly one entry; more entries can be added later
            // through the mutable list returned by ResultProperties, as Clone does.
            this.resultProperties = new List<IResultsProperty>(new IResultsProperty[] { resultPropery });
            this.resultClass = resultClass;
            this.onDg = false;
        }

        public ExtremeItem(object resultObject, CombiDescription combiDescription, IModelItem structuralItem, 
            IModelItem structuralItemParent, bool onDg, IResultsProperty resultPropery, IModelItem resultClass)
        {
            this.resultObject = resultObject;
            this.combiDescription = combiDescription;
            this.structuralItem = structuralItem;
            this.structuralItemParent = structuralItemParent;
            this.resultProperties = new List<IResultsProperty>(new IResultsProperty[] { resultPropery });
            this.resultClass = resultClass;
            this.onDg = onDg;
        }

        /// <summary>
        /// Every field stays at its default here, so ComparableValue and Clone cannot work until
        /// SetData has filled resultProperties.
        /// </summary>
        internal ExtremeItem()
        {

        }

        /// <summary>
        /// Unlike the second constructor, this does not touch structuralItemParent or onDg, so a
        /// reused item keeps whatever values those fields already had.
        /// </summary>
        internal void SetData(object resultObject, CombiDescription combiDescription, IModelItem structuralItem,
            IResultsProperty resultPropery, IModelItem resultClass)
        {
            this.resultObject = resultObject;
            this.combiDescription = combiDescription;
            this.structuralItem = structuralItem;
            this.resultProperties = new List<IResultsProperty>(new IResultsProperty[] { resultPropery });
            this.resultClass = resultClass;
        }

        public object Clone()
        {
            // The copy starts with the first property only, and the loop then adds the rest.
            // Except is a set difference, so entries equal to the first are not added again, and a
            // repeated later entry is added once.
            var newExtremeItem = new ExtremeItem(this.resultObject, this.combiDescription, this.structuralItem,
                this.structuralItemParent, this.onDg, this.resultProperties.First(), this.resultClass);

            // ToList takes a snapshot first, because Except reads lazily from the list that the
            // loop is adding to.
            foreach (var result in this.resultProperties.Except(newExtremeItem.resultProperties).ToList())
            {
                newExtremeItem.resultProperties.Add(result);
            }
            return newExtremeItem;
        }

        public CombiDescription CombiDescription
        {
            get { return combiDescription; }
        }

        public IModelItem StructuralItem
        {
            get { return structuralItem; }
        }

        public IModelItem StructuralItemParent
        {
            get { return structuralItemParent; }
        }

        public IModelItem ResultClass
        {
            get { return resultClass; }
        }

        public bool ResultOnDG
        {
            get { return onDg; }
        }

        public IList<IResultsProperty> ResultProperties
        {
            get { return resultProperties; }
        }

        public double ComparableValue
        {
            get
            {
                // Only the first property and its converter decide this value; any further
                // properties in the list do not affect it.
                return resultProperties[0].ResultsPropertyConverter.Convert(resultObject, resultProperties[0]);
            }
        }

        public object ResultObject
        {
            get { return resultObject; }
        }
    }
}

namespace GALVENO.Results.ResultEvaluation
{
    /// <summary>
    /// Items are kept in insertion order; the list itself does not reject duplicates or null.
    /// </summary>
    public class ExtremeSelectionList : IExtremeSelectionList
    {
        List<IExtremeItem> extremes;

        public ExtremeSelectionList()
        {
            extremes = new List<IExtremeItem>();
        }

        /// <summary>
        /// Returns false only when the underlying Add throws NotSupportedException; any other
        /// exception propagates to the caller.
        /// </summary>
        public bool Add(IExtremeItem item)
        {
            try
            {
                extremes.Add(item);
            }
            catch (NotSupportedException)
            {
                return false;
            }
            return true;
        }

        public IEnumerator<IExtremeItem> GetEnumerator()
        {
            return extremes.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
