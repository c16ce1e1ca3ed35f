using Lorvara.TSDCellbeam.Model;
using Lorvara.TSDCellbeam.Helpers;

using System.Xml.Linq;
using System.IO;
using System.Text;
using System.Security.Cryptography;


namespace Lorvara.TSDCellbeam
{
    /// <summary>
    /// Lorvara Cellbeam File serializer, it is used to save and load .sdbx cellbeam files
    /// </summary>
    public class LorvaraCellbeamFileSerializer
    {
        /// <summary>
        /// Its UTF-16 bytes serve as both key and IV. The length must therefore match the 16-byte
        /// block, i.e. 8 characters, and files written with one key cannot be read with another.
        /// </summary>
        private string encryptKey = "CHANGEME";

        #region Save Methods

        /// <summary>
        /// Save to a stream
        /// </summary>
        /// <param name="project">Cellbeam project</param>
        /// <param name="output">Output steam</param>
        /// <param name="encryptFile"></param>
        public void Save(WBeamProject project, Stream output, bool encryptFile = true)
        {
            XElement el = Save(project);
            MemoryStream ms = new MemoryStream();

            //// Save to memory stream before encrypting - so the original stream is not damaged
            el.Save(ms);

            // el.Save leaves ms at its end. Encrypt still sees all the bytes because ReadToEnd
            // rewinds first, while CopyTo starts at the current position, hence the Seek.
            if (encryptFile == true)
            {
                Encrypt(ms, output);
            }
            else
            {
                ms.Seek(0, SeekOrigin.Begin);
                ms.CopyTo(output);
            }
        }

        /// <summary>
        /// Save to a file
        /// </summary>
        /// <param name="project">Cellbeam project</param>
        /// <param name="fileName">file name</param>
        /// <param name="encryptFile"></param>
        public void Save(WBeamProject project, string fileName, bool encryptFile = true)
        {
            //// open a file stream and open for output and save the results
            FileStream fs = new FileStream(fileName, FileMode.Create);
            // The file was opened with FileMode.Create, so an existing file is truncated before
            // writing.
            Save(project, fs, encryptFile);
            fs.Close();
        }

        /// <summary>
        /// Save model
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public XElement Save(WBeamProject project)
        {
            // This root name is written into every file; Load does not check it.
            XElement el = new XElement("DalrezoCellProject");
            project.Process(el, LorvaraProcessType.Serialize);
            return el;
        }

        #endregion

        #region LoadFile Methods

        /// <summary>
        /// Load xml element as stream 
        /// </summary>
        /// <param name="stream">file stream</param>
        /// <param name="decrypt">decrypt if file was encrypted</param>
        /// <returns></returns>
        public XElement LoadAsXElement(Stream stream,bool decrypt=true)
        {
            // ReadToEnd starts from position 0 when the stream can seek. With decrypt set, Decrypt
            // re-reads the stream, which must then be seekable.
            MemoryStream ms = new MemoryStream(ReadToEnd(stream));
            if (decrypt==true)
            {
                ms = Decrypt(stream);
            }
            // Fails if the bytes are still encrypted, as when decrypt is false for an encrypted
            // file.
            XElement xe = XElement.Load(ms);
            return xe;
        }

        /// <summary>
        /// Load xml element from file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="decrypt">decrypt if file was encrypted</param>
        /// <returns></returns>
        public XElement LoadAsXElement(string fileName, bool decrypt = true)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open);
            XElement xe = LoadAsXElement(fs, decrypt);
            fs.Close();
            return xe;
        }

        /// <summary>
        /// Load project 
        /// </summary>
        /// <param name="stream">file stream</param>
        /// <param name="decrypt">decrypt if file was encrypted</param>
        /// <returns></returns>
        public WBeamProject Load(Stream stream, bool decrypt = true)
        {
            return Load(LoadAsXElement(stream, decrypt));
        }

        /// <summary>
        /// Load project from file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="decrypt">decrypt if file was encrypted</param>
        /// <returns></returns>
        public WBeamProject Load(string fileName, bool decrypt = true)
        {
            return Load(LoadAsXElement(fileName, decrypt));
        }

        private WBeamProject Load(XElement xe)
        {
            // Loads into a fresh project so that its constructor-created sub-objects exist for the
            // helper to fill.
            WBeamProject prj = new WBeamProject();
            prj.Process(xe, LorvaraProcessType.Deserialize);
            return prj;
        }

        #endregion

        #region Helper Methods

        private void Encrypt(Stream fsIn, Stream output)
        {
            byte[] bKey = new UnicodeEncoding().GetBytes(this.encryptKey);
            // Default Rijndael settings use CBC with PKCS7 padding, so output rounds up to a
            // 16-byte multiple: a 100-byte document becomes 112 bytes.
            var rjmgd = new RijndaelManaged();
            byte[] buffer = this.ReadToEnd(fsIn);
            byte[] buffer2;
            using (var memoryStream = new MemoryStream())
            {
                // Disposing the CryptoStream writes the final padded block, so the bytes are taken
                // only after this block.
                using (var cryptoStream = new CryptoStream(memoryStream, rjmgd.CreateEncryptor(bKey, bKey), CryptoStreamMode.Write))
                {
                    cryptoStream.Write(buffer, 0, buffer.Length);
                }
                buffer2 = memoryStream.ToArray();
            }
            output.Write(buffer2, 0, buffer2.Length);
        }
        private MemoryStream Decrypt(Stream fsIn)
        {
            // Rewinding lets the CryptoStream read the ciphertext from the start; ReadToEnd
            // restores this position.
            fsIn.Seek(0, System.IO.SeekOrigin.Begin);
            // The buffer is as long as the ciphertext, and padding makes the plaintext shorter, so
            // it always fits.
            byte[] buffer = this.ReadToEnd(fsIn);
            byte[] bKey = new UnicodeEncoding().GetBytes(this.encryptKey);
            var rjmgd = new RijndaelManaged();
            MemoryStream result;
            using (var cryptoStream = new CryptoStream(fsIn, rjmgd.CreateDecryptor(bKey, bKey), CryptoStreamMode.Read))
            {
                int num = 0;
                int read;
                while ((read = cryptoStream.Read(buffer, num, buffer.Length - num)) > 0)
                {
                    num += read;
                }
                // num excludes the removed padding.
                result = new MemoryStream(buffer, 0, num);
            }
            return result;
        }

        /// <summary>
        /// Reads the whole stream from its start and, when seeking is possible, restores the
        /// original position afterwards.
        /// </summary>
        private byte[] ReadToEnd(Stream stream)
        {
            long pos = 0;

            if (stream.CanSeek)
            {
                pos = stream.Position;
                stream.Position = 0;
            }

            try
            {
                byte[] buffer = new byte[4096];
                int count = 0;
                int read;
                while ((read = stream.Read(buffer, count, buffer.Length - count)) > 0)
                {
                    count += read;
                    // When the buffer fills, one probe byte decides between returning it and
                    // doubling it. A 5000-byte stream fills 4096, probes byte 4097, grows to 8192,
                    // reads the remaining 903 and is trimmed to 5000.
                    if (count != buffer.Length)
                        continue;

                    int nextByte = stream.ReadByte();
                    // A stream of exactly 4096, 8192, ... bytes returns the full buffer with no
                    // trimming copy.
                    if (nextByte == -1)
                        return buffer;

                    byte[] newBuf = new byte[buffer.Length * 2];
                    System.Buffer.BlockCopy(buffer, 0, newBuf, 0, buffer.Length);
                    System.Buffer.SetByte(newBuf, count, (byte)nextByte);
                    buffer = newBuf;
                    count++;
                }

                byte[] ret = buffer;
                if (buffer.Length != count)
                {
                    ret = new byte[count];
                    System.Buffer.BlockCopy(buffer, 0, ret, 0, count);
                }
                return ret;
            }
            finally
            {
                if (stream.CanSeek)
                {
                    stream.Position = pos;
                }
            }
        }

        #endregion
    }
}
