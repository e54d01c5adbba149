/*
 * Reads a seekable stream one byte at a time and splits it into lines ended by a carriage return,
 * giving each line as raw bytes or as UTF-8 text. The reader owns the stream: Close and Dispose
 * close it too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuanoLix.Classes
{
    public class ByteStreamReader : IDisposable
    {
        Stream stream;

        public bool EndOfStream
        {
            get
            {
                if (stream.Position == stream.Length) return true;
                return false;
            }
        }

        public ByteStreamReader(Stream stream)
        {
            this.stream = stream;
        }

        public String ReadLine()
        {
            String line = Encoding.UTF8.GetString(ReadBytesLine());
            return line;
        }

        public byte[] ReadBytesLine()
        {
            List<byte> bytesArray = new List<byte>();

            byte byteRead;
            // At end of stream ReadByte returns -1, which the cast turns into 0xFF and keeps in
            // the line. A '\n' after '\r' is not consumed, so it becomes the first byte of the
            // next line.
            do
            {
                byteRead = (byte)stream.ReadByte();
                bytesArray.Add(byteRead);
            } while ((byteRead != '\r') && !EndOfStream);

            if (byteRead == '\r') bytesArray.Remove(byteRead);

            byte[] bytes = new byte[bytesArray.Count];
            for (int i = 0; i < bytesArray.Count; ++i)
                bytes[i] = bytesArray[i];

            return bytes;
        }

        public void Close()
        {
            stream.Close();
        }

        public void Dispose()
        {
            stream.Dispose();
        }
    }
}
