/*
 * Represents an I-section as a profile-geometry object plus a characteristics object, both held in
 * base-class fields. The width, height, thickness, radius and taper properties read and write
 * straight through to the geometry cast to ICssDimensionISection, so the profile itself stores no
 * dimension values. DimensionSerialized turns that geometry into JSON and back as
 * CssISectionDimension. The copy constructor builds a fresh geometry object and copies each
 * dimension into it.
 */
using System;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using SyneLin.MprlModel.CrossSections.Characteristics;
using GALVENO.StructModel.Libraries.CrossSection;
using System.ComponentModel;
using System.Xml.Serialization;

namespace SyneLin.MprlModel.CrossSections
{
    /// <summary>
    /// CSS object for the I-profile. The object contents dimensions and characteristics.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class CssIProfile : MprlCrossSection
    {
        /// <summary>
        /// Blank constructor.
        /// </summary>
        public CssIProfile()
        {
            // The new geometry starts with CssISectionDimension's defaults (0.46 m wide, 0.80 m
            // high); the dimension accessors below rely on this object implementing
            // ICssDimensionISection.
            this.profileGeomentry = new CssISectionDimension();
            this.cssCharacteristics = new MprlCssCharacteristics();
            this.cssType = CssType.ISection;
        }

        /// <summary>
        /// Gets the profile constructor.
        /// </summary>
        public CssIProfile(CssIProfile profile)
            : base(profile)
        {
            // A new geometry object keeps the copy's dimensions apart from the source's; the base
            // constructor has already taken over the source's Characteristics reference, Name and
            // Fabrication.
            this.profileGeomentry = new CssISectionDimension();
            this.cssType = CssType.ISection;
            // These assignments go through the forwarding properties, so they write into the
            // geometry created just above and must come after it.
            this.B = profile.B;
            this.D = profile.D;
            this.tf = profile.tf;
            this.tw = profile.tw;
            this.tapperF = profile.tapperF;
            this.r1 = profile.r1;
            this.rw = profile.rw;
        }

        /// <summary>
        /// Gets the I profile <see cref="IDimension"/>.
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
            // The 'as' cast yields null when Dimension holds an object not implementing
            // ICssDimensionISection, and this and the other accessors then throw
            // NullReferenceException.
            get { return (this.profileGeomentry as ICssDimensionISection).B; }
            set { (this.profileGeomentry as ICssDimensionISection).B = value; }
        }

        /// <summary>
        /// Height.
        /// </summary>
        public double D
        {
            get { return (this.profileGeomentry as ICssDimensionISection).D; }
            set { (this.profileGeomentry as ICssDimensionISection).D = value; }
        }

        /// <summary>
        /// Web thickness.
        /// </summary>
        public double tw
        {
            get { return (this.profileGeomentry as ICssDimensionISection).tw; }
            set { (this.profileGeomentry as ICssDimensionISection).tw = value; }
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
        /// Radius.
        /// </summary>
        public double r1
        {
            get { return (this.profileGeomentry as ICssDimensionISection).r1; }
            set { (this.profileGeomentry as ICssDimensionISection).r1 = value; }
        }

        /// <summary>
        /// Flange taper.
        /// </summary>
        public double tapperF
        {
            get { return (this.profileGeomentry as ICssDimensionISection).tapperF; }
            set { (this.profileGeomentry as ICssDimensionISection).tapperF = value; }
        }

        /// <summary>
        /// Serialized string of dimensions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DimensionSerialized
        {
            // When Dimension is not a CssISectionDimension the cast gives null and the serializer
            // writes the JSON text null.
            get { return JsonSerializer.Serialize(
                Dimension as CssISectionDimension); }
            // Replaces the whole geometry object with a newly deserialized one, so a reference to
            // the old geometry held elsewhere no longer tracks this profile.
            set { Dimension = JsonSerializer.Deserialize<CssISectionDimension>(value); }
        }
        #endregion        
    }
}
