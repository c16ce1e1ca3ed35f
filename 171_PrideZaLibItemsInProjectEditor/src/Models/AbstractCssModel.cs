/*
 * Resolves the model's display name in a fixed order: an explicit user name, then the linked
 * parent's name, then a subclass-computed default built with a formatter created in the
 * constructor. The UserName and Parent setters null out the user name whenever it would only
 * repeat a fallback, so Name keeps following later parent or default changes.
 */
using SyneLin.Common;
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService.Models;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;

namespace PrideZa.LibItemsInProjectEditor.Models;

public abstract class AbstractCssModel : ICssModel
{
	private string _userName;
	private CssRefNamed _parent;
	private readonly CssStringFormatter _formatter;

	public abstract ICssShape ShapeObj { get; }

	protected abstract string GetDefaultName(CssStringFormatter formatter);

	public string Name
	{
		get
		{
			if (_userName is not null)
			{
				return _userName;
			}

			if (Parent is not null)
			{
				return Parent.Name;
			}

			return GetDefaultName(_formatter);
		}
	}
	public string UserName
	{
		get => _userName;
		set
		{
			// Example: with a parent named "A", setting "A" stores null, and Name still yields "A"
			// through Parent.
			if (string.IsNullOrEmpty(value) || 
				Parent?.Name == value || 
				value == GetDefaultName(_formatter))
			{
				_userName = null;
				return;
			}
			_userName = value;
		}
	}

	public required MaterialMprlData[] Materials { get; set; }

	public CssRefNamed Parent
	{
		get => _parent;
		set
		{
			_parent = value;
			
			if (value is null)
			{
				return;
			}
			if (value.Name == _userName)
			{
				_userName = null;
			}
		}
	}

	protected AbstractCssModel()
	{
		// Unit coefficients are read once, at construction.
		var length = new UnitData() { Type = SyneLin.Common.TypeUnit.Length }.Koef;
		var strength = new UnitData(){Type=SyneLin.Common.TypeUnit.Stress}.Koef;
		_formatter = new CssStringFormatter(length, strength);
	}
}
