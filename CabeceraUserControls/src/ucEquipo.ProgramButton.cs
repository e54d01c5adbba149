/*
 * Handles the Program button of the module editor. The values shown in each settings control are
 * copied into the module model held in EquipoVirtual, and that model is then serialized to XML
 * bytes. The switch on moduleType picks the concrete model type and the set of controls to read.
 * Modules with output services first run NIT, SID, LCN and HD checks, and any failure leaves the
 * switch with no command. Unknown modules take their bytes straight from the generic section
 * editor on the selected tab and then copy each editor value back into the matching section.
 * ProgramModuleCommanded receives the model and the bytes only when a command exists and a
 * subscriber is attached, and only then are the Program and Cancel buttons disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuanoLix;
using CabeceraClases;
using System.Diagnostics;
namespace CabeceraUserControls
{
    public partial class ucEquipo : UserControl
    {
        #region Private Methods
        // Handle program button
        private void ProgramButtonClick(object sender, EventArgs e)
        {
            // When the communications status equals the enum's default value, the handler leaves
            // before reading any control, so the model is untouched and nothing is sent.
            if (GetCommunicationsStatus() == default(SerialManager.OpcionesEstadoComunicaciones)) return;
            // This stays null unless a case finishes serializing. The check at the end uses that
            // null as the signal not to raise the event and to leave the buttons enabled.
            byte[] DVBsectionCommand = null;
            // Module types with no case here fall through with a null command, so pressing Program
            // does nothing for them.
            switch (moduleType)
            {
                // Acm8000 is one of only two module types whose clash checks honour pass-through;
                // Dmt8000 is the other. moduleType must agree with the runtime type of
                // EquipoVirtual, because the direct cast below throws InvalidCastException on a
                // mismatch.
                case ModuleTypes.Acm8000:
                    // Every later write in this case goes through this typed reference to the
                    // model, and ToXmlBytes then serializes the same reference.
                    Equipo_ACM_8000 equipoACM8000 = (Equipo_ACM_8000)EquipoVirtual;
                    // The PSI editor is kept in a local so that the NIT check and the
                    // pass-through/LCN notice both receive the same control reference.
                    ucPSIEdit psiEdit = PsiEditControl;
                    // Single-output modules validate through OutputServicesSingleControl, while
                    // twin modules further down use OutputServicesTwinControl. The SID, LCN and
                    // PassThrough tests in this case read this local.
                    ucOUTPUT_SERVICES outputServices = OutputServicesSingleControl;
                    // The local NIT check runs only while the PSI tab is the one shown. On failure
                    // it returns straight away, so no section is updated and nothing is sent.
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEdit, equipoACM8000.cfg.Type)) return;
                    // SID and LCN clash checks run only while the output services tab is shown.
                    // Edits made there but programmed from another tab skip these checks.
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        // In this case and in DMT_8000 the clash checks are skipped when the
                        // output services control is in pass-through. Other cases do not test
                        // PassThrough here.
                        if (equipoACM8000.outputServices_21 != null && !outputServices.PassThrough)
                        {
                            // Each failed check leaves the switch with `break` before anything is
                            // applied. The command stays null, the model keeps its previous
                            // values, and Program and Cancel remain enabled.
                            if (CheckModuleSidsAndShowMessage(outputServices))
                                break;
                            // The LCN check is reached only after the SID check has passed, so one
                            // press shows at most one of these two messages, and a SID clash is
                            // reported first.
                            if (CheckModuleLcnsAndShowMessage(outputServices))
                                break;
                        }
                        // The installation-wide SID check runs only when CheckIdEdits is set. It
                        // also needs the same optional section and the same non-pass-through state
                        // as the module-level checks above.
                        if (CheckIdEdits && equipoACM8000.outputServices_21 != null && !outputServices.PassThrough)
                            if (CheckInstallationSids(outputServices, equipoACM8000.outputServices_21, equipoACM8000.cfg.Type))
                                break;
                        // The installation-wide LCN check is gated by CheckLcns in the same way.
                        // It runs after the SID check, so a SID clash is reported first.
                        if (CheckLcns && equipoACM8000.outputServices_21 != null && !outputServices.PassThrough)
                            if (CheckInstallationLcns(outputServices, equipoACM8000.outputServices_21, equipoACM8000.cfg.Type))
                                break;
                        // The result of this call is not used. It can only inform the user and
                        // never stops programming.
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServices, psiEdit, equipoACM8000.outputServices_21);
                    }
                    // From here every section is overwritten from its control, whichever tab is
                    // visible. All controls must therefore hold current values for this module.
                    equipoACM8000.rfOutput.SetProgramValues(equipoACM8000.cfg.Type, RfOutputControl.GetProgramValues());
                    // Unlike the rfOutput write above, the DVB-C output section receives only the
                    // control's values and no cfg.Type argument.
                    equipoACM8000.dvbCOutput.SetProgramValues(DvbcOutputControl.GetProgramValues());
                    // outputServices_21 is optional on this module. When it is null, its control's
                    // values are never read.
                    if (equipoACM8000.outputServices_21 != null) equipoACM8000.outputServices_21.SetProgramValues(equipoACM8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    // outputServices_s23 is written from the PSI editor with no null check, so
                    // every ACM model must carry this section or the write throws
                    // NullReferenceException.
                    equipoACM8000.outputServices_s23.SetProgramValues(equipoACM8000.cfg.Type, PsiEditControl.GetProgramValues());
                    // Serialization happens only after every section has been updated, so the XML
                    // reflects all tabs. Moving this line earlier would send stale values.
                    DVBsectionCommand = equipoACM8000.ToXmlBytes();
                    // EquipoVirtual is what gets passed to ProgramModuleCommanded below.
                    EquipoVirtual = equipoACM8000;
                    // Leaving the switch here with a non-null command lets the final check raise
                    // ProgramModuleCommanded for this module.
                    break;
                // Cif8000 has no validation step. The RF output and RF input sections are
                // overwritten from their controls whichever tab is selected, and then the model is
                // serialized.
                case ModuleTypes.Cif8000:
                    // As in every case, the direct cast assumes that moduleType agrees with the
                    // model actually stored in EquipoVirtual.
                    Equipo_CIF_8000 equipoCIF8000 = (Equipo_CIF_8000)EquipoVirtual;
                    // Both RF sections are passed cfg.Type together with the values read from
                    // their controls. The twin variant below uses the same order: output first,
                    // then input.
                    equipoCIF8000.rfOutput.SetProgramValues(equipoCIF8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoCIF8000.rfInput.SetProgramValues(equipoCIF8000.cfg.Type, RfInputControl.GetProgramValues());
                    // Serialization follows both writes, so the bytes carry the RF input tab's
                    // values even when that tab is not the one shown.
                    DVBsectionCommand = equipoCIF8000.ToXmlBytes();
                    // The event at the end passes EquipoVirtual, so it is set to the model that
                    // was just serialized.
                    EquipoVirtual = equipoCIF8000;
                    break;
                // CifTwin8000 runs exactly the Cif8000 steps with its own model type: RF output,
                // then RF input, then serialization.
                case ModuleTypes.CifTwin8000:
                    Equipo_CIF_TWIN_8000 equipoCIFTWIN8000 = (Equipo_CIF_TWIN_8000)EquipoVirtual;
                    equipoCIFTWIN8000.rfOutput.SetProgramValues(equipoCIFTWIN8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoCIFTWIN8000.rfInput.SetProgramValues(equipoCIFTWIN8000.cfg.Type, RfInputControl.GetProgramValues());
                    // The XML is taken after both RF writes, so it reflects both RF tabs.
                    DVBsectionCommand = equipoCIFTWIN8000.ToXmlBytes();
                    EquipoVirtual = equipoCIFTWIN8000;
                    break;
                // Unknown modules have no fixed section layout. The editor on the selected tab
                // supplies both the command bytes and the values that are copied back into the
                // model.
                case ModuleTypes.Unknown:
                    // For this module type the selected tab's first control must be a
                    // ucSeccionDesconocida. Any other control there makes this cast throw.
                    ucSeccionDesconocida ucSD = ((ucSeccionDesconocida)tabControl.SelectedTab.Controls[0]);
                    // The cast is needed only to reach Secciones, the list searched below for the
                    // section that the editor shows.
                    Equipo_Desconocido equipoDesconocido = (Equipo_Desconocido)EquipoVirtual;
                    // The bytes are built from the control before the model parameters below are
                    // copied. The command sent therefore comes from the control, and the model is
                    // updated only afterwards.
                    DVBsectionCommand = ucSD.SectionToXmlBytes();
                    // Only the section whose Number matches the control's Number is updated. If no
                    // section matches, the model is left unchanged while the command is still
                    // sent.
                    foreach (SectionBase secc in equipoDesconocido.Secciones)
                    {
                        // Debug.WriteLine calls are compiled out of release builds and have no
                        // effect on programming.
                        Debug.WriteLine(secc.Name);
                        // The loop does not stop at the first match. If two sections share a
                        // Number, both are overwritten from the same editor controls.
                        if (secc.Number == ucSD.Number)
                        {
                            // Parameters are matched to child controls by position. Parameter i
                            // must correspond to ucSD.Controls[i], so reordering either collection
                            // assigns values to the wrong parameters or makes a cast throw.
                            for (int i = 0; i < secc.Parameters.Count; i++)
                            {
                                // Each parameter name is written with a tab indent under its
                                // section name, which gives a nested trace in the debug output.
                                Debug.WriteLine("\t" + secc.Parameters[i].Name);
                                // When there are more parameters than child controls, the extra
                                // parameters keep their previous values instead of failing.
                                if (i < ucSD.Controls.Count)
                                {
                                    // Each value type expects a specific editor control type. A
                                    // mismatch between ValueType and the control at the same index
                                    // throws InvalidCastException.
                                    switch (secc.Parameters[i].ValueType)
                                    {
                                        // BOOLEAN parameters are edited by a ucpgBooleano at the
                                        // same child index, and its Value is stored in
                                        // BooleanValue.
                                        case ValueTypes.Boolean:
                                            secc.Parameters[i].BooleanValue = ((ucpgBooleano)ucSD.Controls[i]).Value;
                                            break;
                                        case ValueTypes.Button:
                                            // A BUTTON parameter is stored through BooleanValue,
                                            // the same as BOOLEAN.
                                            secc.Parameters[i].BooleanValue = ((ucpgBoton)ucSD.Controls[i]).Value;
                                            break;
                                        // TEXT parameters read the Value of a ucpgTexto into
                                        // TextValue. Nothing here trims or checks the string.
                                        case ValueTypes.Text:
                                            secc.Parameters[i].TextValue = ((ucpgTexto)ucSD.Controls[i]).Value;
                                            break;
                                        // LIST parameters also end up in TextValue. A list choice
                                        // is therefore stored the same way as free text, and only
                                        // the editor type differs.
                                        case ValueTypes.List:
                                            secc.Parameters[i].TextValue = ((ucpgListaTexto)ucSD.Controls[i]).Value;
                                            break;
                                        // INTEGER parameters read the Value of a ucpgEnteroAcotado
                                        // into IntegerValue. Nothing in this method checks or
                                        // clamps the number; it is copied exactly as the editor
                                        // reports it.
                                        case ValueTypes.Integer:
                                            secc.Parameters[i].IntegerValue = ((ucpgEnteroAcotado)ucSD.Controls[i]).Value;
                                            break;
                                        // DECIMAL parameters are copied from a ucpgDecimalAcotado
                                        // into DecimalValue, again with no check in this method.
                                        case ValueTypes.Decimal:
                                            secc.Parameters[i].DecimalValue = ((ucpgDecimalAcotado)ucSD.Controls[i]).Value;
                                            break;
                                        // Value types not listed in this switch are left
                                        // unchanged.
                                        case ValueTypes.ParameterGroup:
                                            // The group editor is cast once here and reused for
                                            // every option and every nested parameter read below.
                                            ucpgGrupoDeParametros ucGrp = ((ucpgGrupoDeParametros)ucSD.Controls[i]);
                                            // param is the model's parameter for this group. Its
                                            // ParameterGroupOptions list supplies one list of
                                            // nested parameters per option.
                                            Parameter param = secc.Parameters[i];
                                            // The loop is bounded by the control's Options count.
                                            // ParameterGroupOptions must have at least that many
                                            // entries, or indexing it throws.
                                            for (int j = 0; j < ucGrp.Options.Count; j++)
                                            {
                                                // pl holds the nested parameters of option j. They
                                                // are assigned in place, so the group parameter in
                                                // the model sees the new values without being
                                                // reassigned.
                                                List<Parameter> pl = param.ParameterGroupOptions[j];
                                                // k runs over the model's parameters for option j,
                                                // so option panel j + 1 must hold at least pl.Count
                                                // editors in the same order. For example, with two
                                                // options of three parameters each, the editors are
                                                // read from Controls[1].Controls[0..2] and then
                                                // Controls[2].Controls[0..2].
                                                for (int k = 0; k < pl.Count; k++)
                                                {
                                                    // This inner switch has no ParameterGroup case. A
                                                    // group nested inside a group option therefore keeps
                                                    // its previous values, as does any other value type
                                                    // not listed.
                                                    switch (pl[k].ValueType)
                                                    {
                                                        case ValueTypes.Boolean:
                                                            // Option j's editors sit in child j + 1 of the group
                                                            // control, because child 0 is not an option panel.
                                                            // For example, option 0 is read from Controls[1].
                                                            pl[k].BooleanValue = ((ucpgBooleano)ucGrp.Controls[j + 1].Controls[k]).Value;
                                                            break;
                                                        case ValueTypes.Button:
                                                            // Inside a group, BUTTON parameters are stored in
                                                            // BooleanValue, which matches the top-level rule.
                                                            pl[k].BooleanValue = ((ucpgBoton)ucGrp.Controls[j + 1].Controls[k]).Value;
                                                            break;
                                                        case ValueTypes.Text:
                                                            // TEXT and LIST editors inside options both fill
                                                            // TextValue, as they do at the top level.
                                                            pl[k].TextValue = ((ucpgTexto)ucGrp.Controls[j + 1].Controls[k]).Value;
                                                            break;
                                                        case ValueTypes.List:
                                                            pl[k].TextValue = ((ucpgListaTexto)ucGrp.Controls[j + 1].Controls[k]).Value;
                                                            break;
                                                        case ValueTypes.Integer:
                                                            // INTEGER and DECIMAL values inside options are
                                                            // copied straight from their editors and follow the
                                                            // same j + 1 and k index rules as BOOLEAN.
                                                            pl[k].IntegerValue = ((ucpgEnteroAcotado)ucGrp.Controls[j + 1].Controls[k]).Value;
                                                            break;
                                                        case ValueTypes.Decimal:
                                                            pl[k].DecimalValue = ((ucpgDecimalAcotado)ucGrp.Controls[j + 1].Controls[k]).Value;
                                                            break;
                                                    }
                                                }
                                            }
                                            // This break ends only the ParameterGroup case. The
                                            // outer loop then moves on to parameter i + 1 of the
                                            // same section.
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // The Unknown case ends with the command already built from the editor, so
                    // that command is sent even when no section matched ucSD.Number.
                    break;
                // Dmt8000 uses the single output-services control, as Acm8000 does, but it writes
                // a DVB-T output section where Acm8000 writes a DVB-C one.
                case ModuleTypes.Dmt8000:
                    Equipo_DMT_8000 equipoDMT8000 = (Equipo_DMT_8000)EquipoVirtual;
                    // These are the same PSI and single output-services locals as in the Acm8000
                    // case. They feed the checks and the pass-through notice.
                    ucPSIEdit psiEditDMT8000 = PsiEditControl;
                    ucOUTPUT_SERVICES outputServicesDMT8000 = OutputServicesSingleControl;
                    // DMT_8000 follows the same validation order as ACM_8000, including skipping
                    // the clash checks in pass-through.
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditDMT8000, equipoDMT8000.cfg.Type)) return;
                    // The output-services checks apply only while the single output-services
                    // editor is the first control on the selected tab.
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        // When the editor is in pass-through, both the module-level clash checks
                        // and the installation-wide checks below are skipped for this module.
                        if (equipoDMT8000.outputServices_21 != null && !outputServicesDMT8000.PassThrough)
                        {
                            // A SID clash within the module stops the case before any section is
                            // written, so the model keeps its previous values.
                            if (CheckModuleSidsAndShowMessage(outputServicesDMT8000))
                                break;
                            // The LCN clash check within the module runs only after the SIDs are
                            // free of clashes.
                            if (CheckModuleLcnsAndShowMessage(outputServicesDMT8000))
                                break;
                        }
                        // With CheckIdEdits off, SIDs are never compared against the rest of the
                        // installation. For example, if CheckIdEdits is true and CheckLcns is
                        // false, only the installation SID comparison runs.
                        if (CheckIdEdits && equipoDMT8000.outputServices_21 != null && !outputServicesDMT8000.PassThrough)
                            if (CheckInstallationSids(outputServicesDMT8000, equipoDMT8000.outputServices_21, equipoDMT8000.cfg.Type))
                                break;
                        // With CheckLcns off, no installation-wide LCN comparison is made,
                        // whatever the pass-through state.
                        if (CheckLcns && equipoDMT8000.outputServices_21 != null && !outputServicesDMT8000.PassThrough)
                            if (CheckInstallationLcns(outputServicesDMT8000, equipoDMT8000.outputServices_21, equipoDMT8000.cfg.Type))
                                break;
                        // This notice is reached only after every blocking check above has passed,
                        // so it appears just before the sections are written.
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesDMT8000, psiEditDMT8000, equipoDMT8000.outputServices_21);
                    }
                    // The RF output is written first. Every write in this block runs whichever tab
                    // is shown, including when the checks were skipped.
                    equipoDMT8000.rfOutput.SetProgramValues(equipoDMT8000.cfg.Type, RfOutputControl.GetProgramValues());
                    // The DVB-T output section receives only the control values, without cfg.Type.
                    equipoDMT8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    // As in Acm8000, the output services section is filled only when the model has
                    // one.
                    if (equipoDMT8000.outputServices_21 != null) equipoDMT8000.outputServices_21.SetProgramValues(equipoDMT8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    // outputServices_s23 has no null guard, so a DMT model must always carry this
                    // section.
                    equipoDMT8000.outputServices_s23.SetProgramValues(equipoDMT8000.cfg.Type, PsiEditControl.GetProgramValues());
                    // Serialization runs after every section write, so the command matches the
                    // updated model.
                    DVBsectionCommand = equipoDMT8000.ToXmlBytes();
                    EquipoVirtual = equipoDMT8000;
                    break;
                // Fransat8000 runs the fullest validation of all the cases: NIT, module SID and
                // LCN, repeated HDs, the installation checks, and then two non-blocking notices.
                // It also writes the most sections among the single-output modules.
                case ModuleTypes.Fransat8000:
                    // The direct cast again relies on moduleType agreeing with the model stored in
                    // EquipoVirtual.
                    Equipo_FRANSAT_8000 equipoFRANSAT8000 = (Equipo_FRANSAT_8000)EquipoVirtual;
                    ucPSIEdit psiEditFRANSAT8000 = PsiEditControl;
                    // Fransat8000 uses the single output-services control, like Acm8000, Dmt8000
                    // and the non-twin SCT, STT, TCT and TTT modules.
                    ucOUTPUT_SERVICES outputServicesFRANSAT8000 = OutputServicesSingleControl;
                    // A failed NIT check returns at once, before the output-services tab test is
                    // even evaluated.
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditFRANSAT8000, equipoFRANSAT8000.cfg.Type)) return;
                    // All Fransat output-service checks sit inside this block, so none of them run
                    // while another tab is selected.
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        // From this case on, the clash checks do not consider PassThrough. They
                        // run whenever outputServices_21 exists.
                        if (equipoFRANSAT8000.outputServices_21 != null)
                        {
                            // Duplicate SIDs in the module are reported first. After a clash, no
                            // further check or message follows.
                            if (CheckModuleSidsAndShowMessage(outputServicesFRANSAT8000))
                                break;
                            // LCN clashes are checked only after the SID check has passed, and the
                            // HD check only after this one.
                            if (CheckModuleLcnsAndShowMessage(outputServicesFRANSAT8000))
                                break;
                            // Repeated HDs block programming for this module only, after the SID
                            // and LCN checks have passed.
                            if (outputServicesFRANSAT8000.ThereAreRepeatedHds())
                            {
                                // The user is warned about the repeated HDs before the case
                                // leaves, and the model keeps its earlier values.
                                Utils.MessageBoxHelper.Show("ucOutputServices_AvisoHDsRepetidos", "General_Atencion"); 
                                // This break has the same effect as a failed SID or LCN check:
                                // nothing is written and nothing is sent.
                                break;
                            }
                        }
                        // The installation-wide checks here depend only on the flag and on
                        // outputServices_21, never on PassThrough.
                        if (CheckIdEdits && equipoFRANSAT8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesFRANSAT8000, equipoFRANSAT8000.outputServices_21, equipoFRANSAT8000.cfg.Type))
                                break;
                        // This check comes after the installation SID check, so a SID clash hides
                        // any LCN clash until the SIDs are corrected.
                        if (CheckLcns && equipoFRANSAT8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesFRANSAT8000, equipoFRANSAT8000.outputServices_21, equipoFRANSAT8000.cfg.Type))
                                break;
                        // This call is made whether or not outputServices_21 exists. Like the
                        // HD-change warning after it, it only informs the user.
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesFRANSAT8000, psiEditFRANSAT8000, equipoFRANSAT8000.outputServices_21);
                        // The HD-change warning appears only in PASS-THROUGH NIT mode. It does not
                        // stop programming.
                        if (psiEditFRANSAT8000.NitMode == "PASS-THROUGH" && equipoFRANSAT8000.outputServices_21 != null && outputServicesFRANSAT8000.ThereAreChangesOnHds())
                            Utils.MessageBoxHelper.Show("ucOutputServices_AvisoCambiosHD", "General_Atencion");
                    }
                    // Fransat writes the RF output, DVB-T output and satellite input
                    // unconditionally, before the optional services section.
                    equipoFRANSAT8000.rfOutput.SetProgramValues(equipoFRANSAT8000.cfg.Type, RfOutputControl.GetProgramValues());
                    // The DVB-T output is passed the control values only, with no cfg.Type.
                    equipoFRANSAT8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    // satInput is updated unconditionally here, while lnb below is optional and
                    // guarded.
                    equipoFRANSAT8000.satInput.SetProgramValues(equipoFRANSAT8000.cfg.Type, SatInputControl.GetProgramValues());
                    // The services section is filled from the single control, the same one the
                    // checks above read.
                    if (equipoFRANSAT8000.outputServices_21 != null) equipoFRANSAT8000.outputServices_21.SetProgramValues(equipoFRANSAT8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    // The PSI editor's values go to outputServices_s23 whichever tab is shown. The
                    // NIT check runs only on the PSI tab, so values edited there and programmed
                    // from another tab are not checked.
                    equipoFRANSAT8000.outputServices_s23.SetProgramValues(equipoFRANSAT8000.cfg.Type, PsiEditControl.GetProgramValues());
                    // fransatMux has no null guard, so every Fransat8000 model needs this section.
                    equipoFRANSAT8000.fransatMux.SetProgramValues(equipoFRANSAT8000.cfg.Type, FransatMuxControl.GetProgramValues());
                    // The reset happens after SetProgramValues so that it is the value serialized.
                    // It applies only when the mux tab is the one shown.
                    if (tabControl.SelectedTab.Controls[0] is ucFransatMux) equipoFRANSAT8000.fransatMux.MultiplexCopy = -1;
                    // lnb is optional. When it is null, the LNB control's values are ignored.
                    if(equipoFRANSAT8000.lnb != null) equipoFRANSAT8000.lnb.SetProgramValues(equipoFRANSAT8000.cfg.Type, LnbControl.GetProgramValues());
                    // Serialization comes after the mux reset and the optional LNB write, so both
                    // are included in the bytes.
                    DVBsectionCommand = equipoFRANSAT8000.ToXmlBytes();
                    EquipoVirtual = equipoFRANSAT8000;
                    break;
                // FransatD8000 is the twin Fransat variant. It validates with the twin control,
                // skips the repeated-HD and HD-change checks, and also writes a cam section.
                case ModuleTypes.FransatD8000:
                    Equipo_FRANSAT_D_8000 equipoFRANSATD8000 = (Equipo_FRANSAT_D_8000)EquipoVirtual;
                    // The PSI editor is shared by single and twin modules; only the
                    // output-services control differs.
                    ucPSIEdit psiEditFRANSATD8000 = PsiEditControl;
                    // Twin modules use the twin output services control for both the checks and
                    // the values applied below, unlike single modules.
                    ucOutputServices outputServicesFRANSATD8000 = OutputServicesTwinControl;
                    // As in the other cases, the NIT check needs the PSI tab and returns before
                    // anything is written.
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditFRANSATD8000, equipoFRANSATD8000.cfg.Type)) return;
                    // The type test uses ucOutputServices, the twin control. A single-output
                    // control on the tab would not trigger the checks here.
                    if (tabControl.SelectedTab.Controls[0] is ucOutputServices)
                    {
                        // There is no PassThrough test here: the module clash checks run whenever
                        // the section exists.
                        if (equipoFRANSATD8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesFRANSATD8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesFRANSATD8000))
                                break;
                        }
                        // Whether the installation SID comparison runs depends only on
                        // CheckIdEdits and on the section existing.
                        if (CheckIdEdits && equipoFRANSATD8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesFRANSATD8000, equipoFRANSATD8000.outputServices_21, equipoFRANSATD8000.cfg.Type))
                                break;
                        // The installation LCN comparison runs after the SID comparison and
                        // depends only on CheckLcns and on the section existing.
                        if (CheckLcns && equipoFRANSATD8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesFRANSATD8000, equipoFRANSATD8000.outputServices_21, equipoFRANSATD8000.cfg.Type))
                                break;
                        // Here the twin control is passed where single-output modules pass their
                        // ucOUTPUT_SERVICES control.
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesFRANSATD8000, psiEditFRANSATD8000, equipoFRANSATD8000.outputServices_21);
                    }
                    // The write order matches Fransat8000: RF output, DVB-T output, satellite
                    // input, then the services sections.
                    equipoFRANSATD8000.rfOutput.SetProgramValues(equipoFRANSATD8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoFRANSATD8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    equipoFRANSATD8000.satInput.SetProgramValues(equipoFRANSATD8000.cfg.Type, SatInputControl.GetProgramValues());
                    // The section is filled from the twin control, matching the control that was
                    // validated above.
                    if (equipoFRANSATD8000.outputServices_21 != null) equipoFRANSATD8000.outputServices_21.SetProgramValues(equipoFRANSATD8000.cfg.Type, OutputServicesTwinControl.GetProgramValues());
                    // The PSI values go to outputServices_s23 exactly as in the single Fransat
                    // case.
                    equipoFRANSATD8000.outputServices_s23.SetProgramValues(equipoFRANSATD8000.cfg.Type, PsiEditControl.GetProgramValues());
                    // fransatMux is written unconditionally, so a FransatD8000 model must carry
                    // it.
                    equipoFRANSATD8000.fransatMux.SetProgramValues(equipoFRANSATD8000.cfg.Type, FransatMuxControl.GetProgramValues());
                    // The reset is applied after SetProgramValues, and only when the mux tab is
                    // shown. This model uses the string copy instead of the numeric one.
                    if (tabControl.SelectedTab.Controls[0] is ucFransatMux) equipoFRANSATD8000.fransatMux.MultiplexStringCopy = string.Empty;
                    // lnb is optional here too and is written only when present.
                    if (equipoFRANSATD8000.lnb != null) equipoFRANSATD8000.lnb.SetProgramValues(equipoFRANSATD8000.cfg.Type, LnbControl.GetProgramValues());
                    // cam is updated without a null check, so this module type must always carry a
                    // cam section.
                    equipoFRANSATD8000.cam.SetProgramValues(equipoFRANSATD8000.cfg.Type, CamControl.GetProgramValues());
                    // The bytes are taken after the cam write, which is the last section update in
                    // this case.
                    DVBsectionCommand = equipoFRANSATD8000.ToXmlBytes();
                    EquipoVirtual = equipoFRANSATD8000;
                    break;
                // IsoTwin8000 writes only its RF output section. No validation is done and no
                // other tab is read.
                case ModuleTypes.IsoTwin8000:
                    Equipo_ISO_TWIN_8000 equipoISOTWIN8000 = (Equipo_ISO_TWIN_8000)EquipoVirtual;
                    // cfg.Type is passed with the RF values, as it is for every rfOutput write in
                    // this handler.
                    equipoISOTWIN8000.rfOutput.SetProgramValues(equipoISOTWIN8000.cfg.Type, RfOutputControl.GetProgramValues());
                    DVBsectionCommand = equipoISOTWIN8000.ToXmlBytes();
                    EquipoVirtual = equipoISOTWIN8000;
                    break;
                // LpuEth8000 writes just the LAN section from the LAN control, with no cfg.Type,
                // and then serializes.
                case ModuleTypes.LpuEth8000:
                    Equipo_LPU_ETH_8000 equipoLPU_ETH_8000 = (Equipo_LPU_ETH_8000)EquipoVirtual;
                    equipoLPU_ETH_8000.lan.SetProgramValues(LanControl.GetProgramValues());
                    // The command is built from the model after the LAN write, so it carries the
                    // LAN tab's current values.
                    DVBsectionCommand = equipoLPU_ETH_8000.ToXmlBytes();
                    EquipoVirtual = equipoLPU_ETH_8000;
                    break;
                // No section is built for this module type. The command stays null, so nothing is
                // sent and the buttons remain enabled.
                case ModuleTypes.Mpu8000:
                    break;
                // McuEth8000 matches LpuEth8000: one LAN section and no checks.
                case ModuleTypes.McuEth8000:
                    Equipo_MCU_ETH_8000 equipoMCU_ETH_8000 = (Equipo_MCU_ETH_8000)EquipoVirtual;
                    equipoMCU_ETH_8000.lan.SetProgramValues(LanControl.GetProgramValues());
                    DVBsectionCommand = equipoMCU_ETH_8000.ToXmlBytes();
                    EquipoVirtual = equipoMCU_ETH_8000;
                    break;
                // SacEqOl8000 writes only the amplifier section, which takes the control values
                // without cfg.Type.
                case ModuleTypes.SacEqOl8000:
                    Equipo_SAC_EqOL_8000 equipoSAC_EqOL_8000 = (Equipo_SAC_EqOL_8000)EquipoVirtual;
                    equipoSAC_EqOL_8000.amplifier.SetProgramValues(AmplifierControl.GetProgramValues());
                    // The bytes come from the model after the amplifier write.
                    DVBsectionCommand = equipoSAC_EqOL_8000.ToXmlBytes();
                    EquipoVirtual = equipoSAC_EqOL_8000;
                    break;
                // Sct8000 validates with the single control. It writes the RF output, DVB-C
                // output, satellite input, the two services sections and an optional LNB.
                case ModuleTypes.Sct8000:
                    Equipo_SCT_8000 equipoSCT8000 = (Equipo_SCT_8000)EquipoVirtual;
                    ucPSIEdit psiEditSCT8000 = PsiEditControl;
                    ucOUTPUT_SERVICES outputServicesSCT8000 = OutputServicesSingleControl;
                    // A failed local NIT check on the PSI tab ends the handler with the model
                    // untouched.
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditSCT8000, equipoSCT8000.cfg.Type)) return;
                    // The clash checks below run only when the single output-services editor is
                    // the first control on the selected tab.
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        // As in the Fransat cases, PassThrough plays no part in these clash
                        // checks.
                        if (equipoSCT8000.outputServices_21 != null)
                        {
                            // A SID clash in the module ends the case with a null command.
                            if (CheckModuleSidsAndShowMessage(outputServicesSCT8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesSCT8000))
                                break;
                        }
                        // The installation SID check runs only if CheckIdEdits is set and the
                        // services section exists.
                        if (CheckIdEdits && equipoSCT8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesSCT8000, equipoSCT8000.outputServices_21, equipoSCT8000.cfg.Type))
                                break;
                        // The installation LCN check runs only if CheckLcns is set and the
                        // services section exists.
                        if (CheckLcns && equipoSCT8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesSCT8000, equipoSCT8000.outputServices_21, equipoSCT8000.cfg.Type))
                                break;
                        // This is reached only after all blocking checks have passed, and it never
                        // stops programming.
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesSCT8000, psiEditSCT8000, equipoSCT8000.outputServices_21);
                    }
                    equipoSCT8000.rfOutput.SetProgramValues(equipoSCT8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSCT8000.dvbCOutput.SetProgramValues(DvbcOutputControl.GetProgramValues());
                    // satInput is written unconditionally for Sct8000, while lnb below is guarded.
                    equipoSCT8000.satInput.SetProgramValues(equipoSCT8000.cfg.Type, SatInputControl.GetProgramValues());
                    if (equipoSCT8000.outputServices_21 != null) equipoSCT8000.outputServices_21.SetProgramValues(equipoSCT8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    equipoSCT8000.outputServices_s23.SetProgramValues(equipoSCT8000.cfg.Type, PsiEditControl.GetProgramValues());
                    // The LNB control is read only when the model has an lnb section.
                    if (equipoSCT8000.lnb != null) equipoSCT8000.lnb.SetProgramValues(equipoSCT8000.cfg.Type, LnbControl.GetProgramValues());
                    // Serialization follows the optional LNB write, so the bytes include it
                    // whenever the section exists.
                    DVBsectionCommand = equipoSCT8000.ToXmlBytes();
                    EquipoVirtual = equipoSCT8000;
                    break;
                // SctCi8000 writes the same sections as Sct8000, in the same order.
                case ModuleTypes.SctCi8000:
                    Equipo_SCT_CI_8000 equipoSCTCI8000 = (Equipo_SCT_CI_8000)EquipoVirtual;
                    ucPSIEdit psiEditSCTCI8000 = PsiEditControl;
                    ucOUTPUT_SERVICES outputServicesSCTCI8000 = OutputServicesSingleControl;
                    // The NIT check again leaves the whole handler on failure, not just the
                    // switch.
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditSCTCI8000, equipoSCTCI8000.cfg.Type)) return;
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        // The module clash checks need outputServices_21. Without it, the case
                        // goes straight to the installation checks, and those are skipped as well.
                        if (equipoSCTCI8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesSCTCI8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesSCTCI8000))
                                break;
                        }
                        if (CheckIdEdits && equipoSCTCI8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesSCTCI8000,equipoSCTCI8000.outputServices_21, equipoSCTCI8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoSCTCI8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesSCTCI8000, equipoSCTCI8000.outputServices_21, equipoSCTCI8000.cfg.Type))
                                break;
                        // The single control and the PSI editor are passed for the informative
                        // pass-through/LCN notice.
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesSCTCI8000, psiEditSCTCI8000, equipoSCTCI8000.outputServices_21);
                    }
                    equipoSCTCI8000.rfOutput.SetProgramValues(equipoSCTCI8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSCTCI8000.dvbCOutput.SetProgramValues(DvbcOutputControl.GetProgramValues());
                    equipoSCTCI8000.satInput.SetProgramValues(equipoSCTCI8000.cfg.Type, SatInputControl.GetProgramValues());
                    // The services section is filled from the single control, matching the checks
                    // above.
                    if (equipoSCTCI8000.outputServices_21 != null) equipoSCTCI8000.outputServices_21.SetProgramValues(equipoSCTCI8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    equipoSCTCI8000.outputServices_s23.SetProgramValues(equipoSCTCI8000.cfg.Type, PsiEditControl.GetProgramValues());
                    if (equipoSCTCI8000.lnb != null) equipoSCTCI8000.lnb.SetProgramValues(equipoSCTCI8000.cfg.Type, LnbControl.GetProgramValues());
                    DVBsectionCommand = equipoSCTCI8000.ToXmlBytes();
                    EquipoVirtual = equipoSCTCI8000;
                    break;
                // Like Mpu8000, this module type produces no command and leaves the buttons
                // enabled.
                case ModuleTypes.SctLight8000:
                    break;
                // SctTwin8000 follows Sct8000 but validates and fills outputServices_21 from the
                // twin control.
                case ModuleTypes.SctTwin8000:
                    Equipo_SCT_TWIN_8000 equipoSCTTWIN8000 = (Equipo_SCT_TWIN_8000)EquipoVirtual;
                    ucPSIEdit psiEditSCTTWIN8000 = PsiEditControl;
                    ucOutputServices outputServicesSCTTWIN8000 = OutputServicesTwinControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditSCTTWIN8000, equipoSCTTWIN8000.cfg.Type)) return;
                    // The checks are triggered by the twin control type; a single-output editor on
                    // this tab would bypass them.
                    if (tabControl.SelectedTab.Controls[0] is ucOutputServices)
                    {
                        // The twin module still runs the module-level SID and then LCN checks only
                        // when outputServices_21 exists.
                        if (equipoSCTTWIN8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesSCTTWIN8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesSCTTWIN8000))
                                break;
                        }
                        // The installation SID comparison uses the twin control's edits.
                        if (CheckIdEdits && equipoSCTTWIN8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesSCTTWIN8000, equipoSCTTWIN8000.outputServices_21, equipoSCTTWIN8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoSCTTWIN8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesSCTTWIN8000, equipoSCTTWIN8000.outputServices_21, equipoSCTTWIN8000.cfg.Type))
                                break;
                        // The twin control is handed to the informative notice.
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesSCTTWIN8000, psiEditSCTTWIN8000, equipoSCTTWIN8000.outputServices_21);
                    }
                    equipoSCTTWIN8000.rfOutput.SetProgramValues(equipoSCTTWIN8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSCTTWIN8000.dvbCOutput.SetProgramValues(DvbcOutputControl.GetProgramValues());
                    equipoSCTTWIN8000.satInput.SetProgramValues(equipoSCTTWIN8000.cfg.Type, SatInputControl.GetProgramValues());
                    // The twin values fill outputServices_21, matching the twin control checked
                    // above.
                    if (equipoSCTTWIN8000.outputServices_21 != null) equipoSCTTWIN8000.outputServices_21.SetProgramValues(equipoSCTTWIN8000.cfg.Type, OutputServicesTwinControl.GetProgramValues());
                    equipoSCTTWIN8000.outputServices_s23.SetProgramValues(equipoSCTTWIN8000.cfg.Type, PsiEditControl.GetProgramValues());
                    // lnb is optional and written only when the model has it.
                    if (equipoSCTTWIN8000.lnb != null) equipoSCTTWIN8000.lnb.SetProgramValues(equipoSCTTWIN8000.cfg.Type, LnbControl.GetProgramValues());
                    DVBsectionCommand = equipoSCTTWIN8000.ToXmlBytes();
                    EquipoVirtual = equipoSCTTWIN8000;
                    break;
                // SctTwinCi8000 adds an unguarded cam write to the SctTwin8000 steps.
                case ModuleTypes.SctTwinCi8000:
                    Equipo_SCT_TWIN_CI_8000 equipoSCTTWINCI8000 = (Equipo_SCT_TWIN_CI_8000)EquipoVirtual;
                    ucPSIEdit psiEditSCTTWINCI8000 = PsiEditControl;
                    ucOutputServices outputServicesSCTTWINCI8000 = OutputServicesTwinControl;
                    // The NIT check is the same as in every services-capable case.
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditSCTTWINCI8000, equipoSCTTWINCI8000.cfg.Type)) return;
                    // The twin output-services control on the selected tab enables the checks.
                    if (tabControl.SelectedTab.Controls[0] is ucOutputServices)
                    {
                        if (equipoSCTTWINCI8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesSCTTWINCI8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesSCTTWINCI8000))
                                break;
                        }
                        if (CheckIdEdits && equipoSCTTWINCI8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesSCTTWINCI8000, equipoSCTTWINCI8000.outputServices_21, equipoSCTTWINCI8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoSCTTWINCI8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesSCTTWINCI8000, equipoSCTTWINCI8000.outputServices_21, equipoSCTTWINCI8000.cfg.Type))
                                break;
                        // This notice is not a blocking step and its result is ignored.
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesSCTTWINCI8000, psiEditSCTTWINCI8000, equipoSCTTWINCI8000.outputServices_21);
                    }
                    equipoSCTTWINCI8000.rfOutput.SetProgramValues(equipoSCTTWINCI8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSCTTWINCI8000.dvbCOutput.SetProgramValues(DvbcOutputControl.GetProgramValues());
                    equipoSCTTWINCI8000.satInput.SetProgramValues(equipoSCTTWINCI8000.cfg.Type, SatInputControl.GetProgramValues());
                    // outputServices_21 is filled from the twin control when the section exists.
                    if (equipoSCTTWINCI8000.outputServices_21 != null) equipoSCTTWINCI8000.outputServices_21.SetProgramValues(equipoSCTTWINCI8000.cfg.Type, OutputServicesTwinControl.GetProgramValues());
                    equipoSCTTWINCI8000.outputServices_s23.SetProgramValues(equipoSCTTWINCI8000.cfg.Type, PsiEditControl.GetProgramValues());
                    if (equipoSCTTWINCI8000.lnb != null) equipoSCTTWINCI8000.lnb.SetProgramValues(equipoSCTTWINCI8000.cfg.Type, LnbControl.GetProgramValues());
                    // The CAM control's values are the last write before serialization. As in
                    // FransatD8000, the cam section is required.
                    equipoSCTTWINCI8000.cam.SetProgramValues(equipoSCTTWINCI8000.cfg.Type, CamControl.GetProgramValues());
                    DVBsectionCommand = equipoSCTTWINCI8000.ToXmlBytes();
                    EquipoVirtual = equipoSCTTWINCI8000;
                    break;
                // Sdm8000 has no validation. It writes the standard, RF output and satellite input
                // sections, then copies the service selection from the service editor.
                case ModuleTypes.Sdm8000:
                    Equipo_SDM_8000 equipoSDM8000 = (Equipo_SDM_8000)EquipoVirtual;
                    // The standard section takes only control values, as the LAN and amplifier
                    // sections do.
                    equipoSDM8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSDM8000.rfOutput.SetProgramValues(equipoSDM8000.cfg.Type, RfOutputControl.GetProgramValues());
                    // satInput is passed cfg.Type along with the control values.
                    equipoSDM8000.satInput.SetProgramValues(equipoSDM8000.cfg.Type, SatInputControl.GetProgramValues());
                    // ServiceControl is null when no tab page holds a ucService, and then the
                    // reads below throw.
                    ucService ucSDM = ServiceControl;
                    // Both service fields are copied before serialization so the XML carries the
                    // current selection.
                    equipoSDM8000.services.SERVICE_SELECTED_OPCIONES = ucSDM.Service_Selected_Opciones;
                    // Unlike the other sections, the service fields are assigned directly rather
                    // than through SetProgramValues.
                    equipoSDM8000.services.SERVICE_SELECTED = ucSDM.ServiceSelected;
                    // Serialization follows both service assignments, so the command carries the
                    // current service selection.
                    DVBsectionCommand = equipoSDM8000.ToXmlBytes();
                    EquipoVirtual = equipoSDM8000;
                    break;
                // SdmCi8000 repeats the Sdm8000 steps with its own model type.
                case ModuleTypes.SdmCi8000:
                    Equipo_SDM_CI_8000 equipoSDMCI8000 = (Equipo_SDM_CI_8000)EquipoVirtual;
                    equipoSDMCI8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSDMCI8000.rfOutput.SetProgramValues(equipoSDMCI8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSDMCI8000.satInput.SetProgramValues(equipoSDMCI8000.cfg.Type, SatInputControl.GetProgramValues());
                    // ServiceControl is read again for this case, and the same null rule as in
                    // Sdm8000 applies.
                    ucService ucSDMCI = ServiceControl;
                    equipoSDMCI8000.services.SERVICE_SELECTED_OPCIONES = ucSDMCI.Service_Selected_Opciones;
                    equipoSDMCI8000.services.SERVICE_SELECTED = ucSDMCI.ServiceSelected;
                    DVBsectionCommand = equipoSDMCI8000.ToXmlBytes();
                    EquipoVirtual = equipoSDMCI8000;
                    break;
                // SdmMg8000 also repeats the Sdm8000 steps: standard, RF output, satellite input,
                // then the service fields.
                case ModuleTypes.SdmMg8000:
                    Equipo_SDM_MG_8000 equipoSDMMG8000 = (Equipo_SDM_MG_8000)EquipoVirtual;
                    equipoSDMMG8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSDMMG8000.rfOutput.SetProgramValues(equipoSDMMG8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSDMMG8000.satInput.SetProgramValues(equipoSDMMG8000.cfg.Type, SatInputControl.GetProgramValues());
                    ucService ucSDMMG = ServiceControl;
                    equipoSDMMG8000.services.SERVICE_SELECTED_OPCIONES = ucSDMMG.Service_Selected_Opciones;
                    equipoSDMMG8000.services.SERVICE_SELECTED = ucSDMMG.ServiceSelected;
                    DVBsectionCommand = equipoSDMMG8000.ToXmlBytes();
                    EquipoVirtual = equipoSDMMG8000;
                    break;
                // ShaEqOl8000 matches SacEqOl8000: only the amplifier section is written.
                case ModuleTypes.ShaEqOl8000:
                    Equipo_SHA_EqOL_8000 equipoSHA_EqOL_8000 = (Equipo_SHA_EqOL_8000)EquipoVirtual;
                    equipoSHA_EqOL_8000.amplifier.SetProgramValues(AmplifierControl.GetProgramValues());
                    DVBsectionCommand = equipoSHA_EqOL_8000.ToXmlBytes();
                    EquipoVirtual = equipoSHA_EqOL_8000;
                    break;
                // Sm8000 writes the standard, RF output and video/audio sections with no checks.
                // The SM variants that follow do exactly the same with their own model types.
                case ModuleTypes.Sm8000:
                    Equipo_SM_8000 equipoSM8000 = (Equipo_SM_8000)EquipoVirtual;
                    equipoSM8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSM8000.rfOutput.SetProgramValues(equipoSM8000.cfg.Type, RfOutputControl.GetProgramValues());
                    // videoAudio takes cfg.Type, like the RF sections and unlike the standard
                    // section.
                    equipoSM8000.videoAudio.SetProgramValues(equipoSM8000.cfg.Type, VideoAudioControl.GetProgramValues());
                    // The three writes come first, so the bytes carry all three tabs.
                    DVBsectionCommand = equipoSM8000.ToXmlBytes();
                    EquipoVirtual = equipoSM8000;
                    break;
                // SmSg8000 writes the same three sections as Sm8000.
                case ModuleTypes.SmSg8000:
                    Equipo_SM_SG_8000 equipoSMSG8000 = (Equipo_SM_SG_8000)EquipoVirtual;
                    equipoSMSG8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSMSG8000.rfOutput.SetProgramValues(equipoSMSG8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSMSG8000.videoAudio.SetProgramValues(equipoSMSG8000.cfg.Type, VideoAudioControl.GetProgramValues());
                    DVBsectionCommand = equipoSMSG8000.ToXmlBytes();
                    EquipoVirtual = equipoSMSG8000;
                    break;
                // SmSgSt8000 writes the same three sections as Sm8000.
                case ModuleTypes.SmSgSt8000:
                    Equipo_SM_SG_ST_8000 equipoSMSGST8000 = (Equipo_SM_SG_ST_8000)EquipoVirtual;
                    equipoSMSGST8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSMSGST8000.rfOutput.SetProgramValues(equipoSMSGST8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSMSGST8000.videoAudio.SetProgramValues(equipoSMSGST8000.cfg.Type, VideoAudioControl.GetProgramValues());
                    DVBsectionCommand = equipoSMSGST8000.ToXmlBytes();
                    EquipoVirtual = equipoSMSGST8000;
                    break;
                // SmSgW8000 writes the same three sections as Sm8000.
                case ModuleTypes.SmSgW8000:
                    Equipo_SM_SG_W_8000 equipoSMSGW8000 = (Equipo_SM_SG_W_8000)EquipoVirtual;
                    equipoSMSGW8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSMSGW8000.rfOutput.SetProgramValues(equipoSMSGW8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSMSGW8000.videoAudio.SetProgramValues(equipoSMSGW8000.cfg.Type, VideoAudioControl.GetProgramValues());
                    DVBsectionCommand = equipoSMSGW8000.ToXmlBytes();
                    EquipoVirtual = equipoSMSGW8000;
                    break;
                // SmSt8000 writes the same three sections as Sm8000.
                case ModuleTypes.SmSt8000:
                    Equipo_SM_ST_8000 equipoSMST8000 = (Equipo_SM_ST_8000)EquipoVirtual;
                    equipoSMST8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSMST8000.rfOutput.SetProgramValues(equipoSMST8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSMST8000.videoAudio.SetProgramValues(equipoSMST8000.cfg.Type, VideoAudioControl.GetProgramValues());
                    DVBsectionCommand = equipoSMST8000.ToXmlBytes();
                    EquipoVirtual = equipoSMST8000;
                    break;
                // SmTwin8000 writes the same three sections as Sm8000, with no twin-specific
                // control.
                case ModuleTypes.SmTwin8000:
                    Equipo_SM_TWIN_8000 equipoSMTWIN8000 = (Equipo_SM_TWIN_8000)EquipoVirtual;
                    equipoSMTWIN8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSMTWIN8000.rfOutput.SetProgramValues(equipoSMTWIN8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSMTWIN8000.videoAudio.SetProgramValues(equipoSMTWIN8000.cfg.Type, VideoAudioControl.GetProgramValues());
                    DVBsectionCommand = equipoSMTWIN8000.ToXmlBytes();
                    EquipoVirtual = equipoSMTWIN8000;
                    break;
                // SmTwinSt8000 writes the same three sections as Sm8000.
                case ModuleTypes.SmTwinSt8000:
                    Equipo_SM_TWIN_ST_8000 equipoSMTWINST8000 = (Equipo_SM_TWIN_ST_8000)EquipoVirtual;
                    equipoSMTWINST8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSMTWINST8000.rfOutput.SetProgramValues(equipoSMTWINST8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSMTWINST8000.videoAudio.SetProgramValues(equipoSMTWINST8000.cfg.Type, VideoAudioControl.GetProgramValues());
                    DVBsectionCommand = equipoSMTWINST8000.ToXmlBytes();
                    EquipoVirtual = equipoSMTWINST8000;
                    break;
                // SmTwinW8000 writes the same three sections as Sm8000.
                case ModuleTypes.SmTwinW8000:
                    Equipo_SM_TWIN_W_8000 equipoSMTWINW8000 = (Equipo_SM_TWIN_W_8000)EquipoVirtual;
                    equipoSMTWINW8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoSMTWINW8000.rfOutput.SetProgramValues(equipoSMTWINW8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSMTWINW8000.videoAudio.SetProgramValues(equipoSMTWINW8000.cfg.Type, VideoAudioControl.GetProgramValues());
                    DVBsectionCommand = equipoSMTWINW8000.ToXmlBytes();
                    EquipoVirtual = equipoSMTWINW8000;
                    break;
                // Stt8000 validates with the single control. It writes the RF output, DVB-T
                // output, satellite input, the services sections and an optional LNB, and has no
                // cam.
                case ModuleTypes.Stt8000:
                    Equipo_STT_8000 equipoSTT8000 = (Equipo_STT_8000)EquipoVirtual;
                    ucPSIEdit psiEditSTT8000 = PsiEditControl;
                    ucOUTPUT_SERVICES outputServicesSTT8000 = OutputServicesSingleControl;
                    // The NIT check returns on failure before any section is touched.
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditSTT8000, equipoSTT8000.cfg.Type)) return;
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        // Without outputServices_21, the module clash checks are skipped.
                        if (equipoSTT8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesSTT8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesSTT8000))
                                break;
                        }
                        // CheckIdEdits gates the installation SID comparison.
                        if (CheckIdEdits && equipoSTT8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesSTT8000, equipoSTT8000.outputServices_21, equipoSTT8000.cfg.Type))
                                break;
                        // CheckLcns gates the installation LCN comparison.
                        if (CheckLcns && equipoSTT8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesSTT8000, equipoSTT8000.outputServices_21, equipoSTT8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesSTT8000, psiEditSTT8000, equipoSTT8000.outputServices_21);
                    }
                    equipoSTT8000.rfOutput.SetProgramValues(equipoSTT8000.cfg.Type, RfOutputControl.GetProgramValues());
                    // The DVB-T output takes the control values without cfg.Type.
                    equipoSTT8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    equipoSTT8000.satInput.SetProgramValues(equipoSTT8000.cfg.Type, SatInputControl.GetProgramValues());
                    if (equipoSTT8000.outputServices_21 != null) equipoSTT8000.outputServices_21.SetProgramValues(equipoSTT8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    equipoSTT8000.outputServices_s23.SetProgramValues(equipoSTT8000.cfg.Type, PsiEditControl.GetProgramValues());
                    // The LNB write depends on the model having an lnb section.
                    if (equipoSTT8000.lnb != null) equipoSTT8000.lnb.SetProgramValues(equipoSTT8000.cfg.Type, LnbControl.GetProgramValues());
                    DVBsectionCommand = equipoSTT8000.ToXmlBytes();
                    EquipoVirtual = equipoSTT8000;
                    break;
                // SttCi8000 writes the same sections as Stt8000.
                case ModuleTypes.SttCi8000:
                    Equipo_STT_CI_8000 equipoSTTCI8000 = (Equipo_STT_CI_8000)EquipoVirtual;
                    ucPSIEdit psiEditSTTCI8000 = PsiEditControl;
                    ucOUTPUT_SERVICES outputServicesSTTCI8000 = OutputServicesSingleControl;
                    // The PSI tab check and the NIT check follow the same pattern as Stt8000.
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditSTTCI8000, equipoSTTCI8000.cfg.Type)) return;
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        if (equipoSTTCI8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesSTTCI8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesSTTCI8000))
                                break;
                        }
                        if (CheckIdEdits && equipoSTTCI8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesSTTCI8000, equipoSTTCI8000.outputServices_21, equipoSTTCI8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoSTTCI8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesSTTCI8000, equipoSTTCI8000.outputServices_21, equipoSTTCI8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesSTTCI8000, psiEditSTTCI8000, equipoSTTCI8000.outputServices_21);
                    }
                    equipoSTTCI8000.rfOutput.SetProgramValues(equipoSTTCI8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSTTCI8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    equipoSTTCI8000.satInput.SetProgramValues(equipoSTTCI8000.cfg.Type, SatInputControl.GetProgramValues());
                    // The single control fills outputServices_21 when it exists.
                    if (equipoSTTCI8000.outputServices_21 != null) equipoSTTCI8000.outputServices_21.SetProgramValues(equipoSTTCI8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    equipoSTTCI8000.outputServices_s23.SetProgramValues(equipoSTTCI8000.cfg.Type, PsiEditControl.GetProgramValues());
                    if (equipoSTTCI8000.lnb != null) equipoSTTCI8000.lnb.SetProgramValues(equipoSTTCI8000.cfg.Type, LnbControl.GetProgramValues());
                    DVBsectionCommand = equipoSTTCI8000.ToXmlBytes();
                    EquipoVirtual = equipoSTTCI8000;
                    break;
                // SttTwin8000 is Stt8000 with the twin output-services control used for both the
                // checks and the values.
                case ModuleTypes.SttTwin8000:
                    Equipo_STT_TWIN_8000 equipoSTTTWIN8000 = (Equipo_STT_TWIN_8000)EquipoVirtual;
                    ucPSIEdit psiEditSTTTWIN8000 = PsiEditControl;
                    ucOutputServices outputServicesSTTTWIN8000 = OutputServicesTwinControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditSTTTWIN8000, equipoSTTTWIN8000.cfg.Type)) return;
                    // The checks are triggered by the twin control type on the selected tab.
                    if (tabControl.SelectedTab.Controls[0] is ucOutputServices)
                    {
                        if (equipoSTTTWIN8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesSTTTWIN8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesSTTTWIN8000))
                                break;
                        }
                        if (CheckIdEdits && equipoSTTTWIN8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesSTTTWIN8000, equipoSTTTWIN8000.outputServices_21, equipoSTTTWIN8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoSTTTWIN8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesSTTTWIN8000, equipoSTTTWIN8000.outputServices_21, equipoSTTTWIN8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesSTTTWIN8000, psiEditSTTTWIN8000, equipoSTTTWIN8000.outputServices_21);
                    }
                    equipoSTTTWIN8000.rfOutput.SetProgramValues(equipoSTTTWIN8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSTTTWIN8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    equipoSTTTWIN8000.satInput.SetProgramValues(equipoSTTTWIN8000.cfg.Type, SatInputControl.GetProgramValues());
                    // The twin values fill outputServices_21, matching the control that was
                    // validated.
                    if (equipoSTTTWIN8000.outputServices_21 != null) equipoSTTTWIN8000.outputServices_21.SetProgramValues(equipoSTTTWIN8000.cfg.Type, OutputServicesTwinControl.GetProgramValues());
                    equipoSTTTWIN8000.outputServices_s23.SetProgramValues(equipoSTTTWIN8000.cfg.Type, PsiEditControl.GetProgramValues());
                    if(equipoSTTTWIN8000.lnb != null) equipoSTTTWIN8000.lnb.SetProgramValues(equipoSTTTWIN8000.cfg.Type, LnbControl.GetProgramValues());
                    DVBsectionCommand = equipoSTTTWIN8000.ToXmlBytes();
                    EquipoVirtual = equipoSTTTWIN8000;
                    break;
                // SttTwinCi8000 adds an optional pidFiltering section and a required cam section
                // to the SttTwin8000 steps.
                case ModuleTypes.SttTwinCi8000:
                    Equipo_STT_TWIN_CI_8000 equipoSTTTWINCI8000 = (Equipo_STT_TWIN_CI_8000)EquipoVirtual;
                    ucPSIEdit psiEditSTTTWINCI8000 = PsiEditControl;
                    ucOutputServices outputServicesSTTTWINCI8000 = OutputServicesTwinControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditSTTTWINCI8000, equipoSTTTWINCI8000.cfg.Type)) return;
                    // The twin output-services control on the selected tab enables the checks.
                    if (tabControl.SelectedTab.Controls[0] is ucOutputServices)
                    {
                        if (equipoSTTTWINCI8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesSTTTWINCI8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesSTTTWINCI8000))
                                break;
                        }
                        if (CheckIdEdits && equipoSTTTWINCI8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesSTTTWINCI8000, equipoSTTTWINCI8000.outputServices_21, equipoSTTTWINCI8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoSTTTWINCI8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesSTTTWINCI8000, equipoSTTTWINCI8000.outputServices_21, equipoSTTTWINCI8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesSTTTWINCI8000, psiEditSTTTWINCI8000, equipoSTTTWINCI8000.outputServices_21);
                    }
                    equipoSTTTWINCI8000.rfOutput.SetProgramValues(equipoSTTTWINCI8000.cfg.Type, RfOutputControl.GetProgramValues());
                    // pidFiltering is optional. It is written before the outputs so the order
                    // matches the other sections, but it is skipped when absent.
                    if (equipoSTTTWINCI8000.pidFiltering != null) equipoSTTTWINCI8000.pidFiltering.SetProgramValues(PidFilteringControl.GetProgramValues());
                    // The DVB-T output is written after the optional pidFiltering section.
                    equipoSTTTWINCI8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    equipoSTTTWINCI8000.satInput.SetProgramValues(equipoSTTTWINCI8000.cfg.Type, SatInputControl.GetProgramValues());
                    if (equipoSTTTWINCI8000.outputServices_21 != null) equipoSTTTWINCI8000.outputServices_21.SetProgramValues(equipoSTTTWINCI8000.cfg.Type, OutputServicesTwinControl.GetProgramValues());
                    equipoSTTTWINCI8000.outputServices_s23.SetProgramValues(equipoSTTTWINCI8000.cfg.Type, PsiEditControl.GetProgramValues());
                    // lnb is guarded here as well.
                    if (equipoSTTTWINCI8000.lnb != null) equipoSTTTWINCI8000.lnb.SetProgramValues(equipoSTTTWINCI8000.cfg.Type, LnbControl.GetProgramValues());
                    // cam is the final write and has no null guard.
                    equipoSTTTWINCI8000.cam.SetProgramValues(equipoSTTTWINCI8000.cfg.Type, CamControl.GetProgramValues());
                    DVBsectionCommand = equipoSTTTWINCI8000.ToXmlBytes();
                    EquipoVirtual = equipoSTTTWINCI8000;
                    break;
                // SttTwinMs8000 repeats the SttTwin8000 steps exactly, with no pidFiltering and no
                // cam.
                case ModuleTypes.SttTwinMs8000:
                    Equipo_STT_TWIN_MS_8000 equipoSTTTWINMS8000 = (Equipo_STT_TWIN_MS_8000)EquipoVirtual;
                    ucPSIEdit psiEditSTTTWINMS8000 = PsiEditControl;
                    ucOutputServices outputServicesSTTTWINMS8000 = OutputServicesTwinControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditSTTTWINMS8000, equipoSTTTWINMS8000.cfg.Type)) return;
                    // The checks need the twin control to be the first control on the selected
                    // tab.
                    if (tabControl.SelectedTab.Controls[0] is ucOutputServices)
                    {
                        if (equipoSTTTWINMS8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesSTTTWINMS8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesSTTTWINMS8000))
                                break;
                        }
                        if (CheckIdEdits && equipoSTTTWINMS8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesSTTTWINMS8000, equipoSTTTWINMS8000.outputServices_21, equipoSTTTWINMS8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoSTTTWINMS8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesSTTTWINMS8000, equipoSTTTWINMS8000.outputServices_21, equipoSTTTWINMS8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesSTTTWINMS8000, psiEditSTTTWINMS8000, equipoSTTTWINMS8000.outputServices_21);
                    }
                    equipoSTTTWINMS8000.rfOutput.SetProgramValues(equipoSTTTWINMS8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoSTTTWINMS8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    equipoSTTTWINMS8000.satInput.SetProgramValues(equipoSTTTWINMS8000.cfg.Type, SatInputControl.GetProgramValues());
                    // outputServices_21 is filled from the twin control when the section exists.
                    if (equipoSTTTWINMS8000.outputServices_21 != null) equipoSTTTWINMS8000.outputServices_21.SetProgramValues(equipoSTTTWINMS8000.cfg.Type, OutputServicesTwinControl.GetProgramValues());
                    equipoSTTTWINMS8000.outputServices_s23.SetProgramValues(equipoSTTTWINMS8000.cfg.Type, PsiEditControl.GetProgramValues());
                    if (equipoSTTTWINMS8000.lnb != null) equipoSTTTWINMS8000.lnb.SetProgramValues(equipoSTTTWINMS8000.cfg.Type, LnbControl.GetProgramValues());
                    DVBsectionCommand = equipoSTTTWINMS8000.ToXmlBytes();
                    EquipoVirtual = equipoSTTTWINMS8000;
                    break;
                // Tct8000 uses the single control. It writes a DVB-C output and a DVB-T input, but
                // has no satellite input or LNB.
                case ModuleTypes.Tct8000:
                    Equipo_TCT_8000 equipoTCT8000 = (Equipo_TCT_8000)EquipoVirtual;
                    ucPSIEdit psiEditTCT8000 = PsiEditControl;
                    ucOUTPUT_SERVICES outputServicesTCT8000 = OutputServicesSingleControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditTCT8000, equipoTCT8000.cfg.Type)) return;
                    // The checks run only while the single output-services editor is shown.
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        if (equipoTCT8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesTCT8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesTCT8000))
                                break;
                        }
                        if (CheckIdEdits && equipoTCT8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesTCT8000, equipoTCT8000.outputServices_21, equipoTCT8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoTCT8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesTCT8000, equipoTCT8000.outputServices_21, equipoTCT8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesTCT8000, psiEditTCT8000, equipoTCT8000.outputServices_21);
                    }
                    equipoTCT8000.rfOutput.SetProgramValues(equipoTCT8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoTCT8000.dvbCOutput.SetProgramValues(DvbcOutputControl.GetProgramValues());
                    // The DVB-T input section takes cfg.Type, unlike the DVB-C output section
                    // above.
                    equipoTCT8000.dvbTInput.SetProgramValues(equipoTCT8000.cfg.Type, DvbtInputControl.GetProgramValues());
                    if (equipoTCT8000.outputServices_21 != null) equipoTCT8000.outputServices_21.SetProgramValues(equipoTCT8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    // outputServices_s23 is written from the PSI editor without a null guard.
                    equipoTCT8000.outputServices_s23.SetProgramValues(equipoTCT8000.cfg.Type, PsiEditControl.GetProgramValues());
                    DVBsectionCommand = equipoTCT8000.ToXmlBytes();
                    EquipoVirtual = equipoTCT8000;
                    break;
                // TctCi8000 writes the same sections as Tct8000.
                case ModuleTypes.TctCi8000:
                    Equipo_TCT_CI_8000 equipoTCTCI8000 = (Equipo_TCT_CI_8000)EquipoVirtual;
                    ucPSIEdit psiEditTCTCI8000 = PsiEditControl;
                    ucOUTPUT_SERVICES outputServicesTCTCI8000 = OutputServicesSingleControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditTCTCI8000, equipoTCTCI8000.cfg.Type)) return;
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        if (equipoTCTCI8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesTCTCI8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesTCTCI8000))
                                break;
                        }
                        if (CheckIdEdits && equipoTCTCI8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesTCTCI8000, equipoTCTCI8000.outputServices_21, equipoTCTCI8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoTCTCI8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesTCTCI8000, equipoTCTCI8000.outputServices_21, equipoTCTCI8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesTCTCI8000, psiEditTCTCI8000, equipoTCTCI8000.outputServices_21);
                    }
                    equipoTCTCI8000.rfOutput.SetProgramValues(equipoTCTCI8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoTCTCI8000.dvbCOutput.SetProgramValues(DvbcOutputControl.GetProgramValues());
                    // The DVB-T input is written with cfg.Type, as in Tct8000.
                    equipoTCTCI8000.dvbTInput.SetProgramValues(equipoTCTCI8000.cfg.Type, DvbtInputControl.GetProgramValues());
                    if (equipoTCTCI8000.outputServices_21 != null) equipoTCTCI8000.outputServices_21.SetProgramValues(equipoTCTCI8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    equipoTCTCI8000.outputServices_s23.SetProgramValues(equipoTCTCI8000.cfg.Type, PsiEditControl.GetProgramValues());
                    DVBsectionCommand = equipoTCTCI8000.ToXmlBytes();
                    EquipoVirtual = equipoTCTCI8000;
                    break;
                // Tdm8000 has no checks. It writes the standard and RF output sections and then
                // the service selection, with no satellite input, unlike the SDM modules.
                case ModuleTypes.Tdm8000:
                    Equipo_TDM_8000 equipoTDM8000 = (Equipo_TDM_8000)EquipoVirtual;
                    equipoTDM8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoTDM8000.rfOutput.SetProgramValues(equipoTDM8000.cfg.Type, RfOutputControl.GetProgramValues());
                    // The service editor supplies both the option list and the selected service
                    // that are copied next.
                    ucService ucTDM = ServiceControl;
                    equipoTDM8000.services.SERVICE_SELECTED_OPCIONES = ucTDM.Service_Selected_Opciones;
                    equipoTDM8000.services.SERVICE_SELECTED = ucTDM.ServiceSelected;
                    // The bytes are taken after both service fields are assigned.
                    DVBsectionCommand = equipoTDM8000.ToXmlBytes();
                    EquipoVirtual = equipoTDM8000;
                    break;
                // TdmCi8000 repeats the Tdm8000 steps.
                case ModuleTypes.TdmCi8000:
                    Equipo_TDM_CI_8000 equipoTDMCI8000 = (Equipo_TDM_CI_8000)EquipoVirtual;
                    equipoTDMCI8000.standard.SetProgramValues(StandardControl.GetProgramValues());
                    equipoTDMCI8000.rfOutput.SetProgramValues(equipoTDMCI8000.cfg.Type, RfOutputControl.GetProgramValues());
                    ucService ucTDMCI = ServiceControl;
                    equipoTDMCI8000.services.SERVICE_SELECTED_OPCIONES = ucTDMCI.Service_Selected_Opciones;
                    equipoTDMCI8000.services.SERVICE_SELECTED = ucTDMCI.ServiceSelected;
                    DVBsectionCommand = equipoTDMCI8000.ToXmlBytes();
                    EquipoVirtual = equipoTDMCI8000;
                    break;
                // Ttt8000 uses the single control. It writes a DVB-T output and a DVB-T input,
                // with no satellite input or LNB.
                case ModuleTypes.Ttt8000:
                    Equipo_TTT_8000 equipoTTT8000 = (Equipo_TTT_8000)EquipoVirtual;
                    ucPSIEdit psiEditTTT8000 = PsiEditControl;
                    ucOUTPUT_SERVICES outputServicesTTT8000 = OutputServicesSingleControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditTTT8000, equipoTTT8000.cfg.Type)) return;
                    // The checks run only while the single output-services editor is shown.
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        if (equipoTTT8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesTTT8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesTTT8000))
                                break;
                        }
                        if (CheckIdEdits && equipoTTT8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesTTT8000, equipoTTT8000.outputServices_21, equipoTTT8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoTTT8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesTTT8000, equipoTTT8000.outputServices_21, equipoTTT8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesTTT8000, psiEditTTT8000, equipoTTT8000.outputServices_21);
                    }
                    equipoTTT8000.rfOutput.SetProgramValues(equipoTTT8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoTTT8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    // The DVB-T input takes cfg.Type along with the control values.
                    equipoTTT8000.dvbTInput.SetProgramValues(equipoTTT8000.cfg.Type, DvbtInputControl.GetProgramValues());
                    if (equipoTTT8000.outputServices_21 != null) equipoTTT8000.outputServices_21.SetProgramValues(equipoTTT8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    equipoTTT8000.outputServices_s23.SetProgramValues(equipoTTT8000.cfg.Type, PsiEditControl.GetProgramValues());
                    DVBsectionCommand = equipoTTT8000.ToXmlBytes();
                    EquipoVirtual = equipoTTT8000;
                    break;
                // TttCi8000 writes the same sections as Ttt8000.
                case ModuleTypes.TttCi8000:
                    Equipo_TTT_CI_8000 equipoTTTCI8000 = (Equipo_TTT_CI_8000)EquipoVirtual;
                    ucPSIEdit psiEditTTTCI8000 = PsiEditControl;
                    ucOUTPUT_SERVICES outputServicesTTTCI8000 = OutputServicesSingleControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditTTTCI8000, equipoTTTCI8000.cfg.Type)) return;
                    if (tabControl.SelectedTab.Controls[0] is ucOUTPUT_SERVICES)
                    {
                        if (equipoTTTCI8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesTTTCI8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesTTTCI8000))
                                break;
                        }
                        if (CheckIdEdits && equipoTTTCI8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesTTTCI8000, equipoTTTCI8000.outputServices_21, equipoTTTCI8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoTTTCI8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesTTTCI8000, equipoTTTCI8000.outputServices_21, equipoTTTCI8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesTTTCI8000, psiEditTTTCI8000, equipoTTTCI8000.outputServices_21);
                    }
                    equipoTTTCI8000.rfOutput.SetProgramValues(equipoTTTCI8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoTTTCI8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    equipoTTTCI8000.dvbTInput.SetProgramValues(equipoTTTCI8000.cfg.Type, DvbtInputControl.GetProgramValues());
                    // The single control fills outputServices_21 when it exists.
                    if (equipoTTTCI8000.outputServices_21 != null) equipoTTTCI8000.outputServices_21.SetProgramValues(equipoTTTCI8000.cfg.Type, OutputServicesSingleControl.GetProgramValues());
                    equipoTTTCI8000.outputServices_s23.SetProgramValues(equipoTTTCI8000.cfg.Type, PsiEditControl.GetProgramValues());
                    DVBsectionCommand = equipoTTTCI8000.ToXmlBytes();
                    EquipoVirtual = equipoTTTCI8000;
                    break;
                // TttTwin8000 is Ttt8000 with the twin output-services control.
                case ModuleTypes.TttTwin8000:
                    Equipo_TTT_TWIN_8000 equipoTTTTWIN8000 = (Equipo_TTT_TWIN_8000)EquipoVirtual;
                    ucPSIEdit psiEditTTTTWIN8000 = PsiEditControl;
                    ucOutputServices outputServicesTTTTWIN8000 = OutputServicesTwinControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditTTTTWIN8000, equipoTTTTWIN8000.cfg.Type)) return;
                    // The twin control type on the selected tab enables the checks.
                    if (tabControl.SelectedTab.Controls[0] is ucOutputServices)
                    {
                        if (equipoTTTTWIN8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesTTTTWIN8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesTTTTWIN8000))
                                break;
                        }
                        if (CheckIdEdits && equipoTTTTWIN8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesTTTTWIN8000, equipoTTTTWIN8000.outputServices_21, equipoTTTTWIN8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoTTTTWIN8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesTTTTWIN8000, equipoTTTTWIN8000.outputServices_21, equipoTTTTWIN8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesTTTTWIN8000, psiEditTTTTWIN8000, equipoTTTTWIN8000.outputServices_21);
                    }
                    equipoTTTTWIN8000.rfOutput.SetProgramValues(equipoTTTTWIN8000.cfg.Type, RfOutputControl.GetProgramValues());
                    equipoTTTTWIN8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    equipoTTTTWIN8000.dvbTInput.SetProgramValues(equipoTTTTWIN8000.cfg.Type, DvbtInputControl.GetProgramValues());
                    // The twin values fill outputServices_21, matching the control that was
                    // validated.
                    if (equipoTTTTWIN8000.outputServices_21 != null) equipoTTTTWIN8000.outputServices_21.SetProgramValues(equipoTTTTWIN8000.cfg.Type, OutputServicesTwinControl.GetProgramValues());
                    equipoTTTTWIN8000.outputServices_s23.SetProgramValues(equipoTTTTWIN8000.cfg.Type, PsiEditControl.GetProgramValues());
                    DVBsectionCommand = equipoTTTTWIN8000.ToXmlBytes();
                    EquipoVirtual = equipoTTTTWIN8000;
                    break;
                // TttTwinCi8000 adds an optional pidFiltering section and a required cam section
                // to the TttTwin8000 steps, and has no LNB section.
                case ModuleTypes.TttTwinCi8000:
                    Equipo_TTT_TWIN_CI_8000 equipoTTTTWINCI8000 = (Equipo_TTT_TWIN_CI_8000)EquipoVirtual;
                    ucPSIEdit psiEditTTTTWINCI8000 = PsiEditControl;
                    ucOutputServices outputServicesTTTTWINCI8000 = OutputServicesTwinControl;
                    if (tabControl.SelectedTab.Controls[0] is ucPSIEdit && CheckLocalNitAndShowMessage(psiEditTTTTWINCI8000, equipoTTTTWINCI8000.cfg.Type)) return;
                    // The twin output-services control on the selected tab enables the checks.
                    if (tabControl.SelectedTab.Controls[0] is ucOutputServices)
                    {
                        if (equipoTTTTWINCI8000.outputServices_21 != null)
                        {
                            if (CheckModuleSidsAndShowMessage(outputServicesTTTTWINCI8000))
                                break;
                            if (CheckModuleLcnsAndShowMessage(outputServicesTTTTWINCI8000))
                                break;
                        }
                        if (CheckIdEdits && equipoTTTTWINCI8000.outputServices_21 != null)
                            if (CheckInstallationSids(outputServicesTTTTWINCI8000, equipoTTTTWINCI8000.outputServices_21, equipoTTTTWINCI8000.cfg.Type))
                                break;
                        if (CheckLcns && equipoTTTTWINCI8000.outputServices_21 != null)
                            if (CheckInstallationLcns(outputServicesTTTTWINCI8000, equipoTTTTWINCI8000.outputServices_21, equipoTTTTWINCI8000.cfg.Type))
                                break;
                        CheckPassThroughAndLcnChangesAndShowMesssage(outputServicesTTTTWINCI8000, psiEditTTTTWINCI8000, equipoTTTTWINCI8000.outputServices_21);
                    }
                    equipoTTTTWINCI8000.rfOutput.SetProgramValues(equipoTTTTWINCI8000.cfg.Type, RfOutputControl.GetProgramValues());
                    // pidFiltering is optional here as well and is skipped when the section is
                    // absent.
                    if (equipoTTTTWINCI8000.pidFiltering != null) equipoTTTTWINCI8000.pidFiltering.SetProgramValues(PidFilteringControl.GetProgramValues());
                    equipoTTTTWINCI8000.dvbTOutput.SetProgramValues(DvbtOutputControl.GetProgramValues());
                    // The DVB-T input takes cfg.Type, as in the other TTT cases.
                    equipoTTTTWINCI8000.dvbTInput.SetProgramValues(equipoTTTTWINCI8000.cfg.Type, DvbtInputControl.GetProgramValues());
                    if (equipoTTTTWINCI8000.outputServices_21 != null) equipoTTTTWINCI8000.outputServices_21.SetProgramValues(equipoTTTTWINCI8000.cfg.Type, OutputServicesTwinControl.GetProgramValues());
                    equipoTTTTWINCI8000.outputServices_s23.SetProgramValues(equipoTTTTWINCI8000.cfg.Type, PsiEditControl.GetProgramValues());
                    // cam is written without a guard just before serialization.
                    equipoTTTTWINCI8000.cam.SetProgramValues(equipoTTTTWINCI8000.cfg.Type, CamControl.GetProgramValues());
                    DVBsectionCommand = equipoTTTTWINCI8000.ToXmlBytes();
                    EquipoVirtual = equipoTTTTWINCI8000;
                    break;
            }
            // The event is raised only when there is a subscriber and a command was built. Without
            // a subscriber, the model has already been updated but nothing is sent and the buttons
            // stay enabled.
            if (ProgramModuleCommanded != null && DVBsectionCommand != null)
            {
                // Subscribers receive the updated model and the XML bytes together. The call runs
                // synchronously, so if a handler throws, the exception leaves this method before
                // the buttons are disabled.
                ProgramModuleCommanded(EquipoVirtual, DVBsectionCommand);
                // The buttons are disabled only after the event has been raised, so a failed
                // validation or a module with no command leaves them usable.
                programButton.Enabled = false;
                // Cancel is disabled together with Program, so neither can be pressed again for
                // this command while both stay off.
                cancelButton.Enabled = false;
            }
        }
        #endregion
    }
}
