using System;
using System.Collections.Generic;
using ElroLia;
using PrideZa.BimApiLink.BimApi;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;

namespace IdeaAxisVMx7Plugin.CssConverters
{
	/// <summary>
	/// Gives a host cross-section of a known shape its kind and dimensions (metres), named as the
	/// open model's CrossSectionFactory names them; false when a dimension the shape needs is not
	/// positive (the section is then taken by its name).
	/// </summary>
	internal static class CssByParametersConverter
	{
		public static bool ConvertCssI(IElroLiaCrossSection css, IdeaCrossSectionByParameters target)
		{
			return Fill(target, p => CrossSectionFactory.FillRolledI(p, css.B, css.H, css.WebThickness, css.FlangeThickness, css.R, 0, 0),
				css.B, css.H, css.WebThickness, css.FlangeThickness);
		}

		public static bool ConvertCircularCss(IElroLiaCrossSection css, IdeaCrossSectionByParameters target)
		{
			return Fill(target, p => CrossSectionFactory.FillCircle(p, css.H), css.H);
		}

		public static bool ConvertRectangularCss(IElroLiaCrossSection css, IdeaCrossSectionByParameters target)
		{
			return Fill(target, p => CrossSectionFactory.FillRectangle(p, css.B, css.H), css.B, css.H);
		}

		public static bool ConvertCHSCss(IElroLiaCrossSection css, IdeaCrossSectionByParameters target)
		{
			return Fill(target, p => CrossSectionFactory.FillOHollow(p, css.H / 2, css.WebThickness), css.H, css.WebThickness);
		}

		public static bool ConvertRHSCss(IElroLiaCrossSection css, IdeaCrossSectionByParameters target)
		{
			return Fill(target, p => CrossSectionFactory.FillRolledRHS(p, css.H, css.B, css.WebThickness, css.FlangeThickness, css.R, 0),
				css.H, css.B, css.WebThickness, css.FlangeThickness);
		}

		public static bool ConvertChannelCss(IElroLiaCrossSection css, IdeaCrossSectionByParameters target)
		{
			return Fill(target, p => CrossSectionFactory.FillRolledChannel(p, css.H, css.B, css.WebThickness, css.FlangeThickness, css.R, 0, 0, false),
				css.H, css.B, css.WebThickness, css.FlangeThickness);
		}

		public static bool ConvertAngleCss(IElroLiaCrossSection css, IdeaCrossSectionByParameters target)
		{
			return Fill(target, p => CrossSectionFactory.FillRolledAngle(p, css.B, css.H, css.WebThickness, css.R, 0, 0, false, false),
				css.B, css.H, css.WebThickness);
		}

		public static bool ConvertCircleHollow(IElroLiaCrossSection css, IdeaCrossSectionByParameters target)
		{
			return ConvertCHSCss(css, target);
		}

		private static bool Fill(IdeaCrossSectionByParameters target, Action<CrossSectionParameter> fill, params double[] needed)
		{
			foreach (double value in needed)
			{
				if (!(value > 0))
				{
					return false;
				}
			}
			var parameters = new CrossSectionParameter();
			fill(parameters);
			target.Type = parameters.CrossSectionType;
			if (target.Parameters == null)
			{
				target.Parameters = new HashSet<Parameter>();
			}
			foreach (Parameter parameter in parameters.Parameters)
			{
				target.Parameters.Add(parameter);
			}
			return true;
		}
	}
}
