using System.Runtime.InteropServices;
using SolverMc;

namespace SolverMe
{
    /// <summary>
    /// Class for XmlReader export functions to SolverMe.
    /// </summary>
    public static class XmlReaderExport
    {
        /// <summary>
        /// Method to open XML document.
        /// </summary>
        /// <param name="filePath">Path to XML document.</param>
        /// <param name="error">Export for return code.</param>
        [DllExport]
        public static unsafe void XmlDocumentOpen([In] string filePath, [Out] int* error)
        {
            // Every export forwards its arguments unchanged to XmlReader, so the return code
            // written through error and any output values come from there. The native caller owns
            // each pointer and must pass a writable location.
            XmlReader.DocumentOpen(filePath, error);
        }

        /// <summary>
        /// Method to close XML document.
        /// </summary>
        /// <param name="error">Export for return code.</param>
        [DllExport]
        public static unsafe void XmlDocumentClose([Out] int* error)
        {
            // Closing is a separate export, so the native caller decides when the document opened
            // by XmlDocumentOpen is released.
            XmlReader.DocumentClose(error);
        }

        /// <summary>
        /// Method to get value of node character by XML path.
        /// </summary>
        /// <param name="xPath">XML path to node.</param>
        /// <param name="nodeCharacter">Value of the node character.</param>
        /// <param name="error">Export for return code.</param>
        [DllExport]
        public static unsafe void XmlGetNodeCharacter([In] string xPath, [Out] byte* nodeCharacter, [Out] int* error)
        {
            // The character comes back as a single byte, so the native side receives one 8-bit
            // value rather than a UTF-16 char.
            XmlReader.GetNodeCharacter(xPath, nodeCharacter, error);
        }

        /// <summary>
        /// Method to get value of node integer by XML path.
        /// </summary>
        /// <param name="xPath">XML path to node.</param>
        /// <param name="nodeInteger">Value of the node integer.</param>
        /// <param name="error">Export for return code.</param>
        [DllExport]
        public static unsafe void XmlGetNodeInteger([In] string xPath, [Out] int* nodeInteger, [Out] int* error)
        {
            XmlReader.GetNodeInteger(xPath, nodeInteger, error);
        }

        /// <summary>
        /// Method to get node real value by XML path.
        /// </summary>
        /// <param name="xPath">XML path to node.</param>
        /// <param name="nodeReal">Value of the node real.</param>
        /// <param name="error">Export for return code.</param>
        [DllExport]
        public static unsafe void XmlGetNodeReal([In] string xPath, [Out] double* nodeReal, [Out] int* error)
        {
            XmlReader.GetNodeReal(xPath, nodeReal, error);
        }

        /// <summary>
        /// Method to get count of node real array count by XML path.
        /// </summary>
        /// <param name="xPath">XML path to node.</param>
        /// <param name="separator">Separator of the array values.</param>
        /// <param name="nodeRealArrayCount">Count of node real array.</param>
        /// <param name="error">Export for return code.</param>
        [DllExport]
        public static unsafe void XmlGetNodeRealArrayCount([In] string xPath, [In] string separator, [Out] int* nodeRealArrayCount, [Out] int* error)
        {
            // The separator is passed here as well as to XmlGetNodeRealArray, and both calls need
            // the same one so that the count and the values agree.
            XmlReader.GetNodeRealArrayCount(xPath, separator, nodeRealArrayCount, error);
        }
        
        /// <summary>
        /// Method to get node real array by XML path.
        /// </summary>
        /// <param name="xPath">XML path to node.</param>
        /// <param name="separator">Separator of the array values.</param>
        /// <param name="nodeRealArrayCount">Count of node real array.</param>
        /// <param name="nodeRealArray">Array of node real value.</param>
        /// <param name="error">Export for return code.</param>
        [DllExport]
        public static unsafe void XmlGetNodeRealArray([In] string xPath, [In] string separator, [In][Out] int* nodeRealArrayCount, [Out] double* nodeRealArray, [Out] int* error)
        {
            // The count pointer is both read and written, so the caller sets it before the call,
            // typically from XmlGetNodeRealArrayCount with the same path and separator. The array
            // it points to must hold at least that many doubles.
            XmlReader.GetNodeRealArray(xPath, separator, nodeRealArrayCount, nodeRealArray, error);
        }
        
        /// <summary>
        /// Method to get number of nodes of identical name by XML path.
        /// </summary>
        /// <param name="xPath">XML path to node.</param>
        /// <param name="nodesCount">Number of the nodes.</param>
        /// <param name="error">Export for return code.</param>
        [DllExport]
        public static unsafe void XmlGetNodesCount([In] string xPath, [Out] int* nodesCount, [Out] int* error)
        {
            XmlReader.GetNodesCount(xPath, nodesCount, error);
        }

        /// <summary>
        /// Method to get nodes real values identical name by XML path.
        /// </summary>
        /// <param name="xPath">XML path to node.</param>
        /// <param name="nodesRealCount">Number of the nodes real.</param>
        /// <param name="nodesReal">Values of the nodes real.</param>
        /// <param name="error">Export for return code.</param>
        [DllExport]
        public static unsafe void XmlGetNodesReal([In] string xPath, [In][Out] int* nodesRealCount, [Out] double* nodesReal, [Out] int* error)
        {
            // As with the real array, the count pointer is both input and output, so the caller
            // supplies it first, typically from XmlGetNodesCount with the same path. The nodesReal
            // buffer must have room for that many doubles.
            XmlReader.GetNodesReal(xPath, nodesRealCount, nodesReal, error);
        }
    }
}
