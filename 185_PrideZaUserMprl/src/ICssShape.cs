/*
 * Shape records give their default display name through a CssStringFormatter.
 */
using PrideZa.UserMprl.CssData;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.UserMprl;

public interface ICssShape
{
	string GetDefaultName(CssStringFormatter f);
}
