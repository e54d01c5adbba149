/*
 * Connect hands the socket's stream to a background loop, LeerAsync, which passes each chunk it
 * reads to Recibir. Recibir deciphers the bytes, appends them to the shared recepcion buffer under
 * its lock, and splits out complete frames and AT replies. It raises their events only after the
 * lock is released. Send and SendATCommand both go through Write, which ciphers and writes under
 * syncSend so writes from several threads do not interleave.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace QuanoLix
{
    /// <summary>
    /// TCP link to a headend (LAN) or to the cloud relay. Frames travel as on the serial line (12-byte
    /// header with the data length) and are put together again across reads; the modem's replies to
    /// AT commands come as text between the MTXTUNNELR tags. After SetCipher every byte, both ways, is
    /// mixed with a key stream made from the key.
    /// </summary>
    public class AsyncTcpClient : IDisposable
    {
        private const int DataFrameHeaderSize = 12;
        /// <summary>
        /// Key used by the parameterless SetCipher.
        /// </summary>
        private const string DefaultCipherKey = "QuanoLix 8000 Series";

        private TcpClient client;
        private NetworkStream stream;
        /// <summary>
        /// Received bytes not yet consumed; it is also the lock for the receive side and for
        /// cipherRx.
        /// </summary>
        private readonly List<byte> recepcion = new List<byte>();
        /// <summary>
        /// Serialises writes and guards cipherTx.
        /// </summary>
        private readonly object syncSend = new object();
        /// <summary>
        /// Both stay null until SetCipher, and bytes pass unchanged until then. Each keeps its own
        /// counter and position, so the two directions' key streams advance independently.
        /// </summary>
        private Cipher cipherTx, cipherRx;

        public event EventHandler<DataFrame> DataFrameArrived;
        public event EventHandler<string> CommandoATRecibidoEvent;

        public bool Connected
        {
            get { return client != null && client.Client != null && client.Connected; }
        }

        /// <summary>
        /// A failed connection is caught and only logged. The method returns normally and leaves
        /// the client as it was, so callers must check Connected afterwards.
        /// </summary>
        public async Task Connect(string ip, int port)
        {
            TcpClient tcpClient = new TcpClient();
            try
            {
                await tcpClient.ConnectAsync(ip, port);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("AsyncTcpClient.Connect: " + ex.Message);
                tcpClient.Close();
                return;
            }
            Connect(tcpClient);
        }

        /// <summary>
        /// The read loop is started but not awaited. It runs until the peer closes or a read fails,
        /// then closes the client.
        /// </summary>
        public void Connect(TcpClient tcpClient)
        {
            client = tcpClient;
            stream = client.GetStream();
            Task.Run(() => LeerAsync());
        }

        public void Send(DataFrame frame)
        {
            Write(frame.ToByteArray());
        }

        public void SendATCommand(string command)
        {
            // ASCII turns any character outside its range into '?'.
            Write(Encoding.ASCII.GetBytes(command));
        }

        /// <summary>
        /// Drops an AT reply that has begun to arrive but is not complete.
        /// </summary>
        public void StopATCommandProccess()
        {
            // Replies are recognised by a leading '<', so a partly received data frame is left in
            // place.
            lock (recepcion)
            {
                if (recepcion.Count > 0 && recepcion[0] == (byte)'<')
                    recepcion.Clear();
            }
        }

        public void SetCipher()
        {
            SetCipher(DefaultCipherKey);
        }

        /// <summary>
        /// New ciphers restart both key streams at counter zero. The peer must switch at the same
        /// byte position, or everything after that point is garbled.
        /// </summary>
        public void SetCipher(string hash)
        {
            lock (syncSend)
            {
                cipherTx = new Cipher(hash);
            }
            lock (recepcion)
            {
                cipherRx = new Cipher(hash);
            }
        }

        private void Write(byte[] bytes)
        {
            lock (syncSend)
            {
                // Apply ciphers the array in place just before it is written.
                if (cipherTx != null)
                    cipherTx.Apply(bytes);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        private async Task LeerAsync()
        {
            byte[] buffer = new byte[4096];
            try
            {
                while (true)
                {
                    // A read of 0 bytes means the peer closed the connection.
                    int leidos = await stream.ReadAsync(buffer, 0, buffer.Length);
                    if (leidos <= 0)
                        break;
                    Recibir(buffer, leidos);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("AsyncTcpClient: " + ex.Message);
            }
            client?.Close();
        }

        private void Recibir(byte[] buffer, int count)
        {
            List<DataFrame> tramas = new List<DataFrame>();
            List<string> respuestas = new List<string>();
            lock (recepcion)
            {
                // Copied because the read buffer is reused by the next read and Apply works in
                // place.
                byte[] bytes = new byte[count];
                Buffer.BlockCopy(buffer, 0, bytes, 0, count);
                if (cipherRx != null)
                    cipherRx.Apply(bytes);
                recepcion.AddRange(bytes);

                // The loop ends at the first incomplete frame or reply and waits for more bytes.
                while (recepcion.Count > 0)
                {
                    if (recepcion[0] == 0xAA)
                    {
                        if (recepcion.Count < DataFrameHeaderSize)
                            break;
                        // The data length is big-endian in header bytes 10 and 11. Example: 0x01
                        // and 0x2C give 300, so the whole frame is 312 bytes.
                        int longitud = (recepcion[10] << 8) + recepcion[11];
                        // A length that is too large means this 0xAA was not a real frame start,
                        // so only that one byte is dropped and the search goes on.
                        if (longitud > DataFrame.DataFrameDataMaxSize)
                        {
                            recepcion.RemoveAt(0);
                            continue;
                        }
                        if (recepcion.Count < DataFrameHeaderSize + longitud)
                            break;
                        tramas.Add(DataFrame.Parse(recepcion.GetRange(0, DataFrameHeaderSize + longitud).ToArray()));
                        recepcion.RemoveRange(0, DataFrameHeaderSize + longitud);
                    }
                    else if (recepcion[0] == (byte)'<')
                    {
                        // ASCII gives one character per byte, so the character index fin is also
                        // the number of bytes to remove.
                        string texto = Encoding.ASCII.GetString(recepcion.ToArray());
                        int fin = texto.IndexOf(SerialManager.MtxTunnelRCloseTag);
                        if (fin < 0)
                            break;
                        fin += SerialManager.MtxTunnelRCloseTag.Length;
                        respuestas.Add(texto.Substring(0, fin));
                        recepcion.RemoveRange(0, fin);
                    }
                    else
                    {
                        // Not the start of a frame or of an AT reply: resynchronise on the next byte.
                        recepcion.RemoveAt(0);
                    }
                }
            }
            // The events run outside the lock, so handlers do not hold recepcion while they work.
            foreach (DataFrame trama in tramas)
                DataFrameArrived?.Invoke(this, trama);
            foreach (string respuesta in respuestas)
                CommandoATRecibidoEvent?.Invoke(this, respuesta);
        }

        /// <summary>
        /// Only closes the client; the read loop then ends on its next read and leaves.
        /// </summary>
        public void Dispose()
        {
            try
            {
                client?.Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("AsyncTcpClient.Dispose: " + ex.Message);
            }
            client = null;
        }

        /// <summary>
        /// Key stream of SHA-256 blocks of the key and a block counter, one per direction.
        /// </summary>
        private class Cipher
        {
            private readonly byte[] key;
            private byte[] block = new byte[0];
            private long counter;
            private int position;

            public Cipher(string key)
            {
                this.key = Encoding.UTF8.GetBytes(key ?? string.Empty);
            }

            public void Apply(byte[] bytes)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    // A new 32-byte SHA-256 block is made when the current one is used up; the
                    // empty starting block forces one on the first byte. Example: 40 bytes use
                    // block 0 for the first 32 and block 1 for the last 8, leaving position at 8
                    // for the next call.
                    if (position == block.Length)
                    {
                        // The input is the key bytes followed by the 8-byte counter in
                        // BitConverter's machine byte order, so both ends must use the same order.
                        byte[] entrada = new byte[key.Length + 8];
                        Buffer.BlockCopy(key, 0, entrada, 0, key.Length);
                        Buffer.BlockCopy(BitConverter.GetBytes(counter++), 0, entrada, key.Length, 8);
                        using (SHA256 sha = SHA256.Create())
                            block = sha.ComputeHash(entrada);
                        position = 0;
                    }
                    // XOR is its own inverse, so the same Apply both ciphers and deciphers.
                    bytes[i] ^= block[position++];
                }
            }
        }
    }
}
