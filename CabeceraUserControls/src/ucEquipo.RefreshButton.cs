/*
 * Handles the buttons, tab switches and child-control commands of the ucEquipo module editor. Most
 * handlers first check communications, then either forward to one of the control's own events or
 * set request flags on EquipoVirtual and send it through ProgramButtonClick. Unsaved parameter
 * edits are guarded on two paths: CancelButtonClick restores them, and TabControlDeselecting asks
 * whether to program or discard them before leaving a tab. The check helpers near the end return
 * true when the caller should stop. They show NIT, SID and LCN warnings and pass serialized
 * service lists to CheckSidsCommanded and CheckLcndCommanded.
 */
#region Using Directives
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using QuanoLix;
using QuanoLix.Classes;
using static QuanoLix.SerialManager;

using CabeceraUserControls.Utils;
using CabeceraClases;

using QuanoLix.Sections;
#endregion

namespace CabeceraUserControls
{
    public partial class ucEquipo:UserControl
    {
        /// <summary>
        /// Discards pending edits on the current tab and turns both edit buttons off; tabs whose
        /// control does not implement IChangesInParameters only have their buttons reset.
        /// </summary>
        void CancelButtonClick(object sender, EventArgs e)
        {
            if (this.GetControlFromCurrentTab() is IChangesInParameters)
            {
                var uci = ((IChangesInParameters) this.GetControlFromCurrentTab());
                uci.RestoreParameters();
            }
            // Both buttons go off first so that the Fransat rule below can turn programButton back
            // on; e.g. for a Fransat8000 module on a ucFransatMux tab, Program ends enabled while
            // Cancel stays disabled.
            programButton.Enabled = false;
            cancelButton.Enabled = false;
            if (tabControl.SelectedTab.Controls[0] is ucFransatMux)
                SetIfProgramButtonIsEnableInFransat8000(tabControl.SelectedTab);

        }

	    /// <summary>
	    /// Forwards the refresh request to subscribers; with no subscriber the click does nothing.
	    /// </summary>
	    private void RefreshButtonClick(object sender, EventArgs e)
	    {
			if (this.RefreshModuleCommanded != null)
		        this.RefreshModuleCommanded();
	    }

        /// <summary>
        /// Raises MemorizeModuleCommanded with the current EquipoVirtual so subscribers can store
        /// the module's state.
        /// </summary>
        void MemorizeButtonClick(object sender, EventArgs e)
        {
            // Without communications the click is ignored and no event is raised.
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return;

            if (this.MemorizeModuleCommanded != null)
	           this.MemorizeModuleCommanded(this.EquipoVirtual);
        }

        /// <summary>
        /// Mirrors MemorizeButtonClick but raises RecoverModuleCommanded, with the same
        /// communications guard.
        /// </summary>
        void RecoverButtonClick(object sender, EventArgs e)
        {
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return; 
            
            if (this.RecoverModuleCommanded != null)
	           this.RecoverModuleCommanded(this.EquipoVirtual);
        }
		/// <summary>
		/// This handler and the three after it relay a child control's XML string unchanged to the
		/// matching event of this control, and do nothing when that event has no subscriber.
		/// </summary>
		void ExtendedControlInitFpgaCommanded(string xml)
		{
			if (this.InitFpgaCommanded != null)
				this.InitFpgaCommanded(xml);
		}

		void ExtendedControlInitCiCommanded(string xml)
		{
			if (this.InitCiCommanded != null)
				this.InitCiCommanded(xml);
		}

		void ExtendedControlInitTunerCommanded(string xml)
		{
			if (this.InitTunerCommanded != null)
				this.InitTunerCommanded(xml);
		}

		void ExtendedControlResetDeviceCommanded(string xml)
		{
			if (this.ResetDeviceCommanded != null)
				this.ResetDeviceCommanded(xml);
		}

	    /// <summary>
	    /// Passes the new monitoring state to IsMonitoringModuleChanged; when monitoring is
	    /// switched off it also asks for a refresh.
	    /// </summary>
	    void StatusControlMonitoringCommanded(bool estado)
	    {            
            this.IsMonitoringModuleChanged?.Invoke(estado);
            // The refresh happens only on the transition to false, so turning monitoring on never
            // triggers RefreshModuleCommanded.
            if (!estado && this.RefreshModuleCommanded != null)
                this.RefreshModuleCommanded();
	    }

        /// <summary>
        /// Relays the status control's UCF update request; nothing happens without a subscriber.
        /// </summary>
        void StatusControlUpdateUcfCommanded()
        {
            if (this.UpdateUcfCommanded != null)
                this.UpdateUcfCommanded();
        }

        /// <summary>
        /// Relays the status control's reset request through the null-conditional invoke, which
        /// skips it when nobody subscribes.
        /// </summary>
        void StatusControlResetCommanded()
        {
            this.ResetModuleCommanded?.Invoke();
        }

		/// <summary>
		/// A service change in the PID filtering control is programmed at once, as if the Program
		/// button had been clicked, with the original sender and arguments.
		/// </summary>
		void PidFilteringControlServiceChanged(object sender, EventArgs e)
		{
		    this.ProgramButtonClick(sender, e);
            }

        /// <summary>
        /// Requests auto mode on the module's input and programs it immediately, with no extra
        /// press of the Program button.
        /// </summary>
        void InputControlAutoModeCommanded()
        {
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return;
            // Satellite models set the flag on satInput and terrestrial models on dvbTInput; every
            // branch follows the same cast, set, write-back pattern.
            switch (moduleType)
            {
                case ModuleTypes.Sct8000:
                    Equipo_SCT_8000 A = (Equipo_SCT_8000)EquipoVirtual;
                    // AutoMode is set to true and AutoModeCopy to false, so the flag and its Copy
                    // counterpart disagree when ProgramButtonClick runs.
                    A.satInput.AutoMode = true;
                    A.satInput.AutoModeCopy = false;
                    // The modified local is assigned back to EquipoVirtual before programming.
                    EquipoVirtual = A;
                    break;
                case ModuleTypes.SctCi8000:
                    Equipo_SCT_CI_8000 B = (Equipo_SCT_CI_8000)EquipoVirtual;
                    B.satInput.AutoMode = true;
                    B.satInput.AutoModeCopy = false;
                    EquipoVirtual = B;
                    break;
                case ModuleTypes.Tct8000:
                    Equipo_TCT_8000 I = (Equipo_TCT_8000)EquipoVirtual;
                    I.dvbTInput.AutoMode = true;
                    I.dvbTInput.AutoModeCopy = false;
                    EquipoVirtual = I;
                    break;
                case ModuleTypes.TctCi8000:
                    Equipo_TCT_CI_8000 J = (Equipo_TCT_CI_8000)EquipoVirtual;
                    J.dvbTInput.AutoMode = true;
                    J.dvbTInput.AutoModeCopy = false;
                    EquipoVirtual = J;
                    break;
                case ModuleTypes.Ttt8000:
                    Equipo_TTT_8000 O = (Equipo_TTT_8000)EquipoVirtual;
                    O.dvbTInput.AutoMode = true;
                    O.dvbTInput.AutoModeCopy = false;
                    EquipoVirtual = O;
                    break;
                case ModuleTypes.TttCi8000:
                    Equipo_TTT_CI_8000 P = (Equipo_TTT_CI_8000)EquipoVirtual;
                    P.dvbTInput.AutoMode = true;
                    P.dvbTInput.AutoModeCopy = false;
                    EquipoVirtual = P;
                    break;
                case ModuleTypes.TttTwin8000:
                    Equipo_TTT_TWIN_8000 Q = (Equipo_TTT_TWIN_8000)EquipoVirtual;
                    Q.dvbTInput.AutoMode = true;
                    Q.dvbTInput.AutoModeCopy = false;
                    EquipoVirtual = Q;
                    break;
                // The default shares the TttTwinCi8000 branch, so any module type not listed above
                // is cast to Equipo_TTT_TWIN_CI_8000.
                case ModuleTypes.TttTwinCi8000:
                default:
                    Equipo_TTT_TWIN_CI_8000 R = (Equipo_TTT_TWIN_CI_8000)EquipoVirtual;
                    R.dvbTInput.AutoMode = true;
                    R.dvbTInput.AutoModeCopy = false;
                    EquipoVirtual = R;
                    break;
            }
            // Programming runs after the switch, once the flag is stored on EquipoVirtual.
            ProgramButtonClick(this, new EventArgs());
        }

        /// <summary>
        /// Same pattern as InputControlAutoModeCommanded, for the first tuner of the twin
        /// terrestrial models: set InitTuner1, clear InitTuner1Copy, write back and program.
        /// </summary>
        void DvbtInputControlInitTuner1Commanded()
        {
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return;
            switch (moduleType)
            {
                case ModuleTypes.TttTwin8000:
                    Equipo_TTT_TWIN_8000 I = (Equipo_TTT_TWIN_8000)EquipoVirtual;
                    I.dvbTInput.InitTuner1 = true;
                    I.dvbTInput.InitTuner1Copy = false;
                    EquipoVirtual = I;
                    break;
                case ModuleTypes.TttTwinCi8000:
                // Every type other than TttTwin8000 takes the TttTwinCi8000 cast.
                default:
                    Equipo_TTT_TWIN_CI_8000 J = (Equipo_TTT_TWIN_CI_8000)EquipoVirtual;
                    J.dvbTInput.InitTuner1 = true;
                    J.dvbTInput.InitTuner1Copy = false;
                    EquipoVirtual = J;
                    break;
            }
            ProgramButtonClick(this, new EventArgs());
        }

        /// <summary>
        /// Counterpart of DvbtInputControlInitTuner1Commanded for the second tuner, using
        /// InitTuner2 and InitTuner2Copy.
        /// </summary>
        void DvbtInputControlInitTuner2Commanded()
        {
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return;
            switch (moduleType)
            {
                case ModuleTypes.TttTwin8000:
                    Equipo_TTT_TWIN_8000 I = (Equipo_TTT_TWIN_8000)EquipoVirtual;
                    I.dvbTInput.InitTuner2 = true;
                    I.dvbTInput.InitTuner2Copy = false;
                    EquipoVirtual = I;
                    break;
                case ModuleTypes.TttTwinCi8000:
                default:
                    Equipo_TTT_TWIN_CI_8000 J = (Equipo_TTT_TWIN_CI_8000)EquipoVirtual;
                    J.dvbTInput.InitTuner2 = true;
                    J.dvbTInput.InitTuner2Copy = false;
                    EquipoVirtual = J;
                    break;
            }
            ProgramButtonClick(this, new EventArgs());
        }

        /// <summary>
        /// Requests tuner initialisation on the satellite input of the module, then programs it.
        /// </summary>
        void SatInputControlInitTunerCommanded()
        {
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return;
            // This switch has no default, so a module type not listed leaves EquipoVirtual
            // unchanged, but ProgramButtonClick still runs.
            switch (moduleType)
            {
                case ModuleTypes.Sdm8000:
                    Equipo_SDM_8000 E = (Equipo_SDM_8000)EquipoVirtual;
                    E.satInput.InitTuner = true;
                    E.satInput.InitTunerCopy = false;
                    EquipoVirtual = E;
                    break;
                case ModuleTypes.SdmCi8000:
                    Equipo_SDM_CI_8000 F = (Equipo_SDM_CI_8000)EquipoVirtual;
                    F.satInput.InitTuner = true;
                    F.satInput.InitTunerCopy = false;
                    EquipoVirtual = F;
                    break;
                case ModuleTypes.SdmMg8000:
                    Equipo_SDM_MG_8000 G = (Equipo_SDM_MG_8000)EquipoVirtual;
                    G.satInput.InitTuner = true;
                    G.satInput.InitTunerCopy = false;
                    EquipoVirtual = G;
                    break;
                case ModuleTypes.Sct8000:
                    Equipo_SCT_8000 A = (Equipo_SCT_8000)EquipoVirtual;
                    A.satInput.InitTuner = true;
                    A.satInput.InitTunerCopy = false;
                    EquipoVirtual = A;
                    break;
                case ModuleTypes.SctCi8000:
                    Equipo_SCT_CI_8000 B = (Equipo_SCT_CI_8000)EquipoVirtual;
                    B.satInput.InitTuner = true;
                    B.satInput.InitTunerCopy = false;
                    EquipoVirtual = B;
                    break;
                case ModuleTypes.SctTwin8000:
                    Equipo_SCT_TWIN_8000 C = (Equipo_SCT_TWIN_8000)EquipoVirtual;
                    C.satInput.InitTuner = true;
                    C.satInput.InitTunerCopy = false;
                    EquipoVirtual = C;
                    break;
                case ModuleTypes.SctTwinCi8000:
                    Equipo_SCT_TWIN_CI_8000 D = (Equipo_SCT_TWIN_CI_8000)EquipoVirtual;
                    D.satInput.InitTuner = true;
                    D.satInput.InitTunerCopy = false;
                    EquipoVirtual = D;
                    break;
                case ModuleTypes.Stt8000:
                    Equipo_STT_8000 K = (Equipo_STT_8000)EquipoVirtual;
                    K.satInput.InitTuner = true;
                    K.satInput.InitTunerCopy = false;
                    EquipoVirtual = K;
                    break;
                case ModuleTypes.SttCi8000:
                    Equipo_STT_CI_8000 L = (Equipo_STT_CI_8000)EquipoVirtual;
                    L.satInput.InitTuner = true;
                    L.satInput.InitTunerCopy = false;
                    EquipoVirtual = L;
                    break;
                case ModuleTypes.SttTwin8000:
                    Equipo_STT_TWIN_8000 M = (Equipo_STT_TWIN_8000)EquipoVirtual;
                    M.satInput.InitTuner = true;
                    M.satInput.InitTunerCopy = false;
                    EquipoVirtual = M;
                    break;
                case ModuleTypes.SttTwinCi8000:
                    Equipo_STT_TWIN_CI_8000 N = (Equipo_STT_TWIN_CI_8000)EquipoVirtual;
                    N.satInput.InitTuner = true;
                    N.satInput.InitTunerCopy = false;
                    EquipoVirtual = N;
                    break;
                case ModuleTypes.SttTwinMs8000:
                    Equipo_STT_TWIN_MS_8000 H = (Equipo_STT_TWIN_MS_8000)EquipoVirtual;
                    H.satInput.InitTuner = true;
                    H.satInput.InitTunerCopy = false;
                    EquipoVirtual = H;
                    break;
                case ModuleTypes.Fransat8000:
                    Equipo_FRANSAT_8000 V = (Equipo_FRANSAT_8000)EquipoVirtual;
                    V.satInput.InitTuner = true;
                    V.satInput.InitTunerCopy = false;
                    EquipoVirtual = V;
                    break;
                case ModuleTypes.FransatD8000:
                    Equipo_FRANSAT_D_8000 W = (Equipo_FRANSAT_D_8000)EquipoVirtual;
                    W.satInput.InitTuner = true;
                    W.satInput.InitTunerCopy = false;
                    EquipoVirtual = W;
                    break;
            }
            // Called even when no case matched.
            ProgramButtonClick(this, new EventArgs());
        }

        /// <summary>
        /// Sets InitTuner2 for the satellite models that have a second tuner; like the single-tuner
        /// handler, unlisted types change nothing but are still programmed.
        /// </summary>
        void SatInputControlInitTuner2Commanded()
        {
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return;
            switch (moduleType)
            {
                case ModuleTypes.FransatD8000:
                    Equipo_FRANSAT_D_8000 A = (Equipo_FRANSAT_D_8000)EquipoVirtual;
                    A.satInput.InitTuner2 = true;
                    A.satInput.InitTuner2Copy = false;
                    EquipoVirtual = A;
                    break;
                case ModuleTypes.SctTwin8000:
                    Equipo_SCT_TWIN_8000 B = (Equipo_SCT_TWIN_8000)EquipoVirtual;
                    B.satInput.InitTuner2 = true;
                    B.satInput.InitTuner2Copy = false;
                    EquipoVirtual = B;
                    break;
                case ModuleTypes.SctTwinCi8000:
                    Equipo_SCT_TWIN_CI_8000 C = (Equipo_SCT_TWIN_CI_8000)EquipoVirtual;
                    C.satInput.InitTuner2 = true;
                    C.satInput.InitTuner2Copy = false;
                    EquipoVirtual = C;
                    break;
                case ModuleTypes.SttTwin8000:
                    Equipo_STT_TWIN_8000 D = (Equipo_STT_TWIN_8000)EquipoVirtual;
                    D.satInput.InitTuner2 = true;
                    D.satInput.InitTuner2Copy = false;
                    EquipoVirtual = D;
                    break;
                case ModuleTypes.SttTwinCi8000:
                    Equipo_STT_TWIN_CI_8000 E = (Equipo_STT_TWIN_CI_8000)EquipoVirtual;
                    E.satInput.InitTuner2 = true;
                    E.satInput.InitTuner2Copy = false;
                    EquipoVirtual = E;
                    break;
                case ModuleTypes.SttTwinMs8000:
                    Equipo_STT_TWIN_MS_8000 F = (Equipo_STT_TWIN_MS_8000)EquipoVirtual;
                    F.satInput.InitTuner2 = true;
                    F.satInput.InitTuner2Copy = false;
                    EquipoVirtual = F;
                    break;
            }
            ProgramButtonClick(this, new EventArgs());
        }

        /// <summary>
        /// Builds a section 21 message whose "Read Services" parameter is sent as a pressed button,
        /// appends the caller's passThroughProgram text inside the same section, and sends it as
        /// UTF-8.
        /// </summary>
        void OutputServicesControlReadServicesCommanded(string passThroughProgram)
        {
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return;

            // The message is plain text with carriage-return separators: module tag, section tag,
            // section number 21 and the section name, each on its own line.
            string stTemp = "<m>" + "\r" + "<s>" + "\r" + "21" + "\r" + "OUTPUT SERVICES" + "\r";
            stTemp += Parameter.ParameterBeginToXml(1, "Read Services");
            stTemp += Parameter.ButtonToXml(true);
            stTemp += Parameter.ParameterEndToXml();
            // The pass-through text is placed after the parameter and before the closing section
            // tag, so it must already be in the same carriage-return format.
            stTemp += passThroughProgram;
            stTemp += "</s>" + "\r" + "</m>" + "\r";
            // Unlike the flag handlers, the bytes go straight to ProgramModuleCommanded instead of
            // through ProgramButtonClick.
            if (this.ProgramModuleCommanded != null)
                this.ProgramModuleCommanded(EquipoVirtual, Encoding.UTF8.GetBytes(stTemp));
        }

        /// <summary>
        /// Sends section 23 with parameter 8 "Default Values" set as a pressed button, using the
        /// same message layout as the read-services request.
        /// </summary>
        void PsiEditControlDefaultValuesCommanded()
        {
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return;

            // Section number and name are written before the parameter block, and the closing tags
            // after it, in the same order as in OutputServicesControlReadServicesCommanded.
            string txt = "<m>" + "\r" + "<s>" + "\r" + "23" + "\r" + "PSI EDIT" + "\r";
            txt += Parameter.ParameterBeginToXml(8, "Default Values");
            txt += Parameter.ButtonToXml(true);
            txt += Parameter.ParameterEndToXml();
            txt += "</s>" + "\r" + "</m>" + "\r";
            if (this.ProgramModuleCommanded != null)
            {
                this.ProgramModuleCommanded(EquipoVirtual, Encoding.UTF8.GetBytes(txt));
            }
        }

        /// <summary>
        /// The CAM control supplies a ready-made XML message, which is only UTF-8 encoded and sent
        /// with EquipoVirtual.
        /// </summary>
        void CamControlCamProgramCommanded(string xml)
        {
            if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                return;

            if (this.ProgramModuleCommanded != null)
                this.ProgramModuleCommanded(EquipoVirtual, Encoding.UTF8.GetBytes(xml));
        }
        
        /// <summary>
        /// Child sections report whether they hold unsaved changes; both buttons follow that value
        /// and the Fransat rule is then applied on top.
        /// </summary>
        void SectionControlChangesHappened(bool cambio)
        {
            programButton.Enabled = cambio;
            cancelButton.Enabled = cambio;
            // On a ucFransatMux tab of a Fransat module, Program stays enabled even when cambio is
            // false.
            if (tabControl.SelectedTab.Controls[0] is ucFransatMux)
                SetIfProgramButtonIsEnableInFransat8000(tabControl.SelectedTab);
        }


        /// <summary>
        /// Runs before the tab control leaves the current tab and may cancel the switch by setting
        /// e.Cancel.
        /// </summary>
        void TabControlDeselecting(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no tab is selected, and then nothing is checked.
                if (tabControl.SelectedIndex != -1)
                {
                    // Only controls implementing IChangesInParameters can hold pending edits that
                    // need a decision.
                    if (this.GetControlFromCurrentTab() is IChangesInParameters) // Si el control es un IChangesInParameters
                    {
                        var uci = ((IChangesInParameters) this.GetControlFromCurrentTab());

                        if (uci.ThereAreChangesInParameters()) // si es IChangesInParameters y y ha habido cambios en los parámetros
                        {
                            // OK programs the module and then calls ChangeParameters on the
                            // control; Cancel discards the edits and keeps the user on the current
                            // tab.
                            if (MessageBoxHelper.Show("ucEquipo_ParametroModificadoMsg", "ucEquipo_ParametroModificado", MessageBoxButtons.OKCancel) == DialogResult.OK)  
                            {
                                this.ProgramButtonClick(this, new EventArgs());
                                uci.ChangeParameters();
                            }
                            else
                            {
                                uci.RestoreParameters();
                                // Setting e.Cancel keeps the current tab, but the checks below
                                // still run.
                                e.Cancel = true;
                            }                           
                            // Whichever choice was made, the edits are no longer pending, so both
                            // buttons are turned off.
                            cancelButton.Enabled = false;
                            programButton.Enabled = false;
                        }
                    }

                    // The last tab is expected to hold a ucStatus; leaving it switches monitoring
                    // off. For any other tab, a missing connection cancels the switch, so without
                    // communications the user can only leave the last tab.
                    if (tabControl.SelectedIndex == tabControl.TabCount - 1) //Es la ultima tab? es la tab de gestion
                    {
                        // The cast assumes the last tab's control is a ucStatus; monitoring is
                        // only written when it is currently on.
                        if (((ucStatus)this.GetControlFromCurrentTab()).EnableMonitoring)
                        {
                            ((ucStatus)this.GetControlFromCurrentTab()).EnableMonitoring = false;
                        }
                    }
                        // si no tenemos comunicación no se puede hacer cambio de tab
                    else if (this.GetCommunicationsStatus() == OpcionesEstadoComunicaciones.SinComunicacion)
                        e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast, is only printed with Debug.Print, which
                // runs in debug builds; the switch then goes ahead unless e.Cancel was already
                // set.
                Debug.Print(ex.Message);
            }
        }

        /// <summary>
        /// After a tab change, the Program button is re-evaluated for the newly shown page.
        /// </summary>
        void TabControlSelected(object sender, TabControlEventArgs e)
        {
			SetIfProgramButtonIsEnableInFransat8000(e.TabPage);
        }

		/// <summary>
		/// Applies to Fransat8000 and FransatD8000 modules only: Program is enabled exactly when
		/// the page's first control is a ucFransatMux; other module types keep their button state.
		/// </summary>
		void SetIfProgramButtonIsEnableInFransat8000(TabPage tabPage)
		{
			// A null page, which TabControlEventArgs can carry, is ignored.
			if (tabPage == null)
				return;

			if (moduleType == ModuleTypes.Fransat8000 || moduleType == ModuleTypes.FransatD8000)
			{
				if (tabPage.Controls[0] is ucFransatMux)
					programButton.Enabled = true;
				else programButton.Enabled = false;
			}
		}

	    /// <summary>
	    /// Lets the owner switch off monitoring on the status control without selecting its tab.
	    /// </summary>
	    public void DisableMonitoring()
	    {
		    UiStatusControl.EnableMonitoring = false;
	    }

        /// <summary>
        /// Discards pending edits on the current tab without touching the buttons.
        /// </summary>
        public void RestoreDataInCurrentTab()
        {
            // Unlike CancelButtonClick there is no type check, so the current tab's control must
            // implement IChangesInParameters or the cast throws.
            var uci = ((IChangesInParameters) this.GetControlFromCurrentTab()); 
            uci.RestoreParameters();
        }

        /// <summary>
        /// Checks the PSI edit control's NIT settings for the given module type and shows a warning
        /// when required values are missing; it returns true only for the second group of module
        /// types below.
        /// </summary>
        bool CheckLocalNitAndShowMessage(ucPSIEdit s23Control, ModuleTypes moduletype)
        {
            bool cancel = false;
            // Module types in neither case list get no check and return false.
            switch (moduletype)
            {
                case ModuleTypes.Agc8000:
                case ModuleTypes.AgcH8000:
                case ModuleTypes.FransatD8000:
                case ModuleTypes.Sct8000:
                case ModuleTypes.SctCi8000:
                case ModuleTypes.SctTwin8000:
                case ModuleTypes.SctTwinCi8000:
                case ModuleTypes.Tct8000:
                case ModuleTypes.TctCi8000:
                case ModuleTypes.Ttt8000:
                case ModuleTypes.TttTwin8000:
                case ModuleTypes.Stt8000:
                case ModuleTypes.SttTwin8000:
                case ModuleTypes.SttTwinCi8000:
                case ModuleTypes.SttTwinMs8000:
                    // With a global NIT, only TsId is required; without it, the network name and
                    // NetworkId are required as well.
                    if (s23Control.GlobalNit)
                    {
                        // For this first group the message is only a warning; cancel stays false
                        // and the caller is not stopped.
                        if ((s23Control.NitMode == "LOCAL") && (s23Control.TsId == -1))
                        {
                            MessageBoxHelper.Show("ucPSIEdit_AvisoLocalNITActivado", "General_Atencion");
						}
                    }
                    else
                    {
                        // The warning shows if any of the three values is missing, e.g. NitMode
                        // "LOCAL" with NetworkId 12, TsId 3 and an empty NetworkName.
                        if ((s23Control.NitMode == "LOCAL") && ((s23Control.NetworkName == "") || (s23Control.NetworkId == -1) || (s23Control.TsId == -1)))
                        {
                            MessageBoxHelper.Show("ucPSIEdit_AvisoLocalNITDesactivado", "General_Atencion");
						}
                    }
                    break;
				// This second group also requires OrigNetworkId, VrNit and VrSdt, and any missing
				// value both warns and sets cancel.
				case ModuleTypes.Fransat8000:
				case ModuleTypes.SttCi8000:
				case ModuleTypes.TttCi8000:
				case ModuleTypes.TttTwinCi8000:
					if (s23Control.GlobalNit)
					{
						// Example: a global NIT in LOCAL mode with TsId 4, OrigNetworkId 1, VrNit
						// 2 and VrSdt -1 triggers the message and returns true.
						if ((s23Control.NitMode == "LOCAL") && 
							(((s23Control.TsId == -1) || (s23Control.OrigNetworkId == -1) || (s23Control.VrNit == -1)) || ((s23Control.VrSdt == -1))))
						{
							MessageBoxHelper.Show("ucPSIEdit_AvisoLocalNITActivado", "General_Atencion");
							cancel = true;
						}
					}
					else
					{
						// The non-global check combines the global checks with the first group's
						// NetworkName and NetworkId checks, six values in all.
						if ((s23Control.NitMode == "LOCAL") && 
							((s23Control.NetworkName == "") || (s23Control.NetworkId == -1) || 
							(s23Control.TsId == -1) || (s23Control.OrigNetworkId == -1) || (s23Control.VrNit == -1) || (s23Control.VrSdt == -1)))
						{
							MessageBoxHelper.Show("ucPSIEdit_AvisoLocalNITDesactivado", "General_Atencion");
							cancel = true;
						}
					}
					break;
            }
            // cancel is true only when a blocking message was shown.
            return cancel;
        }

        /// <summary>
        /// Returns true and warns when the control reports repeated service IDs; this overload
        /// serves ucOUTPUT_SERVICES, the next one ucOutputServices.
        /// </summary>
        bool CheckModuleSidsAndShowMessage(ucOUTPUT_SERVICES s21Control)
        {
            bool cancel = false;
            if (s21Control.ThereAreRepeatedIdEdits())
	        {
                 MessageBoxHelper.Show("ucOutputServices_AvisoSIDsRepetidos", "General_Atencion");
                 cancel = true;
	        }
            return cancel;
        }

        /// <summary>
        /// Same check as the ucOUTPUT_SERVICES overload, for the ucOutputServices control type.
        /// </summary>
        bool CheckModuleSidsAndShowMessage(ucOutputServices s21Control)
        {
            bool cancel = false;
            if (s21Control.ThereAreRepeatedIdEdits())
            {
                MessageBoxHelper.Show("ucOutputServices_AvisoSIDsRepetidos", "General_Atencion");
                cancel = true;
            }
            return cancel;
        }


        /// <summary>
        /// Returns true and warns when the control reports repeated LCNs, for the ucOUTPUT_SERVICES
        /// control type.
        /// </summary>
        bool CheckModuleLcnsAndShowMessage(ucOUTPUT_SERVICES s21Control)
        {
            bool cancel = false;
            if (s21Control.ThereAreRepeatedLcns())
	        {
                 MessageBoxHelper.Show("ucOutputServices_AvisoLCNsRepetidos", "General_Atencion");
                 cancel = true;
	        }
            return cancel;
        }

        /// <summary>
        /// LCN duplicate check for the ucOutputServices control type, with the same warning and
        /// return value.
        /// </summary>
        bool CheckModuleLcnsAndShowMessage(ucOutputServices s21Control)
        {
            bool cancel = false;
            if (s21Control.ThereAreRepeatedLcns())
            {
                MessageBoxHelper.Show("ucOutputServices_AvisoLCNsRepetidos", "General_Atencion");
                cancel = true;
            }
            return cancel;
        }

        /// <summary>
        /// Asks CheckSidsCommanded whether the SIDs in use clash with the rest of the installation;
        /// returns false when nobody subscribes or the subscriber returns false.
        /// </summary>
        bool CheckInstallationSids(ucOUTPUT_SERVICES s21Control, S21OutputServices outputServices, ModuleTypes moduletype)
        {
            bool cancel = false;
            if (this.CheckSidsCommanded != null)
            {
                // A temporary S21OutputServices combines the list being edited with the stored
                // copy and ID limits, so the stored outputServices object is not changed.
                S21OutputServices auxOS = new S21OutputServices();
                auxOS.ListOfServices = s21Control.ListOfServices;
                // The current list comes from the control, while the Copy list and the ID range
                // come from outputServices.
                auxOS.ListOfServicesCopy = outputServices.ListOfServicesCopy;
                auxOS.IdEditableMin = outputServices.IdEditableMin;
                auxOS.IdEditablMax = outputServices.IdEditablMax;
                auxOS.IdEditablInc = outputServices.IdEditablInc;

                // The serialized services are wrapped in a module tag, as in the other messages
                // this control sends.
                ByteBuffer sb = new ByteBuffer();
                sb.Append("<m>" + "\r");

                byte[] buffer = auxOS.ToXmlBytes(moduletype);
                // If ToXmlBytes returns null, only the opening and closing tags are sent.
                if (buffer != null) sb.Append(buffer);

                sb.Append("</m>" + "\r");
                // The subscriber's boolean answer becomes the result; true means the caller should
                // cancel.
                if (this.CheckSidsCommanded(moduletype, sb.Bytes))
                {
                    cancel = true;
                }
                        
            }
            return cancel;
        }

        /// <summary>
        /// Same as the ucOUTPUT_SERVICES overload, but ucOutputServices also carries a second
        /// service list, which is copied with its stored counterpart.
        /// </summary>
        bool CheckInstallationSids(ucOutputServices s21Control, S21OutputServices outputServices, ModuleTypes moduletype)
        {
            bool cancel = false;
            if (this.CheckSidsCommanded != null)
            {
                S21OutputServices auxOS = new S21OutputServices();
                auxOS.ListOfServices = s21Control.ListOfServices;
                auxOS.ListOfServicesCopy = outputServices.ListOfServicesCopy;
                auxOS.ListOfServices2 = s21Control.ListOfServices2;
                auxOS.ListOfServices2Copy = outputServices.ListOfServices2Copy;
                auxOS.IdEditableMin = outputServices.IdEditableMin;
                auxOS.IdEditablMax = outputServices.IdEditablMax;
                auxOS.IdEditablInc = outputServices.IdEditablInc;

                ByteBuffer sb = new ByteBuffer();
                sb.Append("<m>" + "\r");

                byte[] buffer = auxOS.ToXmlBytes(moduletype);
                if (buffer != null) sb.Append(buffer);

                sb.Append("</m>" + "\r");
                if (this.CheckSidsCommanded(moduletype, sb.Bytes))
                {
                    cancel = true;
                }

            }
            return cancel;
        }

        /// <summary>
        /// LCN counterpart of CheckInstallationSids; it sends the service lists through
        /// CheckLcndCommanded and does not copy the ID range fields.
        /// </summary>
        bool CheckInstallationLcns(ucOUTPUT_SERVICES s21Control, S21OutputServices outputServices, ModuleTypes moduletype)
        {
            bool cancel = false;
            if (this.CheckLcndCommanded != null)
            {
                // Only the current list and its stored copy are filled in on the temporary object
                // before it is serialized.
                S21OutputServices auxOS = new S21OutputServices();
                auxOS.ListOfServices = s21Control.ListOfServices;
                auxOS.ListOfServicesCopy = outputServices.ListOfServicesCopy;

                ByteBuffer sb = new ByteBuffer();
                sb.Append("<m>" + "\r");

                byte[] buffer = auxOS.ToXmlBytes(moduletype);
                if (buffer != null) sb.Append(buffer);

                sb.Append("</m>" + "\r");
                if (this.CheckLcndCommanded(moduletype, sb.Bytes))
                {
                    cancel = true;
                }

            }
            return cancel;
        }

        /// <summary>
        /// LCN check for ucOutputServices, adding the second service list and its copy before
        /// serializing.
        /// </summary>
        bool CheckInstallationLcns(ucOutputServices s21Control, S21OutputServices outputServices, ModuleTypes moduletype)
        {
            bool cancel = false;
            if (this.CheckLcndCommanded != null)
            {
                S21OutputServices auxOS = new S21OutputServices();
                auxOS.ListOfServices = s21Control.ListOfServices;
                auxOS.ListOfServicesCopy = outputServices.ListOfServicesCopy;
                auxOS.ListOfServices2 = s21Control.ListOfServices2;
                auxOS.ListOfServices2Copy = outputServices.ListOfServices2Copy;

                ByteBuffer sb = new ByteBuffer();
                sb.Append("<m>" + "\r");

                byte[] buffer = auxOS.ToXmlBytes(moduletype);
                if (buffer != null) sb.Append(buffer);

                sb.Append("</m>" + "\r");
                if (this.CheckLcndCommanded(moduletype, sb.Bytes))
                {
                    cancel = true;
                }

            }
            return cancel;
        }

        /// <summary>
        /// Warns when LCNs were edited while the NIT mode is "PASS-THROUGH"; it shows a message
        /// only and never cancels.
        /// </summary>
        void CheckPassThroughAndLcnChangesAndShowMesssage(ucOUTPUT_SERVICES s21Control, ucPSIEdit s23Control, S21OutputServices outputServices)
        {
            if ((s23Control.NitMode == "PASS-THROUGH") && (outputServices != null))
                    if (s21Control.ThereAreChangesOnLcns())
                        MessageBoxHelper.Show("ucOutputServices_AvisoCambiosLNC", "General_Atencion");
        }

        /// <summary>
        /// Overload of the pass-through LCN warning for the ucOutputServices control type.
        /// </summary>
        void CheckPassThroughAndLcnChangesAndShowMesssage(ucOutputServices s21Control, ucPSIEdit s23Control, S21OutputServices outputServices)
        {
            if ((s23Control.NitMode == "PASS-THROUGH") && (outputServices != null))
                if (s21Control.ThereAreChangesOnLcns())
                    MessageBoxHelper.Show("ucOutputServices_AvisoCambiosLNC", "General_Atencion");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on explicit disposal, not from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            // The base UserControl disposal always runs, whether or not components exist.
            base.Dispose(disposing);
        }
    }
}
