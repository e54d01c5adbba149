using System;

namespace QuanoLix
{
    public partial class SerialManager
    {
        #region Eventos
        #region Eventos Generales

        public event Action ConnectionStatusChanged;
        public event Action PresentationReceived;
        public event Action ModuleParametersReceived;
        public event Action ModuleParametersProgrammingResponseReceived;
        public event Action ModuleMemorizeFinished;
        public event Action ModuleRecoveryFinished;
        public event Action FwUpdateFinished;
        public event Action FwUpdateCanceled;
        public event Action RefreshFinished;
        public event Action LogsReceived;
        public event Action LogsErased;
        public event Action AlarmsReceived;
        public event Action AlarmsErased;
        public event Action HeadendConfigurationReceived;
        public event Action HeadendConfigurationProgrammingResponseReceived;
        public event Action HeadendConfigurationMemorizeFinished;
        public event Action HeadendConfigurationRecoveryFinished;
        public event Action GlobalNitTableBuilt;
        public event Action AnalogueStandardCheckingFinished;
        public event Action ResetMcuCommandSent;
        public event Action ModuleResetFinished;
        #endregion

        public event EventHandler<Address> FwUpdateModuleStatusChanged;
        public event EventHandler<Address> FwUpdateModuleErrorOcurred;
        public event EventHandler<InformationData> HiddenInformationUpdated;
        public event EventHandler<InformationData> InformationUpdated;
        public event EventHandler<InformationData> FwUpdateInformationUpdated;
        public event EventHandler<ProgressData> ProgressValuesUpdated;
        /// <summary>
        /// Raised before the length frame is sent, and only when there is data to program.
        /// </summary>
        public event EventHandler<ProgressData> FwUpdateProgressValuesUpdated;
        /// <summary>
        /// Ocurre justo antes de la programación de parámetros. Se utiliza en la vista Programar y en 
        /// las pruebas funcionales para poder desechar la configuración del módulo origen.
        /// </summary>
        public event EventHandler<Address> PreviewModuleParametersProgramming;

        public event Action<ESTADOCONEXION> ConnectionCheckingResponseArrived;

        /// <summary>
        /// Event to inform the GUI that the timeout has elapsed.
        /// </summary>
        public event Action TimeoutElapsed;

        /// <summary>
        /// Event to inform the GUI that an MCU error has occured.
        /// </summary>
        public event EventHandler<McuErrorData> McuErrorOcurred;

        public event Action RemoteConnectionProblemOcurred;
        #endregion

        /* PARA DEBUG */
        public event EventHandler<string> DebugInformacion;
        /// <summary>
        /// Ocurre cuando se recibe la confirmación de Cloud que acepta el username.
        /// </summary>
        public event Action UserNameAcceptedByCloud;
        /// <summary>
        /// Ocurre cuando se recibe la confirmación de Cloud que acepta el IMEI del MTX.
        /// </summary>
        public event Action ImeiAcceptedByCloud;
        /// <summary>
        /// Ocurre cuando Cloud nos informa que no se nos puede conectar por el motivo que proceda.
        /// </summary>
        public event EventHandler<Constants.RAZON_NO_SE_PUEDE_CONECTAR> CantConnectToCloud;

        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetImei.
        /// </summary>
        public event EventHandler<string> GetImeiReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetWanApn.
        /// </summary>
        public event EventHandler<string> GetWanApnReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetWanUsername.
        /// </summary>
        public event EventHandler<string> GetWanUsernameReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetWanPassword.
        /// </summary>
        public event EventHandler<string> GetWanPasswordReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetWanSimPin.
        /// </summary>
        public event EventHandler<string> GetWanSimPinReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetDnsId.
        /// </summary>
        public event EventHandler<string> GetDnsIdReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetDnsPeriod.
        /// </summary>
        public event EventHandler<string> GetDnsPeriodReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetLanBasicIp.
        /// </summary>
        public event EventHandler<string> GetLanBasicIpReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetLanBasicMask.
        /// </summary>
        public event EventHandler<string> GetLanBasicMaskReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetLanBasicGateway.
        /// </summary>
        public event EventHandler<string> GetLanBasicGatewayReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetCom5TcpClientIdString.
        /// </summary>
        public event EventHandler<string> GetCom5TcpClientIdStringReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando GetTitanlinkKeyId.
        /// </summary>
        public event EventHandler<string> GetTitanlinkKeyIdReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetWanApn.
        /// </summary>
        public event EventHandler<string> SetWanApnReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetWanUsername.
        /// </summary>
        public event EventHandler<string> SetWanUsernameReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetWanPassword.
        /// </summary>
        public event EventHandler<string> SetWanPasswordReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetWanSimPin.
        /// </summary>
        public event EventHandler<string> SetWanSimPinReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetDnsId.
        /// </summary>
        public event EventHandler<string> SetDnsIdReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetDnsPeriod.
        /// </summary>
        public event EventHandler<string> SetDnsPeriodReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetLanBasicIp.
        /// </summary>
        public event EventHandler<string> SetLanBasicIpReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetLanBasicMask.
        /// </summary>
        public event EventHandler<string> SetLanBasicMaskReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetLanBasicGateway.
        /// </summary>
        public event EventHandler<string> SetLanBasicGatewayReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetCom5TcpClientIdString.
        /// </summary>
        public event EventHandler<string> SetCom5TcpClientIdStringReceived;
        /// <summary>
        /// Ocurre cuando se recibe la respuesta al comando SetTitanlinkKeyId.
        /// </summary>
        public event EventHandler<string> SetTitanlinkKeyIdReceived;
    }
}
