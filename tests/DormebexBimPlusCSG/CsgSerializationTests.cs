using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Dormebex.BimPlus.CSG;
using Dormebex.NUtilLibrary;
using Xunit;

namespace Tests.DormebexBimPlusCSG
{
	public class CsgSerializationTests
	{
		private static CBaseCSG_Union_Object UnionObject(out Guid geometryId)
		{
			geometryId = Guid.NewGuid();
			var root = new CSGComposit("/", eCSGOperator.eCSGOperatorInvalid, Guid.NewGuid(), Guid.Empty, eGeometryObjects.ePGOInvalid, null);
			root.AddChild(new CSGComposit("/2/", eCSGOperator.eCSGOperatorInvalid, Guid.NewGuid(), geometryId, eGeometryObjects.ePGOInvalid, null));
			root.AddChild(new CSGComposit("/1/", eCSGOperator.eCSGOperatorInvalid, Guid.NewGuid(), Guid.NewGuid(), eGeometryObjects.ePGOInvalid, null));
			var contour = new List<CCSG_Geometry_Attributes>
			{
				new CCSG_Geometry_Attributes(1, 'O', 0, 0, 0),
				new CCSG_Geometry_Attributes(2, 'L', 0.3, 0, 0),
				new CCSG_Geometry_Attributes(3, 'L', 0.3, 0.2, 0),
			};
			var path = new List<CCSG_Geometry_Attributes> { new CCSG_Geometry_Attributes(1, 'O', 0, 0, 0), new CCSG_Geometry_Attributes(2, 'L', 0, 0, 4.5) };
			var objects = new Dictionary<Guid, CSGObjectElement> { { geometryId, new CSGObjectElement(contour, path) } };
			var union = new CBaseCSG_Union_Object(objects, new Dictionary<Guid, CBaseElementPolyeder> { { Guid.NewGuid(), new CBaseElementPolyeder() } }, root.Object_ID);
			union.CopyTreeHierarchy(root);
			return union;
		}

		[Fact]
		public void CompositeIsSerialisedAndReadBack()
		{
			CBaseCSG_Union_Object union = UnionObject(out Guid geometryId);
			byte[] picture = CSGObjectSerialization.SerializeCSGObject(union, BinaryCompress.eZLib);

			CBaseCSG_Union_Object read = CSGObjectSerialization.DeserializeCSGObject(picture, BinaryCompress.eZLib);

			Assert.Equal(union.GUID_Root, read.GUID_Root);
			Assert.Equal(2, read.CSG_Hierarchy.Childs.Count);
			Assert.Equal(geometryId, read.CSG_Hierarchy.GetChild(0).GeometryObjectID);
			CSGObjectElement element = read.CSG_Objects[geometryId];
			Assert.Equal(new[] { 0.0, 0.3, 0.3 }, element.Outer_Contour.CSG_GeomAttributes.Select(a => a.ValueX));
			Assert.Equal(4.5, element.Path.CSG_GeomAttributes[1].ValueZ);
			Assert.Single(read.Polyeder_Objects);

			// the hierarchy ids order the components
			List<CSGComponent> children = read.CSG_Hierarchy.Childs.ToList();
			children.Sort(new CSGDefinitionComparer());
			Assert.Equal(new[] { "/1/", "/2/" }, children.Select(c => c.HierarchyAsString));
		}

		[Fact]
		public void UncompressedPictureAndUnknownVersion()
		{
			CBaseCSG_Union_Object union = UnionObject(out _);
			byte[] picture = CSGObjectSerialization.SerializeCSGObject(union, BinaryCompress.eNone);
			Assert.Equal(1, BitConverter.ToInt32(picture, 0));
			Assert.Equal(2, CSGObjectSerialization.DeserializeCSGObject(picture, BinaryCompress.eNone).CSG_Hierarchy.Childs.Count);

			Assert.Throws<NotSupportedException>(() => CSGObjectSerialization.SerializeCSGObject(union, BinaryCompress.eLZMA));
			union.SetMinorMajor(2, 1);
			byte[] newer = CSGObjectSerialization.SerializeCSGObject(union, BinaryCompress.eNone);
			Assert.Throws<CSGObjectSerialization.CSGObjectSerializationException>(() => CSGObjectSerialization.DeserializeCSGObject(newer, BinaryCompress.eNone));
		}

		[Fact]
		public void GeometryPictureIsReadBackInOrder()
		{
			var geometry = new CCSG_Geometry(new List<CCSG_Geometry_Attributes> { new CCSG_Geometry_Attributes(2, 'L', 1, 0, 0), new CCSG_Geometry_Attributes(1, 'O', 0, 0, 0) });
			CCSG_Geometry read = CSGGeometrySerialization.DeserializeCSGGeometry(CSGGeometrySerialization.SerializeCSGGeometry(geometry));
			Assert.Equal(new[] { 'O', 'L' }, read.CSG_GeomAttributes.Select(a => a.Identifier));
		}

		[Fact]
		public void PictureOfAnotherTypeIsRefused()
		{
			byte[] picture;
			using (var stream = new MemoryStream())
			{
				stream.Write(BitConverter.GetBytes(1), 0, 4);
				stream.Write(BitConverter.GetBytes(1), 0, 4);
				new BinaryFormatter().Serialize(stream, new Hashtable { { "key", 1 } });
				picture = stream.ToArray();
			}
			var objectError = Assert.Throws<CSGObjectSerialization.CSGObjectSerializationException>(() => CSGObjectSerialization.DeserializeCSGObject(picture, BinaryCompress.eNone));
			Assert.IsType<SerializationException>(objectError.InnerException);

			using (var compressed = new MemoryStream())
			{
				using (var zip = new GZipStream(compressed, CompressionMode.Compress, true))
					zip.Write(picture, 0, picture.Length);
				var geometryError = Assert.Throws<CSGGeometrySerialization.CSGGeometrySerializationException>(() => CSGGeometrySerialization.DeserializeCSGGeometry(compressed.ToArray()));
				Assert.IsType<SerializationException>(geometryError.InnerException);
			}
		}
	}
}
