using System;
using System.IO;
using SolverMi;

namespace SolverM
{
    /// <summary>
    /// Script export of the solver input (launch option bit 7, ScriptJS; environment variable
    /// SolverManagerScriptJS): the input as a JavaScript file "name.js" in the working folder,
    /// one statement "var solver_input = {...};" holding the input as JSON.
    /// </summary>
    public static class FileScriptJS
    {
        /// <summary>False when the file could not be written; the calculation goes on.</summary>
        public static bool TryCreate(XML.solver_input solver_input, string workingFolder, string name)
        {
            try
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(solver_input, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(Path.Combine(workingFolder, name + ".js"), "var solver_input = " + json + ";" + Environment.NewLine);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
