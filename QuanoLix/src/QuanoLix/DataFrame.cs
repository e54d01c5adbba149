/*
 * Builds and reads a binary frame made of a 12-byte header followed by a payload of up to 1000
 * bytes. ToByteArray writes 0xAA in byte 0 and zeros in bytes 1–4. It then writes the local and
 * remote node type and number in bytes 5–8, the command in byte 9 and the payload length
 * big-endian in bytes 10–11. Parse reads the same positions back, from the start of a buffer or
 * from an offset into a larger one.
 */
namespace QuanoLix
{
    public class DataFrame
    {
        private const int DataFrameHeaderSize = 12;
        public const int DataFrameDataMaxSize = 1000;
        private const int DataFrameTotalSize = 1012;

        public enum NodeTypes { Mcu = 0x01, Pc = 0x02, Cloud = 0xff };

        public byte LocalNodeType { get; set; }
        public byte LocalNodeNumber { get; set; }
        public byte RemoteNodeType { get; set; }
        public byte RemoteNodeNumber { get; set; }
        public byte Command { get; set; }
        public int DataLength { get; set; }
        public byte[] Data { get; set; }

        /// <summary>
        /// Allocates the full 1000-byte Data buffer so Parse can copy any payload up to that size
        /// into it, while DataLength stays 0 until set.
        /// </summary>
        public DataFrame()
        {
            DataLength = 0;
            RemoteNodeType = 0; //1 MCU, 2 PC
            RemoteNodeNumber = 0; //numero de MCU, PC
            Command = 0;
            Data = new byte[DataFrameDataMaxSize];
        }

        /// <summary>
        /// Copies exactly dataLength bytes from data into a buffer of that size, so data must hold
        /// at least that many; both node numbers are fixed at 1.
        /// </summary>
        public DataFrame(NodeTypes source, NodeTypes destination, byte command, int dataLength, byte[] data)
        {
            LocalNodeType = (byte)source;
            LocalNodeNumber = 1;
            RemoteNodeType = (byte)destination; //1 MCU, 2 PC
            RemoteNodeNumber = 1; 
            Command = command; 
            DataLength = dataLength;
            Data = new byte[DataLength];
            if (DataLength > 0)
            {
                System.Buffer.BlockCopy(data, 0, Data, 0, DataLength);
            }
        }
        /// <summary>
        /// Bytes 0–4 are not read here; only the node, command and length fields and the payload
        /// that follows the 12-byte header are.
        /// </summary>
        public static DataFrame Parse(byte[] bytes)
        {
            DataFrame frame = new DataFrame();
            frame.LocalNodeType = bytes[5];
            frame.LocalNodeNumber = bytes[6];
            frame.RemoteNodeType = bytes[7];
            frame.RemoteNodeNumber = bytes[8];
            frame.Command = bytes[9];
            // Length is big-endian: bytes 0x01 and 0x2C give (1 << 8) + 44 = 300; a value above
            // 1000 exceeds the default Data buffer and BlockCopy throws.
            frame.DataLength = ((int)bytes[10] << 8) + (int)bytes[11];
            if (frame.DataLength > 0)
            {
                System.Buffer.BlockCopy(bytes, DataFrameHeaderSize, frame.Data, 0, frame.DataLength);
            }
            return frame;
        }
        /// <summary>
        /// Reads the same layout starting at offset, so a frame embedded in a larger buffer can be
        /// parsed without copying it out first.
        /// </summary>
        public static DataFrame Parse(byte[] bytes,int offset)
        {
            DataFrame frame = new DataFrame();
            frame.LocalNodeType = bytes[offset + 5];
            frame.LocalNodeNumber = bytes[offset + 6];
            frame.RemoteNodeType = bytes[offset + 7];
            frame.RemoteNodeNumber = bytes[offset + 8];
            frame.Command = bytes[offset + 9];
            frame.DataLength = ((int)bytes[offset + 10] << 8) + (int)bytes[offset + 11];
            if (frame.DataLength > 0)
            {
                System.Buffer.BlockCopy(bytes, offset + DataFrameHeaderSize, frame.Data, 0, frame.DataLength);
            }
            return frame;
        }
        public byte[] ToByteArray()
        {
            // Sized to header plus actual payload, not the maximum, so a 300-byte payload gives a
            // 312-byte array.
            byte[] frame = new byte[DataFrameHeaderSize + DataLength];
            frame[0] = 0xAA;
            frame[1] = 0x00;
            frame[2] = 0x00;
            frame[3] = 0x00;
            frame[4] = 0x00;
            frame[5] = LocalNodeType;
            frame[6] = LocalNodeNumber;
            frame[7] = RemoteNodeType;
            frame[8] = RemoteNodeNumber;
            frame[9] = Command;
            // High byte then low byte, the inverse of how Parse rebuilds DataLength.
            frame[10] = (byte)(DataLength >> 8);
            frame[11] = (byte)(DataLength & 0xFF);
            if (DataLength > 0)
            {
                System.Buffer.BlockCopy(Data, 0, frame, DataFrameHeaderSize, DataLength);
            }
            return frame;
        }
    }
}
