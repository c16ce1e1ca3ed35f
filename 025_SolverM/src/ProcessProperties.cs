/*
 * Collects what is known about one solver process and decides whether it succeeded. Process data
 * such as exit code, status and timings is set through the public properties.
 * LoadSolverTerminationCode then reads either a one-number .E$$ file or, when logBat is set, a
 * multi-row batch log into result. GetResult combines both sources into one boolean; for batch
 * logs it also rewrites the matching .NXL file to drop rows that ended in errors.
 */
namespace SolverM
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Hold the properties from Process and solver termination code
    /// </summary>
    public class ProcessProperties
    {
        /// <summary>
        /// Process.ExitCode
        /// </summary>
        public int process_exit_value { get; set; }
        
        public enum eProcessExitCode { UNDEFINED, OK, FALSE, TIMEOUT, CRASH, MISSING };

        public eProcessExitCode process_exit_code { get; set; }

        public enum eProcessStatus { UNDEFINED, TO_PROCESS, NO_PROCESS, START, END };
        
        public eProcessStatus process_status { get; set; }
        
        /// <summary>
        /// Process.TotalProcessorTime
        /// </summary>
        public TimeSpan total_processor_time { get; set; }

        /// <summary>
        /// Process.ExitTime - Process.StartTime
        /// </summary>
        public TimeSpan total_process_time { get; set; }

        /// <summary>
        /// Process.PeakWorkingSet64 / 1024;
        /// </summary>
        public long max_working_ram { get; set; }

        /// <summary>
        /// Termination code on the first line of the _E$$ file
        /// </summary>
        public string solver_termination_code_string { get; set; }

        /// <summary>
        /// Number of the termination code on the first line of the _E$$ file
        /// </summary>
        public int solver_termination_code_value { get; set; }

        /// <summary>
        /// When calculating Probat
        /// </summary>
        public string logBat { get; set; }

        /// <summary>
        /// One list for _E$$ or more lists for _LOGBAT
        /// </summary>
        public List<int> result { get; private set; }

        /// <summary>
        /// result is left null here; when logBat is set, LoadSolverTerminationCode must run before
        /// GetResult, because GetResult reads result on that path.
        /// </summary>
        public ProcessProperties(string logBat = null)
        {
            process_exit_value = -1;
            process_exit_code = eProcessExitCode.UNDEFINED;
            process_status = eProcessStatus.UNDEFINED;
            total_processor_time = new TimeSpan();
            total_process_time = new TimeSpan();
            solver_termination_code_string = "";
            solver_termination_code_value = -1;
            this.logBat = logBat;
        }

        /// <summary>
        /// Returns true when the task solved without error or warning.
        /// </summary>
        public bool GetResult()
        {
            bool retResult = true;

            // With a batch log, the result fails only when every row code is an error: rows [37,
            // 58] pass because 37 is a warning, while [58] fails. solver_termination_code_value is
            // not used on this path.
            if (logBat != null)
            {
                // we use logBat as a flag
                if (result.All(x => SolverTaskError.IsError(x)))
                {
                    retResult = false;
                }

                // Each call to GetResult with a batch log therefore rewrites the .NXL file again.
                ChangeNlxBaseOnLogBat();
            }
            else if (solver_termination_code_value != 0 && SolverTaskError.IsError(solver_termination_code_value))
            {
                // The .E$$ path reaches this line when the code is nonzero and not a listed
                // warning; a missing or unreadable file leaves -1, which also lands here.
                retResult = false;
            }

            // Process
            // { 
            if (process_exit_code != eProcessExitCode.OK) { retResult = false; }

            // Besides the solver code, the process needs exit code OK, an exit value of 0 or 1,
            // and status END; if any of these fails, the result is false.
            switch (this.process_exit_value)
            {
                case 0: break;
                case 1: break;
                default: retResult = false; break;
            }
            
            if (this.process_status != eProcessStatus.END) { retResult = false; }
            // }

            return retResult;
        }
        
        /// <summary>
        /// Rewrites the .NXL file next to the batch log so it keeps only the entries whose matching
        /// result row is not an error. The path replaces everything after the last dot, e.g.
        /// job.LOGBAT1 becomes job.NXL; a name with no dot, or with only a leading dot, is left
        /// alone.
        /// </summary>
        public void ChangeNlxBaseOnLogBat()
        {
            try
            {
                //  for LOGBAT:
                // {
                if (this.logBat != null)
                {
                    int index = this.logBat.LastIndexOf('.');
                    if (index < 1) { return; }
                    string nxlFile = this.logBat.Substring(0, index) + ".NXL";
                    if (System.IO.File.Exists(nxlFile))
                    {
                        using (Stream stream = new FileStream(nxlFile, FileMode.Open, FileAccess.ReadWrite))
                        using (BinaryWriter binWriter = new BinaryWriter(stream))
                        using (BinaryReader binReader = new BinaryReader(stream))
                        {
                            // The file starts with an Int32 count followed by Int32 entries; if
                            // the count is smaller than the number of rows in result, the file is
                            // left unchanged.
                            int count = binReader.ReadInt32();
                            if (count < result.Count)
                            {
                                return;
                            }

                            // Only the first result.Count entries are read, one per row; e.g.
                            // result [37, 58] with entries a, b writes count 1 and then a, because
                            // 58 is an error.
                            count = result.Count;
                            List<int> nxlList = new List<int>(count);
                            for (int i = 0; i < count; ++i)
                            {
                                int old = binReader.ReadInt32();
                                if (SolverTaskError.IsError(result[i]))
                                {
                                    // nothing, remove the row
                                }
                                else
                                {
                                    nxlList.Add(old);
                                }
                            }
                            
                            {
                                // The kept entries are written back over the start of the same
                                // stream, count first.
                                stream.Position = 0;
                                count = nxlList.Count;
                                binWriter.Write(count);
                                for (int i = 0; i < count; ++i)
                                {
                                    binWriter.Write(nxlList[i]);
                                }
                                stream.Flush();
                            }
                        }
                    }
                }
                // } // LOGBAT:
            }
            catch
            {
                // Nothing
            }
        }

        /// <summary>
        /// Parses the batch log. The first line holds two integers, the second being the row count;
        /// the next line is skipped, and each following row contributes its third
        /// whitespace-separated token. Example: a header "2 3" with rows whose third tokens are 37
        /// and 58, plus one missing row, gives result [37, 58, -1].
        /// </summary>
        private void LoadSolverLogBat()
        {
            this.solver_termination_code_string = "";
            this.solver_termination_code_value = -1;
            this.result = new List<int>(1) { -1 };

            string file_name = this.logBat;
            try
            {
                if (File.Exists(file_name))
                {
                    string line;
                    solver_termination_code_string = File.ReadAllText(logBat, new UTF8Encoding(false));

                    StringReader sr = new StringReader(this.solver_termination_code_string);
                    line = sr.ReadLine();
                    // An empty separator array splits on any whitespace, and RemoveEmptyEntries
                    // ignores runs of spaces.
                    string[] tokens = line.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
                    line = sr.ReadLine();

                    if (tokens.Length < 2)
                    {
                        throw new Exception("Could not read file " + file_name);
                    }
                    
                    int headerCount;
                    int listCount;
                    if (!int.TryParse(tokens[0], out headerCount))
                    {
                        throw new Exception("Could not read file " + file_name);
                    }
                    
                    if (!int.TryParse(tokens[1], out listCount))
                    {
                        throw new Exception("Could not read file " + file_name);
                    }

                    result = new List<int>(listCount);
                    int val;

                    for (int i = 0; i < listCount; ++i)
                    {
                        line = sr.ReadLine();
                        if (line != null)
                        {
                            tokens = line.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
                            if(tokens.Length > 2 && int.TryParse(tokens[2], out val))
                            {
                                result.Add(val);
                            }
                            else
                            {
                                throw new Exception("Could not read file " + file_name);
                            }
                        }
                        else
                        {
                            // A file with fewer rows than announced is padded with -1, which
                            // IsError counts as an error.
                            result.Add(-1);
                        }
                    }
                }
            }
            catch
            {
                // Any read or parse failure, including a bad header or a row with fewer than three
                // tokens, resets to the single-row failure state [-1].
                solver_termination_code_string = "";
                solver_termination_code_value = -1;
                result = new List<int>(1) { -1 };
            }
        }

        /// <summary>
        /// Loads an integer number from the given file (_E$$) or LOGBAT file
        /// </summary>
        public void LoadSolverTerminationCode(string file_name)
        {
            // Resetting before reading means a missing file leaves value -1 and result [-1].
            this.solver_termination_code_string = "";
            this.solver_termination_code_value = -1;
            this.result = new List<int>(1) { -1 };

            if (this.logBat != null)
            {
                // LOGBAT
                LoadSolverLogBat();
                return;
            }
            
            // E$$
            try
            {
                int code = -1;
                if (File.Exists(file_name))
                {
                    solver_termination_code_string = File.ReadAllText(file_name, new UTF8Encoding(false));
                    solver_termination_code_string = solver_termination_code_string.Trim();
                    // Only the first space-separated token is parsed, e.g. "58 stiffness" gives
                    // 58; text with a newline before any space fails to parse and keeps -1. On
                    // success result becomes [0], which the .E$$ path of GetResult does not read.
                    if (int.TryParse(solver_termination_code_string.Split(new char[] { ' ' })[0], out code))
                    {
                        solver_termination_code_value = code;
                        this.result = new List<int>(1) { 0 };
                    }
                }
            }
            catch
            {
                solver_termination_code_string = "";
                solver_termination_code_value = -1;
                this.result = new List<int>(1) { -1 };
            }
        }
    } // ProcessProperties {}
}
