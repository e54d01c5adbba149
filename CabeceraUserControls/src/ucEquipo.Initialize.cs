/*
 * Fills an equipment panel with the data of one module. Initialize stores the module and its
 * context, builds the tab set with AddTabs, and shows the header and the status. It then branches
 * on cfg.Type, casts the module to its concrete class, and passes each data block to the
 * InitializeValues of the matching child control. When the panel works without a connection, each
 * type trims its tabs: to the basic set, by control type, or by index, depending on which stored
 * blocks are null. Afterwards a shared tail sets the no-data label from the remaining tab count,
 * disables the program and cancel buttons, and, when connected, passes the first tab to
 * SetIfProgramButtonIsEnableInFransat8000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuanoLix;
using CabeceraClases;
using CabeceraUserControls;
using CabeceraUserControls.Utils;
using System.Net.Sockets;



namespace CabeceraUserControls
{
    public partial class ucEquipo : UserControl
    {
        /// <summary>
        /// Initialize module values in user control controls
        /// </summary>
        /// <param name="virtualModule">Virtual Module from which start informations</param>
        /// <param name="moduleList">Module list in cabecera</param>
        public void Initialize(EquipoVirtual virtualModule, List<ModuleBase> moduleList, bool channelCheck)
        {
            // moduleList and channelCheck are stored before AddTabs runs and before any child
            // control is filled, so any step below that reads them sees the values for this call
            // rather than those of an earlier Initialize.
            this.moduleList = moduleList;
            // Initialize only stores channelCheck and never branches on it, so it only has an
            // effect where other members of the control read the field.
            this.channelCheck = channelCheck;

            // EquipoVirtual is set before the switch, so every tab filled below can reach the
            // module this panel now shows.
            EquipoVirtual = virtualModule;
            // The header reads frame, dot, position, a space, then the name; for example frame 2,
            // position 5 and name "SAT" give "2.5 SAT".
            moduleNameLabel.Text = virtualModule.cfg.Frame + "." + virtualModule.cfg.Position + " " + virtualModule.cfg.Name;
            // The switch below branches on this stored type, not on the runtime class of
            // virtualModule, so each cast in a case holds only while cfg.Type agrees with the
            // concrete class passed in; a mismatch throws InvalidCastException.
            moduleType = virtualModule.cfg.Type;

            // AddTabs must run before the switch, because each case either fills the controls
            // hosted on those tabs or removes tabs with RemoveTab, LeaveOnlyBasicTabs or
            // TabPages.RemoveAt(0), and none of that can touch a tab that was never added.
            AddTabs();

            // modStatus may be null, for example when no status has been read; the alarm label and
            // LEDs then keep whatever they showed before this call.
            if (virtualModule.modStatus != null)
            {
                // GetAlarmStringMessage turns the numeric AlarmCode into display text, and that
                // text replaces the label's previous content.
                stringAlarmLabel.Text = AlarmStrings.GetAlarmStringMessage(virtualModule.modStatus.AlarmCode);
                // The LED picture comes from the same modStatus object as the alarm text above, so
                // within one call both show the same status reading.
                SetLedImage(virtualModule.modStatus.Leds);
            }

            // Every case follows one pattern: when working without a connection and the module's
            // key data blocks are null, only the basic tabs are kept; otherwise each tab control
            // is filled from its matching data block. The RF output tab is filled in both branches
            // for most types, so it has to survive LeaveOnlyBasicTabs.
            switch (moduleType)
            {
                // ACM and DMT build the same set of tabs: UI status, the PSI editor, single output
                // services and one output tab, with no input tab. ACM uses DVB-C output and DMT
                // uses DVB-T output.
                case ModuleTypes.Acm8000:
                    // The cast comes before any tab of this case is filled, so a module of the
                    // wrong concrete class throws before any ACM values reach the controls.
                    Equipo_ACM_8000 acmModule = (Equipo_ACM_8000)virtualModule;

                    // The ACM tabs are trimmed only if working offline and outputServices_s23 is
                    // missing; when online, or when offline data was loaded, the full set is
                    // filled.
                    if (workingWithoutConnection && acmModule.outputServices_s23 == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // uiStatus is not part of the offline test, so when this branch runs
                        // without a connection nothing here guarantees that it is non-null.
                        UiStatusControl.InitializeValues(acmModule.uiStatus);
                        // GlobalNit is read from modSettings on the base object, not from the
                        // cast. modSettings must therefore be non-null whenever this branch runs,
                        // or the member access throws NullReferenceException.
                        PsiEditControl.InitializeValues(acmModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        // outputServices_21 goes to the single-service control here; the twin
                        // types send the same field to OutputServicesTwinControl instead.
                        OutputServicesSingleControl.InitializeValues(acmModule.outputServices_21);
                        // When offline, dvbCOutput can reach this call as null, because only
                        // outputServices_s23 decides which branch runs.
                        DvbcOutputControl.InitializeValues(acmModule.dvbCOutput);
                    }

                    // rfOutput is never tested anywhere in this switch, so it is passed on both
                    // paths whatever its value.
                    RfOutputControl.InitializeValues(acmModule.rfOutput);
                    break;

                // CIF and CIF TWIN are the only types that use RfInputControl. Their full branch
                // fills UI status and RF input, with no PSI or service tabs.
                case ModuleTypes.Cif8000:
                    // The cif cast is used on both paths: by the offline test, the full branch and
                    // the RF output fill below.
                    Equipo_CIF_8000 cifModule = (Equipo_CIF_8000)virtualModule;

                    // For CIF the offline test rests on rfInput alone, so a stored input block is
                    // enough to keep the full tab set.
                    if (workingWithoutConnection && cifModule.rfInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(cifModule.uiStatus);
                        // When offline, rfInput is always non-null here, because it is the field
                        // the test just checked; when connected, it is passed whatever its value.
                        RfInputControl.InitializeValues(cifModule.rfInput);
                    }

                    // This runs after the if/else, so trimming to the basic tabs never skips
                    // loading the RF output values for CIF.
                    RfOutputControl.InitializeValues(cifModule.rfOutput);

                    break;

                // CIF TWIN follows the CIF rules exactly, but casts to its own concrete class, so
                // each case breaks only on its own class.
                case ModuleTypes.CifTwin8000:
                    Equipo_CIF_TWIN_8000 twinModule = (Equipo_CIF_TWIN_8000)virtualModule;

                    // This test matches CIF: a stored rfInput alone keeps the full tab set when
                    // offline.
                    if (workingWithoutConnection && twinModule.rfInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(twinModule.uiStatus);
                        RfInputControl.InitializeValues(twinModule.rfInput);
                    }

                    // The RF output fill runs on both paths, as it does for CIF.
                    RfOutputControl.InitializeValues(twinModule.rfOutput);

                    break;

                case ModuleTypes.Unknown:
                    // Unknown modules get their tabs from AddUnknownModuleTabs, which receives the
                    // Equipo_Desconocido cast; the generic RF output step is not run for them.
                    AddUnknownModuleTabs((Equipo_Desconocido)virtualModule);
                    // The break skips both LeaveOnlyBasicTabs and the RF output fill, so an
                    // unknown module shows only the tabs that AddTabs and AddUnknownModuleTabs
                    // left.
                    break;

                // DMT mirrors ACM apart from its DVB-T output tab, and uses the same single
                // offline check on outputServices_s23.
                case ModuleTypes.Dmt8000:
                    // dmtModule is needed on both paths, because the offline test and the RF
                    // output fill both read through it.
                    Equipo_DMT_8000 dmtModule = (Equipo_DMT_8000)virtualModule;

                    // Example: offline with outputServices_s23 stored, the test is false, so the
                    // full branch runs even if dvbTOutput is null.
                    if (workingWithoutConnection && dmtModule.outputServices_s23 == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(dmtModule.uiStatus);
                        // The NIT passed here is the module-wide GlobalNit from modSettings, the
                        // same source every PSI editor fill in this switch uses.
                        PsiEditControl.InitializeValues(dmtModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesSingleControl.InitializeValues(dmtModule.outputServices_21);
                        // DvbtOutputControl is shared by DMT, FRANSAT, STT and TTT types; DMT is
                        // the only one of them without an input control.
                        DvbtOutputControl.InitializeValues(dmtModule.dvbTOutput);
                    }

                    // The RF output fill is reached on both paths, after whichever branch ran.
                    RfOutputControl.InitializeValues(dmtModule.rfOutput);

                    break;

                // ECU and MCU fill only the UI status tab in this switch and never load RF output
                // values.
                case ModuleTypes.Ecu8000:
                    // The cast runs even when offline, where ecuModule is not used, so a class
                    // mismatch still throws on that path.
                    Equipo_ECU_8000 ecuModule = (Equipo_ECU_8000)virtualModule;

                    // The ECU offline branch drops only the first tab page, by index, rather than
                    // calling LeaveOnlyBasicTabs. This depends on AddTabs having put the status
                    // tab at index 0 for this type, and it throws if no tab was added.
                    if (workingWithoutConnection)
                        tabControl.TabPages.RemoveAt(0);
                    else
                        UiStatusControl.InitializeValues(ecuModule.uiStatus);

                    // Example: if AddTabs gave ECU exactly one tab, the offline RemoveAt(0) leaves
                    // TabCount at 0, and the tail makes the no-data label visible.
                    break;

                // FRANSAT fills status, DVB-T output, satellite input, single output services,
                // PSI, CAM and the Fransat multiplex, plus LNB data when it exists.
                case ModuleTypes.Fransat8000:
                    // The cast comes before the offline test because the test reads
                    // outputServices_s23 and satInput through it.
                    Equipo_FRANSAT_8000 fransatModule = (Equipo_FRANSAT_8000)virtualModule;

                    // FRANSAT is trimmed only when both outputServices_s23 and satInput are null;
                    // if either one exists offline, every tab below is filled, including those
                    // whose data may still be null.
                    if (workingWithoutConnection && fransatModule.outputServices_s23 == null && fransatModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // The LNB tab is kept only when the module has LNB data; otherwise it is
                        // removed so it does not show empty fields.
                        if (fransatModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(fransatModule.lnb);

                        // UI status is filled after the LNB tab decision. Whether the LNB tab was
                        // removed does not change what this call receives.
                        UiStatusControl.InitializeValues(fransatModule.uiStatus);
                        DvbtOutputControl.InitializeValues(fransatModule.dvbTOutput);
                        // FRANSAT passes satInput without the LNB input loop, even when lnb
                        // exists; FRANSAT D and the twin types use the two-argument overload.
                        SatInputControl.InitializeValues(fransatModule.satInput);
                        // FRANSAT, which is a single-output type, sends outputServices_21 to the
                        // single-service control.
                        OutputServicesSingleControl.InitializeValues(fransatModule.outputServices_21);
                        PsiEditControl.InitializeValues(fransatModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        // cam is passed without a null test; any null handling happens inside
                        // CamControl.
                        CamControl.InitializeValues(fransatModule.cam);

                        // The CAM control is filled first and its tab is removed afterwards when
                        // offline, so CAM state is still loaded into the control even though the
                        // tab is not shown.
                        if (workingWithoutConnection)
                            RemoveTab(typeof(ucCAM));

                        // The Fransat multiplex tab is filled after the CAM tab may have been
                        // removed, so the position of that removal does not affect it.
                        FransatMuxControl.InitializeValues(fransatModule.fransatMux);
                    }

                    // As for most types, the RF output values load on both paths, after the
                    // if/else.
                    RfOutputControl.InitializeValues(fransatModule.rfOutput);
                    break;

                // FRANSAT D differs from FRANSAT in two ways: it uses the twin output services
                // control, and it passes the LNB input loop to the satellite input.
                case ModuleTypes.FransatD8000:
                    // Like FRANSAT, this type is trimmed offline only when both outputServices_s23
                    // and satInput are null.
                    Equipo_FRANSAT_D_8000 fransatDModule = (Equipo_FRANSAT_D_8000)virtualModule;

                    // Example: offline with satInput stored and outputServices_s23 null, the test
                    // is false and every tab below is filled.
                    if (workingWithoutConnection && fransatDModule.outputServices_s23 == null && fransatDModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // lnb is tested twice in this branch, for its tab here and for the input
                        // loop below, so both steps agree on whether LNB data exists.
                        if (fransatDModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(fransatDModule.lnb);

                        UiStatusControl.InitializeValues(fransatDModule.uiStatus);
                        PsiEditControl.InitializeValues(fransatDModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        // OutputServicesTwinControl receives outputServices_21 here, unlike plain
                        // FRANSAT, which uses the single control.
                        OutputServicesTwinControl.InitializeValues(fransatDModule.outputServices_21);
                        // The twin variants pass lnb.InputLoop into the satellite input control
                        // when LNB data exists; otherwise the input is filled without it.
                        if (fransatDModule.lnb == null)
                            SatInputControl.InitializeValues(fransatDModule.satInput);
                        else
                            SatInputControl.InitializeValues(fransatDModule.satInput, fransatDModule.lnb.InputLoop);
                        // The DVB-T output is filled after the satellite input, so all input and
                        // output tabs are set before CAM is loaded.
                        DvbtOutputControl.InitializeValues(fransatDModule.dvbTOutput);
                        // CAM is loaded on every full-branch call, even though the next step may
                        // hide its tab.
                        CamControl.InitializeValues(fransatDModule.cam);

                        if (workingWithoutConnection)
                            RemoveTab(typeof(ucCAM));

                        // The multiplex control is filled last, after any CAM tab removal.
                        FransatMuxControl.InitializeValues(fransatDModule.fransatMux);
                    }

                    // The RF output fill is outside the if/else and so runs on both paths.
                    RfOutputControl.InitializeValues(fransatDModule.rfOutput);
                    break;

                case ModuleTypes.IsoTwin8000:
                    // isoTwinModule is read only in the connected branch, but the cast runs
                    // offline too, so a class mismatch throws either way.
                    Equipo_ISO_TWIN_8000 isoTwinModule = (Equipo_ISO_TWIN_8000)virtualModule;

                    // ISO_TWIN, LPU_ETH and MCU_ETH have no offline data test: without a
                    // connection they always fall back to the basic tabs, whatever data is stored.
                    if (workingWithoutConnection)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // ISO TWIN has only UI status and RF output in its full branch, with no
                        // input or service tabs.
                        UiStatusControl.InitializeValues(isoTwinModule.uiStatus);
                        // Unlike most types, ISO_TWIN fills the RF output tab only when connected,
                        // inside the else branch.
                        RfOutputControl.InitializeValues(isoTwinModule.rfOutput);
                    }

                    // When offline, ISO TWIN ends with whatever LeaveOnlyBasicTabs kept, and no RF
                    // values are loaded into it.
                    break;

                
                // LPU ETH and MCU ETH fill a LAN tab and UI status, and nothing else; neither
                // loads RF output on any path.
                case ModuleTypes.LpuEth8000:
                    // The cast runs before the unconditional offline test, so it is made even when
                    // its result is unused.
                    Equipo_LPU_ETH_8000 lpuModule = (Equipo_LPU_ETH_8000)virtualModule;

                    if (workingWithoutConnection)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // lan is passed without a null test. This line is never reached offline,
                        // because this case always trims when there is no connection.
                        LanControl.InitializeValues(lpuModule.lan);
                        UiStatusControl.InitializeValues(lpuModule.uiStatus);
                    }

                    // After the break, only the shared tail runs for LPU ETH.
                    break;

                case ModuleTypes.Mcu8000:
                    // The cast happens whether or not the connected branch uses it.
                    Equipo_MCU_8000 mcuModule = (Equipo_MCU_8000)virtualModule;

                    // MCU uses the same by-index removal as ECU; the tab at index 0 must be the
                    // status tab for this type.
                    if (workingWithoutConnection)
                        tabControl.TabPages.RemoveAt(0);
                    else
                        UiStatusControl.InitializeValues(mcuModule.uiStatus);

                    // Like ECU, MCU has no RF output step, so the break leads straight to the
                    // shared tail.
                    break;

                // MCU ETH is handled exactly like LPU ETH: LAN and status when connected, and
                // basic tabs only when offline.
                case ModuleTypes.McuEth8000:
                    Equipo_MCU_ETH_8000 mcuEthModule = (Equipo_MCU_ETH_8000)virtualModule;

                    if (workingWithoutConnection)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // LAN data is filled before UI status, the same order LPU ETH uses.
                        LanControl.InitializeValues(mcuEthModule.lan);
                        UiStatusControl.InitializeValues(mcuEthModule.uiStatus);
                    }

                    // No RF output fill happens for MCU ETH.
                    break;

                // SAC and SHA are the amplifier types. Their full branch fills only the amplifier
                // and UI status tabs, and neither loads RF output.
                case ModuleTypes.SacEqOl8000:
                    Equipo_SAC_EqOL_8000 sacModule = (Equipo_SAC_EqOL_8000)virtualModule;

                    // Both amplifier types are trimmed offline only when amplifier data is
                    // missing.
                    if (workingWithoutConnection && sacModule.amplifier == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // When offline, amplifier is always non-null here, because it is the field
                        // just tested; when connected, it is passed whatever its value.
                        AmplifierControl.InitializeValues(sacModule.amplifier);
                        UiStatusControl.InitializeValues(sacModule.uiStatus);
                    }

                    // The break comes without any RF output fill.
                    break;

                case ModuleTypes.Sct8000:
                    // The cast is shared by the offline test, the full branch and the RF output
                    // fill.
                    Equipo_SCT_8000 sctModule = (Equipo_SCT_8000)virtualModule;

                    // SCT and SCT_CI test dvbCOutput and satInput instead of outputServices_s23,
                    // so a stored PSI block alone does not keep the full tab set offline.
                    if (workingWithoutConnection && sctModule.dvbCOutput == null && sctModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // RemoveTab is given the control type rather than a tab index, unlike the
                        // by-index removal used by ECU and MCU.
                        if (sctModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(sctModule.lnb);

                        // Example: offline with dvbCOutput stored and satInput null, the test is
                        // false; this line fills DVB-C output and the next line receives a null
                        // satInput.
                        DvbcOutputControl.InitializeValues(sctModule.dvbCOutput);
                        // SCT uses the one-argument overload even when lnb was filled above; only
                        // FRANSAT D and the twin types pass the input loop.
                        SatInputControl.InitializeValues(sctModule.satInput);
                        // outputServices_s23 is not part of this type's offline test, so when
                        // offline it reaches the PSI editor whatever its value.
                        PsiEditControl.InitializeValues(sctModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesSingleControl.InitializeValues(sctModule.outputServices_21);
                        // Unlike most types, SCT fills UI status last in its full branch.
                        UiStatusControl.InitializeValues(sctModule.uiStatus);
                    }

                    // The RF output values load on both paths.
                    RfOutputControl.InitializeValues(sctModule.rfOutput);
                    break;

                // SCT CI is SCT plus a CAM tab, which is filled and then removed when offline.
                case ModuleTypes.SctCi8000:
                    // The offline test for SCT CI reads dvbCOutput and satInput through this cast,
                    // the same fields SCT uses.
                    Equipo_SCT_CI_8000 sctciModule = (Equipo_SCT_CI_8000)virtualModule;

                    if (workingWithoutConnection && sctciModule.dvbCOutput == null && sctciModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        if (sctciModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(sctciModule.lnb);

                        DvbcOutputControl.InitializeValues(sctciModule.dvbCOutput);
                        SatInputControl.InitializeValues(sctciModule.satInput);
                        PsiEditControl.InitializeValues(sctciModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesSingleControl.InitializeValues(sctciModule.outputServices_21);
                        UiStatusControl.InitializeValues(sctciModule.uiStatus);
                        // The CAM fill comes after UI status, so every other tab is set before the
                        // CAM tab may be removed.
                        CamControl.InitializeValues(sctciModule.cam);

                        if (workingWithoutConnection)
                            RemoveTab(typeof(ucCAM));
                    }

                    // The RF output fill is outside the if/else and runs on both paths.
                    RfOutputControl.InitializeValues(sctciModule.rfOutput);
                    break;

                // SctCiMsg8000 fills no tabs here; the panel shows whatever AddTabs produced, and the
                // no-data label below depends only on that tab count.
                case ModuleTypes.SctCiMsg8000:

                    // No cast and no RF step happen for this type, so a module of any concrete
                    // class reaches the shared tail without throwing.
                    break;

                // SCT TWIN bases its offline test on outputServices_s23 and satInput instead of
                // dvbCOutput, and uses the twin output services control.
                case ModuleTypes.SctTwin8000:
                    Equipo_SCT_TWIN_8000 twinSctModule = (Equipo_SCT_TWIN_8000)virtualModule;

                    // Example: offline with outputServices_s23 stored and satInput null, the full
                    // branch runs, and satInput reaches the satellite input control as null.
                    if (workingWithoutConnection && twinSctModule.outputServices_s23 == null && twinSctModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        if (twinSctModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(twinSctModule.lnb);

                        UiStatusControl.InitializeValues(twinSctModule.uiStatus);
                        PsiEditControl.InitializeValues(twinSctModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesTwinControl.InitializeValues(twinSctModule.outputServices_21);
                        // With lnb present, the two-argument overload receives satInput and
                        // lnb.InputLoop; with lnb null, the one-argument overload takes satInput
                        // alone.
                        if (twinSctModule.lnb == null)
                            SatInputControl.InitializeValues(twinSctModule.satInput);
                        else
                            SatInputControl.InitializeValues(twinSctModule.satInput, twinSctModule.lnb.InputLoop);
                        // The DVB-C output is filled last, after the satellite input.
                        DvbcOutputControl.InitializeValues(twinSctModule.dvbCOutput);
                    }

                    // The RF output fill runs on both paths, as it does for SCT.
                    RfOutputControl.InitializeValues(twinSctModule.rfOutput);
                    break;

                // SCT TWIN CI is SCT TWIN plus a CAM tab, which is filled last and removed when
                // offline.
                case ModuleTypes.SctTwinCi8000:
                    Equipo_SCT_TWIN_CI_8000 twinSctciModule = (Equipo_SCT_TWIN_CI_8000)virtualModule;

                    // The offline test is the same as for SCT TWIN: both outputServices_s23 and
                    // satInput must be null for the tabs to be trimmed.
                    if (workingWithoutConnection && twinSctciModule.outputServices_s23 == null && twinSctciModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        if (twinSctciModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(twinSctciModule.lnb);

                        UiStatusControl.InitializeValues(twinSctciModule.uiStatus);
                        PsiEditControl.InitializeValues(twinSctciModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesTwinControl.InitializeValues(twinSctciModule.outputServices_21);
                        // The input loop is read only inside the branch where lnb is non-null, so
                        // this line never dereferences a null lnb.
                        if (twinSctciModule.lnb == null)
                            SatInputControl.InitializeValues(twinSctciModule.satInput);
                        else
                            SatInputControl.InitializeValues(twinSctciModule.satInput, twinSctciModule.lnb.InputLoop);
                        DvbcOutputControl.InitializeValues(twinSctciModule.dvbCOutput);
                        // CAM values are loaded before the offline removal below.
                        CamControl.InitializeValues(twinSctciModule.cam);

                        if (workingWithoutConnection)
                            RemoveTab(typeof(ucCAM));
                    }

                    // The RF output fill is outside the if/else.
                    RfOutputControl.InitializeValues(twinSctciModule.rfOutput);
                    break;

                case ModuleTypes.Sdm8000:
                    // The SDM cast is used by the three-field offline test, the full branch and
                    // the RF output fill.
                    Equipo_SDM_8000 sdmModule = (Equipo_SDM_8000)virtualModule;

                    // SDM types drop to the basic tabs only when standard, satInput and services
                    // are all null; any one present keeps the full set.
                    if (workingWithoutConnection && sdmModule.standard == null && sdmModule.satInput == null && sdmModule.services == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(sdmModule.uiStatus);
                        // When offline, at least one of standard, satInput and services is
                        // non-null here, and the other two may still be null.
                        StandardControl.InitializeValues(sdmModule.standard);
                        // SDM passes satInput without any LNB data; SDM types have no LNB tab step
                        // in this switch.
                        SatInputControl.InitializeValues(sdmModule.satInput);
                        // ServiceControl is used only by the SDM and TDM types, which fill
                        // services instead of the outputServices pair.
                        ServiceControl.InitializeValues(sdmModule.services);
                    }

                    // RF output values load on both paths for SDM.
                    RfOutputControl.InitializeValues(sdmModule.rfOutput);
                    break;

                // SDM CI is handled exactly like SDM; in particular, no CAM tab is filled or
                // removed for it.
                case ModuleTypes.SdmCi8000:
                    Equipo_SDM_CI_8000 sdmCiModule = (Equipo_SDM_CI_8000)virtualModule;

                    // The test requires all three blocks to be null before trimming, the same rule
                    // SDM uses.
                    if (workingWithoutConnection && sdmCiModule.standard == null && sdmCiModule.satInput == null && sdmCiModule.services == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(sdmCiModule.uiStatus);
                        StandardControl.InitializeValues(sdmCiModule.standard);
                        SatInputControl.InitializeValues(sdmCiModule.satInput);
                        ServiceControl.InitializeValues(sdmCiModule.services);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(sdmCiModule.rfOutput);
                    break;

                // SDM MG is also handled like SDM, differing only in the concrete class of the
                // cast.
                case ModuleTypes.SdmMg8000:
                    Equipo_SDM_MG_8000 sdmMgModule = (Equipo_SDM_MG_8000)virtualModule;

                    // Example: offline with only services stored, the test is false and the
                    // standard and satInput controls below receive null.
                    if (workingWithoutConnection && sdmMgModule.standard == null && sdmMgModule.satInput == null && sdmMgModule.services == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(sdmMgModule.uiStatus);
                        StandardControl.InitializeValues(sdmMgModule.standard);
                        SatInputControl.InitializeValues(sdmMgModule.satInput);
                        ServiceControl.InitializeValues(sdmMgModule.services);
                    }

                    // The RF output fill runs after the if/else.
                    RfOutputControl.InitializeValues(sdmMgModule.rfOutput);
                    break;

                // SHA follows the same amplifier rule as SAC: trim offline only when amplifier is
                // null.
                case ModuleTypes.ShaEqOl8000:
                    Equipo_SHA_EqOL_8000 shaModule = (Equipo_SHA_EqOL_8000)virtualModule;

                    if (workingWithoutConnection && shaModule.amplifier == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // Amplifier comes before status, the same order SAC uses.
                        AmplifierControl.InitializeValues(shaModule.amplifier);
                        UiStatusControl.InitializeValues(shaModule.uiStatus);
                    }

                    // SHA, like SAC, has no RF output step.
                    break;

                case ModuleTypes.Sm8000:
                    // The SM cast serves the two-field offline test, the full branch and the RF
                    // output fill.
                    Equipo_SM_8000 smModule = (Equipo_SM_8000)virtualModule;

                    // All SM variants share one rule: trimmed offline only when both standard and
                    // videoAudio are null.
                    if (workingWithoutConnection && smModule.standard == null && smModule.videoAudio == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // The SM family fills UI status, standard and video/audio, with no service
                        // or input tabs.
                        UiStatusControl.InitializeValues(smModule.uiStatus);
                        StandardControl.InitializeValues(smModule.standard);
                        // VideoAudioControl is used only by the SM family in this switch.
                        VideoAudioControl.InitializeValues(smModule.videoAudio);
                    }

                    // RF output values load on both paths.
                    RfOutputControl.InitializeValues(smModule.rfOutput);
                    break;

                // SM SG repeats the SM handling; only the concrete class differs.
                case ModuleTypes.SmSg8000:
                    Equipo_SM_SG_8000 smSgModule = (Equipo_SM_SG_8000)virtualModule;

                    // Example: offline with videoAudio stored and standard null, the test is
                    // false, so this type keeps its full tab set.
                    if (workingWithoutConnection && smSgModule.standard == null && smSgModule.videoAudio == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(smSgModule.uiStatus);
                        StandardControl.InitializeValues(smSgModule.standard);
                        VideoAudioControl.InitializeValues(smSgModule.videoAudio);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(smSgModule.rfOutput);
                    break;

                // SM SG ST uses the SM rules unchanged.
                case ModuleTypes.SmSgSt8000:
                    Equipo_SM_SG_ST_8000 smSgStModule = (Equipo_SM_SG_ST_8000)virtualModule;

                    if (workingWithoutConnection && smSgStModule.standard == null && smSgStModule.videoAudio == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(smSgStModule.uiStatus);
                        StandardControl.InitializeValues(smSgStModule.standard);
                        VideoAudioControl.InitializeValues(smSgStModule.videoAudio);
                    }

                    // The RF output fill is outside the if/else.
                    RfOutputControl.InitializeValues(smSgStModule.rfOutput);
                    break;

                
                // SM SG W is another SM variant with the same three controls and the same offline
                // rule.
                case ModuleTypes.SmSgW8000:
                    Equipo_SM_SG_W_8000 smSgWModule = (Equipo_SM_SG_W_8000)virtualModule;

                    if (workingWithoutConnection && smSgWModule.standard == null && smSgWModule.videoAudio == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(smSgWModule.uiStatus);
                        StandardControl.InitializeValues(smSgWModule.standard);
                        VideoAudioControl.InitializeValues(smSgWModule.videoAudio);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(smSgWModule.rfOutput);
                    break;

                // SM ST is handled like SM.
                case ModuleTypes.SmSt8000:
                    Equipo_SM_ST_8000 smStModule = (Equipo_SM_ST_8000)virtualModule;

                    if (workingWithoutConnection && smStModule.standard == null && smStModule.videoAudio == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(smStModule.uiStatus);
                        StandardControl.InitializeValues(smStModule.standard);
                        VideoAudioControl.InitializeValues(smStModule.videoAudio);
                    }

                    // RF output values load whichever branch ran.
                    RfOutputControl.InitializeValues(smStModule.rfOutput);

                    break;

                // SM TWIN keeps the SM rules; unlike the twin satellite types, it has no
                // twin-specific control here.
                case ModuleTypes.SmTwin8000:
                    Equipo_SM_TWIN_8000 smTwinModule = (Equipo_SM_TWIN_8000)virtualModule;

                    if (workingWithoutConnection && smTwinModule.standard == null && smTwinModule.videoAudio == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(smTwinModule.uiStatus);
                        StandardControl.InitializeValues(smTwinModule.standard);
                        VideoAudioControl.InitializeValues(smTwinModule.videoAudio);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(smTwinModule.rfOutput);
                    break;

                // SM TWIN ST follows the SM handling.
                case ModuleTypes.SmTwinSt8000:
                    Equipo_SM_TWIN_ST_8000 smTwinStModule = (Equipo_SM_TWIN_ST_8000)virtualModule;

                    if (workingWithoutConnection && smTwinStModule.standard == null && smTwinStModule.videoAudio == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(smTwinStModule.uiStatus);
                        StandardControl.InitializeValues(smTwinStModule.standard);
                        VideoAudioControl.InitializeValues(smTwinStModule.videoAudio);
                    }

                    // The RF output fill runs after the if/else.
                    RfOutputControl.InitializeValues(smTwinStModule.rfOutput);
                    break;
                
                // SM TWIN W follows the SM handling.
                case ModuleTypes.SmTwinW8000:
                    Equipo_SM_TWIN_W_8000 smTwinWModule = (Equipo_SM_TWIN_W_8000)virtualModule;

                    if (workingWithoutConnection && smTwinWModule.standard == null && smTwinWModule.videoAudio == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(smTwinWModule.uiStatus);
                        StandardControl.InitializeValues(smTwinWModule.standard);
                        VideoAudioControl.InitializeValues(smTwinWModule.videoAudio);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(smTwinWModule.rfOutput);
                    break;

                // STT fills LNB data when present, then status, PSI, single output services,
                // satellite input and DVB-T output.
                case ModuleTypes.Stt8000:
                    Equipo_STT_8000 sttModule = (Equipo_STT_8000)virtualModule;

                    // The offline rule matches FRANSAT: trim only when both outputServices_s23 and
                    // satInput are null.
                    if (workingWithoutConnection && sttModule.outputServices_s23 == null && sttModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        if (sttModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(sttModule.lnb);

                        UiStatusControl.InitializeValues(sttModule.uiStatus);
                        PsiEditControl.InitializeValues(sttModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesSingleControl.InitializeValues(sttModule.outputServices_21);
                        // The one-argument overload is used here even when lnb exists, as for
                        // FRANSAT, SCT and SCT CI.
                        SatInputControl.InitializeValues(sttModule.satInput);
                        DvbtOutputControl.InitializeValues(sttModule.dvbTOutput);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(sttModule.rfOutput);
                    break;

                // STT CI is STT plus a CAM tab, which is removed when offline after being filled.
                case ModuleTypes.SttCi8000:
                    Equipo_STT_CI_8000 sttciModule = (Equipo_STT_CI_8000)virtualModule;

                    if (workingWithoutConnection && sttciModule.outputServices_s23 == null && sttciModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        if (sttciModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(sttciModule.lnb);

                        UiStatusControl.InitializeValues(sttciModule.uiStatus);
                        DvbtOutputControl.InitializeValues(sttciModule.dvbTOutput);
                        SatInputControl.InitializeValues(sttciModule.satInput);
                        OutputServicesSingleControl.InitializeValues(sttciModule.outputServices_21);
                        PsiEditControl.InitializeValues(sttciModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        // CAM is filled last, so its removal below cannot affect the controls
                        // filled before it.
                        CamControl.InitializeValues(sttciModule.cam);

                        if (workingWithoutConnection)
                            RemoveTab(typeof(ucCAM));
                    }

                    // The RF output fill runs outside the if/else.
                    RfOutputControl.InitializeValues(sttciModule.rfOutput);
                    break;

                // STT TWIN uses the twin output services control and passes the LNB input loop,
                // with the same offline test as STT.
                case ModuleTypes.SttTwin8000:
                    Equipo_STT_TWIN_8000 twinSttModule = (Equipo_STT_TWIN_8000)virtualModule;

                    if (workingWithoutConnection && twinSttModule.outputServices_s23 == null && twinSttModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        if (twinSttModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(twinSttModule.lnb);

                        UiStatusControl.InitializeValues(twinSttModule.uiStatus);
                        PsiEditControl.InitializeValues(twinSttModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesTwinControl.InitializeValues(twinSttModule.outputServices_21);
                        // The overload choice follows the same lnb test as the LNB tab above.
                        if (twinSttModule.lnb == null)
                            SatInputControl.InitializeValues(twinSttModule.satInput);
                        else
                            SatInputControl.InitializeValues(twinSttModule.satInput, twinSttModule.lnb.InputLoop);
                        // DVB-T output is filled after the satellite input.
                        DvbtOutputControl.InitializeValues(twinSttModule.dvbTOutput);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(twinSttModule.rfOutput);
                    break;

                // STT TWIN CI is STT TWIN plus PID filtering and CAM. It is one of only two types
                // here with a PID filtering tab; TTT TWIN CI is the other.
                case ModuleTypes.SttTwinCi8000:
                    Equipo_STT_TWIN_CI_8000 twinSttciModule = (Equipo_STT_TWIN_CI_8000)virtualModule;

                    // Example: offline with satInput stored, the full branch runs, and the PID and
                    // CAM tab steps below are both reached.
                    if (workingWithoutConnection && twinSttciModule.outputServices_s23 == null && twinSttciModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        if (twinSttciModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(twinSttciModule.lnb);

                        UiStatusControl.InitializeValues(twinSttciModule.uiStatus);
                        PsiEditControl.InitializeValues(twinSttciModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesTwinControl.InitializeValues(twinSttciModule.outputServices_21);

                        // PID filtering is an optional block; its tab is removed when the module
                        // carries none, the same way as the LNB tab.
                        if (twinSttciModule.pidFiltering == null)
                            RemoveTab(typeof(ucPidFiltering));
                        else
                            PidFilteringControl.InitializeValues(twinSttciModule.pidFiltering);

                        // As in STT TWIN, the input loop is passed only when lnb is non-null.
                        if (twinSttciModule.lnb == null)
                            SatInputControl.InitializeValues(twinSttciModule.satInput);
                        else
                            SatInputControl.InitializeValues(twinSttciModule.satInput, twinSttciModule.lnb.InputLoop);
                        DvbtOutputControl.InitializeValues(twinSttciModule.dvbTOutput);
                        // CAM values are loaded into the control before the offline removal that
                        // follows.
                        CamControl.InitializeValues(twinSttciModule.cam);

                        if (workingWithoutConnection)
                            RemoveTab(typeof(ucCAM));
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(twinSttciModule.rfOutput);
                    break;

                // STT TWIN MS is handled like STT TWIN, with no CAM or PID filtering tab.
                case ModuleTypes.SttTwinMs8000:
                    Equipo_STT_TWIN_MS_8000 twinSttMsModule = (Equipo_STT_TWIN_MS_8000)virtualModule;

                    if (workingWithoutConnection && twinSttMsModule.outputServices_s23 == null && twinSttMsModule.satInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        if (twinSttMsModule.lnb == null)
                            RemoveTab(typeof(ucLNB));
                        else
                            LnbControl.InitializeValues(twinSttMsModule.lnb);

                        UiStatusControl.InitializeValues(twinSttMsModule.uiStatus);
                        PsiEditControl.InitializeValues(twinSttMsModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesTwinControl.InitializeValues(twinSttMsModule.outputServices_21);
                        if (twinSttMsModule.lnb == null)
                            SatInputControl.InitializeValues(twinSttMsModule.satInput);
                        else
                            SatInputControl.InitializeValues(twinSttMsModule.satInput, twinSttMsModule.lnb.InputLoop);
                        // DVB-T output is filled last in the full branch.
                        DvbtOutputControl.InitializeValues(twinSttMsModule.dvbTOutput);
                    }

                    // The RF output fill runs after the if/else.
                    RfOutputControl.InitializeValues(twinSttMsModule.rfOutput);
                    break;

                case ModuleTypes.Tct8000:
                    // The TCT cast serves the offline test on dvbCOutput and dvbTInput.
                    Equipo_TCT_8000 tctModule = (Equipo_TCT_8000)virtualModule;

                    // TCT types test dvbCOutput and dvbTInput; the output services blocks are not
                    // part of the offline check.
                    if (workingWithoutConnection && tctModule.dvbCOutput == null && tctModule.dvbTInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        // TCT fills the DVB-C output and DVB-T input first, and UI status last.
                        DvbcOutputControl.InitializeValues(tctModule.dvbCOutput);
                        DvbtInputControl.InitializeValues(tctModule.dvbTInput);
                        // Example: offline with dvbTInput stored and no PSI block, this line runs
                        // with outputServices_s23 null.
                        PsiEditControl.InitializeValues(tctModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesSingleControl.InitializeValues(tctModule.outputServices_21);
                        UiStatusControl.InitializeValues(tctModule.uiStatus);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(tctModule.rfOutput);
                    break;

                // TCT CI is TCT plus a CAM tab, which is removed when offline.
                case ModuleTypes.TctCi8000:
                    Equipo_TCT_CI_8000 tctciModule = (Equipo_TCT_CI_8000)virtualModule;

                    if (workingWithoutConnection && tctciModule.dvbCOutput == null && tctciModule.dvbTInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        DvbcOutputControl.InitializeValues(tctciModule.dvbCOutput);
                        DvbtInputControl.InitializeValues(tctciModule.dvbTInput);
                        PsiEditControl.InitializeValues(tctciModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesSingleControl.InitializeValues(tctciModule.outputServices_21);
                        UiStatusControl.InitializeValues(tctciModule.uiStatus);
                        // The CAM fill comes after UI status, so every other tab is already set.
                        CamControl.InitializeValues(tctciModule.cam);

                        if (workingWithoutConnection)
                            RemoveTab(typeof(ucCAM));
                    }

                    // The RF output fill runs outside the if/else.
                    RfOutputControl.InitializeValues(tctciModule.rfOutput);
                    break;

                // TDM and TDM CI test and fill only standard and services, with no input control.
                case ModuleTypes.Tdm8000:
                    Equipo_TDM_8000 tdmModule = (Equipo_TDM_8000)virtualModule;

                    // Example: offline with standard null and services stored, the test is false,
                    // and both controls below are filled.
                    if (workingWithoutConnection && tdmModule.standard == null && tdmModule.services == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(tdmModule.uiStatus);
                        StandardControl.InitializeValues(tdmModule.standard);
                        ServiceControl.InitializeValues(tdmModule.services);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(tdmModule.rfOutput);
                    break;

                // TDM CI is handled exactly like TDM, with no CAM step.
                case ModuleTypes.TdmCi8000:
                    Equipo_TDM_CI_8000 tdmciModule = (Equipo_TDM_CI_8000)virtualModule;

                    if (workingWithoutConnection && tdmciModule.standard == null && tdmciModule.services == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(tdmciModule.uiStatus);
                        StandardControl.InitializeValues(tdmciModule.standard);
                        ServiceControl.InitializeValues(tdmciModule.services);
                    }

                    // The RF output fill runs after the if/else.
                    RfOutputControl.InitializeValues(tdmciModule.rfOutput);
                    break;

                // TTT tests outputServices_s23 and dvbTInput, so a stored input block alone keeps
                // every tab when offline.
                case ModuleTypes.Ttt8000:
                    Equipo_TTT_8000 tttModule = (Equipo_TTT_8000)virtualModule;

                    if (workingWithoutConnection && tttModule.outputServices_s23 == null && tttModule.dvbTInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(tttModule.uiStatus);
                        PsiEditControl.InitializeValues(tttModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        OutputServicesSingleControl.InitializeValues(tttModule.outputServices_21);
                        // TTT fills both a DVB-T input and a DVB-T output control, unlike DMT,
                        // which has only the output.
                        DvbtInputControl.InitializeValues(tttModule.dvbTInput);
                        DvbtOutputControl.InitializeValues(tttModule.dvbTOutput);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(tttModule.rfOutput);
                    break;

                case ModuleTypes.TttCi8000:
                    // The TTT CI cast is read by the offline test on outputServices_s23 and
                    // dvbTOutput.
                    Equipo_TTT_CI_8000 tttciModule = (Equipo_TTT_CI_8000)virtualModule;

                    // The CI terrestrial variants test dvbTOutput rather than dvbTInput, unlike
                    // TTT and TTT_TWIN, so a module with only input data stored is trimmed
                    // offline.
                    if (workingWithoutConnection && tttciModule.outputServices_s23 == null && tttciModule.dvbTOutput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(tttciModule.uiStatus);
                        DvbtOutputControl.InitializeValues(tttciModule.dvbTOutput);
                        DvbtInputControl.InitializeValues(tttciModule.dvbTInput);
                        OutputServicesSingleControl.InitializeValues(tttciModule.outputServices_21);
                        PsiEditControl.InitializeValues(tttciModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        // CAM is loaded after the PSI editor, just before the offline removal.
                        CamControl.InitializeValues(tttciModule.cam);

                        if (workingWithoutConnection)
                            RemoveTab(typeof(ucCAM));
                    }

                    // The RF output fill runs outside the if/else.
                    RfOutputControl.InitializeValues(tttciModule.rfOutput);
                    break;

                // TTT TWIN uses the same offline test as TTT, but the twin output services
                // control.
                case ModuleTypes.TttTwin8000:
                    Equipo_TTT_TWIN_8000 tttTwinModule = (Equipo_TTT_TWIN_8000)virtualModule;

                    if (workingWithoutConnection && tttTwinModule.outputServices_s23 == null && tttTwinModule.dvbTInput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(tttTwinModule.uiStatus);
                        DvbtOutputControl.InitializeValues(tttTwinModule.dvbTOutput);
                        DvbtInputControl.InitializeValues(tttTwinModule.dvbTInput);
                        // outputServices_21 goes to the twin control for this type.
                        OutputServicesTwinControl.InitializeValues(tttTwinModule.outputServices_21);
                        PsiEditControl.InitializeValues(tttTwinModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(tttTwinModule.rfOutput);
                    break;

                // TTT TWIN CI tests dvbTOutput like TTT CI, and adds PID filtering and CAM.
                case ModuleTypes.TttTwinCi8000:
                    Equipo_TTT_TWIN_CI_8000 tttTwinCiModule = (Equipo_TTT_TWIN_CI_8000)virtualModule;

                    if (workingWithoutConnection && tttTwinCiModule.outputServices_s23 == null && tttTwinCiModule.dvbTOutput == null)
                        LeaveOnlyBasicTabs();
                    else
                    {
                        UiStatusControl.InitializeValues(tttTwinCiModule.uiStatus);
                        DvbtOutputControl.InitializeValues(tttTwinCiModule.dvbTOutput);
                        DvbtInputControl.InitializeValues(tttTwinCiModule.dvbTInput);
                        OutputServicesTwinControl.InitializeValues(tttTwinCiModule.outputServices_21);

                        // Example: offline with dvbTOutput stored and pidFiltering null, the PID
                        // tab is removed here and the CAM tab a few lines below, and the remaining
                        // tabs are filled.
                        if (tttTwinCiModule.pidFiltering == null)
                            RemoveTab(typeof(ucPidFiltering));
                        else
                            PidFilteringControl.InitializeValues(tttTwinCiModule.pidFiltering);

                        PsiEditControl.InitializeValues(tttTwinCiModule.outputServices_s23, virtualModule.modSettings.GlobalNit);
                        CamControl.InitializeValues(tttTwinCiModule.cam);

                        if (workingWithoutConnection)
                            RemoveTab(typeof(ucCAM));
                    }

                    // The RF output fill runs on both paths.
                    RfOutputControl.InitializeValues(tttTwinCiModule.rfOutput);
                    // The switch has no default case, so a type not listed keeps the tabs from
                    // AddTabs with nothing filled and goes straight to the tail.
                    break;
            }

            // This is checked after all removals, so the label shows only when the type's handling
            // left no tab at all.
            if (tabControl.TabCount == 0)
                noDataLabel.Visible = true;
            else
                noDataLabel.Visible = false;

            // Both buttons start disabled after every Initialize, so changes pending from a module
            // shown earlier cannot be programmed or cancelled against this one.
            programButton.Enabled = false;
            // Initialize leaves cancelButton disabled on every path; only the program button gets
            // a further check, below.
            cancelButton.Enabled = false;

            // The program button check reads TabPages[0], so it is skipped offline, where tabs may
            // all have been removed; when connected, at least one tab must remain or the index
            // throws ArgumentOutOfRangeException.
            if (!workingWithoutConnection)
                SetIfProgramButtonIsEnableInFransat8000(tabControl.TabPages[0]);
        }
    }
}
