/*
 * Resizes a block-backed stream and exposes its byte blocks, keeping the block list just large
 * enough to cover the length and clamping the position so it never points past the end.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace SolverMc {
	public static partial class Functions {
		public partial class BigMemoryStream : Stream {
			public override void SetLength(long value) {
				if (value < 0) throw new ArgumentOutOfRangeException("value");
				_length = value;

				// Ceiling division, so a partial final block still counts: a length of 10 with
				// 4-byte blocks gives (10 + 3) / 4 = 3 blocks.
				int requiredBlocks = (int)((_length + _blockSize - 1) / _blockSize);
				// Limpiar bloques sobrantes
				while (_blocks.Count < requiredBlocks) _blocks.Add(new byte[_blockSize]);
				if (_blocks.Count > requiredBlocks) _blocks.RemoveRange(requiredBlocks, _blocks.Count - requiredBlocks);

				if (_position > _length) _position = _length;
			}
			public byte[][] GetBlocks() {
				// Devuelve los bloques usados actualmente
				return _blocks.ToArray();
			}
		}
	}
}
