namespace CabeceraClases
{
    /// <summary>
    /// Esta interfaz proveuye del método necesario para guardar en disco el estado actual del objeto como 
    /// un conjunto de etiquetas XML contenidas en una larga cadena de caracteres codificada en UTF-8
    /// </summary>    
    public interface IToXmlBytes
    {
        /// <summary>
        /// Each method returns already encoded bytes, so callers write them to disk without further
        /// text conversion.
        /// </summary>
        byte[] ToXmlBytes();
        /// <summary>
        /// Forma ampliada de salvar el estado pasando todos los sectores
        /// </summary>
        byte[] ToXmlAllCurrentValuesBytes();
        byte[] ToXmlAllSectionsBytes();
        byte[] ToXmlBasicSectionsBytes();
    }
}
