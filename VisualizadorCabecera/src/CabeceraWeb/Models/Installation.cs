namespace CabeceraWeb.Models
{
    /// <summary>
    /// Instalación a la que se llega a través de la nube; MtxImei es su clave y el IMEI que se envía al cloud.
    /// </summary>
    public class Installation
    {
        public string MtxImei { get; set; }

        public string Ip { get; set; }

        public string Name { get; set; }
    }
}
