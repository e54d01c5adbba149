using System;

namespace QuanoLix
{
    /// <summary>
    /// Informa del progreso de una operación. Se genera cuando se pregunta a un módulo y responde de alguna de estas formas
    /// </summary>
    public class ProgressData : EventArgs
    {
        /// <summary>
        /// Mínimo de la escala. Una operación no tiene que empezar obligatoriamente en 0.
        /// </summary>
        public int Minimum { get; }
        /// <summary>
        /// Máximo de la escala. Una operación no tiene que acabar obligatoriamente en 100.
        /// </summary>
        public int Maximum { get; }
        /// <summary>
        /// Valor que indica el progreso de la operación.
        /// </summary>
        public int Value { get; }

        /// <summary>
        /// Construye un nuevo objeto ProgressData.
        /// </summary>
        /// <param name="minimum">Valor mínimo de la escala.</param>
        /// <param name="maximum">Valor máximo de la escala.</param>
        /// <param name="value">Valor que indica el progreso de la operación.</param>
        public ProgressData(int minimum, int maximum, int value)
        {
            // The constructor does not check that Value lies between Minimum and Maximum, or that
            // Minimum is below Maximum. A reader working out a fraction uses (Value - Minimum) /
            // (Maximum - Minimum). For example, 20, 220 and 120 give 100 / 200 = 50%. When Maximum
            // equals Minimum the divisor is zero.
            Minimum = minimum;
            Maximum = maximum;
            Value = value;
        }
    }

    /// <summary>
    /// Guarda la dirección de un módulo: Frame y posición separadas solo por un punto.
    /// </summary>
    public class Address
    {
        /// <summary>
        /// Frame al que pertenece el módulo.
        /// </summary>
        public byte Frame { get; }
        /// <summary>
        /// Posición que ocupa el módulo dentro del frame.
        /// </summary>
        public byte Position { get; }

        /// <summary>
        /// Constructor de la clase, que se inicializa con los valores de frame y de la posición del módulo.
        /// </summary>
        /// <param name="frame">Número del frame que se quiere guardar en la clase.</param>
        /// <param name="position">Número de la posición que se quiere guardar en la clase.</param>
        public Address(byte frame, byte position)
        {
            // Frame and Position are get-only and set only here, so an Address never changes after
            // construction. Its hash stays stable while it sits in a hash set or dictionary.
            Frame = frame;
            Position = position;
        }

        /// <summary>
        /// Indica si la instancia de la clase es igual al objeto especificado.
        /// </summary>
        /// <param name="address">BJeto que se comparará con la instancia actual.</param>
        /// <returns>True si las dos direcciones son iguales, en caso contrario false</returns>
        public override bool Equals(object address)
        {
            // A null argument is false before any cast is tried.
            if (address == null)
                return false;

            // The `as` cast gives null for any object that is not an Address, so such objects
            // compare unequal instead of throwing.
            Address a = address as Address;

            // The cast to object makes this a plain reference test. Without it, the overloaded ==
            // below would be called.
            if ((System.Object)a == null)
                return false;

            // These are the same two fields compared by operator == and fed into GetHashCode, so
            // the three always agree.
            return (Frame == a.Frame) && (Position == a.Position);
        }

        /// <summary>
        /// Indica si la instancia de la clase es igual a la dirección especificada.
        /// </summary>
        /// <param name="address">Address que se compara a la instancia actual.</param>
        /// <returns>True si las dos direcciones son iguales, en caso contrario false</returns>
        public bool Equals(Address address)
        {
            // If parameter is null return false:
            if ((object)address == null)
            {
                return false;
            }

            // Return true if the fields match:
            return (Frame == address.Frame) && (Position == address.Position);
        }

        /// <summary>
        /// Devuelve el código hash de la instancia.
        /// </summary>
        /// <returns>Un entero que contiene el código hash de esta instancia.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the "Frame.Position" text, so equal addresses always hash alike.
            // The dot keeps frame 1 position 23 ("1.23") apart from frame 12 position 3 ("12.3").
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Devuelve una cadena que representa la dirección actual.
        /// </summary>
        /// <returns>Un string que representa la dirección actual.</returns>
        public override string ToString()
        {
            // Both numbers are written in decimal with no padding and no other separator. For
            // example, frame 2 position 5 gives "2.5".
            return $"{Frame}.{Position}";
        }

        /// <summary>
        /// Indica si las dos direcciones especificadas son iguales.
        /// </summary>
        /// <param name="a">Primera dirección que se comparará.</param>
        /// <param name="b">Segunda dirección que se comparará.</param>
        /// <returns>True si los dos objetos Addres son iguales, en caso contrario false.</returns>
        public static bool operator ==(Address a, Address b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                // Two nulls, or the same instance twice, count as equal.
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                // Exactly one null operand gives false. The casts to object keep these tests from
                // calling this operator again without end.
                return false;
            }
            // Return true if the fields match:
            return a.Frame == b.Frame && a.Position == b.Position;
        }

        /// <summary>
        /// Indica si las dos direcciones especificadas son distintas.
        /// </summary>
        /// <param name="a">Primera dirección que se comparará.</param>
        /// <param name="b">Segunda dirección que se comparará.</param>
        /// <returns>True si los dos objetos Addres son distintas, en caso contrario false.</returns>
        public static bool operator !=(Address a, Address b)
        {
            // Defined as the negation of ==, so the two operators can never disagree.
            return !(a == b);
        }
    }

    /// <summary>
    /// Informa de las secuencias. Se utiliza en procesos con involucren varias etapas y da información para hacerse una idea de en qué punto está el proceso.
    /// </summary>
    public class InformationData : EventArgs
    {
        /// <summary>
        /// Información del proceso.
        /// </summary>
        public string Information { get; set; }
        /// <summary>
        /// Información extra del proceso.
        /// </summary>
        public string ExtraInformation { get; set; }

        /// <summary>
        /// Constructor que inicializa el objeto con los valores pasados como parámetro.
        /// </summary>
        /// <param name="information">Información del proceso.</param>
        /// <param name="extraInformation">Información extra.</param>
        public InformationData(string information, string extraInformation)
        {
            // Both values are stored as given, null included. The setters are public, so a
            // receiver can overwrite them.
            Information = information;
            ExtraInformation = extraInformation;
        }
    }

    /// <summary>
    /// Informa de errores de la MCU (principalmente durante el proceso de actualización).
    /// </summary>
    public class McuErrorData : EventArgs
    {
        /// <summary>
        /// Comando de la MCU que indica el comando del error.
        /// </summary>
        public byte Command { get; }
        /// <summary>
        /// Subcomando de la MCU que indica el subcomando del error.
        /// </summary>
        public byte Subcommand { get; }
        /// <summary>
        /// Código de error de la MCU.
        /// </summary>
        public byte Error { get; }

        /// <summary>
        /// Inicializa el objeto con los valores pasados como parámetro.
        /// </summary>
        /// <param name="command">Comando de la MCU que origina el error.</param>
        /// <param name="subcommand">Subcomando de la MCU que origina el error.</param>
        /// <param name="error">Código de error de la MCU.</param>
        public McuErrorData(byte command, byte subcommand, byte error)
        {
            // The three bytes are stored as received, with no check or decoding here.
            Command = command;
            Subcommand = subcommand;
            Error = error;
        }
    }
    
    /// <summary>
    /// Tiempos máximos de espera de respuesta de las diferentes operaciones con los módulos del control 8000.
    /// </summary>
    public class TimeoutConfiguration
    {
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos para poder mantener la sincronización. Se utiliza cuando le toca el turno a los diferentes módulos de enviar un mensaje.
        /// </summary>
        public int SyncTime { get; set; }
        /// <summary>
        /// Tiempo máximo de espera de respuesta de los módulos cuando se sincronizan con la Ecu. Inicialmente se utiliza para averiguar en qué momento se han sincronizado los módulos con la Ecu.
        /// </summary>
        public int SyncTimeout { get; set; }
        /// <summary>
        /// Tiempo máximo de espera de respuesta de los módulos cuando se están conectando.
        /// </summary>
        public int ConnectionTimeout { get; set; }
        /// <summary>
        /// Tiempo máximo de espera de respuesta de los módulos cuando se está haciendo la presentación.
        /// Tiempo máximo de espera de respuesta de los módulos cuando se está leyendo su información genérica y la información de sus parámetros generales.
        /// Tiempo máximo de espera de respuesta de los módulos cuando se están añadiendo al fichero de sombras adicionales.
        /// </summary>
        public int PresentationTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se actualiza el estado de los módulos.
        /// </summary>
        public int RefreshTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se lee la información de parámetros adicionales.
        /// </summary>
        public int ReadParametersTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se lee la información de parámetros generales.
        /// </summary>
        public int ReadGlobalParametersTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se programan los parámetros adicionales.
        /// </summary>
        public int ProgramParametersTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se programan los parámetros generales.
        /// </summary>
        public int ProgramGlobalParametersTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se memorizan los parámetros generales en el fichero de sistema.
        /// </summary>
        public int MemorizeParametersTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se memorizan los parámetros adicionales en el fichero de sistema.
        /// </summary>
        public int MemorizeGlobalParametersTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se restauran los parámetros generales del fichero de sistema.
        /// </summary>
        public int RecoveryParametersTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se restauran los parámetros adicionales del fichero de sistema.
        /// </summary>
        public int RecoveryGlobalParametersTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se actualiza su firmware.
        /// </summary>
        public int UpdateTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se leen los logs.
        /// </summary>
        public int ReadLogsTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se borran los logs.
        /// </summary>
        public int CleanLogsTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se leen las alarmas.
        /// </summary>
        public int ReadAlarmsTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se borran las alarmas.
        /// </summary>
        public int CleanAlarmsTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se construye la tabla de presentación de los módulos para hacerse una idea de la arquitectura del rack.
        /// </summary>
        public int BuildNitTableTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se chequea que estándar analógico se está utilizando en el rack.
        /// </summary>
        public int CheckAnalogueStandardTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se resetean los módulos. Vigilar que el reset no demore demasiado y así no perder información sobre el control de los módulos.
        /// </summary>
        public int ResetTimeout { get; set; }
        /// <summary>
        /// Tiempo de espera máximo de respuesta de los módulos cuando se conectan con la nube.
        /// </summary>
        public int ConnectToCloudTimeout { get; set; }

        /// <summary>
        /// Constructor por defecto que se inicializa con unos valores predeterminados.
        /// </summary>
        public TimeoutConfiguration()
        {
            // Defaults only; every property has a public setter and nothing here validates it, so
            // zero or negative values are accepted. All the values share one unit. SyncTimeout
            // (2000) is half of SyncTime (4000), and ResetTimeout (60000) is the largest, fifteen
            // times SyncTime.
            SyncTime = 4000;
            SyncTimeout = 2000;
            ConnectionTimeout = 20000;
            PresentationTimeout = 10000;
            RefreshTimeout = 10000;
            ReadParametersTimeout = 10000;
            ReadGlobalParametersTimeout = 10000;
            ProgramParametersTimeout = 20000;
            ProgramGlobalParametersTimeout = 10000;
            MemorizeParametersTimeout = 10000;
            MemorizeGlobalParametersTimeout = 10000;
            RecoveryParametersTimeout = 10000;
            RecoveryGlobalParametersTimeout = 10000;
            UpdateTimeout = 20000;
            ReadLogsTimeout = 10000;
            CleanLogsTimeout = 30000;
            ReadAlarmsTimeout = 10000;
            CleanAlarmsTimeout = 30000;
            BuildNitTableTimeout = 10000;
            CheckAnalogueStandardTimeout = 10000;
            ResetTimeout = 60000;
            ConnectToCloudTimeout = 6000;
        }
    }
}
