namespace ElroLiaToIOMLib
{
	/// <summary>
	/// Any object that implements this interface can be used as a CrossSectionParameter factory for ElroLia object.
	/// 
	/// Because each ElroLia version has different COM objects, it is easiest to create an another assembly for each one
	/// and implement this interface. To create a CrossSection only this library should be used.
	/// </summary>
	internal interface ICrossSectionParameterFactory
	{
		/// <summary>
		/// Each method reads one ElroLia cross-section through a raw COM pointer and returns its
		/// parametric OpenModel form; the pointer must stay valid for the whole call.
		/// </summary>
		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertCssI(ElroLia.IElroLiaCrossSection* avmCss);

		/// <summary>
		/// The shape name in each method tells which ElroLia section kind the caller may pass, so a
		/// pointer of another kind should not be routed here.
		/// </summary>
		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertCircularCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertRectangularCss(ElroLia.IElroLiaCrossSection* avmCss);

		/// <summary>
		/// The spelling "Assym" is part of the member name and has to match in every implementing
		/// assembly.
		/// </summary>
		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertAssymICss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertCHSCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertRHSCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertChannelCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertAngleCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertTCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertDouble2ICss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertBox2ICss(ElroLia.IElroLiaCrossSection* avmCss);

		/// <summary>
		/// The two-part suffixes such as Uo, Uc, Lt and Lu are kept as they stand in the name and
		/// are not expanded here.
		/// </summary>
		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertPair2UoCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertPair2UcCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertPair2LtCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertPair2LuCss(ElroLia.IElroLiaCrossSection* avmCss);

		unsafe SyneLin.OpenModel.CrossSection.CrossSectionParameter ConvertCircleHollow(ElroLia.IElroLiaCrossSection* avmCss);
	};
}
