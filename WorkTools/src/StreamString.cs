using System.IO;
using System.Text;

namespace WorkTools
{
    /// <summary>
    /// Liest und schreibt Strings über einen Stream: zwei Bytes Länge (höheres zuerst), dann die Bytes.
    /// </summary>
    public class StreamString
    {
        private Stream ioStream;

        /// <summary>
        /// StreamString constructor
        /// </summary>
        /// <param name="ioStream">Stream, meist eine Pipe</param>
        public StreamString(Stream ioStream)
        {
            this.ioStream = ioStream;
        }

        /// <summary>
        /// Liest einen String.
        /// </summary>
        /// <returns>Den String, oder null wenn der Stream zu Ende ist</returns>
        public string ReadString()
        {
            int high = ioStream.ReadByte();
            int low = ioStream.ReadByte();
            if (high < 0 || low < 0) return null;

            byte[] buffer = new byte[high * 256 + low];
            int gelesen = 0;
            while (gelesen < buffer.Length)
            {
                int n = ioStream.Read(buffer, gelesen, buffer.Length - gelesen);
                if (n == 0) return null;
                gelesen += n;
            }
            return Encoding.UTF8.GetString(buffer);
        }

        /// <summary>
        /// Schreibt einen String und leert den Puffer.
        /// </summary>
        /// <param name="text">Der String</param>
        public void WriteString(string text)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(text);
            ioStream.WriteByte((byte)(buffer.Length / 256));
            ioStream.WriteByte((byte)(buffer.Length % 256));
            ioStream.Write(buffer, 0, buffer.Length);
            ioStream.Flush();
        }
    }
}
