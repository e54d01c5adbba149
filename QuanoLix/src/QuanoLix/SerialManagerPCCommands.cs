/*
 * Holds the state the other parts of SerialManager share: the lock and value behind
 * EstadoComunicaciones, the lengths and the text and byte buffers the receive switch fills during
 * each transfer, and the public properties through which callers read received data and set
 * connection targets. A buffer is reset by the command that opens its transfer or by the MCU's
 * length announcement, so each property reflects the last transfer of its kind.
 */
using QuanoLix.Classes;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuanoLix
{
    public partial class SerialManager
    {
        private object SyncRoot = new Object();
        private Queue<DataFrame> colaMensajesRecepcion = new Queue<DataFrame>();

        #region Variables privadas

        /// <summary>
        /// Guards estadoComunicaciones; the timer threads and the caller both change it.
        /// </summary>
        private object SyncComm = new Object();
        /// <summary>
        /// Starts LIBRE; ocuparComunicaciones, liberarComunicaciones, ResetearComunicaciones and
        /// the timer handlers change it, each under SyncComm.
        /// </summary>
        private OpcionesEstadoComunicaciones estadoComunicaciones = OpcionesEstadoComunicaciones.LIBRE;
        private int longitud_presentacion = 0;
        private int long_presentacion_recibidos = 0;

        /// <summary>
        /// The text and byte forms are filled side by side from the same data frames.
        /// </summary>
        private StringBuilder datos_presentacion = new StringBuilder();
        private ByteBuffer datos_presentacion_b = new ByteBuffer();

        private int longitud_respuesta_programacion = 0;
        private int long_respuesta_programacion_recibidos = 0;

        private StringBuilder datos_respuesta_programacion = new StringBuilder();
        private ByteBuffer datos_respuesta_programacion_b = new ByteBuffer();

        /// <summary>
        /// long, but the chunking casts to int.
        /// </summary>
        private long longitud_update = 0;
        /// <summary>
        /// Offset of the next image byte to send.
        /// </summary>
        private int long_datos_update_transmitidos = 0;

        #region Datos para lectura de parámetros
        private StringBuilder datos_lectura_parametros = new StringBuilder();
        private ByteBuffer datos_lectura_parametros_b = new ByteBuffer();
        private StringBuilder datos_lectura_parametros_globales = new StringBuilder();
        #endregion

        /// <summary>
        /// Set and read only through Datos_Programacion.
        /// </summary>
        private String datos_Programacion;
        private StringBuilder datos_programacion_parametros_globales = new StringBuilder();
        private ByteBuffer datos_programacion_parametros_globales_b = new ByteBuffer();

        private int longitud_programacion = 0;
        private int long_programacion_transmitidos = 0;
        private StringBuilder datos_programacion = new StringBuilder();
        private ByteBuffer datos_programacion_b = new ByteBuffer();

        private int longitud_logs = 0;
        private int long_logs_recibidos = 0;
        private StringBuilder datos_logs = new StringBuilder();

        private int longitud_alarmas = 0;
        private int long_alarmas_recibidos = 0;
        private StringBuilder datos_alarmas = new StringBuilder();

        #endregion
        #region Propiedades

        /// <summary>
        /// Estado de la conexión.
        /// </summary>
        public ESTADOCONEXION EstadoConexion { get; set; }
        public String Datos_Programacion { get { return datos_Programacion; } set { datos_Programacion = value; } }
        public String Datos_Parametro { get { return datos_lectura_parametros.ToString(); } }
        /// <summary>
        /// Returns the buffer's Bytes as is, so callers see what the last parameter read stored.
        /// </summary>
        public byte[] Datos_Parametro_b { get { return datos_lectura_parametros_b.Bytes; } }
        public String Datos_Parametros_Globales { get { return datos_lectura_parametros_globales.ToString(); } }
        public String Datos_Presentacion { get { return datos_presentacion.ToString(); } }
        public byte[] Datos_Presentacion_b { get { return datos_presentacion_b.Bytes; } }
        public String Datos_Respuesta_Programacion { get { return datos_respuesta_programacion.ToString(); } }
        public byte[] Datos_Respuesta_Programacion_b { get { return datos_respuesta_programacion_b.Bytes; } }
        public String Datos_Logs { get { return datos_logs.ToString(); } }
        public String Datos_Alarmas { get { return datos_alarmas.ToString(); } }
        /// <summary>
        /// Read under the same lock as every write so timer threads see the current value.
        /// </summary>
        public OpcionesEstadoComunicaciones EstadoComunicaciones
        {
            get
            {
                lock (SyncComm)
                {
                    return estadoComunicaciones;
                }
            }
        }

        /// <summary>
        /// Set by Conectar, ConectarAlCloud and ConectarPorTcp; it chooses the transport in
        /// EnviarTrama and ForzarDesconexion.
        /// </summary>
        public TiposConexion TipoConexion { get; private set; }

        /// <summary>
        /// When true, the next check reply raises ConnectionCheckingResponseArrived once.
        /// </summary>
        public bool NofityConnectionCheckingResponse { get; private set; }

        /// <summary>
        /// Target of Conectar(Remota), which always uses port 20014.
        /// </summary>
        public string IPRemota { get; set; }

        /// <summary>
        /// Address of the cloud relay that ConectarAlCloud connects to.
        /// </summary>
        public string IPCloud { get; set; } = "203.0.113.10";

        /// <summary>
        /// Used as is on Windows 10 or later, instead of the WMI search.
        /// </summary>
        public string PuertoComSeleccionado { get; set; }

        /// <summary>
        /// Chooses between PuertoComSeleccionado and the WMI search when the serial line is opened.
        /// </summary>
        public bool TrabajandoEnWindows10OSuperior { get; set; }

        #endregion

    }
}
