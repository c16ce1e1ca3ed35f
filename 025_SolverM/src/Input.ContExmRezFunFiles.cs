/*
 * Builds the solver's auxiliary input files for one task from the VelkaData model and registers
 * each one with Files.AddFile under taskInfo.name plus an extension. The outputs are text contact
 * files (.CONT), a binary neglected-mass file (.EXM), binary cut data (.REZ), binary function
 * tables (.FUN/.FUNX), and a copied crack file (.CRI). Text files are built as lists of lines that
 * each already end in Environment.NewLine. Binary files are written with a BinaryWriter into a
 * MemoryStream whose bytes are handed over whole. Several binary writers first write a header
 * array to reserve room, fill it while writing sections, then rewind to position 0 and write it
 * again. CreateSprutFiles ties NXL and REZ output to analysis tasks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolverM
{
    public partial class Input
    {

        /// <summary>
        /// Writes one .CONT record per k_contact entry: a literal 1, a code for the slave/master
        /// dimension pair, a code from the master dimension, three fixed values, a direction code,
        /// the slave and master counts, then the ids. Only the first tuple's Item1 on each side
        /// decides the dimension codes. When there are no k_contact entries no file is added.
        /// </summary>
        public void CreateContFile(VelkaData VD, VelkaData.Task task, MinorTask.TaskInfo taskInfo)
        {
            int nContact = VD.contacts.k_contact.Count;
            if (nContact > 0)
            {
                List<string> lines = new List<string>();
                // The first line is the record count, so a reader knows how many records follow.
                lines.Add(nContact.ToString() + Environment.NewLine);
                for (int i = 0; i < nContact; i++)
                {
                    lines.Add("1" + Environment.NewLine);
                    string a = String.Empty;
                    // Maps (slave Item1, master Item1) to a code: (0,1)→0, (0,2)→1, (1,1)→2,
                    // (1,2)→3, (2,2)→4. Any other pair, e.g. (2,1), throws before anything is
                    // added for this record.
                    if ((VD.contacts.k_contact[i].slave.First().Item1 == 0) && (VD.contacts.k_contact[i].master.First().Item1 == 1))
                        a = "0";
                    else if ((VD.contacts.k_contact[i].slave.First().Item1 == 0) && (VD.contacts.k_contact[i].master.First().Item1 == 2))
                        a = "1";
                    else if ((VD.contacts.k_contact[i].slave.First().Item1 == 1) && (VD.contacts.k_contact[i].master.First().Item1 == 1))
                        a = "2";
                    else if ((VD.contacts.k_contact[i].slave.First().Item1 == 1) && (VD.contacts.k_contact[i].master.First().Item1 == 2))
                        a = "3";
                    else if ((VD.contacts.k_contact[i].slave.First().Item1 == 2) && (VD.contacts.k_contact[i].master.First().Item1 == 2))
                        a = "4";
                    else
                        throw new NotImplementedException("Wrong k_contact dimensions.");
                    lines.Add(a + Environment.NewLine);

                    // Master dimension 1 writes 2 and master dimension 2 writes 1, so the written
                    // code is not the dimension itself.
                    switch (VD.contacts.k_contact[i].master.First().Item1)
                    {
                        case 1:
                            a = "2";
                            break;
                        case 2:
                            a = "1";
                            break;
                        default:
                            throw new NotImplementedException("Wrong k_contact master dimension.");
                    }
                    lines.Add(a + Environment.NewLine);

                    // Three fixed lines follow for every record: 24, 0 and 1e9. The last two are
                    // doubles formatted by ToString with the current culture, unlike the Invariant
                    // formatting CreateContFile2 uses for gap and stiffness.
                    lines.Add("24" + Environment.NewLine);
                    lines.Add(0.0.ToString() + Environment.NewLine);
                    lines.Add(1e9.ToString() + Environment.NewLine);

                    // Direction codes are all→0, x→1, y→2, z→3; any other enum value throws.
                    switch (VD.contacts.k_contact[i].direction)
                    {
                        case VelkaData.direction.all:
                            a = "0";
                            break;
                        case VelkaData.direction.x:
                            a = "1";
                            break;
                        case VelkaData.direction.y:
                            a = "2";
                            break;
                        case VelkaData.direction.z:
                            a = "3";
                            break;
                        default:
                            throw new NotImplementedException("Wrong k_contact direction.");
                    }
                    lines.Add(a + Environment.NewLine);

                    // Both counts come before both id lists, so a reader takes the slave-count ids
                    // first, then the master-count ids.
                    lines.Add(VD.contacts.k_contact[i].slave.Count.ToString() + Environment.NewLine);
                    lines.Add(VD.contacts.k_contact[i].master.Count.ToString() + Environment.NewLine);
                    // Only Item2 is written for each tuple; Item1 of every tuple but the first on
                    // each side never reaches the file.
                    VD.contacts.k_contact[i].slave.ForEach(x => lines.Add(x.Item2.ToString() + Environment.NewLine));
                    VD.contacts.k_contact[i].master.ForEach(x => lines.Add(x.Item2.ToString() + Environment.NewLine));
                }
                // CreateContFile2 adds a file under the same name + ".CONT".
                if ((lines != null) && (lines.Count > 0))
                    Files.AddFile(new SolverMc.FilesMy.File(taskInfo.name + ".CONT",
                                                               lines));
            }
        }


        /// <summary>
        /// Writes .CONT records for d_contact entries. For each item it first expands master macros
        /// into element ids (masterElements) and slave macros into node ids (slaveElements). It
        /// then drops any slave node that is also a node of a master macro, and finally writes the
        /// record. The expansion appends into the item's own collections, so the items are changed
        /// by this call.
        /// </summary>
        public void CreateContFile2(VelkaData VD, VelkaData.Task task, MinorTask.TaskInfo taskInfo)
        {
            // Nothing is written, not even a zero count, when there are no d_contact entries.
            if (VD.contacts.d_contact.Any() == false)
                return;

            List<string> lines = new List<string> { $"{VD.contacts.d_contact.Count}{Environment.NewLine}" };

            foreach (var item in VD.contacts.d_contact)
            {
                // On the master side, surface macros must be 2D and line macros 1D. Each macro's
                // element range firstElem..lastElem is added inclusively, e.g. a 2D macro with
                // firstElem 10 and lastElem 12 adds 10, 11 and 12. Solids and any other type
                // throw.
                switch (item.masterMacroType)
                {
                    case (int)VelkaData.MacroTypes.solids:
                        throw new NotImplementedException("solid contacts not implemented");
                    case (int)VelkaData.MacroTypes.surfaces:
                        switch (item.masterDimension)
                        {
                            case (int)VelkaData.MacroDimesions.dim2d:

                                // A null masterMacros skips expansion, leaving whatever
                                // masterElements already holds.
                                if (item.masterMacros != null)
                                {
                                    foreach (var masterMacro in item.masterMacros)
                                    {
                                        int firstElement = VD.mesh.mto.GetMacro2d((int)masterMacro).firstElem;
                                        int lastElement = VD.mesh.mto.GetMacro2d((int)masterMacro).lastElem;
                                        for (int elementId = firstElement; elementId <= lastElement; elementId++)
                                        {
                                            item.masterElements.Add((uint)elementId);
                                        }
                                    }
                                }
                                break;
                            default:
                                throw new NotImplementedException("not implemented");
                        }
                        break;
                    case (int)VelkaData.MacroTypes.lines:
                        switch (item.masterDimension)
                        {
                            case (int)VelkaData.MacroDimesions.dim1d:
                                if (item.masterMacros != null)
                                {
                                    foreach (var masterMacro in item.masterMacros)
                                    {
                                        int firstElement = VD.mesh.mto.GetMacro1d((int)masterMacro).firstElem;
                                        int lastElement = VD.mesh.mto.GetMacro1d((int)masterMacro).lastElem;
                                        for (int elementId = firstElement; elementId <= lastElement; elementId++)
                                        {
                                            item.masterElements.Add((uint)elementId);
                                        }
                                    }
                                }
                                break;
                            default:
                                throw new NotImplementedException("not implemented");
                        }
                        break;
                    default:
                        throw new NotImplementedException("not implemented");
                }
                // On the slave side, surface or line macros with point dimension add the nodes of
                // each macro. A points slave adds nothing here, so slaveElements must already hold
                // its node ids. Case order does not matter in a C# switch, so the points case is
                // reached even though it follows default.
                switch (item.slaveMacroType)
                {
                    case (int)VelkaData.MacroTypes.surfaces:
                        switch (item.slaveDimension)
                        {
                            case (int)VelkaData.MacroDimesions.point:

                                foreach (var slaveMacro in item.slaveMacros)
                                {
                                    // The 2D node query is turned into an array; the 1D query
                                    // below already returns int[].
                                    int[] nodes = VD.mesh.GetMacro2dNodes((int)slaveMacro).ToArray();
                                    foreach (var id in nodes)
                                        item.slaveElements.Add((uint)id);
                                }
                                break;

                            default:
                                throw new NotImplementedException("not implemented");
                        }
                        break;
                    case (int)VelkaData.MacroTypes.lines:
                        switch (item.slaveDimension)
                        {
                            case (int)VelkaData.MacroDimesions.point:

                                foreach (var slaveMacro in item.slaveMacros)
                                {
                                    int[] nodes = VD.mesh.GetMacro1dNodes((int)slaveMacro);
                                    foreach (var id in nodes)
                                        item.slaveElements.Add((uint)id);
                                }
                                break;

                            default:
                                throw new NotImplementedException("not implemented");
                        }

                        break;
                    default:
                        throw new NotImplementedException("not implemented");
                    case (int)VelkaData.MacroTypes.points:
                        break;
                }

                //remove nodes from master from slave
                HashSet<int> nodesFromMaster = new HashSet<int>();
                // Collects the node ids of all master macros. Any slave node found in this set is
                // removed, so a node is never both slave and master of the same contact. Point or
                // other master types skip this step.
                if (item.masterMacros != null)
                    switch (item.masterMacroType)
                    {
                        case (int)VelkaData.MacroTypes.surfaces:

                            foreach (var masterMacro in item.masterMacros)
                            {
                                nodesFromMaster.UnionWith(VD.mesh.GetMacro2dNodes((int)masterMacro));
                            }
                            // Iterates over a SortedSet copy because removing from the collection
                            // being enumerated would throw.
                            foreach (var slaveElementId in new SortedSet<uint>(item.slaveElements))
                            {
                                if (nodesFromMaster.Contains((int)slaveElementId))
                                    item.slaveElements.Remove(slaveElementId);
                            }
                            break;

                        case (int)VelkaData.MacroTypes.lines:

                            foreach (var masterMacro in item.masterMacros)
                            {
                                nodesFromMaster.UnionWith(VD.mesh.GetMacro1dNodes((int)masterMacro));
                            }
                            foreach (var slaveElementId in new SortedSet<uint>(item.slaveElements))
                            {
                                if (nodesFromMaster.Contains((int)slaveElementId))
                                    item.slaveElements.Remove(slaveElementId);
                            }
                            break;

                        default:
                            break;
                    }

                // Only point slaves pass. The master dimension then picks three fixed lines: a 1D
                // master writes 1, 0, 2 and a 2D master writes 1, 1, 1.
                if (item.slaveDimension != (int)VelkaData.MacroDimesions.point)
                    throw new NotImplementedException("Wrong d_contact dimensions.");
                else
                {
                    switch (item.masterDimension)
                    {
                        case (int)VelkaData.MacroDimesions.dim1d:

                            lines.Add($"{1}{Environment.NewLine}");
                            lines.Add($"{0}{Environment.NewLine}");
                            lines.Add($"{2}{Environment.NewLine}");
                            break;
                        case (int)VelkaData.MacroDimesions.dim2d:
                            lines.Add($"{1}{Environment.NewLine}");
                            lines.Add($"{1}{Environment.NewLine}");
                            lines.Add($"{1}{Environment.NewLine}");
                            break;
                        default:
                            throw new NotImplementedException("Wrong d_contact dimensions.");
                    }
                }



                // method is formatted with the current culture, while gap and penaltyStiffness use
                // invariant formatting, so their decimal separator is always '.'.
                lines.Add($"{item.method}{Environment.NewLine}");
                lines.Add(FormattableString.Invariant($"{item.gap}{Environment.NewLine}"));
                lines.Add(FormattableString.Invariant($"{item.penaltyStiffness}{Environment.NewLine}"));
                int a;
                // Uses the same direction codes as k_contact: all 0, x 1, y 2, z 3.
                switch (item.direction)
                {
                    case VelkaData.direction.all:
                        a = 0;
                        break;
                    case VelkaData.direction.x:
                        a = 1;
                        break;
                    case VelkaData.direction.y:
                        a = 2;
                        break;
                    case VelkaData.direction.z:
                        a = 3;
                        break;
                    default:
                        throw new NotImplementedException("Wrong k_contact direction.");
                }
                // The sign carries positiveDirection: y with positiveDirection false writes -2.
                // all stays 0 either way, since 0 times -1 is 0.
                a = a* (item.positiveDirection ? 1 : -1);
                lines.Add($"{a}{Environment.NewLine}");

                // As in CreateContFile, both counts precede both id lists, slave ids first.
                lines.Add($"{item.slaveElements.Count}{Environment.NewLine}");
                lines.Add($"{item.masterElements.Count}{Environment.NewLine}");

                foreach (var slaveElementId in item.slaveElements)
                {
                    lines.Add($"{slaveElementId}{Environment.NewLine}");
                }
                foreach (var masterElementId in item.masterElements)
                {
                    lines.Add($"{masterElementId}{Environment.NewLine}");
                }

               
            }

            // lines always holds at least the count line here, so the file is added whenever any
            // d_contact exists.
            if (lines.Any())
                Files.AddFile(new SolverMc.FilesMy.File(taskInfo.name + ".CONT",
                                                           lines));
        }



        /// <summary>
        /// Builds the binary .EXM file from the neglected-mass settings nm. A 16-int header HEAD is
        /// written first to reserve room. Up to five sections, indices 0 to 4, are then written by
        /// WriteList from tuple lists filled by ModalAnWriteList. Each entity contributes its
        /// GetDirectionsInSbyte value and a sorted, duplicate-free id list. Sections 0 and 1 carry
        /// node ids; sections 2, 3 and 4 carry element ids. HEAD is passed to every WriteList call
        /// and rewritten at offset 0 at the end.
        /// </summary>
        public void CreateExmFile(VelkaData VD, VelkaData.ModalAnalysis.NeglectMasses nm, VelkaData.AnalysisTask task, MinorTask.TaskInfo taskInfo)
        {

            string inputExmName = taskInfo.name;

            int n = 16;

            int[] HEAD = new int[n];


            // The last header slot holds 16, the header length in ints.
            HEAD[n - 1] = 16;
            // If nm is null, the file holds only the first header write: fifteen zeros followed by
            // 16.
            var ms = new MemoryStream();

            // The finally block disposes the stream even if writing throws.
            try
            {
                BinaryWriter bw = new BinaryWriter(ms);

                SolverMc.Functions.Write(bw, HEAD);




                // The tuple list is replaced by a new one before each later section, so entries
                // never carry over between sections.
                List<(int, int, sbyte)> list = new List<(int, int, sbyte)>();




                //........................__BETA VALUES__........................

                if (nm != null)
                {


                    if (nm.Nodes != null)
                    {
                        int nNodes = nm.Nodes.Count;

                        // Each node entity passes its own list of node ids together with its
                        // direction byte.
                        for (int i = 0; i < nNodes; i++)
                        {
                            sbyte curByte = nm.Nodes[i].GetDirectionsInSbyte();
                            ModalAnWriteList(list, nm.Nodes[i].List, curByte);
                        }

                    }

                    if (nm.Lines != null)
                    {
                        int nLines = nm.Lines.Count;

                        // Line entities are turned into the nodes on their lines via
                        // GetNodesOnLine, gathered over every line in the entity's list.
                        for (int i = 0; i < nLines; i++)
                        {
                            sbyte curByte = nm.Lines[i].GetDirectionsInSbyte();
                            List<int> curNodes = new List<int>();

                            foreach (var j in nm.Lines[i].List)
                            {
                                curNodes.AddRange(VD.mesh.lin.GetNodesOnLine(j));
                            }

                            // Sorting and then Distinct gives an ascending list without repeats.
                            // Distinct keeps the order, so two lines sharing node 5 yield 5 once,
                            // in place.
                            curNodes.Sort();
                            curNodes = curNodes.Distinct().ToList();

                            ModalAnWriteList(list, curNodes, curByte);
                        }

                    }

                    // Section 0 is written even when both Nodes and Lines are null, from an empty
                    // list.
                    WriteList(bw, list, HEAD, 0);


                    //........................__ALLFA VALUES__........................
                    //  * Podpory                                                   *
                    //...........................__________..........................


                    list = new List<(int, int, sbyte)>();




                    // Section 1 collects supports at nodes, at lines (via their line nodes) and at
                    // surfaces (via the nodes of every element in each 2D macro's range).
                    if (nm.Supports_at_nodes != null)
                    {
                        int nNodes = nm.Supports_at_nodes.Count;

                        for (int i = 0; i < nNodes; i++)
                        {
                            sbyte curByte = nm.Supports_at_nodes[i].GetDirectionsInSbyte();
                            ModalAnWriteList(list, nm.Supports_at_nodes[i].List, curByte);
                        }

                    }

                    if (nm.Supports_at_lines != null)
                    {
                        int nLines = nm.Supports_at_lines.Count;

                        for (int i = 0; i < nLines; i++)
                        {
                            sbyte curByte = nm.Supports_at_lines[i].GetDirectionsInSbyte();
                            List<int> curNodes = new List<int>();

                            foreach (var j in nm.Supports_at_lines[i].List)
                            {
                                curNodes.AddRange(VD.mesh.lin.GetNodesOnLine(j));
                            }

                            curNodes.Sort();
                            curNodes = curNodes.Distinct().ToList();

                            ModalAnWriteList(list, curNodes, curByte);
                        }

                    }

                    if (nm.Supports_at_surfaces != null)
                    {
                        int nSurfaces = nm.Supports_at_surfaces.Count;

                        for (int i = 0; i < nSurfaces; i++)
                        {
                            sbyte curByte = nm.Supports_at_surfaces[i].GetDirectionsInSbyte();
                            List<int> curNodes = new List<int>();

                            foreach (var j in nm.Supports_at_surfaces[i].List)
                            {
                                // macro2d is indexed directly by each listed id, so every id must
                                // be a valid key or index of macro2d.
                                int firstSurface = VD.mesh.mto.macro2d[j].firstElem;
                                int lastSurface = VD.mesh.mto.macro2d[j].lastElem;
                                for (int k = firstSurface; k <= lastSurface; k++)
                                {
                                    curNodes.AddRange(VD.mesh.elem2d.GetNodes(k));
                                }
                            }

                            curNodes.Sort();
                            curNodes = curNodes.Distinct().ToList();

                            ModalAnWriteList(list, curNodes, curByte);
                        }
                    }

                    // Like section 0, section 1 is always written when nm is non-null.
                    WriteList(bw, list, HEAD, 1);


                    //........................__GAMMA VALUES__........................
                    //                        * PRUTY *
                    //...............................____.............................

                    
                    if (nm.Members != null)
                    {
                        // Members contribute 1D element ids, not node ids: every element from
                        // firstElem to lastElem of each listed macro1d. Section 2 is written only
                        // when Members is non-null.
                        list = new List<(int, int, sbyte)>();
                        int nMembers = nm.Members.Count;


                        for (int i = 0; i < nMembers; i++)
                        {
                            sbyte curByte = nm.Members[i].GetDirectionsInSbyte();
                            List<int> curNodes = new List<int>();

                            foreach (var j in nm.Members[i].List)
                            {
                                int firstSurface = VD.mesh.mto.macro1d[j].firstElem;
                                int lastSurface = VD.mesh.mto.macro1d[j].lastElem;
                                for (int k = firstSurface; k <= lastSurface; k++)
                                {
                                    curNodes.Add(k);
                                }
                            }

                            curNodes.Sort();
                            curNodes = curNodes.Distinct().ToList();

                            ModalAnWriteList(list, curNodes, curByte);
                        }

                        WriteList(bw, list, HEAD, 2);

                    }
                    


                    

                    //........................__DELTA VALUES__........................
                    //                        * STĚNY *
                    //........................._________........................

                    if (nm.Surfaces != null)
                    {
                        // Surfaces contribute the 2D element ids of each listed macro2d range.
                        // Section 3 is written only when Surfaces is non-null.
                        list = new List<(int, int, sbyte)>();
                        int nSurfaces = nm.Surfaces.Count;

                        
                        for (int i = 0; i < nSurfaces; i++)
                        {
                            sbyte curByte = nm.Surfaces[i].GetDirectionsInSbyte();
                            List<int> curNodes = new List<int>();

                            foreach (var j in nm.Surfaces[i].List)
                            {
                                int firstSurface = VD.mesh.mto.macro2d[j].firstElem;
                                int lastSurface = VD.mesh.mto.macro2d[j].lastElem;
                                for (int k = firstSurface; k <= lastSurface; k++)
                                {
                                    curNodes.Add(k);
                                }
                            }

                            curNodes.Sort();
                            curNodes = curNodes.Distinct().ToList();

                            ModalAnWriteList(list, curNodes, curByte);
                        }

                        WriteList(bw, list, HEAD, 3);

                    }

                

                    //........................__EPSILON VALUES__........................
                    //                        * TĚLESA *
                    //..........................._________...........................

                    if (nm.Solids != null)
                    {
                        // Solids contribute the 3D element ids of each listed macro3d range.
                        // Section 4 is written only when Solids is non-null.
                        list = new List<(int, int, sbyte)>();
                        int nSolids = nm.Solids.Count;


                        for (int i = 0; i < nSolids; i++)
                        {
                            sbyte curByte = nm.Solids[i].GetDirectionsInSbyte();
                            List<int> curNodes = new List<int>();

                            foreach (var j in nm.Solids[i].List)
                            {
                                int firstSurface = VD.mesh.mto.macro3d[j].firstElem;
                                int lastSurface = VD.mesh.mto.macro3d[j].lastElem;
                                for (int k = firstSurface; k <= lastSurface; k++)
                                {
                                    curNodes.Add(k);
                                }
                            }

                            curNodes.Sort();
                            curNodes = curNodes.Distinct().ToList();

                            ModalAnWriteList(list, curNodes, curByte);
                        }

                        WriteList(bw, list, HEAD, 4);

                    }
                    


                    // Rewinds and writes HEAD over the first bytes, so header values set during
                    // the sections reach the file. No writes follow, so the section data stays
                    // intact.
                    ms.Position = 0;
                    SolverMc.Functions.Write(bw, HEAD);
                }

                // Flushing before ToArray ensures buffered bytes are in the stream.
                bw.Flush();

                // ToArray returns all bytes regardless of the current position. The name is name +
                // ".EXM" + the analysis id formatted with nDigitsFormat.
                Files.AddFile(new SolverMc.FilesMy.File(inputExmName + ".EXM" + task.analysis.id.ToString(taskInfo.nDigitsFormat), ms.ToArray()));
            }

            finally
            {
                if (ms != null)
                {
                    ms.Dispose();
                }
            }
        }




        /// <summary>
        /// NXL and REZ output is produced only for analysis tasks, and NXL is written first.
        /// </summary>
        public void CreateSprutFiles(VelkaData VD, List<VelkaData.Task> tasks, MinorTask.TaskInfo taskInfo)
        {
            if (taskInfo.task == e_task.Analysis)
            {
                CreateNxlFile(VD, tasks, taskInfo);
                CreateRezFile(VD, taskInfo);
            }

        }


        /// <summary>
        /// Creates REZ file.
        /// </summary>
        /// <param name="VD">Solver data.</param>
        /// <param name="taskInfo">Task info.</param>
        /// <see cref="Sprut"/>
        public void CreateRezFile(VelkaData VD, MinorTask.TaskInfo taskInfo)
        {
            // Writes the binary .REZ file: a 64-long table loc reserved at the start, followed by
            // six sections. The sections are members, regular division, and four single-cut lists.
            // Each section's starting offset is stored in loc just before it is written, and loc
            // is rewritten at offset 0 at the end. loc[0] holds the table length 64 and loc[1] a
            // fixed constant, so the offsets land in loc[2]..loc[7].
            int i = 0;
            long fourMillion = 64;
            long[] loc = new long[fourMillion];


            loc[i++] = fourMillion;
            loc[i++] = 20200114; ;

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter bw = new BinaryWriter(ms);

                SolverMc.Functions.Write(bw, loc);

                // PRUTY
                loc[i++] = ms.Position;
                // nWrite counts every 1D macro, not only those with cut settings.
                int nWrite = VD.mesh.mto.macro1d.Count;

                // The section header is 2, the row count, then 5 values per row.
                bw.Write(2);
                bw.Write(nWrite);
                bw.Write(5);
                // Rows follow the enumeration order of macro1d's keys, one row per key.
                var keys = VD.mesh.mto.macro1d.Keys.ToArray();
                for (int ibm = 0; ibm < nWrite; ibm++)
                {
                    int id;
                    // A macro gets its settings only when it has a sprut entry and either cuts on
                    // deactivated members are enabled or it is an active member. Otherwise it gets
                    // five zeros.
                    if (VD.sprut.memberIds.TryGetValue(keys[ibm], out id) && (VD.sprut.create_cuts_on_deactivated_members || VD.members.memberIds.ContainsKey(keys[ibm])))
                    {
                        // Each value is written plus one, e.g. a regular_division of 0 goes out as
                        // 1, while macros without settings get 0.
                        bw.Write(VD.sprut.member[id].regular_division + 1);
                        bw.Write(VD.sprut.member[id].single_cuts_I + 1);
                        bw.Write(VD.sprut.member[id].single_cuts_II + 1);
                        bw.Write(VD.sprut.member[id].single_cuts_III + 1);
                        bw.Write(VD.sprut.member[id].single_cuts_IV + 1);

                    }
                    else
                    {
                        bw.Write(0);
                        bw.Write(0);
                        bw.Write(0);
                        bw.Write(0);
                        bw.Write(0);
                    }
                }


                // PPCL
                loc[i++] = ms.Position;
                nWrite = VD.sprut.regular_division.Count();
                // The header is 2, the count, then 1: one value per row.
                bw.Write(2);
                bw.Write(nWrite);
                bw.Write(1);
                for (int j = 0; j < nWrite; j++)
                {
                    bw.Write(VD.sprut.regular_division[j]);
                }


                // PJPCL
                loc[i++] = ms.Position;
                nWrite = VD.sprut.single_cuts_I.Count();
                // Single-cut sections use a header of 1 and the count, then each array as its
                // length followed by its contents. An empty array writes only a length of 0.
                bw.Write(1);
                bw.Write(nWrite);
                for (int j = 0; j < nWrite; j++)
                {
                    bw.Write(VD.sprut.single_cuts_I[j].Length);

                    SolverMc.Functions.Write(bw,  VD.sprut.single_cuts_I[j]);
                }

                // PJPCL_II
                loc[i++] = ms.Position;
                // Same layout as single_cuts_I, for set II; sets III and IV below follow it too.
                nWrite = VD.sprut.single_cuts_II.Count();
                bw.Write(1);
                bw.Write(nWrite);
                for (int j = 0; j < nWrite; j++)
                {
                    bw.Write(VD.sprut.single_cuts_II[j].Length);

                    SolverMc.Functions.Write(bw, VD.sprut.single_cuts_II[j]);
                }

                // PJPCL_III
                loc[i++] = ms.Position;
                nWrite = VD.sprut.single_cuts_III.Count();
                bw.Write(1);
                bw.Write(nWrite);
                for (int j = 0; j < nWrite; j++)
                {
                    bw.Write(VD.sprut.single_cuts_III[j].Length);

                    SolverMc.Functions.Write(bw, VD.sprut.single_cuts_III[j]);
                }

                // PJPCL_IV
                loc[i++] = ms.Position;
                nWrite = VD.sprut.single_cuts_IV.Count();
                bw.Write(1);
                bw.Write(nWrite);
                for (int j = 0; j < nWrite; j++)
                {
                    bw.Write(VD.sprut.single_cuts_IV[j].Length);

                    SolverMc.Functions.Write(bw,  VD.sprut.single_cuts_IV[j]);
                }


                // Rewinds and rewrites loc, so the recorded section offsets replace the zeros
                // written at the start.
                ms.Position = 0;
                SolverMc.Functions.Write(bw, loc);

                bw.Flush();

                Files.AddFile(new SolverMc.FilesMy.File(taskInfo.name + ".REZ",
                                           ms.ToArray()));
            }
        }



        /// <summary>
        /// Creates REZ file.
        /// </summary>
        /// <param name="VD">Solver data.</param>
        /// <param name="taskInfo">Task info.</param>
        /// <see cref="Sprut"/>
        public void CreateRezFileOld(VelkaData VD, MinorTask.TaskInfo taskInfo)
        {
            // Writes the earlier REZ layout as .REZ_OLD. Member rows carry three values:
            // regular_division+1, single_cuts_I+1 and 1. Only regular division and one single-cut
            // set follow, plus an empty fourth section with a count of 0. loc[1] holds a different
            // fixed constant.
            int i = 0;
            long fourMillion = 64;
            long[] loc = new long[fourMillion];


            loc[i++] = fourMillion;
            loc[i++] = 20180221; ;

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter bw = new BinaryWriter(ms);

                SolverMc.Functions.Write(bw, loc);

                // PRUTY
                loc[i++] = ms.Position;
                // Rows follow VD.members.member here, rather than the 1D macros.
                int nWrite = VD.members.member.Count();

                bw.Write(2);
                bw.Write(nWrite);
                bw.Write(3);
                // When both member lists have equal counts, rows pair by index j. Otherwise each
                // member's id is looked up in sprut.memberIds, and unmatched members get three
                // zeros.
                if (VD.members.member.Count == VD.sprut.member.Count())
                    for (int j = 0; j < nWrite; j++)
                    {
                        bw.Write(VD.sprut.member[j].regular_division + 1);
                        bw.Write(VD.sprut.member[j].single_cuts_I + 1);
                        bw.Write(1);
                    }

                else
                    for (int j = 0; j < nWrite; j++)
                    {
                        int id;
                        if (VD.sprut.memberIds.TryGetValue(VD.members.member[j].id, out id))
                        {
                            bw.Write(VD.sprut.member[id].regular_division + 1);
                            bw.Write(VD.sprut.member[id].single_cuts_I + 1);
                            bw.Write(1);
                        }
                        else
                        {
                            bw.Write(0);
                            bw.Write(0);
                            bw.Write(0);
                        }
                    }


                // PPCL
                loc[i++] = ms.Position;
                nWrite = VD.sprut.regular_division.Count();
                bw.Write(2);
                bw.Write(nWrite);
                bw.Write(1);
                for (int j = 0; j < nWrite; j++)
                {
                    bw.Write(VD.sprut.regular_division[j]);
                }


                // PJPCL
                loc[i++] = ms.Position;
                nWrite = VD.sprut.single_cuts_I.Count();
                bw.Write(1);
                bw.Write(nWrite);
                for (int j = 0; j < nWrite; j++)
                {
                    bw.Write(VD.sprut.single_cuts_I[j].Length);

                    SolverMc.Functions.Write(bw, VD.sprut.single_cuts_I[j]);
                }

                // The last section is written empty: a header of 1 and a count of 0, with its
                // offset stored in loc[5].
                loc[i++] = ms.Position;
                nWrite = 0;
                bw.Write(1);
                bw.Write(nWrite);

                // Rewinds and rewrites loc with the offsets, as in CreateRezFile.
                ms.Position = 0;
                SolverMc.Functions.Write(bw, loc);

                bw.Flush();

                Files.AddFile(new SolverMc.FilesMy.File(taskInfo.name + ".REZ" + "_OLD",
                                           ms.ToArray()));
            }
        }



        /// <summary>
        /// Writes .FUN: the function count twice, then for each function its 1-based number, node
        /// count and (x, y) pairs. For example, two functions are numbered 1 and 2. No file is
        /// added when there are no functions.
        /// </summary>
        public void CreateFunFile(VelkaData VD, MinorTask.TaskInfo taskInfo)
        {
            int iWrite;
            int num = VD.functions.function.Count;

            if (num == 0)
                return;

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter bw = new BinaryWriter(ms);

                bw.Write(num);
                bw.Write(num);

                for (int i = 0; i < num; i++)
                {
                    bw.Write(i + 1);


                    iWrite = VD.functions.function[i].nodes.Count;
                    bw.Write(iWrite);


                    for (int j = 0; j < iWrite; j++)
                    {
                        // Casting to double makes each coordinate take 8 bytes, whatever the type
                        // of x and y.
                        bw.Write((double)VD.functions.function[i].nodes[j].x);
                        bw.Write((double)VD.functions.function[i].nodes[j].y);
                    }

                }

                bw.Flush();
                Files.AddFile(new SolverMc.FilesMy.File(taskInfo.name + ".FUN",
                                           ms.ToArray()));
            }


        }



        /// <summary>
        /// Writes .FUNX: a 64-int header, then for each function its 1-based number, node count,
        /// fType, five zero ints, (x, y) doubles and the result interval ints. The finished bytes
        /// are added once as .FUNX and once more for each task with an analysis id.
        /// </summary>
        public void CreateFunXFile(VelkaData VD, List<VelkaData.Task> tasks, MinorTask.TaskInfo taskInfo)
        {
            int iWrite;
            int num = VD.functions.function.Count;

            if (num == 0)
                return;

            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter bw = new BinaryWriter(ms);

                // Header fields: [0] and [11] are fixed constants, [1] the model, [2] the
                // dimension, [4]-[7] the node count and the 1D/2D/3D element counts. [20] and [23]
                // hold the function count, and [55] holds 64, equal to the header length in ints.
                int[] headInt = new int[64];
                int dateint = 20210318;
                headInt[0] = 571;
                headInt[11] = dateint;
                headInt[1] = (int)VD.globalStructureSettings.model;
                headInt[2] = VD.globalStructureSettings.GetDimension();
                headInt[4] = VD.mesh.xyz.count;
                headInt[5] = VD.mesh.elem1d.count;
                headInt[6] = VD.mesh.elem2d.count;
                headInt[7] = VD.mesh.elem3d.count;
                headInt[20] = num;
                // Slot 22 is -1 in the first header write and is then set to the stream position
                // where function data begins.
                headInt[22] = -1;
                headInt[23] = num;
                headInt[55] = 64;

                bw.Seek(0, SeekOrigin.Begin);
                SolverMc.Functions.Write(bw, headInt);
                // This updated value exists only in memory until WriteToPos rewrites the header at
                // offset 0.
                headInt[22] = (int)bw.BaseStream.Position;

                for (int i = 0; i < num; i++)
                {
                    bw.Write(i + 1);

                    iWrite = VD.functions.function[i].nodes.Count;
                    bw.Write(iWrite);
                    bw.Write((int)VD.functions.function[i].fType);
                    for (int j = 0; j < 5; j++)
                    {
                        bw.Write(0);
                    }


                    for (int j = 0; j < iWrite; j++)
                    {
                        bw.Write((double)VD.functions.function[i].nodes[j].x);
                        bw.Write((double)VD.functions.function[i].nodes[j].y);
                    }

                    // ResultIntervals
                    iWrite = VD.functions.function[i].intervals.Count;
                    // Intervals follow the coordinate pairs without a count of their own.
                    for (int j = 0; j < iWrite; j++)
                    {
                        bw.Write((int)VD.functions.function[i].intervals[j]);
                    }

                }

                // Rewrites the whole header at position 0, so slot 22 in the file holds the data
                // offset.
                SolverMc.Functions.WriteToPos(bw, 0, headInt);
                bw.Flush();

                Files.AddFile(new SolverMc.FilesMy.File(taskInfo.name + ".FUNX",
                                           ms.ToArray()));


                // Each task whose GetAnalysisId is non-null gets an identical copy named .FUNX
                // plus its id formatted with nDigitsFormat. Tasks with a null id are skipped.
                foreach (var task in tasks)
                {
                    int? id = task.GetAnalysisId();
                    if (id != null)
                    {
                        Files.AddFile(new SolverMc.FilesMy.File(taskInfo.name + ".FUNX" + ((int)id).ToString(taskInfo.nDigitsFormat), ms.ToArray()));
                    }
                }
            }
        }


        /// <summary>
        /// Copies the .CRI file of the first discontinuity from its folder under RootWorkingFolder
        /// into WorkingFolder. Then, if a .CRI is present in WorkingFolder, it runs RunFindCrack
        /// between two log messages.
        /// </summary>
        public void CreateDiscontinuitiesFiles(MinorTask.TaskInfo taskInfo, List < VelkaData.Discontinuity> discontinuity)
        {
            if (discontinuity.Count != 0)
            {

                // * copy cracks *
                string disconFolder;

                // The loop runs once, for discontinuity[0] only; the non-empty check guarantees
                // that index exists.
                for (int iter = 0; iter < 1; iter++)
                {
                    // The folder name is SolverMc.Manager.WorkingFolders.Discontinuity with the
                    // discontinuity's id appended as text.
                    disconFolder = Path.Combine(taskInfo.RootWorkingFolder, SolverMc.Manager.WorkingFolders.Discontinuity + discontinuity[iter].id.ToString());

                    // Only the folder's existence is checked before copying; the .CRI file inside
                    // is not checked.
                    if (Directory.Exists(disconFolder))
                    {
                        string criName = Path.Combine(disconFolder, taskInfo.name + ".CRI");
                        string destCri = Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".CRI");
                        SolverMc.Mlink.CopyFile(criName, destCri);
                    }
                }


            }
            // Run CRO/CRP from cri file



            DirectoryInfo di = new DirectoryInfo(taskInfo.WorkingFolder);



            // This check runs even for an empty list, so a .CRI already in WorkingFolder also
            // starts the crack calculation.
            if (File.Exists(Path.Combine(taskInfo.WorkingFolder, taskInfo.name + ".CRI")))
            {
                taskInfo.actions.EnqueueMy(new NewCommunication.AddTextToLog("     Calculation of CRO file - start." + Environment.NewLine));
                MinorTask.RunFindCrack(taskInfo);
                taskInfo.actions.EnqueueMy(new NewCommunication.AddTextToLog("     Calculation of CRO file - end." + Environment.NewLine));

            }
        }
    }
}
