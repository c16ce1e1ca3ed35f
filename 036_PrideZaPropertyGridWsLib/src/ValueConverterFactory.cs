using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Data;
using SyneLin.Common;
using SyneLin.WsLib;

namespace PrideZa.PropertyGrid.WsLib;

/// <summary>
/// Value converter factory. Create value converters based on TypeUnit (SyneLin.Common.TypeUnit).
/// </summary>
public class ValueConverterFactory : IValueConverterFactory
{
    private readonly IDictionary<TypeUnit, IUnitData> _units;
    
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="units">Dictionary of units from UnitsProvider</param>
    public ValueConverterFactory(IDictionary<TypeUnit, IUnitData> units)
    {
        // A null or empty dictionary falls back to the default UnitsProvider set.
        if (units == null || units.Count == 0)
        {
            units = new UnitsProvider().Units;
        }
        _units = units;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public ValueConverterFactory()
    {
        _units = new UnitsProvider().Units;
    }

    /// <inheritdoc />
    public IValueConverter GetValueConverter(string valueConverter, TypeUnit unit)
    {
        if (string.IsNullOrEmpty(valueConverter))
        {
            throw new ArgumentNullException(nameof(valueConverter));
        }

        // The expected format is "AssemblyName TypeName" with a single space. For example,
        // "Foo.Bar Foo.Bar.Conv" loads Foo.Bar.dll. Any other number of parts is treated as a full
        // type name inside SyneLin.WsBase.dll.
        string[] temp = valueConverter.Split(' ');

        Type type;

        if (temp.Length == 2)
        {
            string asmFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            asmFile = Path.Combine(asmFile, temp[0] + ".dll");
            if (!File.Exists(asmFile))
            {
                // If there is no .dll of that name beside the executing assembly, an .exe of the
                // same name is tried.
                asmFile = Path.ChangeExtension(asmFile, ".exe");
            }

            type = Assembly.LoadFrom(asmFile).GetType(temp[1])!;
        }
        else
        {
            string asmFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            asmFile = Path.Combine(asmFile, "SyneLin.WsBase.dll");
            type = Assembly.LoadFrom(asmFile).GetType(valueConverter)!;
        }

        // For a real unit, the converter type needs a constructor taking the unit's
        // IValueConverter, and a unit missing from _units throws KeyNotFoundException. tuNON needs
        // a parameterless constructor.
        if (unit != TypeUnit.tuNON)
        {
            IValueConverter conv = _units[unit].Converter;

            return (IValueConverter)Activator.CreateInstance(type!, conv)!;
        }

        return (IValueConverter)Activator.CreateInstance(type!)!;
    }
}
