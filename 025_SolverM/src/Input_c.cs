namespace SolverM
{
    using SolverMc;

    using System.Collections.Generic;
    using System.Linq;

    public partial class Input
    {
        public void CreateCutdFile(VelkaData vd, string name)
        {
            List<string> lst = new List<string>();
            string lstr = string.Empty;

            for (int i = 0; i < vd.lines.cutLines.Count; i++)
            {
                int myId = vd.lines.cutLines.ElementAt(i);
                // The id comes from cutLines, so the line it names is expected to be a CutLine.
                // The cast throws if it is not.
                VelkaData.CutLine cl = (VelkaData.CutLine)vd.lines.GetLineById(myId);

                lstr = "SURF ";
                for (int j = 0; j < cl.surface.Count; j++)
                {
                    lstr += " " + cl.surface[j];
                }
                lst.Add(lstr + System.Environment.NewLine);

                lstr = "TYPE ";
                lst.Add(lstr + " 0" + System.Environment.NewLine);

                lstr = "GDSC ";
                // Profil is written as GDSC 1 and section as GDSC 0. Any other type writes no GDSC
                // row.
                switch (cl.type)
                {
                    case VelkaData.CutLine.cut_line_types.profil:
                        lst.Add(lstr + " 1" + System.Environment.NewLine);
                        break;
                    case VelkaData.CutLine.cut_line_types.section:
                        lst.Add(lstr + " 0" + System.Environment.NewLine);
                        break;
                }

                lstr = "PLANE";
                for (int j = 0; j < cl.definiton_plane.Count; j++)
                {
                    for (int k = 0; k < cl.definiton_plane[j].Length; k++)
                    {
                        // Every plane vector is flattened onto one PLANE row with six fixed
                        // decimals, so 1.5 is written as 1.500000.
                        lstr += " " + cl.definiton_plane[j][k].ToString("0.000000");
                    }
                }
                lst.Add(lstr + System.Environment.NewLine);

                // The UNIFY row appears only when a multi-cut tolerance is set.
                if (cl.multi_cut_tolerance is not null)
                {
                    lst.Add("UNIFY " + cl.multi_cut_tolerance + System.Environment.NewLine);
                }

                lstr = "LINE ";
                // The LINE row closes each cut-line block with that line's id.
                lst.Add(lstr + " " + myId + System.Environment.NewLine);
            }

            // A CUTD file is added even when there are no cut lines, in which case it is empty.
            Files.AddFile(new(name + ".CUTD", lst));
        }

        public void CreatePatdFile(VelkaData.CuttingPatternTask cutPat, VelkaData vd, string name)
        {
            List<string> lst = new List<string>();
            string lstr = string.Empty;

            foreach (var p in cutPat.pattern)
            {
                lstr = "PATT " + p.iline;
                foreach (var l in p.jlines)
                {
                    lstr += " " + l;
                }

                lst.Add(lstr + System.Environment.NewLine);

                lstr = "SURF ";
                // Each surface id is appended with a leading space onto the SURF row.
                p.isurfs.ForEach(x => lstr += " " + x);
                lst.Add(lstr + System.Environment.NewLine);

                lstr = "LINE ";
                foreach (var l in p.jlines)
                {
                    // The LINE row keeps only pattern lines that are not cut lines. The PATT row
                    // above lists every line of the pattern.
                    if (!vd.lines.cutLines.Contains(l))
                    {
                        lstr += " " + l;
                    }
                }
                lst.Add(lstr + System.Environment.NewLine);
            }

            Files.AddFile(new(name + ".PATD", lst));
        }

        public void CreateOpatdFile(VelkaData VD, Input input, string name)
        {
            // When cutLines is null, no OPATD file is added at all.
            if (VD.lines.cutLines != null)
            {
                List<string> lst = new List<string>();
                string lstr = string.Empty;

                foreach (var i in VD.lines.cutLines)
                {
                    VelkaData.CutLine cutLine = (VelkaData.CutLine)VD.lines.GetLineById(i);
                    // Only cut lines with a multi-cut option get a block here. If every cut line
                    // has multi_cut set to "no", the file is still added, just empty.
                    if (cutLine.multi_cut != VelkaData.CutLine.multi_cuts.no)
                    {
                        lstr = "TYPE ";
                        switch (cutLine.multi_cut)
                        {
                            case VelkaData.CutLine.multi_cuts.parallel:
                                lst.Add(lstr + " 1" + System.Environment.NewLine);
                                break;

                            case VelkaData.CutLine.multi_cuts.rotated:
                                lst.Add(lstr + " 2" + System.Environment.NewLine);
                                break;

                            case VelkaData.CutLine.multi_cuts.according_guideline:
                                lst.Add(lstr + " 3" + System.Environment.NewLine);
                                break;
                        }

                        lstr = "SURF ";
                        for (int j = 0; j < cutLine.surface.Count; j++)
                        {
                            lstr += " " + cutLine.surface[j];
                        }
                        lst.Add(lstr + System.Environment.NewLine);

                        lstr = "GDSC ";
                        switch (cutLine.type)
                        {
                            case VelkaData.CutLine.cut_line_types.profil:
                                lst.Add(lstr + " 1" + System.Environment.NewLine);
                                break;
                            case VelkaData.CutLine.cut_line_types.section:
                                lst.Add(lstr + " 0" + System.Environment.NewLine);
                                break;
                        }

                        lst.Add("UNIFY 0.01" + System.Environment.NewLine);

                        lstr = "PLANE";
                        for (int j = 0; j < cutLine.definiton_plane.Count; j++)
                        {
                            for (int k = 0; k < cutLine.definiton_plane[j].Length; k++)
                            {
                                // Unlike the CUTD file, the plane values here use default ToString
                                // formatting rather than six fixed decimals.
                                lstr += " " + cutLine.definiton_plane[j][k].ToString();
                            }
                        }
                        lst.Add(lstr + System.Environment.NewLine);

                        // A rotated multi-cut gets no LEFT/RIGHT rows. Every other multi-cut type
                        // gets both, set to -1.
                        if (cutLine.multi_cut != VelkaData.CutLine.multi_cuts.rotated)
                        {
                            lstr = "LEFT ";
                            lst.Add(lstr + " -1" + System.Environment.NewLine);
                            lstr = "RIGHT";
                            lst.Add(lstr + " -1" + System.Environment.NewLine);
                        }

                        lstr = "WIDTH ";
                        lst.Add(lstr + " " + cutLine.multi_cut_width + System.Environment.NewLine);

                        lstr = "TOL  ";
                        lst.Add(lstr + " " + cutLine.multi_cut_tolerance + System.Environment.NewLine);

                        lstr = "ROT  ";
                        lst.Add(lstr + " 1" + System.Environment.NewLine);

                        switch (cutLine.multi_cut)
                        {
                            case VelkaData.CutLine.multi_cuts.rotated:
                                lstr = "ANGLE";
                                lst.Add(lstr + " 360" + System.Environment.NewLine);
                                break;

                            case VelkaData.CutLine.multi_cuts.according_guideline:
                                lstr = "LTYPE";
                                // The guide line is looked up by multi_cut_def_line. Its concrete
                                // line type picks the LTYPE code: straight is 1, arc is 2 and
                                // spline is 3. Any other type appends nothing.
                                var defLine = VD.lines.GetLineById(cutLine.multi_cut_def_line);
                                lstr += defLine switch
                                {
                                    VelkaData.Straight_line => " 1",
                                    VelkaData.Arc_line => " 2",
                                    VelkaData.Spline_line => " 3",
                                    _ => null
                                };
                                lst.Add(lstr + System.Environment.NewLine);
                                // The line's own nodes are written first, then its added nodes,
                                // each as an LNODE row of coordinates.
                                for (int j = 0; j < defLine.node.Count; j++)
                                {
                                    lstr = "LNODE";
                                    for (int k = 0; k < defLine.node[j].coordinate.Length; k++)
                                    {
                                        lstr += " " + defLine.node[j].coordinate[k].ToString();
                                    }

                                    lst.Add(lstr + System.Environment.NewLine);
                                }

                                for (int j = 0; j < defLine.addnodes.Count; j++)
                                {
                                    lstr = "LNODE";
                                    // First throws if an added node id is missing from VD.nodes.
                                    var node = VD.nodes.node.First(x => x.id == defLine.addnodes[j]);
                                    for (int k = 0; k < node.coordinate.Length; k++)
                                    {
                                        lstr += " " + node.coordinate[k].ToString();
                                    }

                                    lst.Add(lstr + System.Environment.NewLine);
                                }
                                break;
                        }
                    }
                }

                input.Files.AddFile(new(name + ".OPATD", lst));
            }
        }

        public void CreateNxlFile(VelkaData VD, List<VelkaData.Task> tasks, MinorTask.TaskInfo taskInfo)
        {
            using System.IO.MemoryStream memstream = new();
            using System.IO.BinaryWriter br = new(memstream);
            // Only the first task decides the branch. If it is not an AnalysisTask, nothing is
            // written and the method throws.
            VelkaData.AnalysisTask analysisTask = tasks[0] as VelkaData.AnalysisTask;
            if (analysisTask is not null)
            {
                // For a unit-load analysis the file lists the load count followed by the indexes
                // 1..n. When the analysis is not a unit-load one, it lists one analysis id per
                // task instead.
                if (analysisTask.analysis.settings is VelkaData.StaticAnalysisUnitLoad)
                {
                    int nLoads = analysisTask.analysis.loads.Count;
                    // The count is written as a 4-byte int ahead of the ids. With three loads the
                    // stream holds 3, 1, 2, 3, each as an Int32.
                    br.Write(nLoads);
                    // ukladany Id se ignoruje, muze to byt index 1.. n
                    for (int i = 0; i < nLoads; i++)
                    {
                        br.Write(System.Convert.ToInt32(i + 1));
                    }
                }
                else
                {
                    int nLoads = tasks.Count;
                    br.Write(nLoads);
                    for (int i = 0; i < nLoads; i++)
                    {
                        VelkaData.AnalysisTask analysisTaskInner = tasks[i] as VelkaData.AnalysisTask;
                        if (analysisTaskInner is not null)
                        {
                            br.Write(System.Convert.ToInt32(analysisTaskInner.analysis.id));
                        }
                        else
                        {
                            // Every task must be an AnalysisTask. Any other task aborts the whole
                            // file, so an NXL file is never written with some ids missing.
                            throw new System.Exception("NXL file shall be generated only for Analysis tasks.");
                        }
                    }
                }
                // Flushing before ToArray is needed because the writer may still hold buffered
                // bytes that have not reached the stream.
                br.Flush();
                Files.AddFile(new FilesMy.File(taskInfo.name + ".NXL", memstream.ToArray()));
            }
            else
            {
                throw new System.Exception("NXL file shall be generated only for Analysis tasks.");
            }
        }

        public void CreateDiscontinuitesXFEM(VelkaData VD, VelkaData.Task[] tasks, MinorTask.TaskInfo taskInfo)
        {
        }

        /// <summary>
        /// This delegates to Section_geometry. The actions queue is optional and passed through
        /// unchanged.
        /// </summary>
        public static List<string> CreateMatcsString(VelkaData.Section_geometry sectionGeometry, VelkaData.Materials materials, NewCommunication.MyQueue<NewCommunication.Action> actions = null)
            =>
            VelkaData.Section_geometry.CreateMatcsString(sectionGeometry, materials, actions);

        public bool CreateMatcs(MinorTask.TaskInfo ti, VelkaData.SectionTask t, Input input, VelkaData VD)
        {
            List<string> lst = CreateMatcsString(t.sectionGeometry, VD.materials, ti.actions);

            // The file is named after the section's torsion FEM name, not the task name. The
            // method always returns true.
            Files.AddFile(new(t.sectionGeometry.CreateFemTorsName() + ".MATCSX", lst));
            return true;
        }
    }
}
