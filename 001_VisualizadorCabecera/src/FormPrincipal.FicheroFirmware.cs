namespace VisualizadorCabecera
{
    public partial class FormPrincipal
    {
        /// <summary>
        /// FormActualizacionFirmware (que recibe este formulario en su constructor) comprueba y lee
        /// el fichero .fsu con los mismos métodos que Update UCF.
        /// </summary>
        internal bool ChequearCabeceraFirmware(string firmware, out byte tfw, out byte v1, out int v2)
        {
            return chequearCabecera(firmware, out tfw, out v1, out v2);
        }

        internal byte[] LeerFicheroFirmware(string path)
        {
            return fileToByteArray(path);
        }
    }
}
