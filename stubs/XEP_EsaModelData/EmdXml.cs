// Stands in for the XML layer of the host program's EMD files (XEP_EmdXmlFile): an EMD file of the
// stand-in is an XML document whose elements carry an item's values as attributes named like the
// item's properties (numbers with '.', lists of numbers separated by spaces, points "x y" separated
// by ';'). A missing file reads as empty, a missing attribute keeps the property's default.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Xml.Linq;

namespace XEP_EmdXmlFile
{
	public static class EmdXml
	{
		/// <summary>The root element of an EMD file of the folder, null when the folder has no such file.</summary>
		public static XElement Root(string folder, string fileName)
		{
			string path = Path.Combine(folder, fileName);
			return File.Exists(path) ? XDocument.Load(path).Root : null;
		}

		/// <summary>The child elements of the given name (none for a missing file).</summary>
		public static IEnumerable<XElement> Elements(XElement parent, string name)
		{
			return parent == null ? Enumerable.Empty<XElement>() : parent.Elements(name);
		}

		/// <summary>An item with the values of the element's attributes (defaults for a null element).</summary>
		public static T Read<T>(XElement element) where T : new()
		{
			T item = new T();
			if (element == null)
			{
				return item;
			}
			foreach (XAttribute attribute in element.Attributes())
			{
				PropertyInfo property = typeof(T).GetProperty(attribute.Name.LocalName);
				if (property != null && property.CanWrite)
				{
					property.SetValue(item, Parse(attribute.Value, property.PropertyType));
				}
			}
			return item;
		}

		public static object Parse(string text, Type type)
		{
			if (type == typeof(string))
			{
				return text;
			}
			if (type == typeof(double))
			{
				return double.Parse(text, CultureInfo.InvariantCulture);
			}
			if (type == typeof(int))
			{
				return int.Parse(text, CultureInfo.InvariantCulture);
			}
			if (type == typeof(long))
			{
				return long.Parse(text, CultureInfo.InvariantCulture);
			}
			if (type == typeof(bool))
			{
				return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
			}
			if (type.IsEnum)
			{
				return Enum.Parse(type, text);
			}
			if (type == typeof(List<double>))
			{
				return Split(text, ' ').Select(v => (double)Parse(v, typeof(double))).ToList();
			}
			if (type == typeof(List<bool>))
			{
				return Split(text, ' ').Select(v => (bool)Parse(v, typeof(bool))).ToList();
			}
			if (type == typeof(List<Point>) || type == typeof(IList<Point>))
			{
				return Points(text);
			}
			throw new NotSupportedException("EMD values of type " + type.Name + " are not read");
		}

		/// <summary>Points written "x y; x y; ...".</summary>
		public static List<Point> Points(string text)
		{
			return Split(text, ';').Select(p =>
			{
				string[] xy = Split(p, ' ');
				return new Point((double)Parse(xy[0], typeof(double)), (double)Parse(xy[1], typeof(double)));
			}).ToList();
		}

		private static string[] Split(string text, char separator)
		{
			return text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
		}
	}
}
