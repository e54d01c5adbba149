using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;


namespace QuanoLix
{
    /// <summary>
    /// Serial link to the controller. Outgoing frames are a 12-byte header followed by up to 1000
    /// data bytes. Incoming bytes are split into frames and raised through FrameDataArrived on the
    /// serial port's event thread.
    /// </summary>
    public class SerialComPort
    {
        #region PARTE_PRIVADA

        private const byte NodeTypeMcu = 0x01;
        private const byte NodeTypePc = 0x02;

        // Controla si el puerto serie está abierto
        public bool IsOpen
        {
            get { return comPort != null && comPort.IsOpen; }
        }

        // delegado a provocar cuando llega un frame del sistema externo
        public event EventHandler<DataFrame> FrameDataArrived;

        // Puerto serie utilizado para comunicar con CNC
        private SerialPort comPort = null;
        // Numero máximo de bytes que puede tener un paquete serie
        private const int DataFrameMaxSize = 1012;
        // Numero de bytes que tiene la cabecera de un paquete serie
        private const int DataFrameHeaderSize = 12;
        // Numero de bytes que puede tener en datos un paquete serie
        public const int DataFrameDataMaxSize = 1000;

        // Buffer utilizado para leer la informacion recibida por el buffer de recepcion serie
        private byte[] receptionBuffer = new byte[DataFrameDataMaxSize];
        // Bytes recibidos al principio de receptionBuffer que aún no forman un paquete completo
        private int pendingBytes = 0;
        #endregion
        #region PARTE_PUBLICA

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public SerialComPort()
        {
        }

        /// <summary>
        /// Abre el puerto serie adecuadamente configurado
        /// </summary>
        /// <param name="portName">Nombre del puerto serie</param>
        public void Open(string portName)
        {
            // Creacion del puerto serie
            comPort = new SerialPort();
            pendingBytes = 0;

            // Configuración del puerto serie       
            comPort.PortName = portName;
            comPort.DataBits = 8;
            comPort.Parity = Parity.None;
            comPort.StopBits = StopBits.One;
            // The settings 115200 8N1, no handshake, DTR and RTS off, must match the controller's
            // link settings.
            comPort.BaudRate = 115200;
            comPort.DtrEnable = false;
            comPort.RtsEnable = false;
            comPort.Handshake = Handshake.None;

            // Tamaños de los buffers interno del puerto
            Int32 tamComPortRXTX = 4096;
            comPort.ReadBufferSize = tamComPortRXTX;
            comPort.WriteBufferSize = tamComPortRXTX;

            // Time-outs para las operaciones de leer escribir
            comPort.ReadTimeout = 500;
            comPort.WriteTimeout = 500;

            // Numero de bytes que debe tener el buffer de entrada como minimo para que se produzca el evento 
            comPort.ReceivedBytesThreshold = 1;

            // Asigno el evento de recibido de datos en el puerto serie
            comPort.DataReceived -= new SerialDataReceivedEventHandler(ComPortDataReceived);
            // The -= just before the += keeps the handler from being attached twice to this port
            // object.
            comPort.DataReceived += new SerialDataReceivedEventHandler(ComPortDataReceived);

            // Esperar un poco
            Thread.Sleep(500);

            // Abrir el puerto
            comPort.Open();
        }

        /// <summary>
        /// Cierra el puerto serie
        /// </summary>
        public void Close()
        {
            if (comPort != null)
            {
                // Elimino el evento de recepcion
                comPort.DataReceived -= new SerialDataReceivedEventHandler(ComPortDataReceived);
                // Cierro el puerto serie
                comPort.Close();
                comPort.Dispose();
                comPort = null;
            }
        }

        /// <summary>
        /// Envia un comando al CNC
        /// </summary>
        /// <param name="frameData">Paquete de datos a enviar al CNC</param>
        public void Send(DataFrame frameData)
        {
            

            // Preparo los datos que voy a enviar
            Byte[] transmissionBuffer = new byte[DataFrameHeaderSize + frameData.DataLength];
            // Header layout: 0xAA start byte, four zero bytes for the source address, the PC node
            // type, byte 6 set to 1, the remote type, the remote number, the command, and the data
            // length big-endian in bytes 10 and 11. For example, 300 data bytes gives 0x01 0x2C.
            transmissionBuffer[0] = 0xAA; // Cabecera fija de inicio
            transmissionBuffer[1] = 0;  // Addr Origen MSB
            transmissionBuffer[2] = 0;  // Addr Origen 2º byte
            transmissionBuffer[3] = 0;  // Addr Origen 3º byte
            transmissionBuffer[4] = 0;  // Addr Origen LSB
            transmissionBuffer[5] = NodeTypePc; // Tipo de nodo origen (PC)
            transmissionBuffer[6] = 1;  // Directorio del Array de conexiones del CNC 
            transmissionBuffer[7] = frameData.RemoteNodeType;  // Tipo de nodo del CNC
            transmissionBuffer[8] = frameData.RemoteNodeNumber;  // CNC donde mandar el paquete
            transmissionBuffer[9] = frameData.Command;  // Comando a enviar
            transmissionBuffer[10] = (byte)(frameData.DataLength >> 8);  // Tamaño del paquete 
            transmissionBuffer[11] = (byte)(frameData.DataLength & 0xff);  // Tamaño del paquete LSB

            // Copio los datos del comando
            if (frameData.DataLength > 0)
            {
                // The first DataLength bytes of Data are sent, so Data must hold at least that
                // many bytes or BlockCopy throws.
                System.Buffer.BlockCopy(frameData.Data, 0, transmissionBuffer, DataFrameHeaderSize, frameData.DataLength);
            }
                       
            // Envio los datos a traves del puerto serie
            comPort.Write(transmissionBuffer, 0, transmissionBuffer.Length);
        }

        /// <summary>
        /// Evento producido cuando llegan datos al puerto serie
        /// </summary>
        /// <param name="sender">Referencia a la clase que ha enviado el evento</param>
        /// <param name="e">Objeto que contiene los argumentos del evento de comunicación serie</param>
        private void ComPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The event can fire with more or fewer bytes than one frame. Bytes of an incomplete
            // frame are kept at the start of receptionBuffer and joined with the next read.
            Int32 bytesToRead = comPort.BytesToRead;

            // Si el buffer de destino es insuficiente para leer todo lo que hay en el buffer interno del puerto serie se agranda
            if (receptionBuffer.Length < pendingBytes + bytesToRead)
            {
                byte[] newBuffer = new byte[(pendingBytes + bytesToRead) * 2];
                System.Buffer.BlockCopy(receptionBuffer, 0, newBuffer, 0, pendingBytes);
                receptionBuffer = newBuffer;
            }

            // Leo lo que hay en el buffer de recepción del puerto serie
            Int32 bytesRead = comPort.Read(receptionBuffer, pendingBytes, bytesToRead);

            // With no subscriber, the bytes are still read from the port and then dropped.
            if (bytesRead > 0 && FrameDataArrived != null)
            {
                int total = pendingBytes + bytesRead;
                List<DataFrame> frames = GetDataFrames(receptionBuffer, total);
                int consumed = 0;
                foreach (DataFrame f in frames)
                    consumed += DataFrameHeaderSize + f.DataLength;
                pendingBytes = total - consumed;
                // Una cabecera con longitud no valida descarta el resto de lo recibido
                if (pendingBytes >= DataFrameHeaderSize && (receptionBuffer[consumed + 10] << 8 | receptionBuffer[consumed + 11]) > DataFrameDataMaxSize)
                    pendingBytes = 0;
                if (pendingBytes > 0)
                    System.Buffer.BlockCopy(receptionBuffer, consumed, receptionBuffer, 0, pendingBytes);
                // Llamo al delegado cada vez que llega un mensaje del sistema externo
                foreach (DataFrame f in frames)
                {
                    FrameDataArrived(this, f);
                }
            }
            else if (bytesRead > 0)
            {
                pendingBytes = 0;
            }
        }

        private List<DataFrame> GetDataFrames(byte[] bytes, int bytesRead)
        {
            List<DataFrame> l = new List<DataFrame>();
            int offset = 0;
            while (offset < bytesRead)
            {
                // Se necesita al menos una cabecera completa dentro de lo recibido
                if (bytesRead - offset < DataFrameHeaderSize)
                    break;
                // Big-endian length from bytes 10 and 11; for example, 0x03 0xE8 gives 1000, the
                // largest value accepted.
                int dataLength = bytes[offset + 10] << 8 | bytes[offset + 11];
                // El tamaño de los datos debe caber en un paquete y en lo recibido
                if (dataLength > DataFrameDataMaxSize || dataLength > bytesRead - offset - DataFrameHeaderSize)
                    break;
                DataFrame d = DataFrame.Parse(bytes, offset);
                // The next frame is expected to start right after this frame's data. A bad length
                // stops parsing, and the remaining bytes are left to the caller.
                offset += DataFrameHeaderSize + d.DataLength;
                l.Add(d);
            }
            return l;
        }
        private DataFrame GetDataFrame(byte[] bytes, int offset)
        {
                  
            if (offset < 0 || bytes.Length - offset < DataFrameHeaderSize)
                return null;

            DataFrame d = new DataFrame();
            // A full-size 1000-byte buffer is allocated whatever DataLength is, so Data.Length is
            // not the payload length.
            d.Data = new byte[DataFrameDataMaxSize];

            // Extraigo la cabecera del paquete
            d.RemoteNodeType = bytes[offset + 5];  // Tipo de nodo del CNC
            // Byte 6 is read as the remote number and byte 5 as the remote type. The bytes at
            // offsets 7 and 8 are not read.
            d.RemoteNodeNumber = bytes[offset + 6];  // CNC donde mandar el paquete
            d.Command = bytes[offset + 9];  // Comando a enviar
            d.DataLength = bytes[offset + 10] << 8 | bytes[offset + 11];  // Tamaño de los datos de aplicacion

            // El tamaño de los datos debe caber en el buffer destino y en el de origen
            if (d.DataLength > d.Data.Length || d.DataLength > bytes.Length - offset - DataFrameHeaderSize)
                return null;

            // Si el comando respuesta tiene datos los copio en el buffer destino
            if (d.DataLength != 0)
            {
                System.Buffer.BlockCopy(bytes, offset + DataFrameHeaderSize, d.Data, 0, d.DataLength);
            }
            return d;
        }

        /// <summary>
        /// Debug hex dump with 16 bytes per line and no trailing blank line when count is a
        /// multiple of 16.
        /// </summary>
        private void PrintBytes(byte[] bytes, int offset, int count)
        {
            int end = offset + count;
            for (int i = offset; i < end; i++)
            {
                Debug.Write(bytes[i].ToString("X2") + " ");
                if ((i + 1) % 16 == 0 && (i + 1 != end))
                    Debug.Write(Environment.NewLine);
            }
            Debug.Write(Environment.NewLine);
        }
        #endregion
    }
}
