/*
 * Holds the shared codes: serial-mode command values, connection states, module types, parameter
 * kinds and a per-module configuration record. Command values are character codes or hex numbers,
 * and each fits in one byte. The other enums use implicit numbering from zero, which makes
 * declaration order part of each value. ModuleCfg groups a module's position, type and version
 * strings into one value type.
 */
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
        /// <summary>
        /// Each character stores its code, such as 'e' = 101 and 'f' = 102; the nineteen character
        /// values plus 128 and 255 are all distinct, so no two commands share a value.
        /// </summary>
        CONEXION_SERIE = 'e',  // 101,
        PRESENTACION_SERIE = 'p',  // 112,
        UPDATE_SERIE = 'f',
        /// <summary>
        /// 'R' is 82, the only uppercase code here; every other character command lies between 96
        /// and 121.
        /// </summary>
        LECTURA_PARAMETROS_SERIE='R',
        PROGRAMACION_PARAMETROS_SERIE='u',
        MEMORIZACION_CONFIGURACION_SERIE='s',
        RESTAURACION_CONFIGURACION_SERIE='v',
        LECTURA_PARAMETROS_GLOBALES_SERIE='r',
        CONFIG_PARAMETROS_GLOBALES_SERIE='c',
        REFRESCAR_VISION_CABECERA_SERIE='q',

        /// <summary>
        /// The backtick is 0x60 (96), one below 'a' (97), so this code is a punctuation character
        /// rather than a letter.
        /// </summary>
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
        /// <summary>
        /// 0xff is 255, the top of the byte range; the underlying type is int, so casting any
        /// member to byte keeps its value.
        /// </summary>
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
        /// <summary>
        /// Values run ERROR 0, DESACTIVADA 1, CONECTANDO 2, ACTIVADA 3; an unset ESTADOCONEXION
        /// field defaults to 0, which reads as ESTADO_CONEXION_ERROR.
        /// </summary>
        ESTADO_CONEXION_DESACTIVADA,
        ESTADO_CONECTANDO,
        ESTADO_CONEXION_ACTIVADA,
        /// <summary>
        /// The two later states continue the count: CONECTADOSIMULADO is 4 and CONECTADOEQUIPO is
        /// 5.
        /// </summary>
        CONECTADOSIMULADO,
        CONECTADOEQUIPO
    };

    /// <summary>
    /// A struct, so assignment copies every field, and changing a copy leaves the original as it
    /// was.
    /// </summary>
    public struct ModuleCfg
    {
        /// <summary>
        /// FrameNumber and PositionNumber are bytes, so each holds 0 to 255, and a new ModuleCfg
        /// starts both at 0.
        /// </summary>
        public byte FrameNumber;
        public byte PositionNumber;
        /// <summary>
        /// String fields start as null in a default ModuleCfg, not as empty strings, so reading
        /// their Length on a fresh value throws.
        /// </summary>
        public String UcfKeys;
        /// <summary>
        /// A default ModuleCfg gets ModuleType 0, which is Acm8000 rather than Unknown.
        /// </summary>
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
        /// <summary>
        /// Each value is the member's position counted from Acm8000 at 0, so Cif8000 is 1 and
        /// CifTwin8000 is 2.
        /// </summary>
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
        /// <summary>
        /// Unknown is 46 and is not last: 173 members follow it, from FransatD21Dsb8000 at 47 to
        /// _5CHANNEL_IP_FROM_ATV_QAM16 at 219, so Unknown is not the largest value.
        /// </summary>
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
        TwinS19Mod30R209S20Mhz5,
        SctCiMsg8000,
        Mpu8000,
        SctLight8000,
        Agc8000,
        AgcH8000,
        Sdm8alt8070,
        Sdm8Plat8070,
        SmIsa8070,
        SmIsaP8070,
        SmP8070,
        SmIsaPCss8070,
        SmTwinP8070,
        SmTwinWCss8070,
        Tdm8Plat8070,
        Galvaro8074,
        Galvaro8078,
        Galvaro8320,
        Module43Modes2to6QamBandwidth6or7or8MHz,
        Module44Modes2to6QamBandwidth6or7or8MHz,
        Single,
        AmuX,
        AmuX_FC_TS2,
        QuatroTuner,
        TwinModuleWithXde,
        hVXD_S14,
        hVXD_S14_FC_TS2,
        hVXD_S18,
        hVXD_S18_FC_TS2,
        hVXD_S21,
        hVXD_SB14,
        hVXD_SB14_FC_TS2,
        hVXD_SB18,
        hVXD_SB18_FC_TS2,
        hVXD_SB21,
        hVXDI18T,
        hVXDI18T_FC_TS2,
        hVXDI18T_S,
        hVXDI18T_S_FC_TS2,
        TwinModuleWithS25_M,
        TwinModuleWithS25_T,
        TwinModuleWithS25FAndS25G_M,
        TwinModuleWithS25WAndS26W_M,
        DemodulatorDvbT2Drx5xx,
        FeC435QSplus,
        Mcpu8MPLUS,
        CanModule,
        MTP11,
        VariableInput,
        AMPLI_ANALOGICO,
        AMPLI_ELECTRONICO,
        ASI_4CA,
        AX8000drive,
        AX8000inergen,
        AX8000inputOutput,
        AX8000mixDrive,
        AX8000power_ext,
        CI_COFDM,
        CI_QAM,
        COFDM,
        DTT_Demodulator,
        DTT_Modulator,
        DTTv4_Demodulator,
        DTTv4_Modulator,
        DVBS2,
        DVBS2_COFDM,
        DVBS2_QAM,
        DVC1,
        DVC7,
        DVCS11,
        DVCS13,
        DVCS15,
        DVCS3,
        DVCS5,
        DVCS9,
        DViC2,
        DViC4,
        DViC8,
        DViS2,
        DViS4,
        D_IP_22_old,
        D_TRAN_DIGITAL_X_2_old,
        ECC_16C1_990_020_00G,
        ENCODER_COFDM,
        ENCODER_QAM,
        FM_IRD,
        HDMI_COFDM,
        HDMI_QAM,
        HD_ENCODER,
        IF_CH8,
        IPTV_GATEWAY,
        IP_5_Channels,
        IP_COFDM,
        IP_QAM,
        MCU,
        MCU_0xCF,
        MULTICAST_GATEWAY,
        MY_CA,
        Mixer,
        Mixer2,
        ModEqOlWithMod,
        Mod_SAT_OAT_2_PSK,
        Mod_SAT_OAT_8_PSK,
        MulticanalOUT,
        OUTPUT_10,
        OUTPUT_10_9,
        OUTPUT_11,
        OUTPUT_13,
        OUTPUT_9,
        OUTPUT_ANALOG_ENCODER,
        OUTPUT_ATSC_9,
        OUTPUT_A_10S,
        OUTPUT_GENERIC_ATSC,
        OUTPUT_GENERIC_DVBC,
        OUTPUT_GENERIC_DVBT,
        OUTPUT_GENERIC_ISDBT,
        OUTPUT_TETRA_HEIGHT2_11S,
        OUTPUT_TETRA_HEIGHT2_13S,
        OUTPUT_TETRA_HEIGHT_11S,
        OUTPUT_TETRA_HEIGHT_13S,
        OutIP_Multi,
        Output_device,
        POWER_SUPPLY,
        QAM,
        QPSK_Demodulator,
        QPSK_Demodulatorv2,
        QPSK_LNBpower,
        QPSK_Router,
        QPSK_Router2,
        RF_Multi_OUT,
        RH2,
        RH2v2,
        Ranura_2A_4B,
        Regie1,
        Regie2,
        Regie4,
        Regie5,
        Regie6,
        RegieS9,
        SAT_over_RF,
        STREAMER,
        STREAM_MUX,
        TRANSMODULATOR_COFDM_COFDM,
        TRANSMODULATOR_COFDM_QAM,
        TRANSMODULATOR_QPSK_COFDM,
        TRANSMODULATOR_QPSK_QAM,
        TSC,
        TS_8SRV,
        TS_over_RF,
        T_Demod,
        Twin,
        TwinCAM,
        TwinS18S19S21,
        TwinS19S21,
        Virtual_headend,
        /// <summary>
        /// Names that would start with a digit carry a leading underscore, since a C# identifier
        /// cannot begin with one; _220_x_IP is 213.
        /// </summary>
        _220_x_IP,
        _220_x_IP_22_x_IP,
        _22_IP_EqOat,
        _22_x_IP,
        _4ch_IP_ones_x_RF,
        _4ch_IP_ones_x_RF_DTT,
        /// <summary>
        /// The last and largest value, 219, giving 220 members in all.
        /// </summary>
        _5CHANNEL_IP_FROM_ATV_QAM16
    }

    public enum ParameterTypes
    {
        I,
        O,
        /// <summary>
        /// IO is its own value 2, not a bit combination: the enum has no Flags attribute, and I | O
        /// gives 0 | 1 = 1, which is O.
        /// </summary>
        IO,
        Str
    };
}
