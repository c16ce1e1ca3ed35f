using System;
using System.Linq;
using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;
namespace Lorvara.TSDCellbeam.Model
{
	/// <summary>
	/// Holds the beam geometry and section data; the profile type is kept in Handle, so changing
	/// ProfileType also changes the object's handle.
	/// </summary>
	public class WBeamGeometryProfile : WBeamObject
	{
		/// <summary>
		/// Gets the type of the profile.
		/// </summary>
		/// <value>
		/// The type of the profile.
		/// </value>
		public LorvaraProfileType ProfileType
		{
			get
			{
				// Handle is parsed back by its numeric text, so a handle with no matching enum
				// member is returned as a bare number rather than throwing.
				return (LorvaraProfileType)Enum.Parse(typeof(LorvaraProfileType), Handle.ToString());
			}
			set
			{
				Handle = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the span, measured centre-centre (meters).
		/// </summary>
		public double Span { get; set; }

		/// <summary>
		/// Gets or sets the actual support offset, measured from the edge of the support (meters).
		/// </summary>
		public double SupportOffset { get; set; }

		/// <summary>
		/// Gets or sets the type of the top flange steel grade.
		/// </summary>
		public string TopSecGradeType { get; set; }

		/// <summary>
		/// Gets or sets the type of the bot flange steel grade.
		/// </summary>
		public string BotSecGradeType { get; set; }

		/// <summary>
		/// Gets or sets the top tee left depth.
		/// </summary>
		/// <value>
		/// The top tee left depth.
		/// </value>
		public double TopTeeLeftDepth { get; set; }

		/// <summary>
		/// Gets or sets the top tee right depth.
		/// </summary>
		/// <value>
		/// The top tee right depth.
		/// </value>
		public double TopTeeRightDepth { get; set; }

		/// <summary>
		/// Gets or sets the bot tee left depth.
		/// </summary>
		/// <value>
		/// The bot tee left depth.
		/// </value>
		public double BotTeeLeftDepth { get; set; }

		/// <summary>
		/// Gets or sets the right bot depth.
		/// </summary>
		/// <value>
		/// The right bot depth.
		/// </value>
		public double BotTeeRightDepth { get; set; }

		/// <summary>
		/// Gets or sets the type of the cutting.
		/// </summary>
		/// <value>
		/// The type of the cutting.
		/// </value>
		public LorvaraCellBeamProfileCuttingType CuttingType { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether use the v7 limits on tee depth or be unrestricted.
		/// </summary>
		/// <value>
		/// <c>true</c> if [use v7 tee depth limit]; otherwise, <c>false</c>.
		/// </value>
		public bool UseV7TeeDepthLimit { get; set; }

		/// <summary>
		/// Gets or sets the top index into the tee database.
		/// </summary>
		/// <value>
		/// The top index into the tee database.
		/// </value>
		public int TopSecTableIndex { get; set; }

		/// <summary>
		/// Gets or sets the bot index into the tee database.
		/// </summary>
		/// <value>
		/// The bot index into the tee database.
		/// </value>
		public int BotSecTableIndex { get; set; }

		/// <summary>
		/// Gets or sets the top hot rolled cross-sectional type.
		/// </summary>
		/// <value>
		/// The top hot rolled cross-sectional type.
		/// </value>
		public LorvaraCrossSectionType TopSecShape { get; set; }

		/// <summary>
		/// Gets or sets the bot hot rolled cross-sectional type.
		/// </summary>
		/// <value>
		/// The bot hot rolled cross-sectional type.
		/// </value>
		public LorvaraCrossSectionType BotSecShape { get; set; }

		/// <summary>
		/// Gets or sets the width of the top flange.
		/// </summary>
		/// <value>
		/// The width of the top flange.
		/// </value>
		public double TopFlangeWidth { get; set; }

		/// <summary>
		/// Gets or sets the top flange thickness.
		/// </summary>
		/// <value>
		/// The top flange thickness.
		/// </value>
		public double TopFlangeThk { get; set; }

		/// <summary>
		/// Gets or sets the top tee web thickness.
		/// </summary>
		/// <value>
		/// The top tee web thickness.
		/// </value>
		public double TopWebThk { get; set; }

		/// <summary>
		/// Gets or sets the top radius.
		/// </summary>
		/// <value>
		/// The top radius.
		/// </value>
		public double TopRadius { get; set; }

		/// <summary>
		/// Gets or sets the width of the bot flange.
		/// </summary>
		/// <value>
		/// The width of the bot flange.
		/// </value>
		public double BotFlangeWidth { get; set; }

		/// <summary>
		/// Gets or sets the bot tee web thickness.
		/// </summary>
		/// <value>
		/// The bot tee web thickness.
		/// </value>
		public double BotWebThk { get; set; }

		/// <summary>
		/// Gets or sets the bot flange thickness.
		/// </summary>
		/// <value>
		/// The bot flange thickness.
		/// </value>
		public double BotFlangeThk { get; set; }

		/// <summary>
		/// Gets or sets the bot radius.
		/// </summary>
		/// <value>
		/// The bot radius.
		/// </value>
		public double BotRadius { get; set; }

		/// <summary>
		/// Gets or sets the diameter.
		/// </summary>
		/// <value>
		/// The diameter.
		/// </value>
		public double Diameter { get; set; }

		/// <summary>
		/// Gets or sets the spacing.
		/// </summary>
		/// <value>
		/// The spacing.
		/// </value>
		public double Spacing { get; set; }

		/// <summary>
		/// Gets or sets the first web opening distance to left support.
		/// </summary>
		public double FirstWebOpeningDistanceToLeftSupport { get; set; }

		/// <summary>
		/// Gets or sets the infill stiff thk.
		/// </summary>
		/// <value>
		/// The infill stiff thk.
		/// </value>
		public double InfilStiffThk { get; set; }

		/// <summary>
		/// Gets or sets the type of the infill stiff.
		/// </summary>
		/// <value>
		/// The type of the infill stiff.
		/// </value>
		public string InfilStiffGrade { get; set; }

		/// <summary>
		/// Gets or sets the width of the ring stiff.
		/// </summary>
		/// <value>
		/// The width of the ring stiff.
		/// </value>
		public double RingStiffWidth { get; set; }

		/// <summary>
		/// Gets or sets the ring stiff thk.
		/// </summary>
		/// <value>
		/// The ring stiff thk.
		/// </value>
		public double RingStiffThk { get; set; }

		/// <summary>
		/// Gets or sets the type of the ring stiff.
		/// </summary>
		/// <value>
		/// The type of the ring stiff.
		/// </value>
		public string RingStiffGrade { get; set; }

		/// <summary>
		/// Gets or sets the grade of the horizontal stiffener.
		/// </summary>
		/// <value>
		/// The grade of the horizontal stiffener.
		/// </value>
		public string HorizStiffGrade { get; set; }

		/// <summary>
		/// Gets or sets the actual web opening total number.
		/// </summary>
		/// <value>
		/// The actual web opening total number.
		/// </value>
		public int ActualWebOpeningTotalNumber { get; set; }

		/// <summary>
		/// Gets or sets the web openings.
		/// </summary>
		/// <value>
		/// The web openings.
		/// </value>
		public WBeamArray WebOpenings { get; set; }



		/// <summary>
		/// Gets or sets the radius.
		/// </summary>
		/// <value>
		/// The radius.
		/// </value>
		public double Radius { get; set; }

		/// <summary>
		/// Gets or sets the type of the double tapered deep end.
		/// </summary>
		/// <value>
		/// The type of the double tapered deep end.
		/// </value>
		public LorvaraCellBeamDoubleTaperedDeepEnd DoubleTaperedDeepEnd { get; set; }




		/// <summary>
		/// class constructor
		/// </summary>
		public WBeamGeometryProfile()
		{
			// Created in the constructor so Process can fill the openings without a null check;
			// the text names the element used for each entry.
			WebOpenings = new WBeamArray("WebOpening");
		}


		/// <remarks>
		/// For processing optimized data - only process properties that are in the XML.
		/// </remarks>
		internal override  void Process(XElement xe, LorvaraProcessType pType)
		{
			// Processed in a fixed order; the two table indices must be handled before the branch
			// below, because that branch reads them.
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.SupportOffset, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.Span, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, string>(xe, this, x => x.TopSecGradeType, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, string>(xe, this, x => x.BotSecGradeType, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.TopTeeLeftDepth, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.TopTeeRightDepth, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.BotTeeLeftDepth, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.BotTeeRightDepth, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, LorvaraCellBeamProfileCuttingType>(xe, this, x => x.CuttingType, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, bool>(xe, this, x => x.UseV7TeeDepthLimit, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, int>(xe, this, x => x.TopSecTableIndex, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, int>(xe, this, x => x.BotSecTableIndex, pType);

			// An index of -1 on either side means no table section is used, so the explicit plate
			// sizes are exchanged instead of the table shapes. The explicit sizes are used even
			// when only one side is -1.
			if (TopSecTableIndex != -1 && BotSecTableIndex != -1)
			{
				LorvaraHelper.Process<WBeamGeometryProfile, LorvaraCrossSectionType>(xe, this, x => x.TopSecShape, pType);
				LorvaraHelper.Process<WBeamGeometryProfile, LorvaraCrossSectionType>(xe, this, x => x.BotSecShape, pType);
			}
			else
			{
				// Only handled when a table index is -1; otherwise these sizes keep whatever
				// values they already had.
				LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.TopFlangeWidth, pType);
				LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.TopFlangeThk, pType);
				LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.TopWebThk, pType);
				LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.TopRadius, pType);
				LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.BotFlangeWidth, pType);
				LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.BotFlangeThk, pType);
				LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.BotWebThk, pType);
				LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.BotRadius, pType);
			}
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.Diameter, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.Spacing, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.FirstWebOpeningDistanceToLeftSupport, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.InfilStiffThk, pType);
            LorvaraHelper.Process<WBeamGeometryProfile, string>(xe, this, x => x.InfilStiffGrade, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.RingStiffWidth, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.RingStiffThk, pType);
            LorvaraHelper.Process<WBeamGeometryProfile, string>(xe, this, x => x.RingStiffGrade, pType);
            LorvaraHelper.Process<WBeamGeometryProfile, string>(xe, this, x => x.HorizStiffGrade, pType);
			// The count is handled separately from the array, so nothing here makes it match the
			// number of items in WebOpenings.
			LorvaraHelper.Process<WBeamGeometryProfile, int>(xe, this, x => x.ActualWebOpeningTotalNumber, pType);
			LorvaraHelper.Process<WBeamGeometryProfile, WBeamArray>(xe, this, x => x.WebOpenings, pType);

			// Radius only applies to curved profiles and is skipped for every other type, so a
			// radius present in the XML of a non-curved beam is never read.
			if (ProfileType == LorvaraProfileType.Curved)
			{
				LorvaraHelper.Process<WBeamGeometryProfile, double>(xe, this, x => x.Radius, pType);
			}
			// The deep-end choice is handled only for double tapered profiles.
			if (ProfileType == LorvaraProfileType.DoubleTapered)
			{
				LorvaraHelper.Process<WBeamGeometryProfile, LorvaraCellBeamDoubleTaperedDeepEnd>(xe, this, x => x.DoubleTaperedDeepEnd, pType);
			}
		}
	}
}
