/*
 * Models constructive solid geometry data and converts it to and from binary blobs. A tree of
 * CSGComposit nodes describes how geometry objects combine, and CSGDefinitionComparer orders the
 * nodes by their SqlHierarchyId paths. CBaseCSG_Union_Object holds that tree, Guid-keyed
 * dictionaries of CSGObjectElement parts and of polyhedra, a root id and a version pair. Each
 * CSGObjectElement part is a CCSG_Geometry holding attributes that carry an order, an identifier
 * character and X, Y, Z values. Every class here that implements ICloneable makes deep copies. The
 * two serialization classes write an int32 major and minor version, then a BinaryFormatter
 * payload, gzip-compressed always for CCSG_Geometry and on request for the union object; on
 * reading, only version 1.1 is deserialized, and CSGPictureBinder limits which types may be bound.
 */
namespace Dormebex.BimPlus.CSG
{
    using Microsoft.SqlServer.Types;
    using Dormebex.NUtilLibrary;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml.Serialization;

    /// <summary>
    /// Abstract node of the CSG tree. XmlInclude lets an XmlSerializer write a CSGComposit wherever
    /// a CSGComponent is declared, such as the entries of Childs.
    /// </summary>
    [Serializable, XmlInclude(typeof(CSGComposit))]
    public abstract class CSGComponent
    {
        protected Guid m_GeometryObjectID;
        /// <summary>
        /// Hierarchy path as text. Hierarchy parses it into a SqlHierarchyId, and
        /// CSGDefinitionComparer sorts components by that parsed value.
        /// </summary>
        protected string m_CSGHierarchy;
        protected Guid m_Object_ID;
        protected eGeometryObjects m_eGeometryType;
        /// <summary>
        /// Null until a non-null array reaches the constructor or the setter. When set by the
        /// constructor it always has exactly 16 elements.
        /// </summary>
        protected double[] m_Matrix;
        protected eCSGOperator m_operator;

        /// <summary>
        /// Leaves both ids empty, both enums at their invalid values and m_Matrix null, so
        /// properties must be assigned before the node carries data.
        /// </summary>
        public CSGComponent()
        {
            this.m_CSGHierarchy = "";
            this.m_operator = eCSGOperator.eCSGOperatorInvalid;
            this.m_Object_ID = Guid.Empty;
            this.m_GeometryObjectID = Guid.Empty;
            this.m_eGeometryType = eGeometryObjects.ePGOInvalid;
        }

        /// <summary>
        /// Stores ids and enums as given; the matrix is copied into a new array rather than
        /// referenced.
        /// </summary>
        public CSGComponent(string CSGHierarchy, eCSGOperator op, Guid ObjectID, Guid GeomObjectID, eGeometryObjects gt, double[] Matrix)
        {
            this.m_CSGHierarchy = CSGHierarchy;
            this.m_operator = op;
            this.m_Object_ID = ObjectID;
            this.m_GeometryObjectID = GeomObjectID;
            this.m_eGeometryType = gt;
            // A null Matrix leaves m_Matrix null. Otherwise only the first 16 elements are copied:
            // a longer array is truncated, and a shorter one throws IndexOutOfRangeException.
            if (Matrix != null)
            {
                this.m_Matrix = new double[0x10];
                for (int i = 0; i < 0x10; i++)
                {
                    this.m_Matrix[i] = Matrix[i];
                }
            }
        }

        /// <summary>
        /// Child access is declared abstract so that tree-walking code can work on CSGComponent;
        /// CSGComposit implements it, and isLeaf reports whether the child list is empty.
        /// </summary>
        public abstract void AddChild(CSGComponent c);
        public abstract CSGComponent GetChild(int i);
        public abstract bool isLeaf();
        /// <summary>
        /// Excluded from XML; the string form in HierarchyAsString is what XmlSerializer writes.
        /// Each read parses m_CSGHierarchy anew, so text that is not a valid hierarchy path makes
        /// SqlHierarchyId.Parse throw here, not when the string was stored.
        /// </summary>
        [XmlIgnore]
        public SqlHierarchyId Hierarchy
        {
            get
            {
                return SqlHierarchyId.Parse(new SqlString(this.m_CSGHierarchy));
            }
        }

        public string HierarchyAsString
        {
            get
            {
                return this.m_CSGHierarchy;
            }
            set
            {
                this.m_CSGHierarchy = value;
            }
        }

        public eCSGOperator Operator
        {
            get
            {
                return this.m_operator;
            }
            set
            {
                this.m_operator = value;
            }
        }

        public Guid GeometryObjectID
        {
            get
            {
                return this.m_GeometryObjectID;
            }
            set
            {
                this.m_GeometryObjectID = value;
            }
        }

        public Guid Object_ID
        {
            get
            {
                return this.m_Object_ID;
            }
            set
            {
                this.m_Object_ID = value;
            }
        }

        public eGeometryObjects Geometry_Type
        {
            get
            {
                return this.m_eGeometryType;
            }
            set
            {
                this.m_eGeometryType = value;
            }
        }

        /// <summary>
        /// Unlike the constructor, the getter and setter pass the array reference through without
        /// copying, so callers can change the stored matrix in place.
        /// </summary>
        public double[] Matrix
        {
            get
            {
                return this.m_Matrix;
            }
            set
            {
                this.m_Matrix = value;
            }
        }
    }

    /// <summary>
    /// Composite node holding an ordered list of child components; a node with no children counts
    /// as a leaf.
    /// </summary>
    [Serializable]
    public class CSGComposit : CSGComponent, ICloneable
    {
        private List<CSGComponent> m_Childs;

        public CSGComposit()
        {
            this.m_Childs = new List<CSGComponent>();
        }

        public CSGComposit(string CSGHierarchy, eCSGOperator op, Guid ObjectID, Guid GeomObjectID, eGeometryObjects gt, double[] Matrix)
            : base(CSGHierarchy, op, ObjectID, GeomObjectID, gt, Matrix)
        {
            this.m_Childs = new List<CSGComponent>();
        }

        /// <summary>
        /// Copy constructor: takes the scalar fields and a fresh 16-element copy of the matrix
        /// through the base constructor, but starts with no children. Clone fills the children in
        /// afterwards.
        /// </summary>
        public CSGComposit(CSGComposit csgobj)
            : base(csgobj.m_CSGHierarchy, csgobj.m_operator, csgobj.m_Object_ID, csgobj.m_GeometryObjectID, csgobj.Geometry_Type, csgobj.m_Matrix)
        {
            this.m_Childs = new List<CSGComponent>();
        }

        public override void AddChild(CSGComponent component)
        {
            this.m_Childs.Add(component);
        }

        /// <summary>
        /// Deep copy: copies this node through the copy constructor, then clones each child
        /// recursively in list order.
        /// </summary>
        public object Clone()
        {
            CSGComposit composit = null;
            try
            {
                composit = new CSGComposit(this);
                // The foreach casts each child to ICloneable and the clone to CSGComposit. A child
                // whose type fails either cast throws InvalidCastException, which the catch wraps
                // like any other failure.
                foreach (ICloneable cloneable in this.m_Childs)
                {
                    composit.m_Childs.Add((CSGComponent) ((CSGComposit) cloneable.Clone()));
                }
            }
            catch (Exception exception)
            {
                // Any failure, including one deep inside a child's Clone, surfaces as
                // PPAttribPictureType7Exception with the cause as inner exception. Each enclosing
                // level wraps again, so a failure three levels down arrives nested three times.
                throw new PPAttribPictureType7Exception("Exception by class CSGComposit clone", exception);
            }
            return composit;
        }

        /// <summary>
        /// The index is passed straight to the list, so a value outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override CSGComponent GetChild(int i)
        {
            return this.m_Childs[i];
        }

        public override bool isLeaf()
        {
            if (this.m_Childs.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the live list, so adding or removing through it changes this node's children
        /// directly.
        /// </summary>
        public List<CSGComponent> Childs
        {
            get
            {
                return this.m_Childs;
            }
        }
    }

    /// <summary>
    /// Orders components by their hierarchy path, for use with List.Sort and similar calls.
    /// </summary>
    public class CSGDefinitionComparer : IComparer<CSGComponent>
    {
        /// <summary>
        /// Nulls sort before any component, and two nulls are equal. Otherwise SqlHierarchyId
        /// comparison gives depth-first order, with a parent before its children: "/1/" sorts
        /// before "/1/1/", which sorts before "/2/".
        /// </summary>
        public int Compare(CSGComponent x, CSGComponent y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                return -1;
            }
            if (y == null)
            {
                return 1;
            }
            // Both paths are parsed on every comparison, so a malformed hierarchy string throws in
            // the middle of a sort.
            return x.Hierarchy.CompareTo(y.Hierarchy);
        }
    }

    /// <summary>
    /// Ordered list of geometry attributes plus a major/minor version pair that the serializers
    /// write as the blob header.
    /// </summary>
    [Serializable]
    public class CCSG_Geometry : ICloneable
    {
        private int m_Minor;
        private int m_Major;

        /// <summary>
        /// Version defaults to 1.1, the only version that DeserializeCSGGeometry and
        /// DeserializeCSGObject deserialize.
        /// </summary>
        public CCSG_Geometry()
        {
            this.m_Minor = 1;
            this.m_Major = 1;
            this.CSG_GeomAttributes = new List<CCSG_Geometry_Attributes>();
        }

        /// <summary>
        /// Keeps the caller's list reference rather than copying it, so later edits to atrib show
        /// up in this geometry and vice versa. The version is still set to 1.1.
        /// </summary>
        public CCSG_Geometry(List<CCSG_Geometry_Attributes> atrib)
        {
            this.m_Minor = 1;
            this.m_Major = 1;
            this.CSG_GeomAttributes = atrib;
        }

        /// <summary>
        /// Deep copy: the version fields are copied and each attribute is cloned into the empty
        /// list made by the default constructor. A null CSG_GeomAttributes throws
        /// NullReferenceException, which the catch wraps.
        /// </summary>
        public object Clone()
        {
            CCSG_Geometry geometry = null;
            try
            {
                geometry = new CCSG_Geometry();
                geometry.m_Minor = this.m_Minor;
                geometry.m_Major = this.m_Major;
                for (int i = 0; i < this.CSG_GeomAttributes.Count; i++)
                {
                    geometry.CSG_GeomAttributes.Add((CCSG_Geometry_Attributes) this.CSG_GeomAttributes[i].Clone());
                }
            }
            catch (Exception exception)
            {
                throw new PPAttribPictureType7Exception("Exception by class CCSG_Geometry clone", exception);
            }
            return geometry;
        }

        /// <summary>
        /// Overwrites the version pair; DeserializeCSGGeometry uses it to keep the version read
        /// from the blob header.
        /// </summary>
        public void SetMinorMajor(int minor, int major)
        {
            this.m_Minor = minor;
            this.m_Major = major;
        }

        public List<CCSG_Geometry_Attributes> CSG_GeomAttributes { get; set; }

        public int Minor
        {
            get
            {
                return this.m_Minor;
            }
            set
            {
                this.m_Minor = value;
            }
        }

        public int Major
        {
            get
            {
                return this.m_Major;
            }
            set
            {
                this.m_Major = value;
            }
        }
    }

    /// <summary>
    /// One geometry entry: an order number, an identifier character and three values. Instances
    /// sort by Order alone.
    /// </summary>
    [Serializable]
    public class CCSG_Geometry_Attributes : ICloneable, IComparable<CCSG_Geometry_Attributes>
    {
        /// <summary>
        /// The parameterless constructor leaves the identifier as a space and all numeric fields at
        /// zero.
        /// </summary>
        private char m_cIdentifier = ' ';
        private int m_nOrder;
        private double m_dValueX;
        private double m_dValueY;
        private double m_dValueZ;
        public CCSG_Geometry_Attributes()
        {
        }

        public CCSG_Geometry_Attributes(int order, char ident, double valueX, double valueY, double valueZ)
        {
            this.m_nOrder = order;
            this.m_cIdentifier = ident;
            this.m_dValueX = valueX;
            this.m_dValueY = valueY;
            this.m_dValueZ = valueZ;
        }

        public object Clone()
        {
            CCSG_Geometry_Attributes attributes = null;
            try
            {
                attributes = new CCSG_Geometry_Attributes(this.m_nOrder, this.m_cIdentifier, this.m_dValueX, this.m_dValueY, this.m_dValueZ);
            }
            catch (Exception exception)
            {
                throw new PPAttribPictureType7Exception("Exception by class CCSG_Geometry_Attributes clone", exception);
            }
            return attributes;
        }

        /// <summary>
        /// Compares by Order only, so two attributes with equal Order compare as equal whatever
        /// their values, and because List.Sort is not stable their relative order after sorting is
        /// not fixed. A null argument throws NullReferenceException.
        /// </summary>
        public int CompareTo(CCSG_Geometry_Attributes gattrib)
        {
            return this.m_nOrder.CompareTo(gattrib.Order);
        }

        public int Order
        {
            get
            {
                return this.m_nOrder;
            }
            set
            {
                this.m_nOrder = value;
            }
        }

        public char Identifier
        {
            get
            {
                return this.m_cIdentifier;
            }
            set
            {
                this.m_cIdentifier = value;
            }
        }

        public double ValueX
        {
            get
            {
                return this.m_dValueX;
            }
            set
            {
                this.m_dValueX = value;
            }
        }

        public double ValueY
        {
            get
            {
                return this.m_dValueY;
            }
            set
            {
                this.m_dValueY = value;
            }
        }

        public double ValueZ
        {
            get
            {
                return this.m_dValueZ;
            }
            set
            {
                this.m_dValueZ = value;
            }
        }
    }

    /// <summary>
    /// Converts a CCSG_Geometry to and from a gzip-compressed blob holding the version header and a
    /// BinaryFormatter payload.
    /// </summary>
    public class CSGGeometrySerialization
    {
        /// <summary>
        /// Reads a blob written by SerializeCSGGeometry and returns the geometry, or null when
        /// decompression yields no bytes.
        /// </summary>
        public static CCSG_Geometry DeserializeCSGGeometry(byte[] picture)
        {
            // The binder restricts which types the formatter may create from the blob; a rejected
            // type raises SerializationException, wrapped by the catch below.
            BinaryFormatter formatter = new BinaryFormatter { Binder = new CSGPictureBinder() };
            MemoryStream serializationStream = null;
            CCSG_Geometry geometry = null;
            try
            {
                int count = 0;
                // This first pass only counts decompressed bytes so the buffer can be sized
                // exactly. GZipStream cannot seek, so a second stream over the same bytes is
                // opened for the actual read.
                using (MemoryStream lengthSource = new MemoryStream(picture))
                {
                    using (GZipStream lengthZip = new GZipStream(lengthSource, CompressionMode.Decompress, true))
                    {
                        count = StreamLength(lengthZip);
                    }
                }
                // A count of 0 leaves serializationStream null, which skips the header step and
                // returns null.
                if (count > 0)
                {
                    byte[] buffer;
                    using (MemoryStream source = new MemoryStream(picture))
                    {
                        using (GZipStream zip = new GZipStream(source, CompressionMode.Decompress, true))
                        {
                            buffer = new byte[count];
                            int offset = 0;
                            int read;
                            // Read may return fewer bytes than asked, so the loop advances offset
                            // until count bytes are in or the stream ends. Example: a count of
                            // 2500 may be filled by reads of 1000, 1000 and 500.
                            while ((offset < count) && ((read = zip.Read(buffer, offset, count - offset)) > 0))
                            {
                                offset += read;
                            }
                        }
                    }
                    serializationStream = new MemoryStream(buffer);
                }
                if (serializationStream != null)
                {
                    // The header holds two int32 values in BitConverter's machine byte order,
                    // matching what SerializeCSGGeometry wrote. One 4-byte buffer serves both
                    // reads, and afterwards the stream sits at the start of the formatter payload.
                    byte[] versionBytes = new byte[4];
                    serializationStream.Read(versionBytes, 0, 4);
                    int major = BitConverter.ToInt32(versionBytes, 0);
                    serializationStream.Read(versionBytes, 0, 4);
                    int minor = BitConverter.ToInt32(versionBytes, 0);
                    // Only a 1.1 header leads to deserialization. The attributes are then sorted
                    // by Order, so callers get them in ascending Order whatever sequence was
                    // stored.
                    if ((major == 1) && (minor == 1))
                    {
                        geometry = (CCSG_Geometry) formatter.Deserialize(serializationStream);
                        geometry.CSG_GeomAttributes.Sort();
                    }
                    // Stores the header's version on the result. For any other header geometry is
                    // still null here, so this call throws and the caller receives a
                    // CSGGeometrySerializationException.
                    geometry.SetMinorMajor(minor, major);
                }
            }
            catch (SerializationException exception)
            {
                throw new CSGGeometrySerializationException("Exception by deserialization CCSG_Geometry class from byte array (function DeserializeCSGObject())", exception);
            }
            catch (Exception generalException)
            {
                throw new CSGGeometrySerializationException("Exception by deserialization CCSG_Geometry class from byte array (function DeserializeCSGObject())", generalException);
            }
            finally
            {
                // Runs on both success and failure; the decompression streams were already
                // disposed by their using blocks.
                if (serializationStream != null)
                {
                    serializationStream.Close();
                }
            }
            return geometry;
        }

        /// <summary>
        /// Writes major, minor and then the BinaryFormatter image into one stream and
        /// gzip-compresses all of it, so the header ends up inside the compressed data.
        /// </summary>
        public static byte[] SerializeCSGGeometry(CCSG_Geometry csggeomattr)
        {
            byte[] buffer = null;
            MemoryStream serializationStream = new MemoryStream();
            try
            {
                byte[] bytes = BitConverter.GetBytes(csggeomattr.Major);
                serializationStream.Write(bytes, 0, bytes.Length);
                bytes = BitConverter.GetBytes(csggeomattr.Minor);
                serializationStream.Write(bytes, 0, bytes.Length);
                // No binder is set here; a SerializationBinder only affects reading.
                new BinaryFormatter().Serialize(serializationStream, csggeomattr);
                // This allocation is immediately replaced by ToArray, which returns exactly the
                // bytes written.
                buffer = new byte[Convert.ToInt32(serializationStream.Length)];
                buffer = serializationStream.ToArray();
                using (MemoryStream compressed = new MemoryStream())
                {
                    // leaveOpen is true so compressed stays usable once the GZipStream is
                    // disposed. Disposing flushes the final compressed block, so compressed.Length
                    // is read only after this inner using ends.
                    using (GZipStream zip = new GZipStream(compressed, CompressionMode.Compress, true))
                    {
                        zip.Write(buffer, 0, buffer.Length);
                    }
                    buffer = new byte[Convert.ToInt32(compressed.Length)];
                    compressed.Position = 0L;
                    // Rewinds and copies the compressed bytes out; the result is the same as
                    // compressed.ToArray().
                    compressed.Read(buffer, 0, Convert.ToInt32(compressed.Length));
                }
            }
            catch (SerializationException exception)
            {
                throw new CSGGeometrySerializationException("Exception by serialization CCSG_Geometry class into byte array (function SerializeCSGGeometry())", exception);
            }
            catch (Exception generalException)
            {
                throw new CSGGeometrySerializationException("Exception by serialization CCSG_Geometry class into byte array (function SerializeCSGGeometry())", generalException);
            }
            finally
            {
                serializationStream.Close();
            }
            return buffer;
        }

        /// <summary>
        /// Returns the decompressed length by reading to the end in 1000-byte chunks and summing
        /// the counts. The stream is consumed, so callers need a fresh stream to read the data
        /// itself.
        /// </summary>
        private static int StreamLength(GZipStream stream)
        {
            try
            {
                int bufferSize = 0x3e8;
                byte[] buffer = new byte[bufferSize];
                int total = 0;
                int read;
                // GZipStream reports CanSeek as false, so this rewind never runs for the streams
                // passed in here.
                if (stream.CanSeek)
                {
                    stream.Seek(0L, SeekOrigin.Begin);
                }
                do
                {
                    read = stream.Read(buffer, 0, bufferSize);
                    total += read;
                }
                while (read != 0);
                return total;
            }
            catch (Exception exception)
            {
                throw new CSGGeometrySerializationException("Exception by stream length calculation (function StreamLength())", exception);
            }
        }

        /// <summary>
        /// Every serialization, deserialization or length-counting failure in this class is
        /// rethrown as this type, with the cause as inner exception.
        /// </summary>
        public class CSGGeometrySerializationException : Exception
        {
            public CSGGeometrySerializationException()
            {
            }

            public CSGGeometrySerializationException(string info) : base(info)
            {
            }

            public CSGGeometrySerializationException(string info, Exception ex) : base(info, ex)
            {
            }
        }
    }

    /// <summary>
    /// Container for a whole CSG model. The Guid-keyed dictionaries are hidden from XML and
    /// mirrored by key and value lists that the getters rebuild while SerializationActiv is true.
    /// </summary>
    [Serializable, DebuggerDisplay("Type= {type}")]
    public class CBaseCSG_Union_Object : ICloneable
    {
        private Dictionary<Guid, CSGObjectElement> m_CSG_Objects;
        private Dictionary<Guid, CBaseElementPolyeder> m_Polyeder_Objects;
        private CSGComposit m_CSG_Hierarchy;
        private Guid m_GUID_Root;
        private int m_Minor;
        private int m_Major;
        /// <summary>
        /// Switches the four list getters from returning stored lists to rebuilding them from the
        /// dictionaries. It is false by default, and Clone does not copy it.
        /// </summary>
        private bool m_b_SerializationActiv;
        /// <summary>
        /// After a rebuild, the keys list and the values list follow the same dictionary
        /// enumeration order, so index i in each refers to the same entry.
        /// </summary>
        private List<Guid> m_CSG_Objects_Keys;
        private List<CSGObjectElement> m_CSG_Objects_Values;
        private List<Guid> m_Polyeder_Objects_Keys;
        private List<CBaseElementPolyeder> m_Polyeder_Objects_Values;

        /// <summary>
        /// Leaves the hierarchy and the four mirror lists null, so the list getters return null
        /// until serialization mode is on with a non-empty dictionary, or a setter assigns a list.
        /// </summary>
        public CBaseCSG_Union_Object()
        {
            this.m_Minor = 1;
            this.m_Major = 1;
            this.m_CSG_Objects = new Dictionary<Guid, CSGObjectElement>();
            this.m_Polyeder_Objects = new Dictionary<Guid, CBaseElementPolyeder>();
            this.m_GUID_Root = Guid.Empty;
        }

        /// <summary>
        /// Copies the dictionaries into new ones, so adding or removing keys later does not affect
        /// the caller's dictionaries, while the element and polyhedron objects themselves are
        /// shared. A null argument gives an empty dictionary; the mirror lists stay null.
        /// </summary>
        public CBaseCSG_Union_Object(Dictionary<Guid, CSGObjectElement> csgobj, Dictionary<Guid, CBaseElementPolyeder> polobj, Guid guid_root)
        {
            this.m_Minor = 1;
            this.m_Major = 1;
            if (csgobj != null)
            {
                this.m_CSG_Objects = new Dictionary<Guid, CSGObjectElement>(csgobj);
            }
            else
            {
                this.m_CSG_Objects = new Dictionary<Guid, CSGObjectElement>();
            }
            if (polobj != null)
            {
                this.m_Polyeder_Objects = new Dictionary<Guid, CBaseElementPolyeder>(polobj);
            }
            else
            {
                this.m_Polyeder_Objects = new Dictionary<Guid, CBaseElementPolyeder>();
            }
            this.m_GUID_Root = guid_root;
        }

        /// <summary>
        /// The only constructor that also creates the four mirror lists, all empty.
        /// </summary>
        public CBaseCSG_Union_Object(Guid guid_root)
        {
            this.m_Minor = 1;
            this.m_Major = 1;
            this.m_CSG_Objects = new Dictionary<Guid, CSGObjectElement>();
            this.m_Polyeder_Objects = new Dictionary<Guid, CBaseElementPolyeder>();
            this.m_GUID_Root = guid_root;
            this.m_CSG_Objects_Keys = new List<Guid>();
            this.m_CSG_Objects_Values = new List<CSGObjectElement>();
            this.m_Polyeder_Objects_Keys = new List<Guid>();
            this.m_Polyeder_Objects_Values = new List<CBaseElementPolyeder>();
        }

        /// <summary>
        /// Deep copy through the root-id constructor: version and root are copied, the hierarchy is
        /// cloned when present, and each dictionary value is replaced by its Clone result under the
        /// same key. In the copy the mirror lists start empty and SerializationActiv is false.
        /// </summary>
        public object Clone()
        {
            CBaseCSG_Union_Object result;
            try
            {
                CBaseCSG_Union_Object unionObject = new CBaseCSG_Union_Object(this.m_GUID_Root)
                {
                    m_Minor = this.m_Minor,
                    m_Major = this.m_Major,
                    m_CSG_Hierarchy = (this.m_CSG_Hierarchy != null) ? (CSGComposit) this.m_CSG_Hierarchy.Clone() : null
                };
                foreach (KeyValuePair<Guid, CSGObjectElement> pair in this.m_CSG_Objects)
                {
                    unionObject.m_CSG_Objects.Add(pair.Key, (CSGObjectElement) pair.Value.Clone());
                }
                foreach (KeyValuePair<Guid, CBaseElementPolyeder> polyederPair in this.m_Polyeder_Objects)
                {
                    unionObject.m_Polyeder_Objects.Add(polyederPair.Key, (CBaseElementPolyeder) polyederPair.Value.Clone());
                }
                result = unionObject;
            }
            catch (Exception exception)
            {
                throw new PPAttribPictureType7Exception("Exception by class CBaseCSG_Union_Object clone", exception);
            }
            return result;
        }

        /// <summary>
        /// Stores a deep copy, so later changes to csghier's tree do not reach this object. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public void CopyTreeHierarchy(CSGComposit csghier)
        {
            this.m_CSG_Hierarchy = (CSGComposit) csghier.Clone();
        }

        public void SetMinorMajor(int minor, int major)
        {
            this.m_Minor = minor;
            this.m_Major = major;
        }

        [XmlIgnore]
        public Dictionary<Guid, CSGObjectElement> CSG_Objects
        {
            get
            {
                return this.m_CSG_Objects;
            }
            set
            {
                this.m_CSG_Objects = value;
            }
        }

        public CSGComposit CSG_Hierarchy
        {
            get
            {
                return this.m_CSG_Hierarchy;
            }
            set
            {
                this.m_CSG_Hierarchy = value;
            }
        }

        /// <summary>
        /// With serialization mode on and a non-empty dictionary, each read clears the list and
        /// refills it from the dictionary's keys. Otherwise the stored list is returned as is,
        /// which may be stale or null.
        /// </summary>
        public List<Guid> CSG_Objects_Keys
        {
            get
            {
                if ((this.m_CSG_Objects.Count > 0) && this.m_b_SerializationActiv)
                {
                    if (this.m_CSG_Objects_Keys == null)
                    {
                        this.m_CSG_Objects_Keys = new List<Guid>();
                    }
                    this.m_CSG_Objects_Keys.Clear();
                    foreach (Guid guid in this.m_CSG_Objects.Keys)
                    {
                        this.m_CSG_Objects_Keys.Add(guid);
                    }
                }
                return this.m_CSG_Objects_Keys;
            }
            // The setter only stores the list; the dictionary is not updated from it.
            set
            {
                this.m_CSG_Objects_Keys = value;
            }
        }

        /// <summary>
        /// Same rebuild rule as CSG_Objects_Keys, but each value is cloned, so editing the list
        /// entries leaves the dictionary's elements unchanged. Example: with 3 entries and
        /// serialization on, every read creates 3 new element copies.
        /// </summary>
        public List<CSGObjectElement> CSG_Objects_Values
        {
            get
            {
                if ((this.m_CSG_Objects.Count > 0) && this.m_b_SerializationActiv)
                {
                    if (this.m_CSG_Objects_Values == null)
                    {
                        this.m_CSG_Objects_Values = new List<CSGObjectElement>();
                    }
                    this.m_CSG_Objects_Values.Clear();
                    foreach (CSGObjectElement element in this.m_CSG_Objects.Values)
                    {
                        CSGObjectElement item = (CSGObjectElement) element.Clone();
                        this.m_CSG_Objects_Values.Add(item);
                    }
                }
                return this.m_CSG_Objects_Values;
            }
            set
            {
                this.m_CSG_Objects_Values = value;
            }
        }

        public int Major
        {
            get
            {
                return this.m_Major;
            }
            set
            {
                this.m_Major = value;
            }
        }

        public int Minor
        {
            get
            {
                return this.m_Minor;
            }
            set
            {
                this.m_Minor = value;
            }
        }

        [XmlIgnore]
        public Dictionary<Guid, CBaseElementPolyeder> Polyeder_Objects
        {
            get
            {
                return this.m_Polyeder_Objects;
            }
            set
            {
                this.m_Polyeder_Objects = value;
            }
        }

        /// <summary>
        /// Polyhedron counterpart of CSG_Objects_Keys, with the same rebuild rule and a setter that
        /// only stores the list.
        /// </summary>
        public List<Guid> Polyeder_Objects_Keys
        {
            get
            {
                if ((this.m_Polyeder_Objects.Count > 0) && this.m_b_SerializationActiv)
                {
                    if (this.m_Polyeder_Objects_Keys == null)
                    {
                        this.m_Polyeder_Objects_Keys = new List<Guid>();
                    }
                    this.m_Polyeder_Objects_Keys.Clear();
                    foreach (Guid guid in this.m_Polyeder_Objects.Keys)
                    {
                        this.m_Polyeder_Objects_Keys.Add(guid);
                    }
                }
                return this.m_Polyeder_Objects_Keys;
            }
            set
            {
                this.m_Polyeder_Objects_Keys = value;
            }
        }

        /// <summary>
        /// Polyhedron counterpart of CSG_Objects_Values; each entry is the result of a polyhedron's
        /// Clone, cast back to CBaseElementPolyeder.
        /// </summary>
        public List<CBaseElementPolyeder> Polyeder_Objects_Values
        {
            get
            {
                if ((this.m_Polyeder_Objects.Count > 0) && this.m_b_SerializationActiv)
                {
                    if (this.m_Polyeder_Objects_Values == null)
                    {
                        this.m_Polyeder_Objects_Values = new List<CBaseElementPolyeder>();
                    }
                    this.m_Polyeder_Objects_Values.Clear();
                    foreach (CBaseElementPolyeder element in this.m_Polyeder_Objects.Values)
                    {
                        CBaseElementPolyeder item = (CBaseElementPolyeder) element.Clone();
                        this.m_Polyeder_Objects_Values.Add(item);
                    }
                }
                return this.m_Polyeder_Objects_Values;
            }
            set
            {
                this.m_Polyeder_Objects_Values = value;
            }
        }

        /// <summary>
        /// Hidden from XML, so the mode flag itself is never written.
        /// </summary>
        [XmlIgnore]
        public bool SerializationActiv
        {
            get
            {
                return this.m_b_SerializationActiv;
            }
            set
            {
                this.m_b_SerializationActiv = value;
            }
        }

        public Guid GUID_Root
        {
            get
            {
                return this.m_GUID_Root;
            }
            set
            {
                this.m_GUID_Root = value;
            }
        }
    }

    /// <summary>
    /// One CSG element made of up to four optional geometries: outer contour, inner contour, path
    /// and tube. Parts that are absent stay null.
    /// </summary>
    [Serializable]
    public class CSGObjectElement : ICloneable
    {
        protected CCSG_Geometry m_inner_Contour;
        protected CCSG_Geometry m_outer_Contour;
        protected CCSG_Geometry m_Path;
        protected CCSG_Geometry m_Tube;

        public CSGObjectElement()
        {
        }

        /// <summary>
        /// A geometry is created only for a non-empty list, so an empty list leaves that part null,
        /// and the new geometry holds the caller's list itself. A null list throws
        /// NullReferenceException.
        /// </summary>
        public CSGObjectElement(List<CCSG_Geometry_Attributes> out_contour, List<CCSG_Geometry_Attributes> path)
        {
            if (out_contour.Count > 0)
            {
                this.m_outer_Contour = new CCSG_Geometry(out_contour);
            }
            if (path.Count > 0)
            {
                this.m_Path = new CCSG_Geometry(path);
            }
        }

        public CSGObjectElement(List<CCSG_Geometry_Attributes> out_contour, List<CCSG_Geometry_Attributes> inn_contour, List<CCSG_Geometry_Attributes> path)
        {
            if (out_contour.Count > 0)
            {
                this.m_outer_Contour = new CCSG_Geometry(out_contour);
            }
            if (inn_contour.Count > 0)
            {
                this.m_inner_Contour = new CCSG_Geometry(inn_contour);
            }
            if (path.Count > 0)
            {
                this.m_Path = new CCSG_Geometry(path);
            }
        }

        /// <summary>
        /// Null parts stay null. Each non-null part becomes a new CCSG_Geometry sharing the
        /// source's attribute list, with its version set to 1.1 rather than copied.
        /// </summary>
        public CSGObjectElement(CCSG_Geometry out_contour, CCSG_Geometry inn_contour, CCSG_Geometry path)
        {
            if (out_contour != null)
            {
                this.m_outer_Contour = new CCSG_Geometry(out_contour.CSG_GeomAttributes);
            }
            if (inn_contour != null)
            {
                this.m_inner_Contour = new CCSG_Geometry(inn_contour.CSG_GeomAttributes);
            }
            if (path != null)
            {
                this.m_Path = new CCSG_Geometry(path.CSG_GeomAttributes);
            }
        }

        /// <summary>
        /// SerializeCSGObjectAsCSG_Geometry uses this constructor to carry a bare geometry as an
        /// element's tube.
        /// </summary>
        public CSGObjectElement(CCSG_Geometry tube)
        {
            if (tube != null)
            {
                this.m_Tube = new CCSG_Geometry(tube.CSG_GeomAttributes);
            }
        }

        /// <summary>
        /// Deep copy: each non-null part is cloned, so the copy shares no attribute lists with this
        /// element.
        /// </summary>
        public object Clone()
        {
            CSGObjectElement element = null;
            try
            {
                element = new CSGObjectElement();
                if (this.m_outer_Contour != null)
                {
                    element.m_outer_Contour = (CCSG_Geometry) this.m_outer_Contour.Clone();
                }
                if (this.m_inner_Contour != null)
                {
                    element.m_inner_Contour = (CCSG_Geometry) this.m_inner_Contour.Clone();
                }
                if (this.m_Path != null)
                {
                    element.m_Path = (CCSG_Geometry) this.m_Path.Clone();
                }
                if (this.m_Tube != null)
                {
                    element.m_Tube = (CCSG_Geometry) this.m_Tube.Clone();
                }
            }
            catch (Exception exception)
            {
                throw new PPAttribPictureType7Exception("Exception by class CSGObjectElement clone", exception);
            }
            return element;
        }

        public CCSG_Geometry Inner_Contour
        {
            get
            {
                return this.m_inner_Contour;
            }
            set
            {
                this.m_inner_Contour = value;
            }
        }

        public CCSG_Geometry Outer_Contour
        {
            get
            {
                return this.m_outer_Contour;
            }
            set
            {
                this.m_outer_Contour = value;
            }
        }

        public CCSG_Geometry Path
        {
            get
            {
                return this.m_Path;
            }
            set
            {
                this.m_Path = value;
            }
        }

        public CCSG_Geometry Tube
        {
            get
            {
                return this.m_Tube;
            }
            set
            {
                this.m_Tube = value;
            }
        }
    }

    /// <summary>
    /// Converts a CBaseCSG_Union_Object to and from bytes made of the version header and a
    /// BinaryFormatter payload, gzip-compressed when eZLib is chosen.
    /// </summary>
    public class CSGObjectSerialization
    {
        /// <summary>
        /// eZLib input is decoded with GZipStream, so it must be in gzip format. eLZMA throws
        /// NotSupportedException before the try block, so that exception is not wrapped. Any other
        /// value reads picture as uncompressed bytes.
        /// </summary>
        public static CBaseCSG_Union_Object DeserializeCSGObject(byte[] picture, BinaryCompress compress)
        {
            bool useZLib = false;
            if (compress == BinaryCompress.eZLib)
            {
                useZLib = true;
            }
            else if (compress == BinaryCompress.eLZMA)
            {
                throw new NotSupportedException("LZMA compression is not supported");
            }
            BinaryFormatter formatter = new BinaryFormatter { Binder = new CSGPictureBinder() };
            MemoryStream serializationStream = null;
            CBaseCSG_Union_Object unionObject = null;
            try
            {
                if (useZLib)
                {
                    // Same two-pass decompression as DeserializeCSGGeometry: count the bytes
                    // first, then fill an exactly sized buffer from a fresh stream.
                    int count = 0;
                    using (MemoryStream lengthSource = new MemoryStream(picture))
                    {
                        using (GZipStream lengthZip = new GZipStream(lengthSource, CompressionMode.Decompress, true))
                        {
                            count = StreamLength(lengthZip);
                        }
                    }
                    if (count > 0)
                    {
                        byte[] buffer;
                        using (MemoryStream source = new MemoryStream(picture))
                        {
                            using (GZipStream zip = new GZipStream(source, CompressionMode.Decompress, true))
                            {
                                buffer = new byte[count];
                                int offset = 0;
                                int read;
                                while ((offset < count) && ((read = zip.Read(buffer, offset, count - offset)) > 0))
                                {
                                    offset += read;
                                }
                            }
                        }
                        serializationStream = new MemoryStream(buffer);
                    }
                }
                else
                {
                    // Uncompressed input is read in place; the stream wraps picture rather than
                    // copying it.
                    serializationStream = new MemoryStream(picture);
                }
                if (serializationStream != null)
                {
                    byte[] versionBytes = new byte[4];
                    serializationStream.Read(versionBytes, 0, 4);
                    int major = BitConverter.ToInt32(versionBytes, 0);
                    serializationStream.Read(versionBytes, 0, 4);
                    int minor = BitConverter.ToInt32(versionBytes, 0);
                    // Only version 1.1 is deserialized. For any other header unionObject is still
                    // null at SetMinorMajor, so the caller receives a
                    // CSGObjectSerializationException.
                    if ((major == 1) && (minor == 1))
                    {
                        unionObject = (CBaseCSG_Union_Object) formatter.Deserialize(serializationStream);
                    }
                    unionObject.SetMinorMajor(minor, major);
                }
            }
            catch (SerializationException exception)
            {
                throw new CSGObjectSerializationException("Exception by deserialization CBaseCSG_Union_Object class from byte array (function DeserializeCSGObject())", exception);
            }
            catch (Exception generalException)
            {
                throw new CSGObjectSerializationException("Exception by deserialization CBaseCSG_Union_Object class from byte array (function DeserializeCSGObject())", generalException);
            }
            finally
            {
                if (serializationStream != null)
                {
                    serializationStream.Close();
                }
            }
            return unionObject;
        }

        /// <summary>
        /// Counterpart of DeserializeCSGObject: writes the header and the payload, then
        /// gzip-compresses only for eZLib. eLZMA throws NotSupportedException without wrapping.
        /// </summary>
        public static byte[] SerializeCSGObject(CBaseCSG_Union_Object csgobjectunion, BinaryCompress bcompress)
        {
            bool useZLib = false;
            if (bcompress == BinaryCompress.eZLib)
            {
                useZLib = true;
            }
            else if (bcompress == BinaryCompress.eLZMA)
            {
                throw new NotSupportedException("LZMA compression is not supported");
            }
            byte[] buffer = null;
            MemoryStream serializationStream = new MemoryStream();
            try
            {
                byte[] bytes = BitConverter.GetBytes(csgobjectunion.Major);
                serializationStream.Write(bytes, 0, bytes.Length);
                bytes = BitConverter.GetBytes(csgobjectunion.Minor);
                serializationStream.Write(bytes, 0, bytes.Length);
                // BinaryFormatter writes fields rather than properties, so the dictionaries
                // themselves go into the payload. The mirror lists are written in whatever state
                // they already hold, because their getters are not called.
                new BinaryFormatter().Serialize(serializationStream, csgobjectunion);
                buffer = new byte[Convert.ToInt32(serializationStream.Length)];
                buffer = serializationStream.ToArray();
                if (useZLib)
                {
                    using (MemoryStream compressed = new MemoryStream())
                    {
                        using (GZipStream zip = new GZipStream(compressed, CompressionMode.Compress, true))
                        {
                            zip.Write(buffer, 0, buffer.Length);
                        }
                        buffer = new byte[Convert.ToInt32(compressed.Length)];
                        compressed.Position = 0L;
                        compressed.Read(buffer, 0, Convert.ToInt32(compressed.Length));
                    }
                }
            }
            catch (SerializationException exception)
            {
                throw new CSGObjectSerializationException("Exception by serialization CBaseCSG_Union_Object class into byte array (function SerializeCSGObject())", exception);
            }
            catch (Exception generalException)
            {
                throw new CSGObjectSerializationException("Exception by serialization CBaseCSG_Union_Object class into byte array (function SerializeCSGObject())", generalException);
            }
            finally
            {
                serializationStream.Close();
            }
            return buffer;
        }

        /// <summary>
        /// Wraps a single geometry as the tube of one element in an otherwise empty union object,
        /// so it can be stored in the same format as a full object. The element key and the root id
        /// are both Guid.Empty.
        /// </summary>
        public static byte[] SerializeCSGObjectAsCSG_Geometry(CCSG_Geometry csggeomattr, BinaryCompress compress)
        {
            Guid empty = Guid.Empty;
            Guid key = Guid.Empty;
            Dictionary<Guid, CSGObjectElement> dictionary = new Dictionary<Guid, CSGObjectElement>();
            CSGObjectElement element = new CSGObjectElement(csggeomattr);
            dictionary.Add(key, element);
            CBaseCSG_Union_Object csgobjectunion = new CBaseCSG_Union_Object(dictionary, null, empty);
            return SerializeCSGObject(csgobjectunion, compress);
        }

        /// <summary>
        /// Same counting as CSGGeometrySerialization.StreamLength, but failures are reported as
        /// CSGObjectSerializationException.
        /// </summary>
        private static int StreamLength(GZipStream stream)
        {
            try
            {
                int bufferSize = 0x3e8;
                byte[] buffer = new byte[bufferSize];
                int total = 0;
                int read;
                if (stream.CanSeek)
                {
                    stream.Seek(0L, SeekOrigin.Begin);
                }
                do
                {
                    read = stream.Read(buffer, 0, bufferSize);
                    total += read;
                }
                while (read != 0);
                return total;
            }
            catch (Exception exception)
            {
                throw new CSGObjectSerializationException("Exception by stream length calculation (function StreamLength())", exception);
            }
        }

        public class CSGObjectSerializationException : Exception
        {
            public CSGObjectSerializationException()
            {
            }

            public CSGObjectSerializationException(string info) : base(info)
            {
            }

            public CSGObjectSerializationException(string info, Exception ex) : base(info, ex)
            {
            }
        }
    }

    /// <summary>
    /// Restricts the types BinaryFormatter may bind while reading CSG blobs; any other type stops
    /// deserialization with SerializationException.
    /// </summary>
    internal sealed class CSGPictureBinder : SerializationBinder
    {
        /// <summary>
        /// Concrete types allowed in addition to primitives and the types of CBaseElementPolyeder's
        /// assembly and namespace.
        /// </summary>
        private static readonly Type[] Types = { typeof(CBaseCSG_Union_Object), typeof(CSGObjectElement), typeof(CSGComponent), typeof(CSGComposit), typeof(CCSG_Geometry), typeof(CCSG_Geometry_Attributes), typeof(Guid), typeof(string) };
        /// <summary>
        /// Allowed generic type definitions. The last entry is the generic definition of the
        /// runtime type of EqualityComparer&lt;Guid&gt;.Default, the comparer a Dictionary&lt;Guid,
        /// ...&gt; carries in its serialized data.
        /// </summary>
        private static readonly Type[] Collections = { typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), EqualityComparer<Guid>.Default.GetType().GetGenericTypeDefinition() };

        /// <summary>
        /// Resolves typeName with assemblyName as an assembly-qualified name; a name that does not
        /// resolve is treated as disallowed.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if ((type == null) || !IsAllowed(type))
            {
                throw new SerializationException("Type " + typeName + " is not allowed in a CSG picture");
            }
            return type;
        }

        /// <summary>
        /// Arrays are judged by their element type, and generic types by their definition plus
        /// every type argument, recursively. Any other type passes only if it is primitive, listed
        /// in Types, or in CBaseElementPolyeder's assembly and namespace. Example:
        /// Dictionary&lt;Guid, CSGObjectElement&gt; passes because Dictionary&lt;,&gt; is listed
        /// and both arguments are in Types; double[] passes because double is primitive;
        /// List&lt;object&gt; fails because object meets none of these tests.
        /// </summary>
        private static bool IsAllowed(Type type)
        {
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                return (Array.IndexOf(Collections, type.GetGenericTypeDefinition()) >= 0) && Array.TrueForAll(type.GetGenericArguments(), IsAllowed);
            }
            return type.IsPrimitive || (Array.IndexOf(Types, type) >= 0) || ((type.Assembly == typeof(CBaseElementPolyeder).Assembly) && (type.Namespace == typeof(CBaseElementPolyeder).Namespace));
        }
    }
}
