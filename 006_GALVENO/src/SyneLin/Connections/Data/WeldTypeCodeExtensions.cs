namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Flag queries over WeldTypeCode; each one tests a single flag with HasFlag, so combined codes
	/// can answer true to several queries at once.
	/// </summary>
	public static class WeldTypeCodeExtensions
	{
		public static bool IsNotSpecified(this WeldTypeCode weldType)
		{
			return weldType == WeldTypeCode.NotSpecified;
		}

		public static bool HasNoShape(this WeldTypeCode weldType)
		{
			// True when nothing but the Rear flag is set, so a bare Rear code or an empty code
			// counts as having no shape.
			return (weldType & ~WeldTypeCode.Rear) == 0;
		}

		/// <summary>
		/// Is one side fillet or double fillet?
		/// </summary>
		public static bool IsFillet(this WeldTypeCode weldType)
		{
			// A double fillet flag alone is enough, with no front or rear fillet flag needed.
			return weldType.IsOneSideFillet() || weldType.IsDoubleFillet();
		}

		/// <summary>
		/// Is front or rear fillet?
		/// </summary>
		public static bool IsOneSideFillet(this WeldTypeCode weldType)
		{
			return weldType.IsFrontFillet() || weldType.IsRearFillet();
		}

		/// <summary>
		/// Is there double fillet flag set?
		/// </summary>
		public static bool IsDoubleFillet(this WeldTypeCode weldType)
		{
			return weldType.HasFlag(WeldTypeCode.DoubleFillet);
		}

		/// <summary>
		/// Is there front fillet flag set?
		/// </summary>
		public static bool IsFrontFillet(this WeldTypeCode weldType)
		{
			return weldType.HasFlag(WeldTypeCode.Fillet);
		}

		/// <summary>
		/// Is there rear flag set to it?
		/// </summary>
		public static bool IsRearFillet(this WeldTypeCode weldType)
		{
			return weldType.HasFlag(WeldTypeCode.FilletRear);
		}

		/// <summary>
		/// Is one side pjp?
		/// </summary>
		public static bool IsPJP(this WeldTypeCode weldType)
		{
			// Only one side PJP is tested; there is no double PJP query here.
			return weldType.IsOneSidePJP();
		}

		/// <summary>
		/// Is front or rear PJP?
		/// </summary>
		public static bool IsOneSidePJP(this WeldTypeCode weldType)
		{
			return weldType.IsFrontPJP() || weldType.IsRearPJP();
		}

		/// <summary>
		/// Is there front PJP flag set?
		/// </summary>
		public static bool IsFrontPJP(this WeldTypeCode weldType)
		{
			return weldType.HasFlag(WeldTypeCode.PJP);
		}

		/// <summary>
		/// Is there rear flag set to it?
		/// </summary>
		public static bool IsRearPJP(this WeldTypeCode weldType)
		{
			return weldType.HasFlag(WeldTypeCode.PJPRear);
		}

		/// <summary>
		/// Is there bevel flag set to it?
		/// </summary>
		public static bool IsButtWeld(this WeldTypeCode weldType)
		{
			// Tests the Bevel flag only; a CJP checked code without Bevel is not reported as a
			// butt weld.
			return weldType.HasFlag(WeldTypeCode.Bevel);
		}

		/// <summary>
		/// Is there CJP checked flag set to it?
		/// </summary>
		public static bool IsCJPChecked(this WeldTypeCode weldType)
		{
			return weldType.HasFlag(WeldTypeCode.CJPChecked);
		}

		/// <summary>
		/// Is there rear flag set to it?
		/// </summary>
		public static bool IsRear(this WeldTypeCode weldType)
		{
			// True for a rear fillet or a rear PJP, not for the bare Rear flag.
			return weldType.IsRearFillet() || weldType.IsRearPJP();
		}

		/// <summary>
		/// Is there contact flag set to it?
		/// </summary>
		public static bool IsContact(this WeldTypeCode weldType)
		{
			return weldType.HasFlag(WeldTypeCode.Contact);
		}
	}
}
