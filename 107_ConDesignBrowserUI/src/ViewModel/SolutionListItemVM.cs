/*
 * A list-row view model for one design item and its design set. Its read-only properties map item
 * data onto display columns, and a few of them return fixed values. The first read of
 * PropertyCollection builds read-only property-grid items with PGBuilder, bound back to this
 * object's properties, and caches them. SetPropertyGrid instead pushes a fresh ProposePGVM into
 * the injected property grid.
 */
using PrideZa.ConDesignProposer.Common;
using LoadTransferType = SyneLin.OpenModel.Connection.LoadTransferType;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Presentation;
using SyneLin.Controls.PropertyGrid;
using ConDesignBrowserUI.PropertyGrid;
using System.Collections.Generic;
using System.Linq;
using ConDesignBrowserUI.Converters;
using GALVENO.Common;
using System;

namespace ConDesignBrowserUI.ViewModel
{
    public class SolutionListItemVM : NotifyPropertyChangedImpl 
    {
        /// <summary>
        /// Used both as the category's key and as the Category of every item built below.
        /// </summary>
        private const string PropsCategory = "PROPS";

        private readonly IConDesignItem mySolutionItem;
        private IDictionary<string, IPropertyGridItem>? propertyCollection;

        private readonly IPropertyGrid propertyGrid;

        /// <summary>
        /// picture may be null. IsParametric is copied here, while Name and the other item-backed
        /// properties read through to the item on each access.
        /// </summary>
        public SolutionListItemVM(IConDesignItem solutionItem, byte[]? picture, ConDesignSet designSet, IPropertyGrid propertyGrid) 
        {
            mySolutionItem = solutionItem;
            IsParametric = solutionItem.IsParametric;
            Picture = picture;
            this.DesignSet= designSet;

            this.propertyGrid = propertyGrid;
        }

        /// <summary>
        /// Builds a new ProposePGVM on each call and replaces whatever objects the grid held
        /// before.
        /// </summary>
        public void SetPropertyGrid()
        {
            var proposeVM = new ProposePGVM(mySolutionItem, DesignSet);

            this.propertyGrid.SetObjects(new object[] { proposeVM });
        }

        public ConDesignSet DesignSet { get; set; }

        public byte[]? Picture { get; }
        public bool IsParametric { get; }

        /// <summary>
        /// The first read builds the items, and later reads reuse them. Each read returns a new
        /// list over the same item instances. Changing DesignSet later does not rebuild the items.
        /// </summary>
        public IEnumerable<IPropertyGridItem> PropertyCollection
        {
            get
            {
                if (this.propertyCollection == null)
                {
                    this.propertyCollection = BuildProperties();
                }

                return this.propertyCollection.Values.ToList();
            }
        }

        public string Name { get {return mySolutionItem.Name;} }
        /// <summary>
        /// The Personal type yields the fixed text "Personal", and every other type gives its enum
        /// name.
        /// </summary>
        public string CDSType { get {return DesignSet.Type != ConDesignSetType.Personal ? DesignSet.Type.ToString() : "Personal";} }
        public string DesignCode { get {return mySolutionItem.DesignCode.ToString();} }
        public Guid Id { get {return mySolutionItem.ConDesignItemId;} }
        public CssClass CssClass { get {return mySolutionItem.DesignData.Typology.BearingMember.CssMetaData.CssClass;} }
        public string CDS { get {return DesignSet.Name;} }
        public Guid DesignSetID { get {return DesignSet.Id;} }
        /// <summary>
        /// Company and Region always return "N/A", and Date always returns default(DateTime).
        /// </summary>
        public string Company { get {return "N/A";} }
        public LoadTransferType LoadingType { get {return mySolutionItem.LoadTransferType;} }
        /// <summary>
        /// ConType and Features return the same value. The grid tells them apart only through the
        /// converters used in BuildProperties.
        /// </summary>
        public ManufacturingTypes ConType { get {return mySolutionItem.DesignData.Manufacture.ManufacturingType;} }
        public ManufacturingTypes Features { get {return mySolutionItem.DesignData.Manufacture.ManufacturingType;} }
        public DateTime Created { get {return mySolutionItem.Created;} }
        public DateTime Date { get {return default(DateTime);} }
        public string Owner { get {return mySolutionItem.OwnerId;} }
        public string Region { get{return "N/A";} }

        public IConDesignItem GetItem ()
        {
            return mySolutionItem;
        }

        /// <summary>
        /// Null whenever the grid has no controller.
        /// </summary>
        public IPropertyGridController? PropertyGridController => propertyGrid.Controller;

        /// <summary>
        /// No pgid is passed, so each item is keyed by the nameof its bound property, and the
        /// category by PropsCategory.
        /// </summary>
        private IDictionary<string, IPropertyGridItem> BuildProperties()
        {
            var builder = new PGBuilder();
            builder.AddCategory(PropsCategory, Properties.Resources.Properties);
            builder.AddTextBlock(PropsCategory, nameof(Name), Properties.Resources.Name,  Properties.Resources.Name, null, this);
            builder.AddTextBlock(PropsCategory, nameof(CDSType), Properties.Resources.CDS,  Properties.Resources.CDS, null, this);

            // None is shown as plain text. Any other value is shown as icons, with
            // displayAllThreeIcons set to false.
            if (LoadingType == LoadTransferType.None)
            {
                builder.AddTextBlock(PropsCategory, nameof(LoadingType), Properties.Resources.LoadingType,  Properties.Resources.LoadingType, null, this);
            }
            else
            {
                builder.AddLoadTransferIcons(PropsCategory, nameof(LoadingType), Properties.Resources.LoadingType, LoadingType, false, Properties.Resources.LoadingType_Tooltip, this);
            }

            builder.AddTextBlock(PropsCategory, nameof(DesignCode), Properties.Resources.DesignCode,  Properties.Resources.CDI_Name, null, this);
            builder.AddTextBlock(PropsCategory, nameof(ConType), Properties.Resources.Connectors, Properties.Resources.CDI_Type, ManufacturingTypeToDisplayValueConverter.Instance, this);
            // Features and IsParametric get an empty tooltip.
            builder.AddTextBlock(PropsCategory, nameof(Features), Properties.Resources.Features,  "", FeaturesTypesToDisplayValueConverter.Instance, this);
            builder.AddTextBlock(PropsCategory, nameof(IsParametric), Properties.Resources.ConnectionType_Parametric,  "", SyneLin.Controls.PropertyGrid.Converters.BoolToYesNoConverter.Instance, this);
            return builder.GetResult();
        }
    }
}
