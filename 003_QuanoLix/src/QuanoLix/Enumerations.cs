using System;

namespace QuanoLix
{
    /// <summary>
    /// Comandos disponibles en modo serie.
    /// </summary>
    public enum COMANDOS
    {
        /// <summary>
        /// Values are the codes of the command letters, and case matters: 'R' (0x52) and 'r' (0x72)
        /// are different commands.
        /// </summary>
        CODIGO_OK_SERIE = 'b', // 98,
        CONEXION_SERIE = 'e',  // 101,
        PRESENTACION_SERIE = 'p',  // 112,
        UPDATE_SERIE = 'f',
        LECTURA_PARAMETROS_SERIE='R',
        PROGRAMACION_PARAMETROS_SERIE='u',
        MEMORIZACION_CONFIGURACION_SERIE='s',
        RESTAURACION_CONFIGURACION_SERIE='v',
        LECTURA_PARAMETROS_GLOBALES_SERIE='r',
        CONFIG_PARAMETROS_GLOBALES_SERIE='c',
        REFRESCAR_VISION_CABECERA_SERIE='q',

        RESET_MODULO_SERIE='`',
        READ_LOG_INFO_SERIE='a',
        ERASE_LOG_INFO_SERIE='d',
        READ_ALARM_INFO_SERIE='g',
        ERASE_ALARM_INFO_SERIE='h',

        GENERAR_TABLA_NIT_SERIE='i',
        MEMORIZACION_PARAM_GLOBALES_SERIE='x',
        RESTAURACION_PARAM_GLOBALES_SERIE='y',
        /// <summary>
        /// These last two values lie outside the letter codes used above.
        /// </summary>
        CHEQUEAR_STANDARD_ANALOGICO_SERIE=0x80, // 128
        START_CLOUD_CONNECTION_CLOUD = 0xff
    };

    /// <summary>
    /// Posibles estado en los que se deja la conectividad
    /// </summary>
    public enum ESTADOCONEXION
    {
        /// <summary>
        /// Implicit values 0 to 3 follow declaration order, so reordering renumbers them.
        /// </summary>
        ESTADO_CONEXION_ERROR,
        ESTADO_CONEXION_DESACTIVADA,
        ESTADO_CONECTANDO,
        ESTADO_CONEXION_ACTIVADA
    };

    /// <summary>
    /// A struct, so assignment copies every field, and changing a copy leaves the original as it
    /// was.
    /// </summary>
    public struct ModuleCfg
    {
        public byte FrameNumber;
        public byte PositionNumber;
        public String UcfKeys;
        public ModuleTypes ModuleType;
        public String ModuleName;
        public String HwVersion;
        public String Fw1Version;
        public String Fw2Version;
        public String Fw3Version;
        public String Fw4Version;
    };

    /// <summary>
    /// Posibles tipos de módulo.
    /// </summary>
    public enum ModuleTypes
    {
        /// <summary>
        /// Numbered implicitly from 0, so inserting a member shifts every later value, Unknown
        /// included.
        /// </summary>
        Acm8000,
        Cif8000,
        CifTwin8000,
        Dmt8000,
        Ecu8000,
        Fransat8000,
        FransatD8000,
        IsoTwin8000,
        Lpu8000,
        LpuEth8000,
        Mcu8000,
        McuEth8000,
        SacEqOl8000,
        Sct8000,
        SctCi8000,
        SctNit8000,
        SctTwin8000,
        SctTwinCi8000,
        Sdm8000,
        SdmCi8000,
        SdmMg8000,
        ShaEqOl8000,
        Sm8000,
        SmSt8000,
        SmSg8000,
        SmSgSt8000,
        SmSgW8000,
        SmTwin8000,
        SmTwinSt8000,
        SmTwinW8000,
        Sps8000,
        Stt8000,
        SttCi8000,
        SttTwin8000,
        SttTwinCi8000,
        SttTwinMs8000,
        Tct8000,
        TctCi8000,
        TctTwin8000,
        TctTwinCi8000,
        Tdm8000,
        TdmCi8000,
        Ttt8000,
        TttCi8000,
        TttTwin8000,
        TttTwinCi8000,
        Unknown,
        FransatD21Dsb8000,
        FransatD21IqSsb8000,
        TwinS1820R09,
        TwinS19Mod1820R09,
        TwinS19Mod21fQam8000,
        TwinS19Mod21fQpsk8000,
        TwinS1830R09S1930R09,
        TwinS19Mod1830R09S19Mod1930R09,
        TwinS19Mod30fQamS19Mod30fQam,
        TwinS19Mod30R09S19Mod30R09,
        TwinS19Mod30R20,
        TwinS19Mod30R209S20Mhz5
    }

    public enum ParameterTypes
    {
        I,
        O,
        IO
    };
}
