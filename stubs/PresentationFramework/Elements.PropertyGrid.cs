// More WPF types of PresentationFramework that types of Parts.dll (the property grids 080, 130, 131,
// 151) derive from or declare fields and properties of, as in Elements.cs: without members, there so
// that the types of Parts.dll load under Mono (enums keep their values). DataGrid and MultiSelector
// are in Elements.cs.

namespace System.Windows
{
	public class ResourceDictionary
	{
	}
}

namespace System.Windows.Controls
{
	public class Canvas : global::System.Windows.Controls.Panel
	{
	}

	public enum DataGridHeadersVisibility
	{
		None = 0,
		Column = 1,
		Row = 2,
		All = 3
	}

	public abstract class ValidationRule
	{
	}

	public class ValidationResult
	{
	}
}

namespace System.Windows.Data
{
	public abstract class BindingBase
	{
	}

	public class Binding : global::System.Windows.Data.BindingBase
	{
	}
}

namespace System.Windows.Documents
{
	public abstract class Inline : global::System.Windows.Documents.TextElement
	{
	}
}
