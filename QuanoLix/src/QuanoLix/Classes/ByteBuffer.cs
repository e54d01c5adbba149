using System;
using System.Text;

namespace QuanoLix.Classes
{
    /// <summary>
    /// A small class to improve the byte buffer building process.
    /// The class handles all the concatenation of new bytes and the
    /// temporal allocation of new memory for the buffer expansion.
    /// </summary>
    public class ByteBuffer
    {
        /// <summary>
        /// Null until the first non-null append, and null again after Reset, never an empty array.
        /// </summary>
        public byte[] Bytes { get; private set; }

        public ByteBuffer()
        {
            Reset();
        }

        /// <summary>
        /// Reset the byte buffer.
        /// </summary>
        public void Reset()
        {
            Bytes = null;
        }

        /// <summary>
        /// Appends multiple new bytes.
        /// </summary>
        public ByteBuffer Append(byte[] newBytes)
        {
            // The first array is kept as is, not copied, so Bytes and the caller's array are then
            // the same object.
            if (Bytes == null)
                Bytes = newBytes;
            else
            {
                if (newBytes != null)
                {
                    // Every append allocates a new array and copies both parts: 3 held bytes plus
                    // 2 new gives a 5-byte array.
                    byte[] newBuffer = new byte[Bytes.Length + newBytes.Length];
                    Buffer.BlockCopy(Bytes, 0, newBuffer, 0, Bytes.Length);
                    Buffer.BlockCopy(newBytes, 0, newBuffer, Bytes.Length, newBytes.Length);
                    Bytes = newBuffer;
                }
            }
            return this;
        }

        /// <summary>
        /// Appends multiple new bytes.
        /// </summary>
        public ByteBuffer Append(byte[] newBytes, int index, int count)
        {
            if (Bytes == null)
            {
                if (newBytes != null)
                {
                    byte[] newBuffer = new byte[count];
                    // This overload always copies. Index and count must lie within newBytes, or
                    // BlockCopy throws.
                    Buffer.BlockCopy(newBytes, index, newBuffer, 0, count);
                    Bytes = newBuffer;
                }
            }
            else
            {
                if (newBytes != null)
                {
                    byte[] newBuffer = new byte[Bytes.Length + count];
                    Buffer.BlockCopy(Bytes, 0, newBuffer, 0, Bytes.Length);
                    Buffer.BlockCopy(newBytes, index, newBuffer, Bytes.Length, count);
                    Bytes = newBuffer;
                }
            }
            return this;
        }

        /// <summary>
        /// Append a new string to the buffer.
        /// </summary>
        public ByteBuffer Append(string newString)
        {
            // Encodes as UTF-8, not with the device character sets.
            return Append(Encoding.UTF8.GetBytes(newString));
        }
    }
}
