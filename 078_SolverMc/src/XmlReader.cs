using System;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace SolverMc {
	/// <summary>
	/// XML reading for the native solver (exported by SolverMe.XmlReaderExport): one document is
	/// open at a time, values are found by XPath, numbers are read with the invariant culture.
	/// Every call writes a return code through error: 0 done, 1 no document open or the file could
	/// not be read, 2 no node at the path, 3 the node's text is not a value of the asked type,
	/// 4 the caller's count does not match.
	/// </summary>
	public static class XmlReader {
		public const int OK = 0;
		public const int ERR_DOCUMENT = 1;
		public const int ERR_NODE = 2;
		public const int ERR_VALUE = 3;
		public const int ERR_COUNT = 4;

		static XmlDocument document = null;
		static readonly object lock_document = new object();

		public static unsafe void DocumentOpen(string filePath, int* error) {
			lock (lock_document) {
				try {
					XmlDocument doc = new XmlDocument();
					doc.Load(filePath);
					document = doc;
					*error = OK;
				} catch (Exception) {
					document = null;
					*error = ERR_DOCUMENT;
				}
			}
		}

		public static unsafe void DocumentClose(int* error) {
			lock (lock_document) {
				*error = document == null ? ERR_DOCUMENT : OK;
				document = null;
			}
		}

		// Node text for the path; null with the error code set when there is none.
		static unsafe string NodeText(string xPath, int* error) {
			if (document == null) { *error = ERR_DOCUMENT; return null; }
			XmlNode node;
			try { node = document.SelectSingleNode(xPath); } catch (System.Xml.XPath.XPathException) { node = null; }
			if (node == null) { *error = ERR_NODE; return null; }
			*error = OK;
			return node is XmlAttribute ? node.Value : node.InnerText;
		}

		static unsafe XmlNodeList Nodes(string xPath, int* error) {
			if (document == null) { *error = ERR_DOCUMENT; return null; }
			try {
				XmlNodeList nodes = document.SelectNodes(xPath);
				*error = OK;
				return nodes;
			} catch (System.Xml.XPath.XPathException) {
				*error = ERR_NODE;
				return null;
			}
		}

		static string[] Split(string text, string separator) {
			string[] sep = string.IsNullOrEmpty(separator) ? new[] { " " } : new[] { separator };
			return text.Split(sep, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
		}

		public static unsafe void GetNodeCharacter(string xPath, byte* nodeCharacter, int* error) {
			string text = NodeText(xPath, error);
			if (text == null) return;
			text = text.Trim();
			if (text.Length == 0 || text[0] > 255) { *error = ERR_VALUE; return; }
			*nodeCharacter = (byte)text[0];
		}

		public static unsafe void GetNodeInteger(string xPath, int* nodeInteger, int* error) {
			string text = NodeText(xPath, error);
			if (text == null) return;
			if (!int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v)) { *error = ERR_VALUE; return; }
			*nodeInteger = v;
		}

		public static unsafe void GetNodeReal(string xPath, double* nodeReal, int* error) {
			string text = NodeText(xPath, error);
			if (text == null) return;
			if (!double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double v)) { *error = ERR_VALUE; return; }
			*nodeReal = v;
		}

		public static unsafe void GetNodeRealArrayCount(string xPath, string separator, int* nodeRealArrayCount, int* error) {
			string text = NodeText(xPath, error);
			if (text == null) return;
			*nodeRealArrayCount = Split(text, separator).Length;
		}

		public static unsafe void GetNodeRealArray(string xPath, string separator, int* nodeRealArrayCount, double* nodeRealArray, int* error) {
			string text = NodeText(xPath, error);
			if (text == null) return;
			string[] items = Split(text, separator);
			if (items.Length > *nodeRealArrayCount) { *nodeRealArrayCount = items.Length; *error = ERR_COUNT; return; }
			for (int i = 0; i < items.Length; i++) {
				if (!double.TryParse(items[i], NumberStyles.Float, CultureInfo.InvariantCulture, out double v)) { *error = ERR_VALUE; return; }
				nodeRealArray[i] = v;
			}
			*nodeRealArrayCount = items.Length;
		}

		public static unsafe void GetNodesCount(string xPath, int* nodesCount, int* error) {
			XmlNodeList nodes = Nodes(xPath, error);
			if (nodes == null) return;
			*nodesCount = nodes.Count;
		}

		public static unsafe void GetNodesReal(string xPath, int* nodesRealCount, double* nodesReal, int* error) {
			XmlNodeList nodes = Nodes(xPath, error);
			if (nodes == null) return;
			if (nodes.Count > *nodesRealCount) { *nodesRealCount = nodes.Count; *error = ERR_COUNT; return; }
			for (int i = 0; i < nodes.Count; i++) {
				string text = nodes[i] is XmlAttribute ? nodes[i].Value : nodes[i].InnerText;
				if (!double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double v)) { *error = ERR_VALUE; return; }
				nodesReal[i] = v;
			}
			*nodesRealCount = nodes.Count;
		}
	}
}
