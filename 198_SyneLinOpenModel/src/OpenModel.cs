using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;

namespace SyneLin.OpenModel
{
	/// <summary>
	/// The open model: every item a link hands to the structural, connection and detail programs,
	/// one list a kind, read and written as XML. Items point at each other by ReferenceElement.
	/// </summary>
	[XmlRoot("OpenModel")]
	public class OpenModel
	{
		/// <summary>
		/// Version of the XML form this class writes; the version manager (166) upgrades older models to it.
		/// </summary>
		public const string CurrentVersion = "2.0";

		/// <summary>
		/// Version of the XML form of this model.
		/// </summary>
		[XmlAttribute]
		public string Version { get; set; } = CurrentVersion;

		public OriginSettings OriginSettings { get; set; }

		public ProjectData ProjectData { get; set; }

		public List<Point3D> Point3D { get; set; } = new List<Point3D>();

		public List<LineSegment3D> LineSegment3D { get; set; } = new List<LineSegment3D>();

		public List<ArcSegment3D> ArcSegment3D { get; set; } = new List<ArcSegment3D>();

		public List<PolyLine3D> PolyLine3D { get; set; } = new List<PolyLine3D>();

		public List<Region3D> Region3D { get; set; } = new List<Region3D>();

		public List<MatSteel> MatSteel { get; set; } = new List<MatSteel>();

		public List<MatConcrete> MatConcrete { get; set; } = new List<MatConcrete>();

		public List<MatReinforcement> MatReinforcement { get; set; } = new List<MatReinforcement>();

		public List<MatPrestressSteel> MatPrestressSteel { get; set; } = new List<MatPrestressSteel>();

		public List<MaterialBoltGrade> MatBoltGrade { get; set; } = new List<MaterialBoltGrade>();

		public List<BoltAssembly> BoltAssembly { get; set; } = new List<BoltAssembly>();

		public List<CrossSection.CrossSection> CrossSection { get; set; } = new List<CrossSection.CrossSection>();

		public List<Element1D> Element1D { get; set; } = new List<Element1D>();

		public List<Member1D> Member1D { get; set; } = new List<Member1D>();

		public List<LoadGroup> LoadGroup { get; set; } = new List<LoadGroup>();

		public List<LoadCase> LoadCase { get; set; } = new List<LoadCase>();

		public List<CombiInput> CombiInput { get; set; } = new List<CombiInput>();

		public List<ResultClass> ResultClass { get; set; } = new List<ResultClass>();

		public List<ConnectionPoint> ConnectionPoint { get; set; } = new List<ConnectionPoint>();

		public List<ConnectionData> Connections { get; set; } = new List<ConnectionData>();

		/// <summary>
		/// Concrete data of the project (the concrete checks).
		/// </summary>
		public ProjectDataConcrete ProjectDataConcrete { get; set; }

		/// <summary>
		/// Setup of the concrete checks.
		/// </summary>
		public ConcreteSetup ConcreteSetup { get; set; }

		public List<ReinforcedCrossSection> ReinforcedCrossSection { get; set; } = new List<ReinforcedCrossSection>();

		public List<CheckMember1D> CheckMember { get; set; } = new List<CheckMember1D>();

		public List<ConcreteMemberData> ConcreteMemberData { get; set; } = new List<ConcreteMemberData>();

		public List<StagedCheckSection> StagedCheckSection { get; set; } = new List<StagedCheckSection>();

		/// <summary>
		/// Adds an item to the list of its kind.
		/// </summary>
		public void AddObject(OpenObject obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException(nameof(obj));
			}

			GetList(obj.GetType()).Add(obj);
		}

		/// <summary>
		/// Highest Id in the list of the item's kind, 0 when the list is empty.
		/// </summary>
		public int GetMaxId(OpenElementId obj)
		{
			var items = GetList(obj.GetType()).OfType<OpenElementId>().ToList();
			return items.Count == 0 ? 0 : items.Max(i => i.Id);
		}

		/// <summary>
		/// The item of the same type and Id as the one given, or null.
		/// </summary>
		public OpenElementId GetExistingObject(OpenElementId obj)
		{
			return GetList(obj.GetType()).OfType<OpenElementId>().FirstOrDefault(i => i.Id == obj.Id && i.GetType() == obj.GetType());
		}

		public void SaveToXmlFile(string fileName)
		{
			WriteXml(this, fileName);
		}

		public string SaveToXmlString()
		{
			var serializer = new XmlSerializer(typeof(OpenModel));
			using (var writer = new StringWriter())
			{
				serializer.Serialize(writer, this);
				return writer.ToString();
			}
		}

		public static OpenModel LoadFromXmlFile(string fileName)
		{
			using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				return LoadFromStream(stream);
			}
		}

		public static OpenModel LoadFromStream(Stream stream)
		{
			return (OpenModel)new XmlSerializer(typeof(OpenModel)).Deserialize(stream);
		}

		public static OpenModel LoadFromString(string xml)
		{
			using (var reader = new StringReader(xml))
			{
				return (OpenModel)new XmlSerializer(typeof(OpenModel)).Deserialize(reader);
			}
		}

		/// <summary>
		/// Writes an object of the open model as indented UTF-8 XML.
		/// </summary>
		internal static void WriteXml<T>(T obj, string fileName)
		{
			var serializer = new XmlSerializer(typeof(T));
			var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
			using (var writer = XmlWriter.Create(fileName, settings))
			{
				serializer.Serialize(writer, obj);
			}
		}

		/// <summary>
		/// The list of this model that holds items of the given type: of all lists whose item type
		/// the type derives from, the one with the most derived item type.
		/// </summary>
		private IList GetList(Type itemType)
		{
			PropertyInfo best = null;
			Type bestItemType = null;
			foreach (var property in typeof(OpenModel).GetProperties())
			{
				var type = property.PropertyType;
				if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(List<>))
				{
					continue;
				}

				var listItemType = type.GetGenericArguments()[0];
				if (listItemType.IsAssignableFrom(itemType) && (bestItemType == null || bestItemType.IsAssignableFrom(listItemType)))
				{
					best = property;
					bestItemType = listItemType;
				}
			}

			if (best == null)
			{
				throw new ArgumentException($"The open model holds no items of type {itemType.Name}");
			}

			var list = (IList)best.GetValue(this);
			if (list == null)
			{
				list = (IList)Activator.CreateInstance(best.PropertyType);
				best.SetValue(this, list);
			}

			return list;
		}
	}

	/// <summary>
	/// A model with its results, as one XML document.
	/// </summary>
	public class OpenModelContainer
	{
		public OpenModel OpenModel { get; set; }

		public Result.OpenModelResult OpenModelResult { get; set; }
	}
}
