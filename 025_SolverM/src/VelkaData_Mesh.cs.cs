/*
 * Loads a mesh's side files, each named by a shared base name plus an extension. These are
 * fixed-size binary records for plane and solid elements with optional orientation companions, a
 * text table of local-to-global release ids, 68-byte records of 0d and 2d element data, and
 * versioned binary tables from SDC and SDS files. Each loader returns an empty object when its
 * file is missing or has zero length, unless Mlink reports it symbolic. Any read or parse error is
 * rethrown with the file name. Node lookups take 1-based element ids, and a repeated node id marks
 * an element with fewer nodes.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Mesh
        {
            /// <summary>
            /// The underlying values equal the dimension count, 2 or 3.
            /// </summary>
            public enum e_dimension
            {
                two = 2,
                three = 3
            }

            public partial class Planes
            {
                /// <summary>
                /// One row per plane element with four node ids; a triangle repeats its third id in
                /// the fourth column.
                /// </summary>
                public int[,] plane { get; set; } = new int[0, 0];
                /// <summary>
                /// One value per element, filled from the .E2DL file only when the .E2D file was
                /// found.
                /// </summary>
                public double[] rotation_axis_x { get; set; } = new double[0];

                /// <summary>
                /// Returns a Planes with zero-sized arrays when the .E2D file is missing, or has
                /// zero length without Mlink reporting it as symbolic.
                /// </summary>
                public static Mesh.Planes LoadPlanes(string folder, string name)
                {
                    Mesh.Planes ret = new Mesh.Planes();

                    string file_name = Path.Combine(folder, name + ".E2D");
                    if ((File.Exists(file_name) && ((SolverMc.Mlink.IsSymbolic(file_name)) || (new FileInfo(file_name).Length > 0))))
                    {
                        // The size comes from Mlink.GetFileSize for a symbolic file and from
                        // FileInfo otherwise. The record count below is derived from this size,
                        // not by reading to the end of the stream.
                        long bcounter = SolverMc.Mlink.IsSymbolic(file_name) ? SolverMc.Mlink.GetFileSize(file_name) : new FileInfo(file_name).Length;
                        try
                        {
                            using (BinaryReader reader = new BinaryReader(new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)))
                            {
                                // Each record is four 32-bit ints, 16 bytes. A 48-byte file gives
                                // 3 planes, and a 50-byte file also gives 3, with its last 2 bytes
                                // never read.
                                long count = ((int)(bcounter / (4 * 4)));
                                ret.count = Convert.ToInt32(count);
                                ret.plane = new int[count, 4];
                                for (long i = 0; i < count; i++)
                                {
                                    ret.plane[i, 0] = reader.ReadInt32();
                                    ret.plane[i, 1] = reader.ReadInt32();
                                    ret.plane[i, 2] = reader.ReadInt32();
                                    ret.plane[i, 3] = reader.ReadInt32();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The original exception text, including its stack trace, is kept
                            // after the file name.
                            throw new Exception("Unable to read file " + file_name + "\n" + ex.ToString() + "\n");
                        }
                        //
                        file_name = Path.Combine(folder, name + ".E2DL");
                        // Looked for only inside the .E2D branch, and its size is taken from
                        // FileInfo alone.
                        if ((File.Exists(file_name) && (new FileInfo(file_name).Length > 0)))
                        {
                            bcounter = new FileInfo(file_name).Length;
                            try
                            {
                                using (BinaryReader reader = new BinaryReader(new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)))
                                {
                                    // 8 bytes per double, so a 24-byte file gives 3 values.
                                    long count = ((int)(bcounter / (1 * 8)));
                                    ret.rotation_axis_x = new double[count];
                                    for (long i = 0; i < count; i++)
                                    {
                                        ret.rotation_axis_x[i] = reader.ReadDouble();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Unable to read file " + file_name + "\n" + ex.ToString() + "\n");
                            }
                        }
                    }

                    return ret;
                }

                /// <summary>
                /// elemId is 1-based, and ids outside 1..count return an empty list instead of
                /// throwing. A row (5, 6, 7, 7) is a triangle and yields [5, 6, 7], while (5, 6, 7,
                /// 8) yields all four ids.
                /// </summary>
                public List<int> GetNodes(int elemId)
                {
                    List<int> ret;
                    int i = elemId - 1;
                    if ((i >= 0) && (i < this.count))
                    {
                        if (this.plane[i, 2] == this.plane[i, 3])
                        {
                            ret = new List<int>() { this.plane[i, 0], this.plane[i, 1], this.plane[i, 2] };
                        }
                        else
                        {
                            ret = new List<int>() { this.plane[i, 0], this.plane[i, 1], this.plane[i, 2], this.plane[i, 3] };
                        }
                    }
                    else
                    {
                        ret = new List<int>();
                    }

                    return ret;
                }

                /// <summary>
                /// Applies the same repeated-last-id rule as GetNodes to return 3 or 4, but does no
                /// range check. elem_id must lie in 1..count, or the array access throws
                /// IndexOutOfRangeException.
                /// </summary>
                public int NumberNodeElement(int elem_id)
                {
                    int n = 4;
                    int i = elem_id - 1;
                    if (this.plane[i, 2] == this.plane[i, 3]) { n = 3; }

                    return n;
                }
            }

            [Serializable()]
            public class Solids
            {
                /// <summary>
                /// One row per solid element with eight node ids. Elements with fewer nodes repeat
                /// an id to fill the row, and GetNodes reads that back.
                /// </summary>
                public int[,] solid { get; set; } = new int[0, 0];
                /// <summary>
                /// Three components per element, read together with cos_axis_y from the .E3DL file.
                /// </summary>
                public double[,] cos_axis_x { get; set; } = new double[0, 0];
                public double[,] cos_axis_y { get; set; } = new double[0, 0];
                public int count { get; set; }

                /// <summary>
                /// Same missing, empty and symbolic-file rules as LoadPlanes, applied to the .E3D
                /// file.
                /// </summary>
                public static Mesh.Solids LoadSolids(string folder, string name)
                {
                    Mesh.Solids ret = new Mesh.Solids();

                    string file_name = Path.Combine(folder, name + ".E3D");
                    if (File.Exists(file_name) && ((SolverMc.Mlink.IsSymbolic(file_name)) || (new FileInfo(file_name).Length > 0)))
                    {
                        long bcounter = SolverMc.Mlink.IsSymbolic(file_name) ? SolverMc.Mlink.GetFileSize(file_name) : new FileInfo(file_name).Length;
                        try
                        {
                            using (BinaryReader reader = new BinaryReader(new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)))
                            {
                                // Each record is eight 32-bit ints, 32 bytes, so a 96-byte file
                                // gives 3 solids.
                                long count = ((int)(bcounter / (4 * 8)));
                                ret.count = Convert.ToInt32(count);
                                ret.solid = new int[count, 8];
                                for (long i = 0; i < count; i++)
                                {
                                    ret.solid[i, 0] = reader.ReadInt32();
                                    ret.solid[i, 1] = reader.ReadInt32();
                                    ret.solid[i, 2] = reader.ReadInt32();
                                    ret.solid[i, 3] = reader.ReadInt32();
                                    ret.solid[i, 4] = reader.ReadInt32();
                                    ret.solid[i, 5] = reader.ReadInt32();
                                    ret.solid[i, 6] = reader.ReadInt32();
                                    ret.solid[i, 7] = reader.ReadInt32();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Unable to read file " + file_name + "\n" + ex.ToString() + "\n");
                        }
                        //
                        file_name = Path.Combine(folder, name + ".E3DL");
                        // Read only when the .E3D file was found.
                        if (File.Exists(file_name) && (new FileInfo(file_name).Length > 0))
                        {
                            bcounter = new FileInfo(file_name).Length;
                            try
                            {
                                using (BinaryReader reader = new BinaryReader(new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)))
                                {
                                    // Each record is two triples of doubles, 48 bytes: the x-axis
                                    // triple first, then the y-axis triple. A 96-byte file gives 2
                                    // elements.
                                    long count = ((int)(bcounter / (2 * 3 * 8)));
                                    ret.cos_axis_x = new double[count, 3];
                                    ret.cos_axis_y = new double[count, 3];
                                    for (long i = 0; i < count; i++)
                                    {
                                        ret.cos_axis_x[i, 0] = reader.ReadDouble();
                                        ret.cos_axis_x[i, 1] = reader.ReadDouble();
                                        ret.cos_axis_x[i, 2] = reader.ReadDouble();
                                        ret.cos_axis_y[i, 0] = reader.ReadDouble();
                                        ret.cos_axis_y[i, 1] = reader.ReadDouble();
                                        ret.cos_axis_y[i, 2] = reader.ReadDouble();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("Unable to read file " + file_name + "\n" + ex.ToString() + "\n");
                            }
                        }
                    }

                    return ret;
                }

                /// <summary>
                /// Stops at the first pair of equal neighbouring ids from position 3 onward and
                /// returns the ids up to that pair. So (1,2,3,4,4,4,4,4) gives 4 nodes,
                /// (1,2,3,4,5,5,5,5) gives 5, (1,2,3,4,5,6,6,6) gives 6, and eight distinct ids
                /// give all 8. Repeats before position 3 are not checked, and ids outside 1..count
                /// give an empty list.
                /// </summary>
                public List<int> GetNodes(int elemId)
                {
                    List<int> ret;
                    int i = elemId - 1;
                    if ((i >= 0) && (i < this.count))
                    {
                        if (this.solid[i, 3] == this.solid[i, 4])
                        {
                            ret = new List<int>() { this.solid[i, 0], this.solid[i, 1], this.solid[i, 2], this.solid[i, 3] };
                        }
                        else if (this.solid[i, 4] == this.solid[i, 5])
                        {
                            ret = new List<int>() { this.solid[i, 0], this.solid[i, 1], this.solid[i, 2], this.solid[i, 3], this.solid[i, 4] };
                        }
                        else if (this.solid[i, 5] == this.solid[i, 6])
                        {
                            ret = new List<int>() { this.solid[i, 0], this.solid[i, 1], this.solid[i, 2], this.solid[i, 3], this.solid[i, 4], this.solid[i, 5] };
                        }
                        else if (this.solid[i, 6] == this.solid[i, 7])
                        {
                            ret = new List<int>() { this.solid[i, 0], this.solid[i, 1], this.solid[i, 2], this.solid[i, 3], this.solid[i, 4], this.solid[i, 5], this.solid[i, 6] };
                        }
                        else
                        {
                            ret = new List<int>() { this.solid[i, 0], this.solid[i, 1], this.solid[i, 2], this.solid[i, 3], this.solid[i, 4], this.solid[i, 5], this.solid[i, 6], this.solid[i, 7] };
                        }
                    }
                    else
                    {
                        ret = new List<int>();
                    }

                    return ret;
                }
            }

            [Serializable()]
            public class RelmacrTable
            {
                /// <summary>
                /// Each dictionary maps local id to global id for one element kind.
                /// </summary>
                public Dictionary<int, int> release_0d { get; private set; } = new Dictionary<int, int>();
                /// <summary>
                /// Reverse of release_0d, mapping global id back to local id.
                /// </summary>
                public Dictionary<int, int> release_0d_macro { get; private set; } = new Dictionary<int, int>();
                public Dictionary<int, int> release_1d { get; private set; } = new Dictionary<int, int>();
                public Dictionary<int, int> release_2d { get; private set; } = new Dictionary<int, int>();

                /// <summary>
                /// Each line holds three whitespace-separated integers: element kind, local id and
                /// global id. Kind 1 fills release_0d and its reverse, kind 2 fills release_1d,
                /// kind 3 fills release_2d, and any other kind is skipped. For example, the line "1
                /// 4 17" maps 4 to 17 in release_0d and 17 to 4 in release_0d_macro.
                /// </summary>
                public static Mesh.RelmacrTable LoadRelmacr(string folder, string name)
                {
                    Mesh.RelmacrTable ret = new Mesh.RelmacrTable();

                    string file_name = Path.Combine(folder, name + ".RELMACR");
                    if ((File.Exists(file_name) && ((SolverMc.Mlink.IsSymbolic(file_name)) || (new FileInfo(file_name).Length > 0))))
                    {
                        try
                        {
                            using (StreamReader reader = new StreamReader(new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)))
                            {
                                while (!reader.EndOfStream)
                                {
                                    string line = reader.ReadLine();
                                    // An empty separator array splits on whitespace, so runs of
                                    // spaces or tabs count as one separator. A blank line leaves
                                    // no fields, and the split[0] access then fails the whole
                                    // load.
                                    string[] split = line.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);

                                    int elemType = Convert.ToInt32(split[0]);
                                    int localId = Convert.ToInt32(split[1]);
                                    int globalId = Convert.ToInt32(split[2]);
                                    switch (elemType)
                                    {
                                        case 1:
                                            // Dictionary.Add throws on a repeated key, so a
                                            // duplicate local id, or for kind 1 a duplicate global
                                            // id, aborts loading through the catch below.
                                            ret.release_0d.Add(localId, globalId);
                                            ret.release_0d_macro.Add(globalId, localId);
                                            break;
                                        case 2:
                                            ret.release_1d.Add(localId, globalId);
                                            break;
                                        case 3:
                                            ret.release_2d.Add(localId, globalId);
                                            break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Unable to read file " + file_name + "\n" + ex.ToString() + "\n");
                        }
                    }

                    return ret;
                }
            }

            [Serializable()]
            public class E1dc
            {
                /// dictionary key is LOCAL id!!!
                public Dictionary<int, E1dcData> elements_0d_member = new Dictionary<int, E1dcData>();
                /// <summary>
                /// Keyed like the member table, by the record's 1-based position in the file. Each
                /// record goes to exactly one table, so no key appears in two of them.
                /// </summary>
                public Dictionary<int, E1dcData> elements_0d_surface = new Dictionary<int, E1dcData>();
                public Dictionary<int, E1dcData> elements_0d_solid = new Dictionary<int, E1dcData>();
                public Dictionary<int, E1dcData> elements_0d_solid_contactr = new Dictionary<int, E1dcData>();

                /// <summary>
                /// Records are 17 ints, 68 bytes, so a 136-byte file gives two records with keys 1
                /// and 2. The first int of each record selects the table: 1 member, 2 or -2
                /// surface, 3 or -3 solid, 4 contact release. Any other value throws and aborts the
                /// load.
                /// </summary>
                public static unsafe Mesh.E1dc LoadE1dc(string folder, string name)
                {
                    Mesh.E1dc ret = new Mesh.E1dc();

                    string file_name = Path.Combine(folder, name + ".E1DC");
                    if (File.Exists(file_name) && ((SolverMc.Mlink.IsSymbolic(file_name)) || (new FileInfo(file_name).Length > 0)))
                    {
                        try
                        {
                            using (StreamReader reader = new StreamReader(new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)))
                            {
                                // The whole file is read in one piece with ReadWrite sharing.
                                byte[] data = SolverMc.Functions.ReadBinaryFile(file_name, FileShare.ReadWrite, null);
                                // This test is required because taking &data[0] of an empty array
                                // throws.
                                if (data.Length > 0)
                                {
                                    int d_size = 17 * sizeof(int);
                                    int count = data.Length / d_size;
                                    // Pinning keeps the array in place while E1dcData reads fields
                                    // through pointers into it; those pointers are used only
                                    // inside this block.
                                    fixed (byte* pData = &data[0])
                                    {
                                        for (int i = 0; i < count; i++)
                                        {
                                            int idVS = i + 1;
                                            int type = BitConverter.ToInt32(data, i * d_size);
                                            switch (type)
                                            {
                                                case 1:
                                                    ret.elements_0d_member.Add(idVS, new E1dcData(idVS, pData + i * d_size));
                                                    break;
                                                case -2:
                                                case 2:
                                                    ret.elements_0d_surface.Add(idVS, new E1dcData(idVS, pData + i * d_size));
                                                    break;
                                                case -3:
                                                case 3:
                                                    ret.elements_0d_solid.Add(idVS, new E1dcData(idVS, pData + i * d_size));
                                                    break;
                                                case 4: // 0d elements for contact release
                                                    ret.elements_0d_solid_contactr.Add(idVS, new E1dcData(idVS, pData + i * d_size));
                                                    break;
                                                default:
                                                    throw new Exception("Unknown 0d type: " + type + "\n in file E1DC\n");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Unable to read file " + file_name + "\n" + ex.ToString() + "\n");
                        }
                    }

                    return ret;
                }

                /// <summary>
                /// Equals the number of records loaded, since each record lands in exactly one of
                /// the four tables.
                /// </summary>
                public long GetTotalCount()
                {
                    return elements_0d_member.Count + elements_0d_surface.Count + elements_0d_solid.Count + elements_0d_solid_contactr.Count;
                }

                [Serializable()]
                public class E1dcData
                {
                    /// <summary>
                    /// Set by the loader to the 1-based record position; it is not read from the
                    /// record bytes.
                    /// </summary>
                    public int id { get; private set; }
                    public int type { get; private set; }
                    public int from { get; private set; }
                    public int to { get; private set; }
                    public double sberna { get; private set; }
                    public double[] TRX { get; private set; } = new double[3];
                    public double[] TRY { get; private set; } = new double[3];

                    /// <summary>
                    /// Record layout: type int at byte 0, from and to ints at 4 and 8, and sberna
                    /// as a double at 12. Then come three doubles of TRX at 20 and three of TRY at
                    /// 44, ending at byte 68. data must be at least that long.
                    /// </summary>
                    public E1dcData(int id, byte[] data)
                    {
                        this.id = id;
                        this.type = BitConverter.ToInt32(data, 0);
                        this.from = BitConverter.ToInt32(data, 4);
                        this.to = BitConverter.ToInt32(data, 8);
                        this.sberna = BitConverter.ToDouble(data, 12);
                        this.TRX = SolverMc.Functions.ConvertByteToArrayDouble(data.Skip(20).Take(3 * sizeof(double)).ToArray());
                        this.TRY = SolverMc.Functions.ConvertByteToArrayDouble(data.Skip(44).Take(3 * sizeof(double)).ToArray());
                    }
                    /// <summary>
                    /// Reads the same offsets as the byte-array constructor, straight from the
                    /// pinned buffer, without the array copies that Skip and Take make.
                    /// </summary>
                    public unsafe E1dcData(int id, byte* data)
                    {
                        this.id = id;
                        this.type = SolverMc.Functions.ConvertByteToInt(data, 0);
                        this.from = SolverMc.Functions.ConvertByteToInt(data, 4);
                        this.to = SolverMc.Functions.ConvertByteToInt(data, 8);
                        this.sberna = SolverMc.Functions.ConvertByteToDouble(data, 12);
                        this.TRX = SolverMc.Functions.ConvertByteToArrayDouble(data, 3, 20);
                        this.TRY = SolverMc.Functions.ConvertByteToArrayDouble(data, 3, 44);
                    }

                    /// <summary>
                    /// Types 2 and -2, and 3 and -3, go to the same table, so the sign tested here
                    /// is the only place where the rigid and non-rigid variants differ.
                    /// </summary>
                    public bool IsRigid()
                    {
                        return type < 0;
                    }
                }
            }

            [Serializable()]
            public class E2dw
            {
                /// <summary>
                /// Keyed by the first int of each record, which is also that record's elem_2d_id.
                /// </summary>
                public Dictionary<int, E2dwData> elements_data = new Dictionary<int, E2dwData>();

                /// <summary>
                /// Same missing, empty and symbolic-file rules as the other loaders, applied to the
                /// .E2DW file.
                /// </summary>
                public static Mesh.E2dw LoadE2dw(string folder, string name)
                {
                    Mesh.E2dw ret = new Mesh.E2dw();

                    string file_name = Path.Combine(folder, name + ".E2DW");
                    if (File.Exists(file_name) && ((SolverMc.Mlink.IsSymbolic(file_name)) || (new FileInfo(file_name).Length > 0)))
                    {
                        try
                        {
                            using (StreamReader reader = new StreamReader(new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)))
                            {
                                byte[] data = SolverMc.Functions.ReadBinaryFile(file_name, FileShare.ReadWrite, null);

                                // Records are 68 bytes, as in the E1DC file, and a trailing
                                // partial record is ignored.
                                int d_size = 17 * sizeof(int);
                                int count = data.Length / d_size;
                                for (int i = 0; i < count; i++)
                                {
                                    int key = BitConverter.ToInt32(data.Skip(i * d_size).Take(sizeof(int)).ToArray(), 0);
                                    // A repeated elem_2d_id makes Add throw, and the load then
                                    // fails with the wrapped message.
                                    ret.elements_data.Add(key, new E2dwData(data.Skip(i * d_size).Take(d_size).ToArray()));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Unable to read file " + file_name + "\n" + ex.ToString() + "\n");
                        }
                    }

                    return ret;
                }

                [Serializable()]
                public class E2dwData
                {
                    public int elem_2d_id { get; private set; }
                    public List<List<float>> nodes = new List<List<float>>();

                    /// <summary>
                    /// After the id come four nodes of four floats each, 16 bytes per node, at
                    /// offsets 4, 20, 36 and 52, ending at 68.
                    /// </summary>
                    public E2dwData(byte[] data)
                    {
                        this.elem_2d_id = BitConverter.ToInt32(data, 0);
                        for (int j = 0; j < 4; j++)
                        {
                            nodes.Add(SolverMc.Functions.ConvertByteToArrayFloat(data.Skip(4 + (j * 4 * sizeof(float))).Take(16).ToArray()).ToList());
                        }
                    }
                }
            }

            [Serializable()]
            public class Sdc
            {
                /// <summary>
                /// Replaced by the first int of the file when Load runs.
                /// </summary>
                public int verze { get; private set; } = -666;
                /// <summary>
                /// Every element record in file order, including records with no macros.
                /// </summary>
                public List<SdcElementData> elements = new List<SdcElementData>();
                /// <summary>
                /// Maps an element id to its index in elements.
                /// </summary>
                public Dictionary<int, int> tableIdIx = new Dictionary<int, int>();

                /// <summary>
                /// File layout: a version int, an element count int, then that many element records
                /// whose layout depends on the version. All elements are kept, so an element's
                /// index equals its record position. A repeated id makes tableIdIx.Add throw.
                /// </summary>
                public void Load(BinaryReader br)
                {
                    this.verze = br.ReadInt32();
                    int maxCount = br.ReadInt32();
                    this.elements = new List<SdcElementData>(maxCount);
                    this.tableIdIx = new Dictionary<int, int>(maxCount);
                    for (int i = 0; i < maxCount; i++)
                    {
                        SdcElementData element = new SdcElementData(br, verze);
                        // vkladame vsechny vcetne puvodne prazdnych
                        this.elements.Add(element);
                        this.tableIdIx.Add(element.id, i);
                    }
                }


                /// <summary>
                /// A missing or empty file returns an object with no elements and verze still at
                /// its initial value. Read errors, including an unsupported version or a file that
                /// ends early, come back wrapped with the file name.
                /// </summary>
                public static Mesh.Sdc LoadSdc(string folder, string name)
                {
                    Mesh.Sdc ret = new Mesh.Sdc();
                    string file_name = Path.Combine(folder, name + ".SDC");
                    if ((File.Exists(file_name) && ((SolverMc.Mlink.IsSymbolic(file_name)) || (new FileInfo(file_name).Length > 0))))
                    {
                        try
                        {
                            using (BinaryReader reader = new BinaryReader(new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)))
                            {
                                ret.Load(reader);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Unable to read file " + file_name + "\n" + ex.ToString() + "\n");
                        }
                    }
                    return ret;
                }


                [Serializable()]
                public class SdcElementData
                {
                    public int id { get; private set; }
                    public List<SdcMacroData> macros { get; private set; } = new List<SdcMacroData>();
                    public bool in_water { get; private set; }

                    /// <summary>
                    /// Version 1 stores, per element, id, a macro count, then each macro as an int
                    /// id and two floats. Its in_water is true when the first macro's water length
                    /// exceeds 1e-9, and stays false when there are no macros. Version 2 stores
                    /// in_water as a one-byte bool right after the count. In both versions the
                    /// floats are widened to double.
                    /// </summary>
                    public SdcElementData(BinaryReader br, int verze)
                    {
                        switch (verze)
                        {
                            case 1:
                                {
                                    this.id = br.ReadInt32();
                                    int count = br.ReadInt32();
                                    this.macros.Capacity = count;
                                    for (int i = 0; i < count; i++)
                                    {
                                        int macro_id = br.ReadInt32();
                                        double lenght = br.ReadSingle();
                                        double lenght_water = br.ReadSingle();
                                        this.macros.Add(new SdcMacroData(macro_id, lenght, lenght_water));

                                        if (i == 0)
                                        {
                                            this.in_water = (lenght_water > 1e-09);
                                        }
                                    }
                                    break;
                                }
                            case 2: 
                                {
                                    this.id = br.ReadInt32();
                                    int count = br.ReadInt32();
                                    this.macros.Capacity = count;
                                    this.in_water = br.ReadBoolean();
                                    for (int i = 0; i < count; i++)
                                    {
                                        int macro_id = br.ReadInt32();
                                        double lenght = br.ReadSingle();
                                        double lenght_water = br.ReadSingle();
                                        this.macros.Add(new SdcMacroData(macro_id, lenght, lenght_water));
                                    }
                                    break;
                                }
                            default: 
                                throw new Exception("Missing or unsupported version of file SDC. (version=" + verze.ToString() + ")");
                        }
                    }

                    [Serializable()]
                    public class SdcMacroData
                    {
                        public int id { get; private set; }
                        public double lenght { get; private set; }
                        public double lenght_water { get; private set; }

                        public SdcMacroData(int id, double lenght, double lenght_water)
                        {
                            this.id = id;
                            this.lenght = lenght;
                            this.lenght_water = lenght_water;
                        }
                    }
                }
            }
            [Serializable()]
            public class Sds
            {
                public int verze { get; private set; } = -666;
                /// <summary>
                /// After Load, holds only the elements with at least one macro.
                /// </summary>
                public List<SdsElementData> elements = new List<SdsElementData>();
                public Dictionary<int, int> tableIdIx = new Dictionary<int, int>();

                /// <summary>
                /// Unlike Sdc, elements with no macros are dropped, so tableIdIx maps each id to
                /// its index in the compacted list. For example, records with 2, 0 and 1 macros
                /// keep the first and third elements at indexes 0 and 1.
                /// </summary>
                public void Load(BinaryReader br)
                {
                    this.verze = br.ReadInt32();
                    int maxCount = br.ReadInt32();
                    this.elements = new List<SdsElementData>(maxCount);
                    for (int i = 0; i < maxCount; i++)
                    {
                        SdsElementData element = new SdsElementData(br, verze);
                        // jen ty neprazdne
                        if (element.macros.Count > 0)
                        {
                            this.elements.Add(element);
                        }
                    }
                    // Drops the spare capacity that was reserved for the discarded records.
                    this.elements.TrimExcess();
                    maxCount = this.elements.Count;
                    // With no kept elements, tableIdIx stays the empty dictionary from its
                    // initializer.
                    if (maxCount > 0)
                    {
                        this.tableIdIx = new Dictionary<int, int>(maxCount);
                        for (int i = 0; i < maxCount; i++)
                        {
                            this.tableIdIx.Add(this.elements[i].id, i);
                        }
                    }
                }

                public static Mesh.Sds LoadSds(string folder, string name)
                {
                    Mesh.Sds ret = new Mesh.Sds();
                    string file_name = Path.Combine(folder, name + ".SDS");
                    if ((File.Exists(file_name) && ((SolverMc.Mlink.IsSymbolic(file_name)) || (new FileInfo(file_name).Length > 0))))
                    {
                        try
                        {
                            using (BinaryReader reader = new BinaryReader(new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read)))
                            {
                                ret.Load(reader);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Unable to read file " + file_name + "\n" + ex.ToString() + "\n");
                        }
                    }
                    return ret;
                }

                [Serializable()]
                public class SdsElementData
                {
                    public int id { get; private set; }
                    public List<SdsMacroData> macros { get; private set; } = new List<SdsMacroData>();
                    public double z_coordinate { get; private set; }
                    /// <summary>
                    /// Filled only when the element has macros and a positive water level count
                    /// follows them.
                    /// </summary>
                    public List<double> water_levels { get; private set; } = new List<double>();

                    /// <summary>
                    /// Version 1 stores id, a float z coordinate, a macro count, and the macros as
                    /// an int id plus a float length. Only when the macro count is positive does a
                    /// water level count follow, with that many floats. An element with zero macros
                    /// therefore takes just 12 bytes, and Load discards it.
                    /// </summary>
                    public SdsElementData(BinaryReader br, int verze)
                    {
                        switch (verze)
                        {
                            case 1:
                                {
                                    this.id = br.ReadInt32();
                                    this.z_coordinate = br.ReadSingle();
                                    // This first count sizes macros, and the same variable is then
                                    // reused for the water level count.
                                    int waterLevelsCnt = br.ReadInt32();
                                    this.macros.Capacity = waterLevelsCnt;
                                    if (waterLevelsCnt > 0)
                                    { 
                                        for (int i = 0; i < waterLevelsCnt; i++)
                                        {
                                            int macro_id = br.ReadInt32();
                                            double lenght = br.ReadSingle();
                                            this.macros.Add(new SdsMacroData(macro_id, lenght));
                                        }
                                        waterLevelsCnt = br.ReadInt32();
                                        if (waterLevelsCnt > 0)
                                        {
                                            this.water_levels.Capacity = waterLevelsCnt;
                                            for (int i = 0; i < waterLevelsCnt; i++)
                                            {
                                                double waterLevel = br.ReadSingle();
                                                this.water_levels.Add(waterLevel);
                                            }
                                        }
                                    }
                                    break;
                                }
                            default:
                                throw new Exception("Missing or unsupported version of file SDS. (version=" + verze.ToString() + ")");
                        }
                    }

                    [Serializable()]
                    public class SdsMacroData
                    {
                        public int id { get; private set; }
                        public double lenght { get; private set; }

                        public SdsMacroData(int id, double lenght)
                        {
                            this.id = id;
                            this.lenght = lenght;
                        }
                    }
                }
            }
        }
    }
}
