using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using CI.Presenter;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>
	/// Presenter for <see cref="DimLineVM"/>
	/// </summary>
	internal abstract class DimensionPresenter3D : IPresenter
	{
		protected DimensionPresenter3D(DimLineVM dimensionLine)
		{
			this.DimensionLine = dimensionLine;
		}

		public abstract System.Enum TypeStrategy { get; }

		public abstract IDrawEntity PrepareDrawEntity();

		public virtual Color Color => Color.FromRgb(0, 0, 0);

		public string FontFamilyName => "Tahoma";

		public float FontSize => 8.25f;

		public string Label => string.Empty;

		public bool FillLabelBackGround => true;

		public Color LabelColor => Color.FromArgb(255, 0, 0, 0);

		public Color LabelBackgroundColor => Color.FromArgb(160, 220, 220, 220);

		/// <summary>
		/// The identity comes from GetHashCode, so two presenters of the same dimension line get
		/// different IDs unless the hash is overridden.
		/// </summary>
		public int UniqueID => this.GetHashCode();

		public bool IsSelected => false;

		public double TextHeight => this.DimensionLine.TextHeight;

		public double DimensionOffset => this.DimensionLine.DimensionPosition;

		public double ExtensionLineOffset => this.DimensionLine.ExtensionLineOffset;

		/// <summary>
		/// Gets the size of the arrow.
		/// </summary>
		/// <value>The size of the arrow.</value>
		public double ArrowSize => this.DimensionLine.ArrowSize;

		/// <summary>
		/// Gets the unit converter.
		/// </summary>
		/// <value>The unit converter.</value>
		public IValueConverter UnitConverter => this.DimensionLine.UnitConverter;

		/// <summary>
		/// Gets the converter parameter.
		/// </summary>
		/// <value>The converter parameter.</value>
		public String ConverterParameter => this.DimensionLine.ConverterParameter;

		/// <summary>
		/// Gets the culture.
		/// </summary>
		/// <value>The culture.</value>
		public CultureInfo Culture => this.DimensionLine.Culture;

		/// <summary>
		/// Gets the dimension lines distance.
		/// </summary>
		/// <value>The dimension lines distance.</value>
		public double DimensionLinesDistance => Math.Max(Math.Abs(this.TextHeight * 2), this.ArrowSize * .6);

		/// <summary>
		/// <see cref="IModelItem"/>
		/// </summary>
		public IModelItem DataElement { get => this.DimensionLine; set => this.DimensionLine = value as DimLineVM; }

		protected DimLineVM DimensionLine { get; set; }

		/// <summary>
		/// <see cref="IDrawablePresenter.PrepareAssociatedDrawEntities"/> 
		/// </summary>
		/// <returns></returns>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			// Returns a new empty list on each call, never null, so callers can iterate it
			// directly.
			return new List<IDrawEntity>();
		}
	}
}
