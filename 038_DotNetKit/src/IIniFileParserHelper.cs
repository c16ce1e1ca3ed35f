/*
 * Looks up one ini property by key and returns its value as a string.
 */
namespace DotNetKit
{
	public interface IIniFileParserHelper
	{
		string ReadProperty(string key);
	}
}
