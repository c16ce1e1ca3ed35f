/*
 * Stores a CSG union object, which holds CSG elements and polyhedra keyed by Guid plus an optional
 * composite hierarchy, turns it into bytes and back, and derives a single polyhedron from it.
 * Serialization writes a 4-byte major and a 4-byte minor version, then a BinaryFormatter payload,
 * and can gzip-compress the whole buffer. Deserialization reverses this, accepts only version 1.1,
 * and limits the types it will create through CSGPictureBinder. CreatePolyederFromCsgUnionObject
 * chains these steps: it deserializes the bytes, then builds the polyhedron from the first element
 * tube it finds, or else from the union object itself. When SerializationActiv is set, the key and
 * value list properties mirror the Guid dictionaries, which are kept out of XML serialization.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Linq;
using Dormebex.BimPlus.CSG;
using Dormebex.NUtilLibrary;
using CBaseCSGObjectDir = System.Collections.Generic.Dictionary<System.Guid, Dormebex.BimPlus.CSG.CSGObjectElement>;
using CBasePolyederObjectDir = System.Collections.Generic.Dictionary<System.Guid, Dormebex.NUtilLibrary.CBaseElementPolyeder>;

namespace Dormebex.BimPlus.CSG
{
   /// <summary>
   /// Wraps failures from the cloning and trace-reversal methods in this file and keeps the
   /// original exception as the inner exception.
   /// </summary>
   public class PPAttribPictureType7Exception : Exception
   {
      public PPAttribPictureType7Exception() { }
      public PPAttribPictureType7Exception(string info) : base(info) { }
      public PPAttribPictureType7Exception(string info, Exception ex) : base(info, ex) { }
   }

   /// <summary>
   /// Holds the CSG elements and the polyhedra of one union object, each in a dictionary keyed by
   /// Guid, together with a root Guid, a version pair and an optional hierarchy.
   /// </summary>
   [Serializable, System.Diagnostics.DebuggerDisplay("Type= {type}")]
   public class CBaseCSG_Union_Object : ICloneable
   {
      /// <summary>
      /// Version pair written ahead of the binary payload; every constructor starts it at 1.1,
      /// which is the only version DeserializeCSGObject accepts.
      /// </summary>
      private int m_Minor;
      private int m_Major;
      private Guid m_GUID_Root;
      private CSGComposit m_CSG_Hierarchy;
      private CBaseCSGObjectDir m_CSG_Objects;
      private CBasePolyederObjectDir m_Polyeder_Objects;

      /// <summary>
      /// A null dictionary argument becomes an empty one, so neither dictionary is null after this
      /// constructor. Given dictionaries are copied into new ones, so later adds or removes on the
      /// caller's side do not reach this object, but the element objects themselves are shared. The
      /// mirror lists stay null here.
      /// </summary>
      public CBaseCSG_Union_Object(CBaseCSGObjectDir csgobj, CBasePolyederObjectDir polobj, Guid guid_root)
      {
         m_Minor = 1;
         m_Major = 1;
         if (csgobj != null)
            m_CSG_Objects = new CBaseCSGObjectDir(csgobj);
         else
            m_CSG_Objects = new CBaseCSGObjectDir();
         if (polobj != null)
            m_Polyeder_Objects = new CBasePolyederObjectDir(polobj);
         else
            m_Polyeder_Objects = new CBasePolyederObjectDir();
         m_GUID_Root = guid_root;
      }

      /// <summary>
      /// Starts with empty dictionaries and also creates the four mirror lists, so their getters
      /// return empty lists rather than null when there is nothing to mirror. Clone builds its copy
      /// through this constructor.
      /// </summary>
      public CBaseCSG_Union_Object(Guid guid_root)
      {
         m_Minor = 1;
         m_Major = 1;
         m_CSG_Objects = new CBaseCSGObjectDir();
         m_Polyeder_Objects = new CBasePolyederObjectDir();
         m_GUID_Root = guid_root;
         m_CSG_Objects_Keys = new List<Guid>();
         m_CSG_Objects_Values = new List<CSGObjectElement>();
         m_Polyeder_Objects_Keys = new List<Guid>();
         m_Polyeder_Objects_Values = new List<CBaseElementPolyeder>();
      }

      /// <summary>
      /// Leaves the mirror lists null and the root at Guid.Empty; XmlSerializer requires a public
      /// parameterless constructor such as this one.
      /// </summary>
      public CBaseCSG_Union_Object()
      {
         m_Minor = 1;
         m_Major = 1;
         m_CSG_Objects = new CBaseCSGObjectDir();
         m_Polyeder_Objects = new CBasePolyederObjectDir();
         m_GUID_Root = Guid.Empty;
      }

      /// <summary>
      /// Stores a clone of the given hierarchy, so later changes to the caller's tree do not reach
      /// this object; a null argument throws before anything is stored.
      /// </summary>
      public void CopyTreeHierarchy(CSGComposit csghier)
      {
         m_CSG_Hierarchy = (CSGComposit)csghier.Clone();
      }

      /// <summary>
      /// Parameter order is minor then major, the reverse of the order in which the header is
      /// written; DeserializeCSGObject passes the values it read from the header.
      /// </summary>
      public void SetMinorMajor(int minor, int major)
      {
         m_Minor = minor;
         m_Major = major;
      }

      public int Minor
      {
         get { return m_Minor; }
         set { m_Minor = value; }
      }
      public int Major
      {
         get { return m_Major; }
         set { m_Major = value; }
      }

      /// <summary>
      /// The dictionaries are hidden from XmlSerializer, which cannot serialize Dictionary types;
      /// when SerializationActiv is true, the key and value list properties below carry their
      /// content instead.
      /// </summary>
      [XmlIgnore]
      public CBaseCSGObjectDir CSG_Objects
      {
         get { return m_CSG_Objects; }
         set { m_CSG_Objects = value; }
      }
      [XmlIgnore]
      public CBasePolyederObjectDir Polyeder_Objects
      {
         get { return m_Polyeder_Objects; }
         set { m_Polyeder_Objects = value; }
      }
      /// <summary>
      /// Unlike CopyTreeHierarchy, the setter stores the reference it is given without cloning it.
      /// </summary>
      public CSGComposit CSG_Hierarchy
      {
         get { return m_CSG_Hierarchy; }
         set { m_CSG_Hierarchy = value; }
      }
      public Guid GUID_Root
      {
         get { return m_GUID_Root; }
         set { m_GUID_Root = value; }
      }

      /// <summary>
      /// Deep copy: the hierarchy and every CSG and polyhedron value are cloned under the same
      /// keys, while the root, version and keys are copied as values. SerializationActiv is not
      /// copied, so the clone starts with it false. Any failure, such as a null value or a Clone
      /// that returns another type, surfaces as PPAttribPictureType7Exception.
      /// </summary>
      public object Clone()
      {
         CBaseCSG_Union_Object obj = null;
         try
         {
            obj = new CBaseCSG_Union_Object(this.m_GUID_Root);
            obj.m_Minor = this.m_Minor;
            obj.m_Major = this.m_Major;
            if (this.m_CSG_Hierarchy != null)
               obj.m_CSG_Hierarchy = (CSGComposit)this.m_CSG_Hierarchy.Clone();
            foreach (KeyValuePair<Guid, CSGObjectElement> pair in this.m_CSG_Objects)
               obj.m_CSG_Objects.Add(pair.Key, (CSGObjectElement)pair.Value.Clone());
            foreach (KeyValuePair<Guid, CBaseElementPolyeder> pair in this.m_Polyeder_Objects)
               obj.m_Polyeder_Objects.Add(pair.Key, (CBaseElementPolyeder)pair.Value.Clone());
         }
         catch (Exception ex)
         {
            throw new PPAttribPictureType7Exception("Exception by class CBaseCSG_Union_Object clone", ex);
         }
         return obj;
      }

      /// <summary>
      /// Switches the four list properties between mirroring the dictionaries (true) and returning
      /// whatever list was last stored (false).
      /// </summary>
      private bool m_b_SerializationActiv;

      private List<Guid> m_CSG_Objects_Keys;
      private List<CSGObjectElement> m_CSG_Objects_Values;

      [XmlIgnore]
      public bool SerializationActiv
      {
         get { return m_b_SerializationActiv; }
         set { m_b_SerializationActiv = value; }
      }

      /// <summary>
      /// The list is rebuilt in place from the dictionary only when the dictionary is non-empty and
      /// SerializationActiv is true. Otherwise the stored list comes back untouched: it is null
      /// after the first or the parameterless constructor, or it holds keys from an earlier
      /// rebuild. The setter only stores the list and leaves the dictionary unchanged.
      /// </summary>
      public List<Guid> CSG_Objects_Keys
      {
         get
         {
            if (m_CSG_Objects.Count > 0 && m_b_SerializationActiv)
            {
               if (m_CSG_Objects_Keys == null)
                  m_CSG_Objects_Keys = new List<Guid>();
               else
                  m_CSG_Objects_Keys.Clear();
               foreach (Guid key in m_CSG_Objects.Keys)
                  m_CSG_Objects_Keys.Add(key);
            }
            return m_CSG_Objects_Keys;
         }
         set { m_CSG_Objects_Keys = value; }
      }

      /// <summary>
      /// Same rule as CSG_Objects_Keys, but each value is a clone, so edits to the returned
      /// elements do not reach the dictionary. The order matches CSG_Objects_Keys because both
      /// enumerate the same unchanged dictionary.
      /// </summary>
      public List<CSGObjectElement> CSG_Objects_Values
      {
         get
         {
            if (m_CSG_Objects.Count > 0 && m_b_SerializationActiv)
            {
               if (m_CSG_Objects_Values == null)
                  m_CSG_Objects_Values = new List<CSGObjectElement>();
               else
                  m_CSG_Objects_Values.Clear();
               foreach (CSGObjectElement obj in m_CSG_Objects.Values)
               {
                  CSGObjectElement val = (CSGObjectElement)obj.Clone();
                  m_CSG_Objects_Values.Add(val);
               }
            }
            return m_CSG_Objects_Values;
         }
         set { m_CSG_Objects_Values = value; }
      }

      private List<Guid> m_Polyeder_Objects_Keys;
      private List<CBaseElementPolyeder> m_Polyeder_Objects_Values;

      /// <summary>
      /// Mirrors the polyhedron dictionary keys under the same conditions as CSG_Objects_Keys.
      /// </summary>
      public List<Guid> Polyeder_Objects_Keys
      {
         get
         {
            if (m_Polyeder_Objects.Count > 0 && m_b_SerializationActiv)
            {
               if (m_Polyeder_Objects_Keys == null)
                  m_Polyeder_Objects_Keys = new List<Guid>();
               else
                  m_Polyeder_Objects_Keys.Clear();
               foreach (Guid key in m_Polyeder_Objects.Keys)
                  m_Polyeder_Objects_Keys.Add(key);
            }
            return m_Polyeder_Objects_Keys;
         }
         set { m_Polyeder_Objects_Keys = value; }
      }

      /// <summary>
      /// Returns clones of the polyhedron values, in the same order as Polyeder_Objects_Keys and
      /// under the same conditions as CSG_Objects_Values.
      /// </summary>
      public List<CBaseElementPolyeder> Polyeder_Objects_Values
      {
         get
         {
            if (m_Polyeder_Objects.Count > 0 && m_b_SerializationActiv)
            {
               if (m_Polyeder_Objects_Values == null)
                  m_Polyeder_Objects_Values = new List<CBaseElementPolyeder>();
               else
                  m_Polyeder_Objects_Values.Clear();
               foreach (CBaseElementPolyeder value in m_Polyeder_Objects.Values)
               {
                  CBaseElementPolyeder val = (CBaseElementPolyeder)value.Clone();
                  m_Polyeder_Objects_Values.Add(val);
               }
            }
            return m_Polyeder_Objects_Values;
         }
         set { m_Polyeder_Objects_Values = value; }
      }

      /// <summary>
      /// When there is no hierarchy and exactly one polyhedron, a clone of that polyhedron is
      /// returned. In every other case, including an empty union object, the result is a new, empty
      /// CBaseElementPolyeder. A null argument throws.
      /// </summary>
      public static CBaseElementPolyeder CreatePolyederFromCSG_Union_Object(CBaseCSG_Union_Object csgUnionObject)
      {
         CBaseElementPolyeder elem = new CBaseElementPolyeder();

         CSGComposit hierarchy = csgUnionObject.CSG_Hierarchy;

         // Values are cloned here, so nothing returned can alias the union object's own polyhedra.
         Dictionary<Guid, CBaseElementPolyeder> polyeder_objects = csgUnionObject.Polyeder_Objects.ToDictionary(pair => pair.Key, pair => (CBaseElementPolyeder)pair.Value.Clone());

         foreach (KeyValuePair<Guid, CSGObjectElement> par in csgUnionObject.CSG_Objects)
         {
         }

         if (hierarchy == null && polyeder_objects.Count == 1)  // declaration of single polyeder object
            return (CBaseElementPolyeder)polyeder_objects.Values.First().Clone();

         return elem;
      }

      /// <summary>
      /// Deserializes the picture with the given compression code, cast to BinaryCompress, and
      /// returns null when that gives no object, for example for a version other than 1.1. If any
      /// CSG element carries a tube, the first one in dictionary enumeration order becomes the
      /// polyhedron and the other elements are not used. Otherwise
      /// CreatePolyederFromCSG_Union_Object handles the whole object. Errors propagate as
      /// CSGObjectSerializationException, and Deflate throws NotSupportedException.
      /// </summary>
      public static CBaseElementPolyeder CreatePolyederFromCsgUnionObject(byte[] picture, byte compress)
      {
         CBaseElementPolyeder elem = null;
         CBaseCSG_Union_Object csgUnionObject = CSGObjectSerialization.DeserializeCSGObject(picture, (BinaryCompress)compress);
         if (csgUnionObject == null)
            return null;
         var firstTube = csgUnionObject.CSG_Objects.Select((csgObjectElement) => csgObjectElement.Value).Where((element) => element.Tube != null).Select((element) => element.Tube).FirstOrDefault();
         if (firstTube != null)
         {
            elem = CreatePolyederFromCSG_Geometry(firstTube);
         }

         else
         {
            elem = CreatePolyederFromCSG_Union_Object(csgUnionObject);
         }
         return elem;
      }

      /// <summary>
      /// Reads the geometry attributes in order as a small path language: 'O' starts a segment with
      /// a point, 'L' adds a point and an edge, 'C' sets the radius and 'R' sets the bending roll
      /// used by later edges. The result is always flagged BasePolyederIsByCSGGeom, even for a null
      /// geometry, which yields an element with no points.
      /// </summary>
      public static CBaseElementPolyeder CreatePolyederFromCSG_Geometry(CCSG_Geometry csgGeometry)
      {
         CBaseElementPolyeder elem = new CBaseElementPolyeder();
         elem.type |= PolyederType.BasePolyederIsByCSGGeom;

         if (csgGeometry == null)
            return elem;

         // Radius and bending roll persist across datagrams until the next 'C' or 'R' changes
         // them.
         float radius = 0f;
         float bendingrolle = 0f;
         bool b_exist_rolle = false;

         // startIdx counts the points added so far and drives the edge numbering; b_first marks
         // that the last point opened a segment.
         int startIdx = 0;
         bool b_first = false;

         // Datagrams with any other identifier are skipped.
         foreach (CCSG_Geometry_Attributes datagram in csgGeometry.CSG_GeomAttributes)
         {
            if (datagram.Identifier.Equals('O'))
            {
               b_first = true;

               elem.point.Add(new CElementPoint(datagram.ValueX, datagram.ValueY, datagram.ValueZ));
               startIdx++;
            }
            else if (datagram.Identifier.Equals('L'))
            {
               elem.point.Add(new CElementPoint(datagram.ValueX, datagram.ValueY, datagram.ValueZ));

               // The edge is numbered startIdx, startIdx + 1 before the increment. After one 'O',
               // startIdx is 1, so the first 'L' adds edge (1, 2) and a second 'L' adds (2, 3).
               // Every edge gets the current radius.
               elem.edge.Add(new CElementEdge(startIdx, startIdx + 1));
               elem.AddRadius(radius);
               // A bending roll is recorded only where an 'L' follows another 'L', that is at each
               // joint between two edges; the first edge after an 'O' gets none. Example: O, L, L,
               // L gives three edges, three radii and two bending rolls. Before any 'R' the roll
               // is 0.
               if (!b_first)
               {
                  if (b_exist_rolle)
                     elem.AddBendingrolle(bendingrolle);
                  else
                     elem.AddBendingrolle(0f);
               }

               b_first = false;
               startIdx++;
            }
            else if (datagram.Identifier.Equals('C'))
            {
               radius = (float)datagram.ValueX;
            }
            else if (datagram.Identifier.Equals('R'))
            {
               b_exist_rolle = true;
               bendingrolle = (float)datagram.ValueX;
            }
         }

         return elem;
      }
   }

   /// <summary>
   /// One CSG element holding up to four geometries (outer contour, inner contour, path and tube),
   /// plus a geometry id and a material id that can also carry a colour.
   /// </summary>
   [Serializable]
   public class CSGObjectElement : ICloneable
   {
      protected CCSG_Geometry m_outer_Contour;
      protected CCSG_Geometry m_inner_Contour;
      protected CCSG_Geometry m_Path;
      protected CCSG_Geometry m_Tube;

      protected Guid m_GeomId = Guid.Empty;
      protected Guid m_GeomMaterialId = Guid.Empty;

      public CSGObjectElement() { }

      /// <summary>
      /// An empty attribute list leaves the matching geometry null; a null list throws.
      /// </summary>
      public CSGObjectElement(List<CCSG_Geometry_Attributes> out_contour, List<CCSG_Geometry_Attributes> path)
      {
         if (out_contour.Count > 0)
            m_outer_Contour = new CCSG_Geometry(out_contour);
         if (path.Count > 0)
            m_Path = new CCSG_Geometry(path);
      }

      /// <summary>
      /// Same rule as the two-list constructor, with the inner contour added.
      /// </summary>
      public CSGObjectElement(List<CCSG_Geometry_Attributes> out_contour, List<CCSG_Geometry_Attributes> inn_contour, List<CCSG_Geometry_Attributes> path)
      {
         if (out_contour.Count > 0)
            m_outer_Contour = new CCSG_Geometry(out_contour);
         if (inn_contour.Count > 0)
            m_inner_Contour = new CCSG_Geometry(inn_contour);
         if (path.Count > 0)
            m_Path = new CCSG_Geometry(path);
      }

      /// <summary>
      /// A null geometry leaves the matching field null; otherwise a new CCSG_Geometry is built
      /// from its attribute list.
      /// </summary>
      public CSGObjectElement(CCSG_Geometry out_contour, CCSG_Geometry inn_contour, CCSG_Geometry path)
      {
         if (out_contour != null)
            m_outer_Contour = new CCSG_Geometry(out_contour.CSG_GeomAttributes);
         if (inn_contour != null)
            m_inner_Contour = new CCSG_Geometry(inn_contour.CSG_GeomAttributes);
         if (path != null)
            m_Path = new CCSG_Geometry(path.CSG_GeomAttributes);
      }

      /// <summary>
      /// Builds a tube-only element, the form that SerializeCSGObjectAsCSG_Geometry stores and
      /// CreatePolyederFromCsgUnionObject looks for.
      /// </summary>
      public CSGObjectElement(CCSG_Geometry tube)
      {
         if (tube != null)
            m_Tube = new CCSG_Geometry(tube.CSG_GeomAttributes);
      }


      public CCSG_Geometry Outer_Contour
      {
         get { return m_outer_Contour; }
         set { m_outer_Contour = value; }
      }
      public CCSG_Geometry Inner_Contour
      {
         get { return m_inner_Contour; }
         set { m_inner_Contour = value; }
      }
      public CCSG_Geometry Path
      {
         get { return m_Path; }
         set { m_Path = value; }
      }

      public CCSG_Geometry Tube
      {
         get { return m_Tube; }
         set { m_Tube = value; }
      }

      public Guid GeomId
      {
         get { return m_GeomId; }
         set { m_GeomId = value; }
      }
      public Guid GeomMaterialId
      {
         get { return m_GeomMaterialId; }
         set { m_GeomMaterialId = value; }
      }
      /// <summary>
      /// Packs a colour into the material Guid. The getter returns the first four bytes as a uint
      /// when bytes 7 to 15 of the Guid are all zero, and null otherwise; bytes 4 to 6 are not
      /// checked. Guid.ToByteArray and new Guid(byte[]) order those first four bytes the same way,
      /// so a value set here reads back unchanged.
      /// </summary>
      public uint? Color
      {
         get
         {
            const byte zeroByte = 0;
            byte[] temp = m_GeomMaterialId.ToByteArray();
            if (temp[7] == zeroByte &&
               temp[8] == zeroByte &&
               temp[9] == zeroByte &&
               temp[10] == zeroByte &&
               temp[11] == zeroByte &&
               temp[12] == zeroByte &&
               temp[13] == zeroByte &&
               temp[14] == zeroByte &&
               temp[15] == zeroByte)
               return BitConverter.ToUInt32(temp, 0);
            else
               return null;
         }
         // Null is ignored and leaves the material id as it was. Any other value replaces the id
         // with 16 bytes holding the colour in bytes 0 to 3 and zeros elsewhere, so the previous
         // material id is lost.
         set
         {
            if (value == null)
               return;

            byte[] temp = new byte[16];
            BitConverter.GetBytes((uint)value).CopyTo(temp, 0);
            m_GeomMaterialId = new Guid(temp);
         }
      }

      /// <summary>
      /// Deep copy of the four geometries, where a null geometry stays null. The ids are Guid
      /// values, so an empty id stays Guid.Empty in the new object. Failures are wrapped in
      /// PPAttribPictureType7Exception.
      /// </summary>
      public object Clone()
      {
         CSGObjectElement obj;
         try
         {
            obj = new CSGObjectElement();
            if (m_outer_Contour != null)
               obj.m_outer_Contour = (CCSG_Geometry)m_outer_Contour.Clone();
            if (m_inner_Contour != null)
               obj.m_inner_Contour = (CCSG_Geometry)m_inner_Contour.Clone();
            if (m_Path != null)
               obj.m_Path = (CCSG_Geometry)m_Path.Clone();
            if (m_Tube != null)
               obj.m_Tube = (CCSG_Geometry)m_Tube.Clone();

            if (m_GeomId != Guid.Empty)
               obj.m_GeomId = new Guid(m_GeomId.ToString());
            if (m_GeomMaterialId != Guid.Empty)
               obj.m_GeomMaterialId = new Guid(m_GeomMaterialId.ToString());
         }
         catch (Exception ex)
         {
            throw new PPAttribPictureType7Exception("Exception by class CSGObjectElement clone", ex);
         }
         return obj;
      }
   }

   /// <summary>
   /// Converts union objects to the versioned byte format and back.
   /// </summary>
   public class CSGObjectSerialization
   {
      /// <summary>
      /// Failures inside the serialize, deserialize and length-counting code are rethrown as this
      /// type with the cause as inner exception. The NotSupportedException for Deflate is thrown
      /// before those try blocks and is not wrapped.
      /// </summary>
      public class CSGObjectSerializationException : Exception
      {
         public CSGObjectSerializationException() { }
         public CSGObjectSerializationException(string info) : base(info) { }
         public CSGObjectSerializationException(string info, Exception ex) : base(info, ex) { }
      }

      /// <summary>
      /// Wraps a single geometry as the tube of one element stored under Guid.Empty, with
      /// Guid.Empty as root, no polyhedra and version 1.1, then serializes it. A null geometry
      /// gives an element without a tube.
      /// </summary>
      public static byte[] SerializeCSGObjectAsCSG_Geometry(CCSG_Geometry csggeomattr, BinaryCompress compress)
      {
         Guid objGuid = Guid.Empty;
         Guid matGuid = Guid.Empty;

         Dictionary<Guid, CSGObjectElement> objdir = new Dictionary<Guid, CSGObjectElement>();
         CSGObjectElement objelem = new CSGObjectElement(csggeomattr);
         objdir.Add(matGuid, objelem);
         CBaseCSG_Union_Object csgobj = new CBaseCSG_Union_Object(objdir, null, objGuid);

         return SerializeCSGObject(csgobj, compress);
      }

      /// <summary>
      /// Layout before compression: 4 bytes major, 4 bytes minor in the platform's BitConverter
      /// byte order, then the BinaryFormatter stream of the whole object. gzip compresses all of
      /// it, header included. Deflate throws NotSupportedException, and any other value leaves the
      /// bytes uncompressed.
      /// </summary>
      public static byte[] SerializeCSGObject(CBaseCSG_Union_Object csgobjectunion, BinaryCompress bcompress)
      {
         bool b_compress = false;
         if (bcompress == BinaryCompress.gzip)
            b_compress = true;
         else if (bcompress == BinaryCompress.Deflate)
            throw new NotSupportedException();

         byte[] serobject = null;

         MemoryStream serstream = new MemoryStream();
         try
         {
            byte[] major = BitConverter.GetBytes(csgobjectunion.Major);
            serstream.Write(major, 0, major.Length);

            byte[] minor = BitConverter.GetBytes(csgobjectunion.Minor);
            serstream.Write(minor, 0, minor.Length);

            // The formatter writes every field, including the dictionaries, the mirror lists and
            // the SerializationActiv flag.
            BinaryFormatter binFormat = new BinaryFormatter();
            binFormat.Serialize(serstream, csgobjectunion);
            serobject = new byte[Convert.ToInt32(serstream.Length)];
            serobject = serstream.ToArray();

            if (b_compress == true)
            {
               using (MemoryStream compressed = new MemoryStream())
               {
                  // leaveOpen is true and the gzip stream is disposed before the compressed buffer
                  // is read, so its final block and footer are already written when the length is
                  // taken.
                  using (System.IO.Compression.GZipStream compressionStream = new System.IO.Compression.GZipStream(compressed, System.IO.Compression.CompressionMode.Compress, true))
                  {
                     compressionStream.Write(serobject, 0, serobject.Length);
                  }
                  serobject = new byte[Convert.ToInt32(compressed.Length)];
                  compressed.Position = 0;
                  compressed.Read(serobject, 0, Convert.ToInt32(compressed.Length));
               }
            }
         }
         catch (SerializationException ex)
         {
            throw new CSGObjectSerializationException("Exception by serialization CBaseCSG_Union_Object class into byte array (function SerializeCSGObject())", ex);
         }
         catch (Exception ex)
         {
            throw new CSGObjectSerializationException("Exception by serialization CBaseCSG_Union_Object class into byte array (function SerializeCSGObject())", ex);
         }
         finally
         {
            serstream.Close();
         }

         return serobject;
      }

      /// <summary>
      /// Reverses SerializeCSGObject with the same compression codes. Returns null when the
      /// decompressed data is empty or the header is not major 1, minor 1. Payload types are
      /// limited by CSGPictureBinder, and a rejected type, corrupt data or a root of another type
      /// comes back as CSGObjectSerializationException.
      /// </summary>
      public static CBaseCSG_Union_Object DeserializeCSGObject(byte[] picture, BinaryCompress compress)
      {

         bool b_compress = false;
         if (compress == BinaryCompress.gzip)
            b_compress = true;
         else if (compress == BinaryCompress.Deflate)
            throw new NotSupportedException();


         BinaryFormatter formatter = new BinaryFormatter { Binder = new CSGPictureBinder() };

         MemoryStream stream = null;
         CBaseCSG_Union_Object csgobjectunion = null;
         try
         {
            // gzip data is decompressed twice. The first pass only measures the decompressed size,
            // which uses up that stream, so a second, fresh stream fills a buffer of exactly that
            // size.
            if (b_compress == true)
            {
               int length = 0;
               using (MemoryStream mscompressed = new MemoryStream(picture))
               {
                  using (System.IO.Compression.GZipStream gzcompressed = new System.IO.Compression.GZipStream(mscompressed, System.IO.Compression.CompressionMode.Decompress, true))
                  {
                     length = StreamLength(gzcompressed);
                  }
               }
               if (length > 0)
               {
                  byte[] buffer;
                  using (MemoryStream mscompressed = new MemoryStream(picture))
                  {
                     using (System.IO.Compression.GZipStream gzcompressed = new System.IO.Compression.GZipStream(mscompressed, System.IO.Compression.CompressionMode.Decompress, true))
                     {
                        buffer = new byte[length];
                        int offset = 0;
                        int readBytes;
                        // Read can return fewer bytes than requested, so reading repeats until the
                        // buffer is full or the stream ends.
                        while (offset < length && (readBytes = gzcompressed.Read(buffer, offset, length - offset)) > 0)
                           offset += readBytes;
                     }
                  }
                  stream = new MemoryStream(buffer);
               }
            }
            else
               stream = new MemoryStream(picture);

            if (stream != null)
            {
               // The header is read in the order it was written, major then minor, and the binary
               // payload starts right after these eight bytes.
               byte[] buffer = new byte[4];
               stream.Read(buffer, 0, 4);
               int MAJOR = BitConverter.ToInt32(buffer, 0);
               stream.Read(buffer, 0, 4);
               int MINOR = BitConverter.ToInt32(buffer, 0);
               if (MAJOR == 1 && MINOR == 1)
                  csgobjectunion = (CBaseCSG_Union_Object)formatter.Deserialize(stream);
               else
               {
                  stream.Close();
                  return null;
               }
               csgobjectunion.SetMinorMajor(MINOR, MAJOR);
            }
         }
         catch (SerializationException ex)
         {
            throw new CSGObjectSerializationException("Exception by deserialization CBaseCSG_Union_Object class from byte array (function DeserializeCSGObject())", ex);
         }
         catch (Exception ex)
         {
            throw new CSGObjectSerializationException("Exception by deserialization CBaseCSG_Union_Object class from byte array (function DeserializeCSGObject())", ex);
         }
         finally
         {
            if (stream != null)
               stream.Close();
         }

         return csgobjectunion;
      }

      /// <summary>
      /// Counts decompressed bytes by reading the gzip stream in 1000-byte chunks until Read
      /// returns 0. Afterwards the stream is used up, which is why the caller opens a new one to
      /// read the data. The seek is only tried on a stream that reports it can seek.
      /// </summary>
      private static int StreamLength(System.IO.Compression.GZipStream stream)
      {
         try
         {
            int length = 0;
            byte[] buffer = new byte[1000];
            if (stream.CanSeek)
               stream.Seek(0, SeekOrigin.Begin);
            int readBytes;
            do
            {
               readBytes = stream.Read(buffer, 0, 1000);
               length += readBytes;
            }
            while (readBytes != 0);

            return length;
         }
         catch (Exception ex)
         {
            throw new CSGObjectSerializationException("Exception by stream length calculation (function StreamLength())", ex);
         }
      }
   }

   /// <summary>
   /// Limits which types the BinaryFormatter in DeserializeCSGObject may create; a name that does
   /// not resolve or is not allowed ends deserialization with a SerializationException.
   /// </summary>
   internal sealed class CSGPictureBinder : SerializationBinder
   {
      private static readonly Type[] Types = { typeof(CBaseCSG_Union_Object), typeof(CSGObjectElement), typeof(CSGComponent), typeof(CSGComposit), typeof(CCSG_Geometry), typeof(CCSG_Geometry_Attributes), typeof(Guid), typeof(string) };
      /// <summary>
      /// Generic definitions accepted in a payload. The last one is the generic type of the default
      /// Guid equality comparer, which a serialized Dictionary keyed by Guid records along with its
      /// entries.
      /// </summary>
      private static readonly Type[] Collections = { typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), EqualityComparer<Guid>.Default.GetType().GetGenericTypeDefinition() };

      public override Type BindToType(string assemblyName, string typeName)
      {
         Type type = Type.GetType(typeName + ", " + assemblyName);
         if (type == null || !IsAllowed(type))
            throw new SerializationException("Type " + typeName + " is not allowed in a CSG picture");
         return type;
      }

      /// <summary>
      /// Checks a type recursively. An array passes by its element type, and a generic type by its
      /// definition and every type argument. Any other type passes if it is primitive, in the Types
      /// list, or declared in the same assembly and namespace as CBaseElementPolyeder. Example:
      /// Dictionary&lt;Guid, CSGObjectElement&gt; passes because Dictionary&lt;,&gt;, Guid and
      /// CSGObjectElement all pass.
      /// </summary>
      private static bool IsAllowed(Type type)
      {
         if (type.IsArray)
            return IsAllowed(type.GetElementType());
         if (type.IsGenericType)
            return Collections.Contains(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsAllowed);
         return type.IsPrimitive || Types.Contains(type) || (type.Assembly == typeof(CBaseElementPolyeder).Assembly && type.Namespace == typeof(CBaseElementPolyeder).Namespace);
      }
   }

   /// <summary>
   /// An ordered list of points with two end points, X and Y.
   /// </summary>
   [Serializable]
   public class CSGTrace : ICloneable
   {
      public List<CElementPointDet> CSG_Path { get; set; }
      protected CElementPointDet m_PointX;
      protected CElementPointDet m_PointY;

      public CSGTrace(CElementPointDet pointX, CElementPointDet pointY)
      {
         CSG_Path = new List<CElementPointDet>();
         m_PointX = pointX;
         m_PointY = pointY;
      }

      public CSGTrace(List<CElementPointDet> pnts, CElementPointDet pointX, CElementPointDet pointY)
      {
         // Stores the given list itself, so later changes made by the caller show up in CSG_Path.
         CSG_Path = pnts;
         m_PointX = pointX;
         m_PointY = pointY;
      }

      /// <summary>
      /// Returns a new trace whose path holds clones of origtrace's points in reverse order; for
      /// example, a path A, B, C becomes clones of C, B, A. X and Y come from this instance, not
      /// from origtrace, and are shared rather than cloned. Failures, such as a clone that is not a
      /// CElementPointDet, are wrapped in PPAttribPictureType7Exception.
      /// </summary>
      public CSGTrace ReverseCSGTrace(CSGTrace origtrace)
      {
         CSGTrace rtrace = null;
         try
         {
            rtrace = new CSGTrace(m_PointX, m_PointY);
            for (int i = origtrace.CSG_Path.Count - 1; i >= 0; i--)
               rtrace.CSG_Path.Add((CElementPointDet)((CElementPoint)origtrace.CSG_Path[i]).Clone());
         }
         catch (Exception ex)
         {
            throw new PPAttribPictureType7Exception("Exception by reverse calculation of class CSGTrace. ", ex);
         }
         return rtrace;
      }

      public CElementPointDet X
      {
         get { return m_PointX; }
      }

      public CElementPointDet Y
      {
         get { return m_PointY; }
      }
      /// <summary>
      /// Clones each path point in the same order, while X and Y are shared with the original.
      /// </summary>
      public object Clone()
      {
         CSGTrace csgt = null;
         try
         {
            csgt = new CSGTrace(m_PointX, m_PointY);
            for (int i = 0; i < this.CSG_Path.Count; i++)
               csgt.CSG_Path.Add((CElementPointDet)((CElementPoint)(this.CSG_Path[i])).Clone());
         }
         catch (Exception ex)
         {
            throw new PPAttribPictureType7Exception("Exception by class CSGTrace clone", ex);
         }
         return csgt;
      }
   }

   /// <summary>
   /// Unknown is the first member and so has the default value 0.
   /// </summary>
   public enum eGeometryCreating
   {
      Unknown,
      CreateAsPolyeder,
      CreateAsCSG,
      CreateAsPolyederFromCSG
   }

}
