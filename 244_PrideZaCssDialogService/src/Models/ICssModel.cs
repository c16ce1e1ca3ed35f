using SyneLin.WsLibCssService;
using PrideZa.UserMprl;

namespace PrideZa.CssDialogService.Models;

/// <summary>
/// A cross-section as the section dialogs edit it: a parametric shape, its name (a user name, else
/// the parent's, else the shape's default), its materials by slot and the library section it came from.
/// </summary>
public interface ICssModel
{
	ICssShape ShapeObj { get; }

	string Name { get; }

	string UserName { get; set; }

	MaterialMprlData[] Materials { get; set; }

	CssRefNamed Parent { get; set; }
}

/// <summary>
/// A cross-section made of a shape around a component section (a pair, a cut section ...).
/// </summary>
public interface ICssModelComposed : ICssModel
{
	CssRefNamed Component { get; set; }
}
