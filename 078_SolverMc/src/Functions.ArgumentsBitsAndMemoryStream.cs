using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace SolverMc {
	public static partial class Functions {
		/// <summary>
		/// Value after key in the argument list, or "" when the key is missing or is the last item.
		/// </summary>
		public static string GetInputFromArgs(string key, List<string> args) {
			string retVal = string.Empty;
			if (args != null) {
				for (int i = 0, n = args.Count - 1; i < n; i++) {
					if (args[i] == key) {
						retVal = args[i + 1];
						break;
					}
				}
			}
			return retVal;
		}

		public static int BitSet(int value, int bit) {
			return value | (1 << bit);
		}

		public static int BitClear(int value, int bit) {
			return value & ~(1 << bit);
		}

		public static bool BitIsSet(int value, int bit) {
			return (value & (1 << bit)) != 0;
		}

		/// <summary>Bits set in either mask.</summary>
		public static int BitMerge(int value1, int value2) {
			return value1 | value2;
		}

		/// <summary>
		/// Writes (or, with FileMode.Append, appends) text through a stream opened with the given
		/// mode and sharing, so a writer can keep others from reading half-written files.
		/// </summary>
		public static void WriteAllText(string path, string text, Encoding encoding, int bufferSize, FileMode fileMode, FileShare fileShare) {
			using (FileStream fs = new FileStream(path, fileMode, FileAccess.Write, fileShare, bufferSize))
			using (StreamWriter sw = new StreamWriter(fs, encoding, bufferSize)) {
				sw.Write(text);
			}
		}

		/// <summary>File version of the running program (its entry assembly), else of this library.</summary>
		public static string GetAssemblyFileVersion() {
			Assembly a = Assembly.GetEntryAssembly() ?? typeof(Functions).Assembly;
			string location = a.Location;
			if (!string.IsNullOrEmpty(location) && File.Exists(location)) {
				string v = FileVersionInfo.GetVersionInfo(location).FileVersion;
				if (!string.IsNullOrEmpty(v)) return v;
			}
			return a.GetName().Version.ToString();
		}
			public static double[] ConvertArrayFloatToArrayDouble(float[] array) {
			double[] ret = new double[array.Length];
			for (int i = 0; i < array.Length; i++) ret[i] = array[i];
			return ret;
		}

		/// <summary>
		/// Whether the point lies inside the polygon (x, y of its vertices; ray casting). With
		/// onEdgeInside a point on an edge counts as inside.
		/// </summary>
		public static bool IsPointInsidePolygon(List<double[]> polygon, double[] point, bool onEdgeInside) {
			const double eps = 1e-12;
			bool inside = false;
			double x = point[0], y = point[1];
			for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++) {
				double xi = polygon[i][0], yi = polygon[i][1], xj = polygon[j][0], yj = polygon[j][1];
				double cross = (xj - xi) * (y - yi) - (yj - yi) * (x - xi);
				if (Math.Abs(cross) < eps && x >= Math.Min(xi, xj) - eps && x <= Math.Max(xi, xj) + eps && y >= Math.Min(yi, yj) - eps && y <= Math.Max(yi, yj) + eps)
					return onEdgeInside;
				if ((yi > y) != (yj > y) && x < (xj - xi) * (y - yi) / (yj - yi) + xi) inside = !inside;
			}
			return inside;
		}
			/// <summary>
		/// Memory stream kept in fixed-size blocks, so large data need no single large array.
		/// </summary>
		public partial class BigMemoryStream {
			private readonly int _blockSize;
			private readonly List<byte[]> _blocks = new List<byte[]>();
			private long _length;
			private long _position;

			public BigMemoryStream(int blockSize = 1 << 20) {
				if (blockSize <= 0) throw new ArgumentOutOfRangeException("blockSize");
				_blockSize = blockSize;
			}

			public override bool CanRead => true;
			public override bool CanSeek => true;
			public override bool CanWrite => true;
			public override long Length => _length;
			public override long Position {
				get => _position;
				set {
					if (value < 0) throw new ArgumentOutOfRangeException("value");
					_position = value;
				}
			}

			public override void Flush() { }

			public override int Read(byte[] buffer, int offset, int count) {
				int read = 0;
				while (read < count && _position < _length) {
					int block = (int)(_position / _blockSize);
					int inBlock = (int)(_position % _blockSize);
					int n = (int)Math.Min(Math.Min(count - read, _blockSize - inBlock), _length - _position);
					Buffer.BlockCopy(_blocks[block], inBlock, buffer, offset + read, n);
					read += n;
					_position += n;
				}
				return read;
			}

			public override void Write(byte[] buffer, int offset, int count) {
				if (_position + count > _length) SetLength(_position + count);
				int written = 0;
				while (written < count) {
					int block = (int)(_position / _blockSize);
					int inBlock = (int)(_position % _blockSize);
					int n = Math.Min(count - written, _blockSize - inBlock);
					Buffer.BlockCopy(buffer, offset + written, _blocks[block], inBlock, n);
					written += n;
					_position += n;
				}
			}

			public override long Seek(long offset, SeekOrigin origin) {
				long p = origin == SeekOrigin.Begin ? offset : origin == SeekOrigin.Current ? _position + offset : _length + offset;
				Position = p;
				return _position;
			}
		}
	}
}
