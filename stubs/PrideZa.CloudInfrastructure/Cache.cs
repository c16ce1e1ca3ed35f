// Stands in for the distributed cache of the cloud infrastructure library (PrideZa.CloudInfrastructure):
// ICache and its Redis implementation. Redis speaks the Redis protocol (RESP) to the server named by
// the connection string ("host:port"), SET and GET only, and connects on first use.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace PrideZa.CloudInfrastructure
{
	public interface ICache
	{
		Task SetAsync(string key, byte[] value);

		/// <summary>The value under the key, or default when the key is not there.</summary>
		Task<T> GetAsync<T>(string key);
	}

	public class Redis : ICache
	{
		private readonly string host;
		private readonly int port;

		public Redis(string connectionString)
		{
			string[] hostPort = connectionString.Split(',')[0].Split(':');
			this.host = hostPort[0];
			this.port = hostPort.Length > 1 ? int.Parse(hostPort[1]) : 6379;
		}

		public async Task SetAsync(string key, byte[] value)
		{
			await this.CommandAsync(Encoding.UTF8.GetBytes("SET"), Encoding.UTF8.GetBytes(key), value);
		}

		public async Task<T> GetAsync<T>(string key)
		{
			byte[] value = await this.CommandAsync(Encoding.UTF8.GetBytes("GET"), Encoding.UTF8.GetBytes(key));
			if (value == null)
			{
				return default(T);
			}

			if (typeof(T) == typeof(string))
			{
				return (T)(object)Encoding.UTF8.GetString(value);
			}

			return (T)(object)value;
		}

		private async Task<byte[]> CommandAsync(params byte[][] args)
		{
			using (var client = new TcpClient())
			{
				await client.ConnectAsync(this.host, this.port);
				using (NetworkStream stream = client.GetStream())
				{
					var request = new MemoryStream();
					WriteLine(request, "*" + args.Length);
					foreach (byte[] arg in args)
					{
						WriteLine(request, "$" + arg.Length);
						request.Write(arg, 0, arg.Length);
						WriteLine(request, string.Empty);
					}

					byte[] bytes = request.ToArray();
					await stream.WriteAsync(bytes, 0, bytes.Length);
					return ReadReply(stream);
				}
			}
		}

		private static void WriteLine(Stream stream, string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text + "\r\n");
			stream.Write(bytes, 0, bytes.Length);
		}

		private static string ReadLine(Stream stream)
		{
			var line = new StringBuilder();
			int b;
			while ((b = stream.ReadByte()) != '\n')
			{
				if (b < 0)
				{
					throw new IOException("The cache closed the connection.");
				}

				if (b != '\r')
				{
					line.Append((char)b);
				}
			}

			return line.ToString();
		}

		/// <summary>Simple string reply: empty array; bulk reply: its bytes, null for a missing key; error reply: throws.</summary>
		private static byte[] ReadReply(Stream stream)
		{
			string line = ReadLine(stream);
			switch (line[0])
			{
				case '-':
					throw new InvalidOperationException("Cache error: " + line.Substring(1));
				case '$':
					int length = int.Parse(line.Substring(1));
					if (length < 0)
					{
						return null;
					}

					byte[] data = new byte[length + 2];
					int read = 0;
					while (read < data.Length)
					{
						int n = stream.Read(data, read, data.Length - read);
						if (n <= 0)
						{
							throw new IOException("The cache closed the connection.");
						}

						read += n;
					}

					Array.Resize(ref data, length);
					return data;
				default:
					return new byte[0];
			}
		}
	}
}
