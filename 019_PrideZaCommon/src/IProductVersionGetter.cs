namespace PrideZa.Common
{
	/// <summary>Major versions of the product.</summary>
	public enum ProductMajorVersion
	{
		V24
	}

	/// <summary>
	/// Tells the major version of the product that runs.
	/// </summary>
	public interface IProductVersionGetter
	{
		ProductMajorVersion ProductMajorVersion { get; }
	}
}
