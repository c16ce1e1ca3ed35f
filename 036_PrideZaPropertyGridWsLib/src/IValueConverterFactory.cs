/*
 * Supplies a value converter chosen by a converter name and a unit.
 */
using SyneLin.Common;
using System.Windows.Data;

namespace PrideZa.PropertyGrid.WsLib;

public interface IValueConverterFactory
{
	IValueConverter GetValueConverter(string valueConverter, TypeUnit unit);
}
