/*
 * Stores ten document settings: nine boolean flags and one DrawingType value. Each public setter
 * compares the new value with the stored field and calls Modify only when they differ, so
 * assigning an unchanged value never triggers Modify. The copy constructor, and Clone through it,
 * copy all ten fields directly without going through the setters. CopyProperties is a static
 * helper that hands copying between any two IDocumentSettingDesigner instances to ReflectionTools.
 */
using GALVENO.Common.Reflection;
using GALVENO.DataModel;
using System;

namespace GALVENO.ProjectData
{
    public class DocumentSettingDesigner: PersistentBase, IDocumentSettingDesigner, ICloneable
    {
        /// <summary>
        /// Six flags start true and the price-table flag starts false. combinationLG and
        /// suppressDesignerReport keep bool's default of false, and designGroupDrawing keeps
        /// default(DrawingType).
        /// </summary>
        public DocumentSettingDesigner()
            : base()
        {
            this.projectData = true;
            this.material = true;
            this.crossSection = true;
            this.billOfMaterial = true;
            this.designMember = true;
            this.designGroup = true;
            this.billOfMaterialPriceTable = false;
        }

        /// <summary>
        /// Copies every one of the ten fields straight from obj, so Modify is never called during
        /// construction. If obj is null, the first read throws a NullReferenceException.
        /// </summary>
        public DocumentSettingDesigner(DocumentSettingDesigner obj)
        {
            this.projectData = obj.projectData;
            this.material = obj.material;
            this.crossSection = obj.crossSection;
            this.billOfMaterial = obj.billOfMaterial;
            this.billOfMaterialPriceTable = obj.billOfMaterialPriceTable;
            this.designMember = obj.designMember;
            this.designGroup = obj.designGroup;
            this.combinationLG = obj.combinationLG;
            this.suppressDesignerReport = obj.suppressDesignerReport;
            this.designGroupDrawing = obj.designGroupDrawing;
        }

        #region IDocumentSettingDesigner Members

        public bool DesignMember
        {
            get
            {
                return designMember;
            }

            // Guarding on inequality means Modify runs only on a real change, for example setting
            // true when the flag is already true does nothing; every setter below repeats this
            // pattern.
            set
            {
                if (value != this.designMember)
                {
                    this.designMember = value;
                    Modify();
                }
            }
        }

        public bool DesignGroup
        {
            get
            {
                return this.designGroup;
            }

            set
            {
                if (value != this.designGroup)
                {
                    this.designGroup = value;
                    Modify();
                }
            }
        }

        public bool ProjectData
        {
            get
            {
                return this.projectData;
            }

            set
            {
                if (value != this.projectData)
                {
                    this.projectData = value;
                    Modify();
                }
            }
        }

        public bool Material
        {
            get
            {
                return this.material;
            }

            set
            {
                if (value != this.material)
                {
                    this.material = value;
                    Modify();
                }
            }
        }

        public bool CrossSection
        {
            get
            {
                return this.crossSection;
            }

            set
            {
                if (value != this.crossSection)
                {
                    this.crossSection = value;
                    Modify();
                }
            }
        }

        public bool BillOfMaterial
        {
            get
            {
                return this.billOfMaterial;
            }

            set
            {
                if (value != this.billOfMaterial)
                {
                    this.billOfMaterial = value;
                    Modify();
                }
            }
        }

        public bool BillOfMaterialPriceTable
        {
            get
            {
                return this.billOfMaterialPriceTable;
            }

            set
            {
                if (value != this.billOfMaterialPriceTable)
                {
                    this.billOfMaterialPriceTable = value;
                    Modify();
                }
            }
        }

        public bool CombinationLG
        {
            get
            {
                return this.combinationLG;
            }

            set
            {
                if (value != this.combinationLG)
                {
                    this.combinationLG = value;
                    Modify();
                }
            }
        }

        public bool SuppressDesignerReport
        {
            get
            {
                return this.suppressDesignerReport;
            }

            set
            {
                if (value != this.suppressDesignerReport)
                {
                    this.suppressDesignerReport = value;
                    Modify();
                }
            }
        }

        public DrawingType DesignGroupDrawing
        {
            get
            {
                return this.designGroupDrawing;
            }

            // DrawingType is compared with != in the same way as the booleans, so reassigning the
            // current value does not call Modify.
            set
            {
                if (value != this.designGroupDrawing)
                {
                    this.designGroupDrawing = value;
                    Modify();
                }
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new object built by the copy constructor, so the clone starts with the same
        /// ten values as this instance.
        /// </summary>
        public override object Clone()
        {
            return new DocumentSettingDesigner(this);
        }

        #endregion

        /// <summary>
        /// Delegates entirely to ReflectionTools.CopyProperties and takes interface types, so
        /// unlike the copy constructor it works between any two IDocumentSettingDesigner
        /// implementations, not only this class.
        /// </summary>
        public static void CopyProperties(IDocumentSettingDesigner source, IDocumentSettingDesigner target)
        {
            ReflectionTools.CopyProperties(source, target);
        }

        /// <summary>
        /// Backing fields that the constructors read and write directly; only the property setters
        /// call Modify.
        /// </summary>
        private bool projectData;
        private bool material;
        private bool crossSection;
        private bool billOfMaterial;
        private bool designMember;
        private bool designGroup;
        private bool billOfMaterialPriceTable;
        private bool combinationLG;
        private bool suppressDesignerReport;
        private DrawingType designGroupDrawing;
    }
}
