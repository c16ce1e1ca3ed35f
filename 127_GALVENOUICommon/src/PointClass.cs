/*
 * Bindable 2D point that holds its coordinates in a System.Windows.Point struct and raises change
 * notifications when X or Y actually changes; implicit operators convert to and from
 * System.Windows.Point and Point2D, each building a new value.
 */
using System;
using System.Windows.Controls.Primitives;
using GALVENO.GiCL2D;
using PrideZa.Mvvm.Vm;
using GALVENO.Common.UnitConverters;

namespace GALVENO.UI.Common
{
	public class PointClass : BindableBase
	{
		/// <summary>
		/// Cached and reused for every X and Y notification.
		/// </summary>
		private readonly static System.ComponentModel.PropertyChangedEventArgs XEventArgs = new System.ComponentModel.PropertyChangedEventArgs("X");
		private readonly static System.ComponentModel.PropertyChangedEventArgs YEventArgs = new System.ComponentModel.PropertyChangedEventArgs("Y");

		private System.Windows.Point point;

		public PointClass() : base()
		{
			point = new System.Windows.Point();
		}

		public PointClass(double x, double y)
		{
			point = new System.Windows.Point(x, y);
		}

		/// <summary>
		/// The struct is copied into the field despite ref, so later changes to the caller's
		/// variable are not seen here.
		/// </summary>
		public PointClass(ref System.Windows.Point point)
		{
			this.point = point;
		}

		public PointClass(ref Point2D point)
		{
			this.point = (System.Windows.Point)point;
		}


		public static implicit operator PointClass(System.Windows.Point point)
		{
			return new PointClass(ref point);
		}

		public static implicit operator System.Windows.Point(PointClass point)
		{
			return new System.Windows.Point(point.X, point.Y);
		}

		public static implicit operator PointClass(Point2D point)
		{
			return new PointClass(ref point);
		}

		public static implicit operator Point2D(PointClass point)
		{
			return new Point2D(point.X, point.Y);
		}

		[Unit(UnitConverterType.Distance)]
		public double X
		{
			get
			{
				return point.X;
			}
			set
			{
				// NaN never equals itself, so assigning NaN raises the event every time.
				if (point.X != value)
				{
					point.X = value;
					OnPropertyChanged(XEventArgs);
				}
			}
		}

		[Unit(UnitConverterType.Distance)]
		public double Y
		{
			get
			{
				return point.Y;
			}
			set
			{
				if (point.Y != value)
				{
					point.Y = value;
					OnPropertyChanged(YEventArgs);
				}
			}
		}

		public override string ToString()
		{
			// Uses current culture formatting, e.g. X = 1.5 and Y = 2 give "1.5; 2" where the
			// decimal separator is a period.
			return String.Format("{0}; {1}", X, Y);
		}

		private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnPropertyChangedWithCustomArgs(e);
		}
	}
}
