/*
 * Holds pen settings (color, scale, thickness, a device-relative flag and a line type) and
 * notifies on change. An explicit cast turns them into a Scene2D Pen, deriving its width and dash
 * pattern from these settings. The attached type converter round-trips them through a
 * comma-separated string so they can be stored as a settings value.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using GALVENO.Common;
using static GALVENO.SceneDrw2D.Scene2D;

namespace GALVENO.UI.Common
{
    /// <summary>
    /// These attributes make application settings store this object as a string through
    /// PenPresentationTypeConverter.
    /// </summary>
    [TypeConverter(typeof(PenPresentationTypeConverter))]
    [SettingsSerializeAs(SettingsSerializeAs.String)]
    [DebuggerDisplay("Color={Color} Thickness={Thickness} Type={Type}")]
    public class PenPresentation : NotifyPropertyChangedImpl, System.ICloneable
    {
        /// <summary>
        /// Divisor used both for the pen width and for the dash-pattern scale.
        /// </summary>
        private const double UnitScale = 100;
        private Color color;
        private double scale;
        private double thickness;
        private bool thicknessByDevice;
        private LineType type;

        /// <summary>
        /// Defaults are scale 1, thickness 1, device-relative thickness, and the zero value of the
        /// LineType enum.
        /// </summary>
        public PenPresentation()
        {
            this.scale = 1;
            this.thickness = 1;
            this.thicknessByDevice = true;
        }

        public Color Color
        {
            get { return this.color; }
            set
            {
                // Each setter raises PropertyChanged only when the value differs.
                if (this.color != value)
                {
                    this.color = value;
                    this.RaisePropertyChanged("Color");
                }
            }
        }

        public double GlobalScale
        {
            // For example, Scale 2 and Thickness 1 give 2 / 1 / 100 = 0.02. A Thickness of 0 gives
            // infinity, or NaN when Scale is also 0, rather than an exception.
            get { return this.Scale / Thickness / UnitScale; }
        }

        public double Scale
        {
            get { return this.scale; }
            set
            {
                if (this.scale != value)
                {
                    this.scale = value;
                    this.RaisePropertyChanged("Scale");
                }
            }
        }

        public double Thickness
        {
            get { return this.thickness; }
            set
            {
                if (this.thickness != value)
                {
                    this.thickness = value;
                    this.RaisePropertyChanged("Thickness");
                }
            }
        }

        public bool ThicknessByDevice
        {
            get { return this.thicknessByDevice; }
            set
            {
                if (this.thicknessByDevice != value)
                {
                    this.thicknessByDevice = value;
                    this.RaisePropertyChanged("ThicknessByDevice");
                    // UnitTextSize is derived from this flag, so its change is announced as well.
                    this.RaisePropertyChanged("UnitTextSize");
                }
            }
        }

        public string UnitTextSize
        {
            // Returns "mm" when thickness is device-relative and an empty string otherwise.
            get { if (!this.ThicknessByDevice) return String.Empty; return "mm"; }
        }

        public LineType Type
        {
            get { return this.type; }
            set
            {
                if (this.type != value)
                {
                    this.type = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }

        public static explicit operator GALVENO.SceneDrw2D.Scene2D.Pen(PenPresentation pen)
        {
            // Device-relative thickness is negated and divided by 50 before the common divide by
            // UnitScale. Thickness 1 therefore gives -0.02 and then -0.0002; without the flag,
            // Thickness 1 gives 0.01.
            double thickness = pen.ThicknessByDevice ? (-pen.Thickness / 50) : pen.Thickness;
            // Dash lengths scale with GlobalScale, so they grow with Scale and shrink as a
            // positive Thickness rises.
            double[] pattern = GetPattern(pen.Type, pen.GlobalScale);
            return new GALVENO.SceneDrw2D.Scene2D.Pen(pen.Color, thickness / UnitScale, pattern);
        }

        public static double[] GetPattern(LineType type, double scale)
        {
            // For example, DashDot at scale 0.01 gives 0.15, 0.05, 0.015, 0.05. A type with no
            // case returns null, which is the solid case.
            switch (type)
            {
                case LineType.Dash:
                    return new double[] { 10 * scale, 10 * scale };
                case LineType.Dot:
                    return new double[] { 1.5 * scale, 10 * scale };
                case LineType.DashDot:
                    return new double[] { 15 * scale, 5 * scale, 1.5 * scale, 5 * scale };
                case LineType.DashDotDot:
                    return new double[] { 15 * scale, 5 * scale, 1.5 * scale, 5 * scale, 1.5 * scale, 5 * scale };
            }

            // Solid
            return null;
        }

        public object Clone()
        {
            // A shallow copy; every field declared here is a value type, so the copy's pen
            // settings are independent of the original's.
            return base.MemberwiseClone();
        }

        public bool CopyFrom(object o)
        {
            // Fields are written directly, which skips the per-property notifications, and then
            // one PropertyChanged with a null name signals that all properties changed. A non-pen
            // argument leaves this pen untouched and returns false.
            if (o is PenPresentation source)
            {
                this.color = source.color;
                this.scale = source.scale;
                this.thickness = source.thickness;
                this.thicknessByDevice = source.thicknessByDevice;
                this.type = source.type;
                this.RaisePropertyChanged(null);

                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Converts a PenPresentation object to a string and the other way round.
    /// Needed for serialization of custom types in settings.
    /// </summary>
    public class PenPresentationTypeConverter : TypeConverter
    {
        /// <summary>
        /// Only strings are accepted as a source, matching the string form that ConvertTo produces.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context,
           Type sourceType)
        {
            if (sourceType == typeof(System.String)) { return true; }
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context,
              Type destinationType)
        {
            if (destinationType == typeof(System.String)) { return true; }
            return base.CanConvertTo(context, destinationType);

        }

        public override Object ConvertFrom(ITypeDescriptorContext context,
            CultureInfo culture, Object value)
        {
            if (value is System.String)
            {
                PenPresentation pen = new PenPresentation();

                System.String data = value as System.String;
                if (!String.IsNullOrEmpty(data))
                {
                    // Expects color, scale, thickness, device flag and line type in that order; an
                    // empty string yields a default pen.
                    string[] values = data.Split(new Char[] { ',' });
                    // Fields are assigned in order, so a parse error or a short list is caught
                    // here and the pen keeps the values set before the failure, with defaults for
                    // the rest.
                    try
                    {
                        pen.Color = (Color)new ColorConverter().ConvertFromInvariantString(values[0]);
                        pen.Scale = Double.Parse(values[1], CultureInfo.InvariantCulture);
                        pen.Thickness = Double.Parse(values[2], CultureInfo.InvariantCulture);
                        pen.ThicknessByDevice = Boolean.Parse(values[3]);
                        pen.Type = (LineType)Enum.Parse(typeof(LineType), values[4]);
                    }
                    catch (Exception e)
                    {
                        string text = $"{(value as System.String)}";
                        foreach (var i in values)
                            text = $"{text}\n{i}";
                        text = $"{text}\n\n{e.ToString()}";
                    }

                }

                return pen;
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
            object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                PenPresentation pen = value as PenPresentation;
                // Writes the same order separated by a comma and a space, for example "#FFFF0000,
                // 1, 0.5, True, Dash". The invariant culture keeps decimal points as dots, which
                // ConvertFrom's invariant parsing reads back.
                return $"{new ColorConverter().ConvertToInvariantString(pen.Color)}, {pen.Scale.ToString(CultureInfo.InvariantCulture)},"
                    + $" {pen.Thickness.ToString(CultureInfo.InvariantCulture)}, {pen.ThicknessByDevice}, {pen.Type}";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
