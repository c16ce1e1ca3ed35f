/*
 * Represents a T-section the same way as the I-profile: a CssTSectionDimension geometry and a
 * characteristics object held by the base class, with B, D, tw, tf and rw forwarding to the
 * geometry. B, D and tw cast to CssTSectionDimension, while tf and rw cast to
 * ICssDimensionISection, which works because CssTSectionDimension derives from
 * CssISectionDimension. The copy constructor gives the copy its own geometry, and
 * DimensionSerialized moves that geometry to and from JSON.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using SyneLin.MprlModel.CrossSections.Characteristics;
using GALVENO.StructModel.Libraries.CrossSection;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// CSS object for the T-profile. The object contents dimensions and characteristics.
    /// </summary>
    [Serializable()]
    public class CssTSection : MprlCrossSection
    {
        /// <summary>
        /// Blank constructor.
        /// </summary>
        public CssTSection()
        {
            // CssTSectionDimension's construction runs the base Default and then its own, so
            // tapperF ends at 0 and r1 at 0.0001 from the base values.
            this.profileGeomentry = new CssTSectionDimension();
            this.cssCharacteristics = new MprlCssCharacteristics();
            this.cssType = CssType.TSection;
        }

        /// <summary>
        /// Gets the profile constructor.
        /// </summary>
        public CssTSection(CssTSection profile)
            : base(profile)
        {
            // A fresh geometry keeps the dimensions apart from the source's; only B, D, tf, tw and
            // rw are copied below, so tapperF and r1 keep their defaults.
            this.profileGeomentry = new CssTSectionDimension();
            this.cssType = CssType.TSection;
            this.B = profile.B;
            this.D = profile.D;
            this.tf = profile.tf;
            this.tw = profile.tw;
            this.rw = profile.rw;
        }

        /// <summary>
        /// Gets the T profile <see cref="IDimension"/>.
        /// </summary>
        public override IDimension Dimension
        {
            get { return this.profileGeomentry; }
            set { this.profileGeomentry = value; }
        }

        /// <summary>
        /// Gets the <see cref="MprlCssCharacteristics"/> object with section properties.
        /// </summary>
        public override CrossSections.Characteristics.IMprlCssCharacteristics Characteristics
        {
            get { return this.cssCharacteristics; }
            set { this.cssCharacteristics = value; }
        }

        #region Dimension methods
        /// <summary>
        /// Width.
        /// </summary>
        public double B
        {
            // The cast gives null if Dimension was replaced by an unrelated type, and these
            // accessors then throw NullReferenceException.
            get { return (this.profileGeomentry as CssTSectionDimension).B; }
            set { (this.profileGeomentry as CssTSectionDimension).B = value; }
        }

        /// <summary>
        /// Height.
        /// </summary>
        public double D
        {
            get { return (this.profileGeomentry as CssTSectionDimension).D; }
            set { (this.profileGeomentry as CssTSectionDimension).D = value; }
        }

        /// <summary>
        /// Web thickness.
        /// </summary>
        public double tw
        {
            get { return (this.profileGeomentry as CssTSectionDimension).tw; }
            set { (this.profileGeomentry as CssTSectionDimension).tw = value; }
        }

        /// <summary>
        /// Flange thickness.
        /// </summary>
        public double tf
        {
            get { return (this.profileGeomentry as ICssDimensionISection).tf; }
            set { (this.profileGeomentry as ICssDimensionISection).tf = value; }
        }

        /// <summary>
        /// Web radius.
        /// </summary>
        public double rw
        {
            get { return (this.profileGeomentry as ICssDimensionISection).rw; }
            set { (this.profileGeomentry as ICssDimensionISection).rw = value; }
        }

        /// <summary>
        /// Serialized string of dimensions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DimensionSerialized
        {
            get { return JsonSerializer.Serialize(
                Dimension as CssTSectionDimension); }
            // The deserialized geometry replaces the current one; properties absent from the JSON
            // keep the defaults set by the parameterless constructor.
            set { Dimension = JsonSerializer.Deserialize<CssTSectionDimension>(value); }
        }
        #endregion       
    }
}
