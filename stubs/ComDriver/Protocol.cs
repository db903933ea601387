// STAND-IN: the wire protocol between the driver stand-in and the PLC simulator (stubs/PlcSimulator links
// this file); the real devices speak the maker's own protocol.
// Request: one ASCII line, "ID", "SCREEN" or "CACHE". Reply: a 4-byte little-endian length, then that many bytes.
// ID answers "<unit id>\n<PLC name>"; SCREEN a PNG image; CACHE the text of a cache file ("PLC <name>", "KEY <label>" lines).
using System;
using System.IO;
using System.Text;

namespace Unitronics.ComDriver
{
    internal static class Protocol
    {
        public static void WriteRequest(Stream stream, string command)
        {
            byte[] line = Encoding.ASCII.GetBytes(command + "\n");
            stream.Write(line, 0, line.Length);
            stream.Flush();
        }

        /// <summary>Null when the other side closed the stream.</summary>
        public static string ReadRequest(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int c;
            while ((c = stream.ReadByte()) != '\n')
            {
                if (c < 0) return null;
                line.Append((char)c);
            }
            return line.ToString().Trim();
        }

        public static void WriteReply(Stream stream, byte[] data)
        {
            stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        public static byte[] ReadReply(Stream stream)
        {
            int length = BitConverter.ToInt32(readExact(stream, 4), 0);
            if (length < 0 || length > 16 * 1024 * 1024) throw new InvalidDataException("Bad reply length " + length);
            return readExact(stream, length);
        }

        /// <summary>
        /// A pseudo-terminal (one end of a pty pair) as a stream. Mono's SerialPort cannot open one, and a
        /// read/write FileStream on it writes back what it read, so reading and writing get a stream each.
        /// </summary>
        public static Stream OpenPty(string path)
        {
            return new PtyStream(path);
        }

        private class PtyStream : Stream
        {
            private readonly FileStream m_in, m_out;
            public PtyStream(string path)
            {
                m_in = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                m_out = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            }
            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override int Read(byte[] buffer, int offset, int count) { return m_in.Read(buffer, offset, count); }
            public override void Write(byte[] buffer, int offset, int count) { m_out.Write(buffer, offset, count); }
            public override void Flush() { m_out.Flush(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            protected override void Dispose(bool disposing)
            {
                m_in.Dispose();
                m_out.Dispose();
                base.Dispose(disposing);
            }
        }

        private static byte[] readExact(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int got = 0; got < count; )
            {
                int n = stream.Read(buffer, got, count - got);
                if (n <= 0) throw new EndOfStreamException();
                got += n;
            }
            return buffer;
        }
    }
}
