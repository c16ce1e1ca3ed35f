/*
 * Treats a typology member as timber only when its cross-section metadata type is exactly
 * TimberRectangle. A member with no metadata counts as not timber.
 */
using GALVENO.Common;
using PrideZa.ConDesignProposer.Common.Impl;
using PrideZa.ConDesignProposer.Common;
using System;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
	internal class MemberMaterialHelper
	{
		public static bool IsTimber(IMemberInTypology member)
		{
			return member.CssMetaData?.Type == "TimberRectangle";
		}

		public static bool IsNotTimber(IMemberInTypology member)
		{
			return !IsTimber(member);
		}
	}
}
