/*
 * Reads the status a solver writes to an XML file and turns it into an ISolverStatus plus a
 * converged flag. It also rearranges numbered result files in a working directory.
 * GetAnalysisStatusFromXmlFile starts from defaults: an empty caption, id -1, DidNotStop, and not
 * converged. It then overwrites them from the root's child elements, mapping the stop-reason text
 * through GetStopReason. A missing file, an empty root or a load failure each yield converged
 * false, and the returned bool equals the converged value stored in the status.
 */
namespace AnalysisModel
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Linq;
    using PrideZa.Translation;

    /// <summary>
    /// K2 solver functions.
    /// </summary>
    public static class K2Solver
    {
        /// <summary>
        /// Returns the status of analysis from K2 result xml file.
        /// </summary>
        /// <param name="xmlFilePath">File to parse solver messages.</param>
        /// <param name="solverStatus">Solver description.</param>
        /// <returns>Solver is successfuly finished.</returns>
        public static bool GetAnalysisStatusFromXmlFile(string xmlFilePath, out ISolverStatus solverStatus)
        {
            string caption = string.Empty;
            StopReasonType stopReason = StopReasonType.DidNotStop;
            int solverId = -1;
            bool converged = false;
            // Extra details for the status. Only LCsNotConverged is ever added here.
            Dictionary<string, string> additionalInfo = new Dictionary<string, string>();

            // A missing file is not an error. The defaults are returned with converged false.
            if (File.Exists(xmlFilePath))
            {
                try
                {
                    XElement xmlRoot = XElement.Load(xmlFilePath);
                    if (xmlRoot != null)
                    {
                        // An element with no content, such as a self-closed root, ends the parse
                        // early with the default caption, id and stop reason.
                        if (xmlRoot.IsEmpty)
                        {
                            solverStatus = new SolverStatus(caption, solverId, stopReason, false, additionalInfo);
                            return false;
                        }

                        XElement captionEl = xmlRoot.Element("Caption");
                        XElement idEl = xmlRoot.Element("Id");
                        XElement msgTypeEl = xmlRoot.Element("MsgType");
                        XElement stopReasonEl = xmlRoot.Element("StopReason");
                        XElement lcsNotCoverged = xmlRoot.Element("LCsNotConverged");

                        if (captionEl != null)
                        {
                            caption = captionEl.Value;
                        }

                        // The stop reason is read before the message type, because an "err"
                        // message can replace it below.
                        if (stopReasonEl != null)
                        {
                             stopReason = K2Solver.GetStopReason(stopReasonEl.Value);
                        }

                        if (idEl != null)
                        {
                            // A non-numeric Id leaves solverId at 0, because TryParse writes 0 on
                            // failure instead of keeping the -1 default.
                            int.TryParse(idEl.Value, out solverId);
                        }

                        if (msgTypeEl != null)
                        {
                            string msgType = msgTypeEl.Value;

                            // Only "msg" marks success. "err" clears converged, and for ids 110,
                            // 13501 and 102 it also forces NumericalProblem over any StopReason
                            // read earlier. Any other type leaves converged at its false default.
                            switch (msgType)
                            {
                                case "msg":
                                    converged = true;
                                    break;
                                case "err":
                                    if (solverId == 110)
                                    {
                                        stopReason = StopReasonType.NumericalProblem;
                                        converged = false;
                                    }
                                    else if (solverId == 13501)
                                    {
                                        stopReason = StopReasonType.NumericalProblem;
                                        converged = false;
                                    }
                                    else if (solverId == 102)
                                    {
                                        stopReason = StopReasonType.NumericalProblem;
                                        converged = false;
                                    }
                                    else
                                    {
                                        converged = false;
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }

                        if (lcsNotCoverged != null)
                        {
                            additionalInfo.Add("LCsNotConverged", lcsNotCoverged.Value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The load's exception text becomes the caption. The text "Root element is
                    // missing.", as reported for an empty file, is swapped for the translated
                    // SolverInterrupted resource.
                    caption = ex.Message;
                    if (caption == "Root element is missing.")
                    {
                        caption = Resources.SolverInterrupted;
                    }

                    converged = false;
                }
            }
            else
            {
                converged = false;
            }

            solverStatus = new SolverStatus(caption, solverId, stopReason, converged, additionalInfo);
            return converged;
        }

        /// <summary>
        /// Copy Plastic results files.
        /// </summary>
        /// <param name="workingDir">The working directory.</param>
        public static void CopyK2PlasticResFiles(string workingDir)
        {
            // The four target files are removed first because File.Copy does not overwrite by
            // default. File.Delete does nothing when a file is absent.
            File.Delete(Path.Combine(workingDir, "SolverFile.s08"));
            File.Delete(Path.Combine(workingDir, "SolverFile.r08"));
            File.Delete(Path.Combine(workingDir, "SolverFile.s07"));
            File.Delete(Path.Combine(workingDir, "SolverFile.r07"));

            // Only the .s file's presence is checked, and its .r partner is copied with it. So
            // s03/r03 become s08/r08, and s04/r04 become s07/r07.
            if (File.Exists(Path.Combine(workingDir, "SolverFile.s03")))
            {
                File.Copy(Path.Combine(workingDir, "SolverFile.s03"), Path.Combine(workingDir, "SolverFile.s08"));
                File.Copy(Path.Combine(workingDir, "SolverFile.r03"), Path.Combine(workingDir, "SolverFile.r08"));
            }

            if (File.Exists(Path.Combine(workingDir, "SolverFile.s04")))
            {
                File.Copy(Path.Combine(workingDir, "SolverFile.s04"), Path.Combine(workingDir, "SolverFile.s07"));
                File.Copy(Path.Combine(workingDir, "SolverFile.r04"), Path.Combine(workingDir, "SolverFile.r07"));
            }
        }

        /// <summary>
        /// Maps the stop-reason text by exact, case-sensitive match. Any unrecognised text,
        /// including an empty string, becomes ConcreteCompStrain.
        /// </summary>
        private static StopReasonType GetStopReason(string data)
        {
            StopReasonType sRes = StopReasonType.DidNotStop;
            if (data == "didNotStop")
            {
                sRes = StopReasonType.DidNotStop;
            }
            else if (data == "couldNotConverge")
            {
                sRes = StopReasonType.CouldNotConverge;
            }
            else if (data == "ucritExceeded")
            {
                sRes = StopReasonType.TooLarge;
            }
            else if (data == "sol207MaxIter")
            {
                sRes = StopReasonType.ProblemWithLumpedMass;
            }
            else
            {
                sRes = StopReasonType.ConcreteCompStrain;
            }

            return sRes;
        }
    }
}
