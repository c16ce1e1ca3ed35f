/*
 * Represents one editable thickness band of a material in display units, wrapping a
 * MaterialStrength that holds the stored values. GetMaterialStrengthInternal builds a row by
 * passing Fu, Fy and the thicknesses through the supplied value converters. Save pushes the edited
 * Fu, Fy and MaxThickness back through the same converters into Strength. Setting MaxThickness or
 * Strength raises ThicknessUpdated with the row itself as the event element, which the thickness
 * dialog uses to keep neighbouring bands joined. BeforeThickness only raises property
 * notifications.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.ComponentModel;
using System.Globalization;
using PrideZa.Mvvm.Vm;
using SyneLin.MprlModel.Material;

namespace PropertyGrid.Extra
{
    public class MaterialStrengthInternal : BindableBase
    {
        /// <summary>
        /// The event arguments always use the Add action, with this row as Element.
        /// </summary>
        public event CollectionChangeEventHandler? ThicknessUpdated;

        double maxThickness = 0;
        double fy = 0;
        double fu = 0;
        double beforeThickness = 0;
        string? maxThicknessWrapper = null;
		MaterialStrength strength;
		public double NextItemMaxThickness { get; set; }
		public string ThicknessHeader { get; set; }
		public string FyHeader { get; set; }
		public string FuHeader { get; set; }
		public bool CanEdit { get; set; } = false;

		public string MaxThicknessWrapper
		{ 
			get
			{
				// Shows the text last typed when there is any; otherwise it shows the current
				// MaxThickness.
				if (String.IsNullOrEmpty(maxThicknessWrapper))
				{
					return maxThickness.ToString();
				}
				else
				{
					return maxThicknessWrapper;
				}
			}
			set
			{
				maxThicknessWrapper = value;
				double v;
				// Accepts a comma or a dot as the decimal separator, so "12,5" sets MaxThickness
				// to 12.5. Text that does not parse is kept for display while MaxThickness stays
				// unchanged.
				if (double.TryParse(maxThicknessWrapper.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
				{
					MaxThickness = v;
				}
			}	
		}

		public double Fy
        {
            get
            {
                return fy;
            }
            set
            {
                fy = value;
                RaisePropertyChanged("Fy");
            }
        }

        public double Fu
        {
            get
            {
                return fu;
            }
            set
            {
                fu = value;
                RaisePropertyChanged("Fu");
            }
        }

        public string Thickness
        {
            get
            {
                // For example, BeforeThickness 10 and MaxThickness 20 give "10 < t ≤ 20".
                return $"{BeforeThickness} < t ≤ {MaxThickness}";
            }
        }
        public string ThicknessWithoutMaxStrength
        {
            get
            {
                return $"{BeforeThickness} < t ≤ ";
            }
        }

        public double MaxThickness
        {
            get
            {
                return maxThickness;
            }
            set
            {
                maxThickness = value;
                RaisePropertyChanged("MaxThickness");
                RaisePropertyChanged("Thickness");
                RaisePropertyChanged("ThicknessWithoutMaxStrength");
                // Raised after the property notifications, so handlers already see the new value
                // in the display strings.
                ThicknessUpdated?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, this));
            }
        }

        public MaterialStrength Strength
        {
            get
            {
                return strength;
            }
            set
            {
                strength = value;
                RaisePropertyChanged("Strength");
                RaisePropertyChanged("Thickness");
                RaisePropertyChanged("ThicknessWithoutMaxStrength");
                ThicknessUpdated?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, this));
            }
        }

        public double BeforeThickness
        {
            get
            {
                return beforeThickness;
            }
            set
            {
                beforeThickness = value;
                RaisePropertyChanged("BeforeThickness");
                RaisePropertyChanged("Thickness");
                RaisePropertyChanged("ThicknessWithoutMaxStrength");
            }
        }

        public static MaterialStrengthInternal GetMaterialStrengthInternal(MaterialStrength strg, double beforeThickness, string thicknessHeader, string fyHeader, string fuHeader, IValueConverter stressConv, IValueConverter thConv)
        {
            // No handler is attached yet inside this initializer, so the ThicknessUpdated events
            // raised by setting Strength and MaxThickness reach nobody.
            MaterialStrengthInternal cm = new MaterialStrengthInternal
            {
                Fu = double.Parse(stressConv.Convert(strg.Fu, typeof(double), null, CultureInfo.CurrentCulture).ToString()),
                Fy = double.Parse(stressConv.Convert(strg.Fy, typeof(double), null, CultureInfo.CurrentCulture).ToString()),
				FuHeader = fuHeader,
				FyHeader = fyHeader,
				ThicknessHeader = thicknessHeader,
				Strength = strg,
				BeforeThickness = ConvertThickness(beforeThickness, thConv),
				MaxThickness = ConvertThickness(strg.MaxThickness, thConv),
			};

            return cm;
        }

        public static MaterialStrength GetMaterialStrength(MaterialStrengthInternal strg)
        {
            return strg.Strength;
        }

        private static double ConvertThickness(double inputValue, IValueConverter thConv)
        {
			// The converted value is turned into text and parsed with the current culture, then
			// rounded to two decimals; for example, 12.3456 becomes 12.35.
			return System.Math.Round(double.Parse(string.Format(thConv.Convert(inputValue, typeof(double), "double", CultureInfo.CurrentCulture).ToString())),2);
        }

        private static double ConvertThicknessBack(double inputValue, IValueConverter thConv)
        {
			// An open-ended band keeps infinity as it is instead of passing it through the
			// converter.
			if (double.IsInfinity(inputValue))
			{
				return inputValue;
			} 

            return (double)thConv.ConvertBack(inputValue.ToString(), typeof(double), null, CultureInfo.CurrentCulture);
        }

        public void Save(IValueConverter stressConv, IValueConverter thConv)
        {

            // Edits to Fu, Fy and MaxThickness reach Strength only when Save is called.
            Strength.Fu = (double)stressConv.ConvertBack(Fu.ToString(), typeof(double), null, CultureInfo.CurrentCulture);
            Strength.Fy = (double)stressConv.ConvertBack(Fy.ToString(), typeof(double), null, CultureInfo.CurrentCulture);
			Strength.MaxThickness = ConvertThicknessBack(MaxThickness, thConv);
			Strength.F = Strength.F;
        }
    }
}
