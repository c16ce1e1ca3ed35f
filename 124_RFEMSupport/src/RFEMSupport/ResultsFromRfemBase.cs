namespace RFEMSupport {
    using System;
    using System.ComponentModel;
    using System.IO;

    using AnalysisModel;
    using CI.Math;
    using GALVENO.StructModel;
    using GALVENO.StructModel.Libraries.CrossSection;
    using GALVENO.StructModel.Loading;
    using GALVENO.StructModel.Structure;
    using System.Collections.Generic;

    /// <summary>
    /// Methods for loading results (internal forces an deformations).
    /// These methods are common for RFEM and RSTAB.
    /// </summary>
    abstract partial class ResultsFromRfemBase
    {
        protected IStructuralModel structuralModel;
        protected IAnalysisModel analysisModel;
        protected IList<int> calculatedLoadCases;

        /// <summary>
        /// Abstract method to load internal forces in design members;
        /// </summary>        
        protected abstract bool LoadInternalForces1D(BackgroundWorker worker, DoWorkEventArgs e, int from, int to, bool local, bool principle);
        /// <summary>
        /// Abstract method to load displacements in design members;
        /// </summary>
        protected abstract bool LoadDeformation1D(BackgroundWorker worker, DoWorkEventArgs e, int from, int to, bool local, bool global);

        /// <summary>
        /// Creates a file with load case ids.
        /// </summary>
        protected void CreateResFile99()
        {
            // File layout: an Int64 count followed by one Int64 id per load case, in container
            // order.
            var extension = ".s99";
            var path = this.analysisModel.NameSolverInputFileNoExt + extension;
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            // The writer is not in a using block, so an exception before Close leaves the file
            // open.
            BinaryWriter fileWriter = new BinaryWriter(File.Open(path, FileMode.Create));

            var container = structuralModel.ContainerStorage.GetContainer<ILoadCase>();

            long count = container.GetElements().Count;
            fileWriter.Write(count);

            foreach (var lc in container)
            {
                long id = lc.Id;
                fileWriter.Write(id);
            }

            fileWriter.Close();
        }

        /// <summary>
        /// Get the selected Fem element for a structure element by Id.
        /// </summary>
        /// <param name="elemId">Id of the structural element</param>
        /// <param name="analysisModel">Analysis model.</param>
        /// <returns>0-based index of an selected Fem element.</returns>
        protected int GetFemElement1D(int elemId, IAnalysisModel analysisModel)
        {
            // Returns the ID of the first frame element mapped to the structural element, or -1 if
            // there is none.
            if (analysisModel.MapStructuralElem1D.ContainsKey(elemId))
            {
                var femElems = analysisModel.MapStructuralElem1D[elemId];
                if (femElems.Count > 0)
                {
                    return femElems[0].ID;
                }
            }
            return -1;
        }

        /// <summary>
        /// Create all results files - ResultCalculation process does not work if some of files does not exist.
        /// </summary>
        protected void FillAllResFiles()
        {
            CreateResFile(".r01");
            CreateResFile(".s01");

            CreateResFile(".r02");
            CreateResFile(".s02");

            CreateResFile(".r03");
            CreateResFile(".s03");

            CreateResFile(".r04");
            CreateResFile(".s04");

            CreateResFile(".r05");
            CreateResFile(".s05");

            CreateResFile(".r07");
            CreateResFile(".s07");

            CreateResFile(".r08");
            CreateResFile(".s08");
        }

        /// <summary>
        /// Create an empty results file.
        /// </summary>
        /// <param name="ext">The extension.</param>
        protected void CreateResFile(string ext)
        {
            // Any existing file is deleted first, so it always starts fresh with an empty header.
            var path = this.analysisModel.NameSolverInputFileNoExt + ext;
            if(File.Exists(path))
            {
                File.Delete(path);
            }

            BinaryWriter fileWriter = new BinaryWriter(File.Open(path, FileMode.Create));
            // The header is two Int64 zeros, for element count and load case count.
            fileWriter.Write((Int64)0);
            fileWriter.Write((Int64)0);
            fileWriter.Close();
        }

        /// <summary>
        /// Create an empty results file.
        /// </summary>
        /// <param name="ext">The extension.</param>
        protected BinaryWriter CreateResFileEmpy(string ext)
        {
            var path = this.analysisModel.NameSolverInputFileNoExt + ext;            
            if (File.Exists(path))
            {
                File.Delete(path);
            }
                       
            return new BinaryWriter(File.Open(path, FileMode.Create));
        }

        /// <summary>
        /// Writes the same two-Int64 header that CreateResFile uses.
        /// </summary>
        protected void InitIndexElement(int numFemElem, int numLc, BinaryWriter fileWriter)
        {
            fileWriter.Write((long)numFemElem);
            fileWriter.Write((long)numLc);
        }

        /// <summary>
        /// When empty is true, the S files have their header rewritten to zeros, whatever was
        /// written after it.
        /// </summary>
        protected void CloseWriters(BinaryWriter fileR1Writer, BinaryWriter fileS1Writer, BinaryWriter fileR2Writer, BinaryWriter fileS2Writer, bool empty)
        {
            if (fileR1Writer != null)
            {
                fileR1Writer.Close();
            }
            if(fileS1Writer!=null)
            {
                if (empty)
                {
                    fileS1Writer.Seek(0, System.IO.SeekOrigin.Begin);
                    fileS1Writer.Write((Int64)0);
                    fileS1Writer.Write((Int64)0);
                }
                fileS1Writer.Close();
            }
            if(fileR2Writer!=null)
            {
                fileR2Writer.Close();
            }  
            if(fileS2Writer!=null)
            {
                if(empty)
                {
                    fileS2Writer.Seek(0, System.IO.SeekOrigin.Begin);
                    fileS2Writer.Write((Int64)0);
                    fileS2Writer.Write((Int64)0);
                }                     
                fileS2Writer.Close();      
            }  
        }

        /// <summary>
        /// The map caches cross-sections by exact position. Interpolation happens only when the
        /// begin and end sections differ and the end is not null, at parameter
        /// position/elementLength.
        /// </summary>
        protected ICrossSection GetCrossSection(IDictionary<double, ICrossSection> cssMap, IElement1D element, double position, double elementLength)
        {
            ICrossSection css = null;
            if (!cssMap.TryGetValue(position, out css))
            {
                if (element.CrossSectionBegin != element.CrossSectionEnd && element.CrossSectionEnd != null)
                {
                    var end = element.CrossSectionEnd;
                    css = CrossSectionInterpolation.InterpolateCrossSection(element.CrossSectionBegin, end, true, position / elementLength);
                }
                else
                {
                    css = element.CrossSectionBegin;
                }
                cssMap.Add(position, css);
            }
            return css;
        }

        public ResultsFromRfemBase(IStructuralModel structuralModel, IAnalysisModel analysisModel)
        {
            this.structuralModel = structuralModel;
            this.analysisModel = analysisModel;
            this.calculatedLoadCases = null;
        }

        /// <summary>
        /// Method to load results.
        /// </summary>
        /// <param name="worker">Background worker - enables cancelling of the method.</param>
        /// <param name="e">Arguments of Background worker.</param>
        /// <param name="internalForces">Load internal forces.</param>
        /// <param name="deformations">Load deformations.</param>
        /// <returns>True if resutls were properly loaded.</returns>
        public bool LoadResults(BackgroundWorker worker, DoWorkEventArgs e, bool internalForces, bool deformations)
        {
            // The cached load cases are cleared, and the placeholder files are created before any
            // results are written.
            this.calculatedLoadCases = null;
            this.FillAllResFiles();

            if (internalForces)
            {
                // The progress range is 70 to 100. With both kinds of result loaded, forces use 70
                // to 85 and deformations 85 to 100.
                int end = !deformations ? 100 : 85;
                if (!LoadInternalForces1D(worker, e, 70, end, true, true))
                {
                    return false;
                }
            }

            if (deformations)
            {
                int start = !internalForces ? 70 : 85;
                if (!LoadDeformation1D(worker, e, start, 100, true, true))
                {
                    return false;
                }
            }

            // The load case file is written only if every requested load succeeded.
            CreateResFile99();
            return true;
        }

        /// <summary>
        /// Gets the loadcases with internal forces in design members.
        /// </summary>
        public IList<int> GetCalculatedLoadCases()
        {
            return calculatedLoadCases;
        }
    }
}
