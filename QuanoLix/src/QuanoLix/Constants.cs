/*
 * Holds the shared codes the program compares against: module type ids, command codes named after
 * the serial link (the _SERIE group), one error enum per operation, two bit-flag sets of sections,
 * the step numbers of each operation's state sequence, and the display names of module models.
 * None of it has behaviour; every member is a constant or a nested enum, read as Constants.X.
 * Numbers are reused freely between groups: every error enum starts at 0 and most state groups at
 * 1. A raw value therefore means something only together with the command or operation it came
 * from, and changing one value changes every comparison made against it.
 */
namespace QuanoLix
{
    /// <summary>
    /// Being abstract and holding only const fields and nested types, the class is never
    /// instantiated; consts are reached through the type name, and C# inlines them at each use.
    /// </summary>
    public abstract class Constants
    {
        // Tipos de módulo
        public const int TIPO_MCU_GALVARO = 1;
        public const int TIPO_PC = 2;
        public const int TIPO_CLOUD = 127;

        // Comandos rápidos SERIE
        public const int CODIGO_OK_SERIE = 98;                              // 0x62
        /// <summary>
        /// Each _SERIE code, CODIGO_OK_SERIE included, is distinct and lies within 82..128, and the
        /// trailing comment repeats it in hex; keep the two in step when editing, and give a new
        /// command a number not already in the list, since a duplicate would make two commands
        /// indistinguishable.
        /// </summary>
        public const int CONEXION_SERIE = 101;                              // 0x65
        public const int PRESENTACION_SERIE = 112;                          // 0x70
        public const int UPDATE_SERIE = 102;                                // 0x66
        public const int LECTURA_PARAMETROS_SERIE = 82;                     // 0x52
        public const int PROGRAMACION_PARAMETROS_SERIE = 117;               // 0x75
        public const int MEMORIZACION_CONFIGURACION_SERIE = 115;            // 0x73
        public const int RESTAURACION_CONFIGURACION_SERIE = 118;            // 0x76
        public const int LECTURA_PARAMETROS_GLOBALES_SERIE = 114;           // 0x72
        public const int CONFIG_PARAMETROS_GLOBALES_SERIE = 99;             // 0x63
        public const int REFRESCAR_VISION_CABECERA_SERIE = 113;             // 0x71
        public const int RESET_MODULO_SERIE = 96;                           // 0x60
        public const int READ_LOG_INFO_SERIE = 97;                          // 0x61
        public const int ERASE_LOG_INFO_SERIE = 100;                        // 0x64
        public const int READ_ALARM_INFO_SERIE = 103;                       // 0x67
        public const int ERASE_ALARM_INFO_SERIE = 104;                      // 0x68
        public const int GENERAR_TABLA_NIT_SERIE = 105;                     // 0x69
        public const int MEMORIZACION_PARAM_GLOBALES_SERIE = 120;           // 0x78
        public const int RESTAURACION_PARAM_GLOBALES_SERIE = 121;           // 0x79
        public const int CHEQUEAR_STANDARD_ANALOGICO_SERIE = 128;           // 0x80
        /// <summary>
        /// 255 (0xFF) is the largest value a byte can hold and sits outside the 82..128 range of
        /// the serial codes above.
        /// </summary>
        public const int START_CLOUD_CONNECTION_CLOUD = 255;                // 0xFF

        /// <summary>
        /// [Flags] lets members combine with | and makes ToString list the set members. Each member
        /// from Cfg to Lan is one bit: RfOutput = 0x800 is bit 11, matching
        /// Section.Number.S11_RfOutput = 11. Bits 4 to 7, 13, 20, 22 and 28 have no name. Test
        /// membership with (mask &amp; Sections.RfOutput) != 0 or HasFlag.
        /// </summary>
        [System.Flags]
        public enum Sections
        {
            Cfg = 0x00000001,
            ComStat = 0x00000002,
            ModStatus = 0x00000004,
            ModSettings = 0x00000008,
            Extended = 0x00000100,
            UiStatus = 0x00000200,
            Standard = 0x00000400,
            RfOutput = 0x00000800,
            VideoAudio = 0x00001000,
            PidFiltering = 0x00004000,
            DvbcOutput = 0x00008000,
            DvbtOutput = 0x00010000,
            RfInput = 0x00020000,
            DvbtInput = 0x00040000,
            SatInput = 0x00080000,
            OutputServices = 0x00200000,
            PsiEdit = 0x00800000,
            Amplifier = 0x01000000,
            Cam = 0x02000000,
            Fransat = 0x04000000,
            Lnb = 0x08000000,
            Lan = 0x20000000,
            ComPar,
            ComOut4,
            ComOut9
        };

        /// <summary>
        /// Every error enum below follows one scheme: 0x00 is the unknown error and 0x01 a wrong
        /// parameter. Because C# defaults an enum to 0, an error field that is never set reads as
        /// the unknown error.
        /// </summary>
        public enum ERROR_READ_LOG
        {
            ERROR_READ_LOG_UNKNOWN_ERROR = 0x00,
            ERROR_READ_LOG_PARAM_INCORRECT = 0x01,
            ERROR_READ_LOG_MEMORIA_INSUFICIENTE = 0x02,
            ERROR_READ_LOG_TIMEOUT = 0x03,

        }

        /// <summary>
        /// Same three-value layout as ERROR_ERASE_ALARM, ERROR_MEM_GLOB and ERROR_REST_GLOB. Here
        /// 0x02 is the timeout, while in ERROR_READ_LOG 0x02 is insufficient memory, so a code must
        /// be cast to the enum of the operation that produced it.
        /// </summary>
        public enum ERROR_ERASE_LOG
        {
            ERROR_ERASE_LOG_UNKNOWN_ERROR = 0x00,
            ERROR_ERASE_LOG_PARAM_INCORRECT = 0x01,
            ERROR_ERASE_LOG_TIMEOUT = 0x02
        }

        /// <summary>
        /// ERROR_PROGRAM and ERROR_UPDATE have similar member names but different numbers:
        /// insufficient memory is 0x09 here and 0x03 in ERROR_UPDATE. Casting an int to an enum
        /// never fails in C#, so a value cast to the wrong one of the two silently yields the wrong
        /// member.
        /// </summary>
        public enum ERROR_PROGRAM
        {
            ERROR_PROGRAM_UNKNOWN_ERROR = 0x00,
            ERROR_PROGRAM_PARAM_INCORRECT = 0x01,
            ERROR_PROGRAM_MODULE_NOT_PRESENT = 0x02,
            ERROR_PROGRAM_START_RX_FROM_PC_TIMEOUT = 0x03,
            ERROR_PROGRAM_DATA_RX_FROM_PC_TIMEOUT = 0x04,
            ERROR_PROGRAM_CAN_UNKNOWN = 0x05,
            ERROR_PROGRAM_CAN_SESSION_START = 0x06,
            ERROR_PROGRAM_CAN_DATA_TX = 0x07,
            ERROR_PROGRAM_CAN_DATA_RX = 0x08,
            ERROR_PROGRAM_MEMORIA_INSUFICIENTE = 0x09,
            ERROR_PROGRAM_CAN_SESSION_END = 0x0A,
            ERROR_PROGRAM_START_TX_TO_PC_TIMEOUT = 0x0B,
            ERROR_PROGRAM_DATA_TX_TO_PC_TIMEOUT = 0x0C
        }

        /// <summary>
        /// ERROR_REST and ERROR_MEM list the same eight cases in the same order, numbered
        /// 0x00..0x07, so a value means the matching case in both. They are still separate types,
        /// and moving a value from one to the other needs a cast.
        /// </summary>
        public enum ERROR_REST
        {
            ERROR_REST_UNKNOWN_ERROR = 0x00,
            ERROR_REST_PARAM_INCORRECT = 0x01,
            ERROR_REST_MODULE_NOT_PRESENT = 0x02,
            ERROR_REST_CAN_UNKNOWN = 0x03,
            ERROR_REST_CAN_SESSION_START = 0x04,
            ERROR_REST_CAN_SESSION_END_TIMEOUT = 0x05,
            ERROR_REST_CAN_SESSION_END_ERROR = 0x06,
            ERROR_REST_TIMEOUT = 0x07,
        }

        public enum ERROR_MEM
        {
            ERROR_MEM_UNKNOWN_ERROR = 0x00,
            ERROR_MEM_PARAM_INCORRECT = 0x01,
            ERROR_MEM_MODULE_NOT_PRESENT = 0x02,
            ERROR_MEM_CAN_UNKNOWN = 0x03,
            ERROR_MEM_CAN_SESSION_START = 0x04,
            ERROR_MEM_CAN_SESSION_END_TIMEOUT = 0x05,
            ERROR_MEM_CAN_SESSION_END_ERROR = 0x06,
            ERROR_MEM_TIMEOUT = 0x07
        }

        /// <summary>
        /// A number outside 0x00..0x09 still casts to ERROR_LECTURA without error; Enum.IsDefined
        /// tells whether it names a member, and ToString on such a value gives the number instead
        /// of a name.
        /// </summary>
        public enum ERROR_LECTURA
        {
            ERROR_LECTURA_UNKNOWN_ERROR = 0x00,
            ERROR_LECTURA_PARAM_INCORRECT = 0x01,
            ERROR_LECTURA_MODULE_NOT_PRESENT = 0x02,
            ERROR_LECTURA_CAN_UNKNOWN = 0x03,
            ERROR_LECTURA_CAN_SESSION_START = 0x04,
            ERROR_LECTURA_CAN_DATA_RX = 0x05,
            ERROR_LECTURA_MEMORIA_INSUFICIENTE = 0x06,
            ERROR_LECTURA_CAN_SESSION_END = 0x07,
            ERROR_LECTURA_START_TX_TO_PC_TIMEOUT = 0x08,
            ERROR_LECTURA_DATA_TX_TO_PC_TIMEOUT = 0x09
        }

        /// <summary>
        /// The fifteen values run 0x00..0x0E without gaps, so a new error code appended at the end
        /// would be 0x0F.
        /// </summary>
        public enum ERROR_UPDATE
        {
            ERROR_UPDATE_UNKNOWN_ERROR = 0x00,
            ERROR_UPDATE_PARAM_INCORRECT = 0x01,
            ERROR_UPDATE_MODULE_NOT_PRESENT = 0x02,
            ERROR_UPDATE_MEMORIA_INSUFICIENTE = 0x03,
            ERROR_UPDATE_START_RX_FROM_PC_TIMEOUT = 0x04,
            ERROR_UPDATE_DATA_RX_FROM_PC_TIMEOUT = 0x05,
            ERROR_UPDATE_CAN_UNKNOWN = 0x06,
            ERROR_UPDATE_CAN_SESSION_START = 0x07,
            ERROR_UPDATE_CAN_DATA_TX = 0x08,
            ERROR_UPDATE_CAN_SESSION_END = 0x09,
            ERROR_UPDATE_CAN_REBOOT_ERROR = 0x0A,
            ERROR_UPDATE_WRONG_FILE = 0x0B,
            ERROR_UPDATE_FILE_CORRUPT = 0x0C,
            ERROR_UPDATE_WRITE_ERROR = 0x0D,
            ERROR_UPDATE_TIMEOUT = 0x0E
        }

        public enum ERROR_ERASE_ALARM
        {
            ERROR_ERASE_ALARM_UNKNOWN_ERROR = 0x00,
            ERROR_ERASE_ALARM_PARAM_INCORRECT = 0x01,
            ERROR_ERASE_ALARM_TIMEOUT = 0x02
        }

        /// <summary>
        /// Same 0..3 layout as ERROR_READ_LOG, ERROR_LECT_PARAM_GLOB, ERROR_PROG_PARAM_GLOB and
        /// ERROR_PRESENT: unknown error, wrong parameter, insufficient memory, timeout.
        /// </summary>
        public enum ERROR_READ_ALARM
        {
            ERROR_READ_ALARM_UNKNOWN_ERROR = 0x00,
            ERROR_READ_ALARM_PARAM_INCORRECT = 0x01,
            ERROR_READ_ALARM_MEMORIA_INSUFICIENTE = 0x02,
            ERROR_READ_ALARM_TIMEOUT = 0x03
        }


        /// <summary>
        /// Plain ordinal values 1 and 2, not the HeadendSections bits TABLAS_NIT_DVB_T (0x08) and
        /// TABLAS_NIT_DVB_C (0x10); converting between the two enums needs an explicit mapping, not
        /// a cast.
        /// </summary>
        public enum TablasNIT
        {
            DVB_T = 1,
            DVB_C = 2
        }

        public enum ERROR_LECT_PARAM_GLOB
        {
            ERROR_LECT_PARAM_GLOB_UNKNOWN_ERROR = 0x00,
            ERROR_LECT_PARAM_GLOB_PARAM_INCORRECT = 0x01,
            ERROR_LECT_PARAM_GLOB_MEMORIA_INSUFICIENTE = 0x02,
            ERROR_LECT_PARAM_GLOB_TIMEOUT = 0x03,
        }

        public enum ERROR_MEM_GLOB
        {
            ERROR_MEM_GLOB_UNKNOWN_ERROR = 0x00,
            ERROR_MEM_GLOB_PARAM_INCORRECT = 0x01,
            ERROR_MEM_GLOB_TIMEOUT = 0x02,
        }

        public enum ERROR_PROG_PARAM_GLOB
        {
            ERROR_PROG_PARAM_GLOB_UNKNOWN_ERROR = 0x00,
            ERROR_PROG_PARAM_GLOB_PARAM_INCORRECT = 0x01,
            ERROR_PROG_PARAM_GLOB_MEMORIA_INSUFICIENTE = 0x02,
            ERROR_PROG_PARAM_GLOB_TIMEOUT = 0x03,
        }

        public enum ERROR_REST_GLOB
        {
            ERROR_REST_GLOB_UNKNOWN_ERROR = 0x00,
            ERROR_REST_GLOB_PARAM_INCORRECT = 0x01,
            ERROR_REST_GLOB_TIMEOUT = 0x02,
        }

        public enum ERROR_PRESENT
        {
            ERROR_PRESENT_UNKNOWN_ERROR = 0x00,
            ERROR_PRESENT_PARAM_INCORRECT = 0x01,
            ERROR_PRESENT_MEMORIA_INSUFICIENTE = 0x02,
            ERROR_PRESENT_TIMEOUT = 0x03,
        }

        /// <summary>
        /// DESCONOCIDO is 0, so the default value of this enum is the unknown reason; the named
        /// reasons run without gaps from 0x00 to 0x04.
        /// </summary>
        public enum RAZON_NO_SE_PUEDE_CONECTAR
        {
            DESCONOCIDO = 0x00,
            USUARIO_DESCONOCIDO = 0x01,
            CHEQUEO_EN_CURSO = 0x02,
            SIRVIENDO_A_OTRO_USUARIO = 0x03,
            INALCANZABLE = 0x04,
        }

        /// <summary>
        /// Each member is one bit, from bit 1 (0x02) to bit 6 (0x40), and bit 0 has no name. For
        /// example DATOS | ALARMAS = 0x42 and HasFlag(ALARMAS) is true for it; an empty set is 0
        /// and prints as "0", since no member has that value.
        /// </summary>
        [System.Flags]
        public enum HeadendSections
        {
            DATOS = 0x00000002,
            STANDARD_ANALOGICO = 0x00000004,
            TABLAS_NIT_DVB_T = 0x00000008,
            TABLAS_NIT_DVB_C = 0x00000010,
            EQOL = 0x00000020,
            ALARMAS = 0x00000040,
        }

        // ====================================
        // ===      CODIGOS DE RESULTADO    ===
        // ====================================
        public const int RESULT_OK = 1;
        /// <summary>
        /// Result codes start at 1, so 0 matches neither RESULT_OK nor RESULT_ERROR.
        /// </summary>
        public const int RESULT_ERROR = 2;
        // ================================
        // ===      ESTADOS CONEXION    ===
        // ================================
        public const int INICIAR_CONEXION = 1;
        /// <summary>
        /// The connection states run 1, 2, then 4 to 8; no connection state uses 3.
        /// </summary>
        public const int CONEXION_ACTIVADA = 2;
        public const int INICIAR_DESCONEXION = 4;
        public const int CONEXION_DESACTIVADA = 5;
        public const int CHEQUEO_CONEXION = 6;
        public const int RESP_CHEQUEO_CONEXION = 7;
        public const int SEGUIMIENTO_CONEXION = 8;
        /// <summary>
        /// The scan and read steps restart at 1 inside the same block: SCAN_FRAME equals
        /// INICIAR_CONEXION and PING_ECUS equals CONEXION_ACTIVADA. One switch on an int cannot
        /// take labels from both lists, because C# rejects duplicate case values.
        /// </summary>
        public const int SCAN_FRAME = 1;
        public const int PING_ECUS = 2;
        public const int SCAN_ECUS = 3;
        public const int READ_ECU = 4;
        public const int PING_MODULOS = 5;
        public const int SCAN_MODULOS = 6;
        public const int READ_MODULO = 7;

        /// <summary>
        /// Responses are a separate 1..3 list, so RESP_CONEXION_ACTIVADA (3) differs from
        /// CONEXION_ACTIVADA (2).
        /// </summary>
        public const int RESP_CONEXION_DESACTIVADA = 1;
        public const int RESP_CONECTANDO = 2;
        public const int RESP_CONEXION_ACTIVADA = 3;
        // ===============================
        // ===      ESTADOS PRESENT    ===
        // ===============================
        public const int INICIAR_PRESENTACION = 1;
        /// <summary>
        /// Most state groups follow this shape: 1 starts, 2 confirms the start, then come the work
        /// steps, and the highest number ends. The same numbers recur in every group, e.g. 3 is
        /// PRESENTACION_ENVIO_DATOS here and UPDATE_ENVIO_DATOS below.
        /// </summary>
        public const int OK_INICIAR_PRESENTACION = 2;
        public const int PRESENTACION_ENVIO_DATOS = 3;
        public const int FIN_PRESENTACION = 4;

        /// <summary>
        /// Each name ends in " 8000", and two of them mix upper and lower case, so an ordinal
        /// comparison must match the exact casing. As const strings they can serve as switch case
        /// labels.
        /// </summary>
        public const string Acm8000ModuleName = "ACM 8000";
        public const string Cif8000ModuleName = "CIF 8000";
        public const string CifTwin8000ModuleName = "CIF-TWIN 8000";
        public const string Dmt8000ModuleName = "DMT 8000";
        public const string Ecu8000ModuleName = "ECU 8000";
        public const string Fransat8000ModuleName = "FRANSAT 8000";
        public const string FransatD8000ModuleName = "FRANSAT-D 8000";
        public const string IsoTwin8000ModuleName = "ISO-TWIN 8000";
        public const string Lpu8000ModuleName = "LPU 8000";
        public const string LpuEth8000ModuleName = "LPU-ETH 8000";
        public const string Mcu8000ModuleName = "MCU 8000";
        public const string McuEth8000ModuleName = "MCU-ETH 8000";
        public const string SacEqOl8000ModuleName = "SAC-EqOL 8000";
        public const string Sct8000ModuleName = "SCT 8000";
        public const string SctCi8000ModuleName = "SCT-CI 8000";
        public const string SctNit8000ModuleName = "SCT-NIT 8000";
        public const string SctTwin8000ModuleName = "SCT-TWIN 8000";
        public const string SctTwinCi8000ModuleName = "SCT-TWIN-CI 8000";
        public const string Sdm8000ModuleName = "SDM 8000";
        public const string SdmCi8000ModuleName = "SDM-CI 8000";
        public const string SdmMg8000ModuleName = "SDM-MG 8000";
        public const string ShaEqOl8000ModuleName = "SHA-EqOL 8000";
        public const string Sm8000ModuleName = "SM 8000";
        public const string SmSg8000ModuleName = "SM-SG 8000";
        public const string SmSgSt8000ModuleName = "SM-SG-ST 8000";
        public const string SmSgW8000ModuleName = "SM-SG-W 8000";
        public const string SmSt8000ModuleName = "SM-ST 8000";
        public const string SmTwin8000ModuleName = "SM-TWIN 8000";
        public const string SmTwinSt8000ModuleName = "SM-TWIN-ST 8000";
        public const string SmTwinW8000ModuleName = "SM-TWIN-W 8000";
        public const string Stt8000ModuleName = "STT 8000";
        public const string SttCi8000ModuleName = "STT-CI 8000";
        public const string SttTwin8000ModuleName = "STT-TWIN 8000";
        public const string SttTwinCi8000ModuleName = "STT-TWIN-CI 8000";
        public const string SttTwinMs8000ModuleName = "STT-TWIN-MS 8000";
        public const string Tct8000ModuleName = "TCT 8000";
        public const string TctCi8000ModuleName = "TCT-CI 8000";
        public const string Tdm8000ModuleName = "TDM 8000";
        public const string TdmCi8000ModuleName = "TDM-CI 8000";
        public const string Ttt8000ModuleName = "TTT 8000";
        public const string TttCi8000ModuleName = "TTT-CI 8000";
        public const string TttTwin8000ModuleName = "TTT-TWIN 8000";
        public const string TttTwinCi8000ModuleName = "TTT-TWIN-CI 8000";

        // ===============================
        // ===      ESTADOS UPDATE     ===
        // ===============================
        public const int INICIAR_UPDATE = 1;
        /// <summary>
        /// CANCEL_UPDATE and CANCEL_UPDATE_OK take 10 and 11, past FIN_UPDATE = 9, so a range test
        /// such as state &lt;= FIN_UPDATE does not include them.
        /// </summary>
        public const int OK_INICIAR_UPDATE = 2;
        public const int UPDATE_ENVIO_DATOS = 3;
        public const int UPDATE_FIN_ENVIO_DATOS = 4;
        public const int INICIO_UPDATE_MODULO = 5;
        public const int UPDATE_SEGUIMIENTO_ENVIO_DATOS = 6;
        public const int UPDATE_SEGUIMIENTO_ESPERA_REINICIO = 7;
        public const int FIN_UPDATE_MODULO = 8;
        public const int FIN_UPDATE = 9;
        public const int CANCEL_UPDATE = 10;
        public const int CANCEL_UPDATE_OK = 11;

        // ===============================
        // ===        ESTADOS PC       ===
        // ===============================

        public const int UCF_FRAME = 224;
        public const int UCF_ADDRESS = 0;

        // ===============================
        // ===  ESTADOS LECTURA PARAM  ===
        // ===============================
        public const int INICIAR_LECTURA_PARAMETROS = 1;
        /// <summary>
        /// This group breaks the usual order: LECTURA_DATOS_EQUIPO takes 2, and the start
        /// confirmation comes at 3. Code that treats 2 as the confirmation in the other groups is
        /// wrong for this one.
        /// </summary>
        public const int LECTURA_DATOS_EQUIPO = 2;
        public const int OK_INICIAR_LECTURA_PARAMETROS = 3;
        public const int LECTURA_PARAMETROS_ENVIO_DATOS = 4;
        public const int FIN_LECTURA_PARAMETROS = 5;

        // ===============================
        // ===  ESTADOS PROG PARAMETROS  ===
        // ===============================
        public const int INICIAR_PROGRAMACION_PARAMETROS = 1;
        /// <summary>
        /// Steps 9 to 12 repeat the start, confirm, send and end pattern of 1 to 4 for the
        /// equipment reply. They use the same numbering, so they do not clash with steps 1 to 8.
        /// </summary>
        public const int OK_INICIAR_PROGRAMACION_PARAMETROS = 2;
        public const int PROGRAMACION_PARAMETROS_ENVIO_DATOS = 3;
        public const int FIN_PROGRAMACION_PARAMETROS = 4;
        public const int SEGUIMIENTO_PROG_MODULO = 5;
        public const int SEGUIMIENTO_ENVIO_DATOS = 6;
        public const int SEGUIMIENTO_RECEPCION_RESPUESTA = 7;
        public const int FIN_SEGUIMIENTO_PROG_MODULO = 8;
        public const int INICIAR_RESPUESTA_EQUIPO = 9;
        public const int OK_INICIAR_RESPUESTA_EQUIPO = 10;
        public const int RESPUESTA_EQUIPO_ENVIO_DATOS = 11;
        public const int FIN_RESPUESTA_EQUIPO = 12;

        // ===============================
        // ===  ESTADOS MEMORIZACION  ===
        // ===============================
        public const int INICIAR_MEMORIZACION = 1;
        /// <summary>
        /// Memorisation and restoration below share this six-step layout, so MEM_ and REST_ states
        /// with the same number mirror each other, e.g. 4 is MEM_SEGUIMIENTO_ENVIO_MENSAJE and
        /// REST_SEGUIMIENTO_ENVIO_MENSAJE.
        /// </summary>
        public const int OK_INICIAR_MEMORIZACION = 2;
        public const int MEMORIZACION = 3;
        public const int MEM_SEGUIMIENTO_ENVIO_MENSAJE = 4;
        public const int MEM_SEGUIMIENTO_RECEPCION_RESPUESTA = 5;
        public const int FIN_MEMORIZACION = 6;

        // ===============================
        // ===  ESTADOS RESTAURACION  ===
        // ===============================
        public const int INICIAR_RESTAURACION = 1;
        public const int OK_INICIAR_RESTAURACION = 2;
        public const int RESTAURACION = 3;
        public const int REST_SEGUIMIENTO_ENVIO_MENSAJE = 4;
        public const int REST_SEGUIMIENTO_RECEPCION_RESPUESTA = 5;
        public const int FIN_RESTAURACION = 6;

        // ================================
        // ===  ESTADOS LECT PARAM GLOB  ===
        // ===============================
        public const int INICIAR_LECTURA_PARAMETROS_GLOBALES = 1;
        public const int OK_INICIAR_LECTURA_PARAMETROS_GLOBALES = 2;
        public const int LECTURA_PARAMETROS_ENVIO_DATOS_GLOBALES = 3;
        public const int FIN_LECTURA_PARAMETROS_GLOBALES = 4;

        // ===============================
        // ===  ESTADOS PROG PARAM GLOB  ===
        // ===============================
        public const int INICIAR_PROGRAMACION_PARAMETROS_GLOBALES = 1;
        public const int OK_INICIAR_PROGRAMACION_PARAMETROS_GLOBALES = 2;
        public const int PROGRAMACION_PARAMETROS_GLOBALES_ENVIO_DATOS = 3;
        public const int FIN_PROGRAMACION_PARAMETROS_GLOBALES = 4;

        // ===============================
        // ===  ESTADOS REFRESCO VISION CABECERA ===
        // ===============================
        public const int INICIAR_REFRESCO = 1;
        public const int OK_INICIO_REFRESCO = 2;
        public const int FIN_REFRESCO = 3;

        // ===============================
        // ===      ESTADOS LOGS       ===
        // ===============================
        public const int INICIAR_LECTURA_LOGS = 1;
        public const int OK_INICIAR_LECTURA_LOGS = 2;
        public const int LECTURA_LOGS_ENVIO_DATOS = 3;
        public const int FIN_LECTURA_LOGS = 4;
        /// <summary>
        /// The erasing states start at 1 again inside the same block, so INICIAR_BORRADO_LOGS
        /// equals INICIAR_LECTURA_LOGS, and FIN_BORRADO_LOGS (3) equals LECTURA_LOGS_ENVIO_DATOS.
        /// Which of the two operations is running must be known apart from the number.
        /// </summary>
        public const int INICIAR_BORRADO_LOGS = 1;
        public const int OK_INICIO_BORRADO_LOGS = 2;
        public const int FIN_BORRADO_LOGS = 3;

        // ===============================
        // ===      ALARMAS       ===
        // ===============================
        public const int INICIAR_LECTURA_ALARMAS = 1;
        public const int OK_INICIAR_LECTURA_ALARMAS = 2;
        public const int LECTURA_ALARMAS_ENVIO_DATOS = 3;
        public const int FIN_LECTURA_ALARMAS = 4;
        /// <summary>
        /// Same overlap as for logs: FIN_BORRADO_ALARMAS and LECTURA_ALARMAS_ENVIO_DATOS are both
        /// 3.
        /// </summary>
        public const int INICIAR_BORRADO_ALARMAS = 1;
        public const int OK_INICIO_BORRADO_ALARMAS = 2;
        public const int FIN_BORRADO_ALARMAS = 3;

        // ===============================
        // ===      TABLAS NIT       ===
        // ===============================
        public const int INICIAR_GENERACION = 1;
        /// <summary>
        /// After the start steps (1, 2) come three begin/end pairs: reading NIT data from a module
        /// (3, 4), building the global table (5, 6) and sending NIT data to a module (7, 8).
        /// FIN_PROCESO_TABLA_NIT (9) closes the whole run.
        /// </summary>
        public const int OK_INICIO_GENERACION = 2;
        public const int INICIO_LECTURA_DATOS_NIT_MODULO = 3;
        public const int FIN_LECTURA_DATOS_NIT_MODULO = 4;
        public const int INICIO_GEN_TABLA_GLOBAL_NIT = 5;
        public const int FIN_GEN_TABLA_GLOBAL_NIT = 6;
        public const int INICIO_ENVIO_DATOS_NIT_MODULO = 7;
        public const int FIN_ENVIO_DATOS_NIT_MODULO = 8;
        public const int FIN_PROCESO_TABLA_NIT = 9;

        // ===============================
        // === ESTADOS MEM PARAM GLOB  ===
        // ===============================
        public const int INICIAR_MEM_PARAM_GLOBAL = 1;
        public const int OK_INICIO_MEM_PARAM_GLOBAL = 2;
        public const int FIN_MEM_GLOBAL = 3;

        // ===============================
        // ==== ESTADOS REST PARAM GLO ===
        // ===============================
        public const int INICIAR_REST_PARAM_GLOBAL = 1;
        public const int OK_INICIO_REST_PARAM_GLOBAL = 2;
        public const int FIN_REST_PARAM_GLOBAL = 3;

        // ===============================
        // === ESTADOS CHEQUEO ESTANDAR ===
        // ===============================
        public const int INICIAR_CHEQUEO_STANDARD = 1;
        public const int OK_INICIO_CHEQUEO_STANDARD = 2;
        public const int INICIO_MODIF_STANDARD_MODULO = 3;
        public const int FIN_MODIF_STANDARD_MODULO = 4;
        public const int FIN_CHEQUEO_STANDARD = 5;

        // ===============================
        // ===  ESTADOS RESET  ===
        // ===============================
        public const int INICIAR_RESET = 1;
        public const int OK_INICIO_RESET = 2;
        public const int SEGUIMIENTO_RESET_MODULO_BUSY = 3;
        public const int SEGUIMIENTO_RESET_REINICIANDO_MODULO = 4;
        public const int FIN_RESET = 5;

        // ===============================
        // ===  ESTADOS CLOUD ===
        // ===============================
        public const int ENVIO_USERNAME = 1;
        /// <summary>
        /// The cloud steps have no start confirmation. Each send step is followed by its acceptance
        /// (1 then 2 for the username, 3 then 4 for the IMEI), and 5 is NO_SE_PUEDE_CONECTAR.
        /// </summary>
        public const int USERNAME_OK = 2;
        public const int ENVIO_IMEI = 3;
        public const int IMEI_OK = 4;
        public const int NO_SE_PUEDE_CONECTAR = 5;

        // ===============================
        // ===  ESTADOS GALVARO SERIE  ===
        // ===============================
        public const int GALVARO_SERIE_STATUS_ENVIO = 1;
        public const int GALVARO_SERIE_STATUS_ENVIO_ACK = 2;

        // ===============================
        // === ESTADOS GALVARO SERIE OK  ===
        // ===============================
        public const int GALVARO_SERIE_STATUS_OK = 1;
        /// <summary>
        /// NO_OK is 0, which is also the default of an int, so a status that was never assigned
        /// reads as not OK.
        /// </summary>
        public const int GALVARO_SERIE_STATUS_NO_OK = 0;
    }
}
