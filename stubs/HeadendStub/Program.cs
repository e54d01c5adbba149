// Stand-in for the real headend MCU, its 3G modem and the cloud relay (not part of the program).
// Listens on 127.0.0.1: the LAN port (default 20014, as SerialManager) serves the headend in
// headend.txt and the modem in modem.txt; the cloud port (default 50100) first takes the user name
// and the IMEI (users and installations from accounts.json), then serves the same headend.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;

namespace HeadendStub
{
    [DataContract]
    public class Cuentas
    {
        [DataMember] public List<Usuario> Users = new List<Usuario>();
    }

    [DataContract]
    public class Usuario
    {
        [DataMember] public string UserName;
        [DataMember] public string FullName;
        [DataMember] public string PasswordHash;
        [DataMember] public List<Instalacion> Installations = new List<Instalacion>();
    }

    [DataContract]
    public class Instalacion
    {
        [DataMember] public string MtxImei;
        [DataMember] public string Ip;
        [DataMember] public string Name;
    }

    /// <summary>
    /// One headend (shared by every connection) and the two listeners.
    /// </summary>
    public class Servidor : IDisposable
    {
        public Bloque Cabecera;
        public List<Bloque> Modulos;
        public Dictionary<string, Bloque> Memorizados = new Dictionary<string, Bloque>();
        public Bloque CabeceraMemorizada;
        public Dictionary<string, string> Modem = new Dictionary<string, string>();
        public List<string> Logs = new List<string>();
        public List<string> Alarmas = new List<string>();
        public Cuentas Cuentas;

        private readonly List<TcpListener> listeners = new List<TcpListener>();

        public Servidor(string carpeta)
        {
            List<Bloque> bloques = Bloque.Leer(File.ReadAllText(Path.Combine(carpeta, "headend.txt")));
            Cabecera = bloques.First(b => b.Tipo == "c");
            CabeceraMemorizada = Cabecera.Clonar();
            Modulos = bloques.Where(b => b.Tipo == "m").ToList();
            foreach (Bloque m in Modulos)
            {
                Memorizados[m.Direccion] = m.Clonar();
                // Alarms pending at start: modules whose MODSTATUS has an alarm code other than 0.
                Seccion status = m.Seccion(2);
                Parametro codigo = status?.Parametro(4);
                if (codigo != null && codigo.Lineas[codigo.Resto + 1] != "0")
                    Alarmas.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ";" + m.Direccion + ";" + m.Nombre + ";" + codigo.Lineas[codigo.Resto + 1]);
            }
            foreach (string l in File.ReadAllLines(Path.Combine(carpeta, "modem.txt")).Where(l => l.Contains("=")))
                Modem[l.Substring(0, l.IndexOf('='))] = l.Substring(l.IndexOf('=') + 1);
            using (FileStream fs = File.OpenRead(Path.Combine(carpeta, "accounts.json")))
                Cuentas = (Cuentas)new DataContractJsonSerializer(typeof(Cuentas)).ReadObject(fs);
        }

        public Bloque Modulo(byte bastidor, byte posicion)
        {
            return Modulos.FirstOrDefault(m => m.Direccion == bastidor + "." + posicion);
        }

        public void Log(string texto)
        {
            Logs.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ";" + texto);
        }

        public void Escuchar(int puerto, bool cloud)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, puerto);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            listeners.Add(listener);
            Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient cliente;
                    try
                    {
                        cliente = await listener.AcceptTcpClientAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    new Sesion(this, cliente, cloud);
                }
            });
        }

        public void Dispose()
        {
            foreach (TcpListener l in listeners)
                l.Stop();
        }
    }

    public class Program
    {
        /// <summary>
        /// Loads the data files from the folder and listens on both ports of 127.0.0.1.
        /// </summary>
        public static Servidor Iniciar(int puerto, int puertoCloud, string carpeta)
        {
            Servidor servidor = new Servidor(carpeta);
            servidor.Escuchar(puerto, false);
            servidor.Escuchar(puertoCloud, true);
            return servidor;
        }

        public static void Main(string[] args)
        {
            int puerto = 20014, puertoCloud = 50100;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                    puerto = int.Parse(args[++i]);
                else if (args[i] == "--cloud-port")
                    puertoCloud = int.Parse(args[++i]);
            }
            using (Iniciar(puerto, puertoCloud, AppDomain.CurrentDomain.BaseDirectory))
            {
                Console.WriteLine("HeadendStub: headend on 127.0.0.1:" + puerto + ", cloud relay on 127.0.0.1:" + puertoCloud);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
