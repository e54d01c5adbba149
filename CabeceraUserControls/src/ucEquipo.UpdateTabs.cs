using CabeceraClases;
using QuanoLix;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CabeceraUserControls
{
    public partial class ucEquipo : UserControl
    {
        /// <summary>
        /// Update the tabs from response parsed
        /// </summary>
        /// <param name="moduleBase"></param>
        /// <param name="moduleType"></param>
        public void UpdateTabs(ModuleBase moduleBase, ModuleTypes moduleType)
        {
            if (this.InvokeRequired)
            {
                // Is this a worker thread?
                this.Invoke(new Action<ModuleBase, ModuleTypes>(UpdateTabs), new object[] {moduleBase, moduleType});
            }
            else
            {
                try
                {
                    QuanoLix.Sections.S02ModStatus s02 = QuanoLix.Sections.S02ModStatus.Parse(moduleBase);
                    if (s02 != null)
                    {
                        stringAlarmLabel.Text = Utils.AlarmStrings.GetAlarmStringMessage(s02.AlarmCode);
                        SetLedImage(s02.Leds);
                    }


                    switch (moduleType)
                    {
                        case ModuleTypes.Acm8000:
                            Equipo_ACM_8000 equipoAcm8000 = (Equipo_ACM_8000) EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_A = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_A);
                                        equipoAcm8000.uiStatus.UpdateValues(equipoAcm8000.cfg.Type, s09_A);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_A = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoAcm8000.rfOutput.UpdateValues(equipoAcm8000.cfg.Type, s11_A);
                                        RfOutputControl.UpdateValues(s11_A);
                                        break;

                                    case 15:
                                        QuanoLix.Sections.S15DvbcOutput s15_A = QuanoLix.Sections.S15DvbcOutput.Parse(moduleBase);
                                        DvbcOutputControl.UpdateValues(s15_A);
                                        equipoAcm8000.dvbCOutput.UpdateValues(s15_A);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_A = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_A != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_A);
                                            equipoAcm8000.outputServices_21.UpdateValues(equipoAcm8000.cfg.Type, s21_A);
                                        }
                                        break;
                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_A = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonitAnalog = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_A.SetNitModeOptions(moduleType, autonitAnalog);
                                        PsiEditControl.UpdateValues(s23_A, autonitAnalog);
                                        equipoAcm8000.outputServices_s23.UpdateValues(equipoAcm8000.cfg.Type, s23_A);
                                        break;
                                }

                            EquipoVirtual = equipoAcm8000;
                            break;

                        case ModuleTypes.Cif8000:
                            Equipo_CIF_8000 equipocif8000 = (Equipo_CIF_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_CIF = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_CIF);
                                        equipocif8000.uiStatus.Temperature = s09_CIF.Temperature;
                                        equipocif8000.uiStatus.DeviceCode = s09_CIF.DeviceCode;
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_CIF = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipocif8000.rfOutput.UpdateValues(equipocif8000.cfg.Type, s11_CIF);
                                        RfOutputControl.UpdateValues(s11_CIF);
                                        break;

                                    case 17:
                                        QuanoLix.Sections.S17RfInput s17_CIF = QuanoLix.Sections.S17RfInput.Parse(moduleBase);
                                        RfInputControl.UpdateValues(s17_CIF);
                                        equipocif8000.rfInput.InFreqMhz = s17_CIF.InFreqMhz;
                                        equipocif8000.rfInput.InputLevelDbuv = s17_CIF.InputLevelDbuv;
                                        equipocif8000.rfInput.InFreqMhzCopy = s17_CIF.InFreqMhz;
                                        equipocif8000.rfInput.InputLevelDbuvCopy = s17_CIF.InputLevelDbuv;
                                        break;
                                }

                            EquipoVirtual = equipocif8000;
                            break;

                        case ModuleTypes.Unknown:
                            Equipo_Desconocido equipoDesconocido = (Equipo_Desconocido)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                            {
                                int numData = 0;
                                foreach (QuanoLix.Parameter parameter in section.Parameters)
                                {
                                    if (parameter.Number < 90)
                                        numData++;
                                }
                                foreach (TabPage cabeceraUcTabPage in this.tabControl.TabPages)
                                {
                                    if (((ucSeccionDesconocida)cabeceraUcTabPage.Controls[0]).Number == section.Number)
                                    {
                                        if (((ucSeccionDesconocida)cabeceraUcTabPage.Controls[0]).Controls.Count == numData) //Update ucSeccionDesconocida data
                                        {
                                            ucSeccionDesconocida tempUc = (ucSeccionDesconocida)cabeceraUcTabPage.Controls[0];
                                            for (int i = 0; i < numData; i++)
                                            {
                                                switch (section.Parameters[i].ValueType)
                                                {
                                                    case ValueTypes.Boolean:
                                                        ((ucpgBooleano)tempUc.Controls[i]).Value = section.Parameters[i].BooleanValue;
                                                        break;
                                                    case ValueTypes.Button:
                                                        ((ucpgBoton)tempUc.Controls[i]).Value = section.Parameters[i].BooleanValue;
                                                        break;
                                                    case ValueTypes.Text:
                                                        ((ucpgTexto)tempUc.Controls[i]).Value = section.Parameters[i].TextValue;
                                                        break;
                                                    case ValueTypes.List:
                                                        ((ucpgListaTexto)tempUc.Controls[i]).Value = section.Parameters[i].TextValue;
                                                        break;
                                                    case ValueTypes.Integer:
                                                        ((ucpgEnteroAcotado)tempUc.Controls[i]).Value = section.Parameters[i].IntegerValue;
                                                        break;
                                                    case ValueTypes.Decimal:
                                                        ((ucpgDecimalAcotado)tempUc.Controls[i]).Value = section.Parameters[i].DecimalValue;
                                                        break;
                                                    case ValueTypes.ParameterGroup:
                                                        tempUc.UpdateLimits(section.Parameters[i]);
                                                        ((ucpgGrupoDeParametros)tempUc.Controls[i]).Options = section.Parameters[i].ParameterGroupOptions;
                                                        break;
                                                }
                                            }
                                            tempUc.ChangeParameters();
                                        }
                                        else //Create ucSeccionDesconocida with new data
                                        {
                                            ((ucSeccionDesconocida)cabeceraUcTabPage.Controls[0]).LoadSection(section);
                                        }
                                        break;
                                    }
                                }
                            }
                            break;

                        case ModuleTypes.Dmt8000:
                            Equipo_DMT_8000 equipoDmt8000 = (Equipo_DMT_8000) EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_D = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_D);
                                        equipoDmt8000.uiStatus.UpdateValues(equipoDmt8000.cfg.Type, s09_D);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_D = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoDmt8000.rfOutput.UpdateValues(equipoDmt8000.cfg.Type, s11_D);
                                        RfOutputControl.UpdateValues(s11_D);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_D = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_D);
                                        equipoDmt8000.dvbTOutput.UpdateValues(s16_D);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_D = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_D != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_D);
                                            equipoDmt8000.outputServices_21.UpdateValues(equipoDmt8000.cfg.Type, s21_D);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_D = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonitDvbt = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_D.SetNitModeOptions(moduleType, autonitDvbt);
                                        PsiEditControl.UpdateValues(s23_D, autonitDvbt);
                                        equipoDmt8000.outputServices_s23.UpdateValues(equipoDmt8000.cfg.Type, s23_D);
                                        break;
                                }

                            EquipoVirtual = equipoDmt8000;
                            break;

                        case ModuleTypes.Ecu8000:
                            Equipo_ECU_8000 equipoEcu8000 = (Equipo_ECU_8000) EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_E = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_E);
                                        equipoEcu8000.uiStatus.Temperature = s09_E.Temperature;
                                        equipoEcu8000.uiStatus.DeviceCode = s09_E.DeviceCode;
                                        break;
                                }

                            EquipoVirtual = equipoEcu8000;
                            break;

                        case ModuleTypes.Fransat8000:
                            Equipo_FRANSAT_8000 equipoFransat8000 = (Equipo_FRANSAT_8000) EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_F = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_F);
                                        equipoFransat8000.uiStatus.UpdateValues(equipoFransat8000.cfg.Type, s09_F);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_F = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoFransat8000.rfOutput.UpdateValues(equipoFransat8000.cfg.Type, s11_F);
                                        RfOutputControl.UpdateValues(s11_F);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_F = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_F);
                                        equipoFransat8000.dvbTOutput.UpdateValues(s16_F);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_F = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        SatInputControl.UpdateValues(s19_F);
                                        equipoFransat8000.satInput.UpdateValues(equipoFransat8000.cfg.Type, s19_F);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_F = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_F != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_F);
                                            equipoFransat8000.outputServices_21.UpdateValues(equipoFransat8000.cfg.Type, s21_F);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_F = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_F.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_F, autonit);
                                        equipoFransat8000.outputServices_s23.UpdateValues(equipoFransat8000.cfg.Type, s23_F);
                                        break;

                                    case 25:
                                        QuanoLix.Sections.S25Cam s25_F = QuanoLix.Sections.S25Cam.Parse(moduleBase);
                                        CamControl.UpdateValues(s25_F);
                                        equipoFransat8000.cam.UpdateValues(equipoFransat8000.cfg.Type, s25_F);
                                        break;

                                    case 26:
                                        QuanoLix.Sections.S26FransatMux s26_F = QuanoLix.Sections.S26FransatMux.Parse(moduleBase);
                                        FransatMuxControl.UpdateValues(s26_F);
                                        equipoFransat8000.fransatMux.UpdateValues(s26_F);
                                        if (tabControl.SelectedTab.Controls[0] as ucFransatMux != null)
                                            SetIfProgramButtonIsEnableInFransat8000(tabControl.TabPages[0]);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_F = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_F);
                                        equipoFransat8000.lnb.UpdateValues(equipoFransat8000.cfg.Type, s27_F);
                                        break;
                                }

                            EquipoVirtual = equipoFransat8000;
                            break;

                        case ModuleTypes.FransatD8000:
                            Equipo_FRANSAT_D_8000 equipoFransatD8000 = (Equipo_FRANSAT_D_8000)EquipoVirtual;
                            ucSATInput satInputD8000 = SatInputControl;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_F = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_F);
                                        equipoFransatD8000.uiStatus.UpdateValues(equipoFransatD8000.cfg.Type, s09_F);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_F = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoFransatD8000.rfOutput.UpdateValues(equipoFransatD8000.cfg.Type, s11_F);
                                        RfOutputControl.UpdateValues(s11_F);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_F = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_F);
                                        equipoFransatD8000.dvbTOutput.UpdateValues(s16_F);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_F = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        satInputD8000.UpdateValues(s19_F);
                                        equipoFransatD8000.satInput.UpdateValues(equipoFransatD8000.cfg.Type, s19_F);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_F = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_F != null)
                                        {
                                            OutputServicesTwinControl.UpdateValues(s21_F);
                                            equipoFransatD8000.outputServices_21.UpdateValues(equipoFransatD8000.cfg.Type, s21_F);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_F = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_F.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_F, autonit);
                                        equipoFransatD8000.outputServices_s23.UpdateValues(equipoFransatD8000.cfg.Type, s23_F);
                                        break;

                                    case 25:
                                        QuanoLix.Sections.S25Cam s25_F = QuanoLix.Sections.S25Cam.Parse(moduleBase);
                                        CamControl.UpdateValues(s25_F);
                                        equipoFransatD8000.cam.UpdateValues(equipoFransatD8000.cfg.Type, s25_F);
                                        break;

                                    case 26:
                                        QuanoLix.Sections.S26FransatMux s26_F = QuanoLix.Sections.S26FransatMux.Parse(moduleBase);
                                        FransatMuxControl.UpdateValues(s26_F);
                                        equipoFransatD8000.fransatMux.UpdateValues(s26_F);
                                        if (tabControl.SelectedTab.Controls[0] as ucFransatMux != null)
                                            SetIfProgramButtonIsEnableInFransat8000(tabControl.TabPages[0]);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_F = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_F);
                                        equipoFransatD8000.lnb.UpdateValues(equipoFransatD8000.cfg.Type, s27_F);
                                        break;
                                }
                            List<string> inputSel_Fransat_D = new List<string>();
                            equipoFransatD8000.satInput.InputSelOptions.ForEach(inputSel_Fransat_D.Add);
                            if (equipoFransatD8000.lnb != null && equipoFransatD8000.lnb.InputLoop) inputSel_Fransat_D.Remove("INPUT B");
                            else if (!inputSel_Fransat_D.Contains("INPUT B")) inputSel_Fransat_D.Insert(1, "INPUT B");
                            equipoFransatD8000.satInput.InputSelOptions = inputSel_Fransat_D;
                            satInputD8000.InputSelOptions = inputSel_Fransat_D;
                            satInputD8000.InputSel = equipoFransatD8000.satInput.InputSel;

                            List<string> inputSel2_Fransat_D = new List<string>();
                            equipoFransatD8000.satInput.InputSel2Options.ForEach(inputSel2_Fransat_D.Add);
                            if (equipoFransatD8000.lnb != null && equipoFransatD8000.lnb.InputLoop) inputSel2_Fransat_D.Remove("INPUT B");
                            else if (!inputSel2_Fransat_D.Contains("INPUT B")) inputSel2_Fransat_D.Insert(1, "INPUT B");
                            equipoFransatD8000.satInput.InputSel2Options = inputSel2_Fransat_D;
                            satInputD8000.InputSel2Options = inputSel2_Fransat_D;
                            satInputD8000.InputSel2 = equipoFransatD8000.satInput.InputSel2;

                            EquipoVirtual = equipoFransatD8000;
                            break;

                        case ModuleTypes.LpuEth8000:
                            Equipo_LPU_ETH_8000 equipoLpuEth8000 = (Equipo_LPU_ETH_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_Leth = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_Leth);
                                        equipoLpuEth8000.uiStatus.Temperature = s09_Leth.Temperature;
                                        equipoLpuEth8000.uiStatus.DeviceCode = s09_Leth.DeviceCode;
                                        break;

                                    case 29:
                                        QuanoLix.Sections.S29Lan s29_Leth = QuanoLix.Sections.S29Lan.Parse(moduleBase);
                                        LanControl.UpdateValues(s29_Leth);
                                        equipoLpuEth8000.lan.Mac = s29_Leth.Mac;
                                        equipoLpuEth8000.lan.IpAddress = s29_Leth.IpAddress;
                                        equipoLpuEth8000.lan.Netmask = s29_Leth.Netmask;
                                        equipoLpuEth8000.lan.Gateway = s29_Leth.Gateway;
                                        break;
                                }

                            EquipoVirtual = equipoLpuEth8000;
                            break;

                        case ModuleTypes.Mcu8000:
                            Equipo_MCU_8000 equipoMcu8000 = (Equipo_MCU_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_Lth = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_Lth);
                                        equipoMcu8000.uiStatus.Temperature = s09_Lth.Temperature;
                                        equipoMcu8000.uiStatus.DeviceCode = s09_Lth.DeviceCode;
                                        break;
                                }

                            EquipoVirtual = equipoMcu8000;
                            break;

                        case ModuleTypes.McuEth8000:
                            Equipo_MCU_ETH_8000 equipoMcuEth8000 = (Equipo_MCU_ETH_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_Lth = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_Lth);
                                        equipoMcuEth8000.uiStatus.Temperature = s09_Lth.Temperature;
                                        equipoMcuEth8000.uiStatus.DeviceCode = s09_Lth.DeviceCode;
                                        break;

                                    case 29:
                                        QuanoLix.Sections.S29Lan s29_Leth = QuanoLix.Sections.S29Lan.Parse(moduleBase);
                                        LanControl.UpdateValues(s29_Leth);
                                        equipoMcuEth8000.lan.Mac = s29_Leth.Mac;
                                        equipoMcuEth8000.lan.IpAddress = s29_Leth.IpAddress;
                                        equipoMcuEth8000.lan.Netmask = s29_Leth.Netmask;
                                        equipoMcuEth8000.lan.Gateway = s29_Leth.Gateway;
                                        break;
                                }

                            EquipoVirtual = equipoMcuEth8000;
                            break;

                        case ModuleTypes.SacEqOl8000:
                            Equipo_SAC_EqOL_8000 equipoSac_Eqol8000 = (Equipo_SAC_EqOL_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_Seqol = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_Seqol);
                                        equipoSac_Eqol8000.uiStatus.Temperature = s09_Seqol.Temperature;
                                        equipoSac_Eqol8000.uiStatus.DeviceCode = s09_Seqol.DeviceCode;
                                        break;
                                    case 24:
                                        QuanoLix.Sections.S24Amplifier s24_Seqol = QuanoLix.Sections.S24Amplifier.Parse(moduleBase);
                                        AmplifierControl.UpdateValues(s24_Seqol);
                                        equipoSac_Eqol8000.amplifier.UpdateValues(s24_Seqol);
                                        break;
                                }

                            EquipoVirtual = equipoSac_Eqol8000;
                            break;

                        case ModuleTypes.Sct8000:
                            Equipo_SCT_8000 equipoScT8000 = (Equipo_SCT_8000) EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SCT = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SCT);
                                        equipoScT8000.uiStatus.UpdateValues(equipoScT8000.cfg.Type, s09_SCT);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SCT = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoScT8000.rfOutput.UpdateValues(equipoScT8000.cfg.Type, s11_SCT);
                                        RfOutputControl.UpdateValues(s11_SCT);
                                        break;

                                    case 15:
                                        QuanoLix.Sections.S15DvbcOutput s15_SCT = QuanoLix.Sections.S15DvbcOutput.Parse(moduleBase);
                                        DvbcOutputControl.UpdateValues(s15_SCT);
                                        equipoScT8000.dvbCOutput.UpdateValues(s15_SCT);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_SCT = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        SatInputControl.UpdateValues(s19_SCT);
                                        equipoScT8000.satInput.UpdateValues(equipoScT8000.cfg.Type, s19_SCT);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_SCT = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_SCT != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_SCT);
                                            equipoScT8000.outputServices_21.UpdateValues(equipoScT8000.cfg.Type, s21_SCT);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_SCT = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonitAnalog = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_SCT.SetNitModeOptions(moduleType, autonitAnalog);
                                        PsiEditControl.UpdateValues(s23_SCT, autonitAnalog);
                                        equipoScT8000.outputServices_s23.UpdateValues(equipoScT8000.cfg.Type, s23_SCT);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_SCT = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_SCT);
                                        equipoScT8000.lnb.UpdateValues(equipoScT8000.cfg.Type, s27_SCT);
                                        break;
                                }

                            EquipoVirtual = equipoScT8000;
                            break;

                        case ModuleTypes.SctCi8000:
                            Equipo_SCT_CI_8000 equipoScTCi8000 = (Equipo_SCT_CI_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_ScTci = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_ScTci);
                                        equipoScTCi8000.uiStatus.UpdateValues(equipoScTCi8000.cfg.Type, s09_ScTci);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_ScTci = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoScTCi8000.rfOutput.UpdateValues(equipoScTCi8000.cfg.Type, s11_ScTci);
                                        RfOutputControl.UpdateValues(s11_ScTci);
                                        break;

                                    case 15:
                                        QuanoLix.Sections.S15DvbcOutput s15_ScTci = QuanoLix.Sections.S15DvbcOutput.Parse(moduleBase);
                                        DvbcOutputControl.UpdateValues(s15_ScTci);
                                        equipoScTCi8000.dvbCOutput.UpdateValues(s15_ScTci);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_ScTci = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        SatInputControl.UpdateValues(s19_ScTci);
                                        equipoScTCi8000.satInput.UpdateValues(equipoScTCi8000.cfg.Type, s19_ScTci);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_ScTci = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_ScTci != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_ScTci);
                                            equipoScTCi8000.outputServices_21.UpdateValues(equipoScTCi8000.cfg.Type, s21_ScTci);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_ScTci = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonitAnalog = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_ScTci.SetNitModeOptions(moduleType, autonitAnalog);
                                        PsiEditControl.UpdateValues(s23_ScTci, autonitAnalog);
                                        equipoScTCi8000.outputServices_s23.UpdateValues(equipoScTCi8000.cfg.Type, s23_ScTci);
                                        break;

                                    case 25:
                                        QuanoLix.Sections.S25Cam s25_A = QuanoLix.Sections.S25Cam.Parse(moduleBase);
                                        CamControl.UpdateValues(s25_A);
                                        equipoScTCi8000.cam.UpdateValues(equipoScTCi8000.cfg.Type, s25_A);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_SCT = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_SCT);
                                        equipoScTCi8000.lnb.UpdateValues(equipoScTCi8000.cfg.Type, s27_SCT);
                                        break;
                                }

                            EquipoVirtual = equipoScTCi8000;
                            break;

                        case ModuleTypes.SctTwin8000:
                            Equipo_SCT_TWIN_8000 equipoScTTwin8000 = (Equipo_SCT_TWIN_8000) EquipoVirtual;
                            ucSATInput satInputScTTwin8000 = SatInputControl;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_TwinSC = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_TwinSC);
                                        equipoScTTwin8000.uiStatus.UpdateValues(equipoScTTwin8000.cfg.Type, s09_TwinSC);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_TwinSC = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoScTTwin8000.rfOutput.UpdateValues(equipoScTTwin8000.cfg.Type, s11_TwinSC);
                                        RfOutputControl.UpdateValues(s11_TwinSC);
                                        break;

                                    case 15:
                                        QuanoLix.Sections.S15DvbcOutput s15_TwinSC = QuanoLix.Sections.S15DvbcOutput.Parse(moduleBase);
                                        DvbcOutputControl.UpdateValues(s15_TwinSC);
                                        equipoScTTwin8000.dvbCOutput.UpdateValues(s15_TwinSC);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_TwinSC = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        satInputScTTwin8000.UpdateValues(s19_TwinSC);
                                        equipoScTTwin8000.satInput.UpdateValues(equipoScTTwin8000.cfg.Type, s19_TwinSC);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_TwinSC = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_TwinSC != null)
                                        {
                                            OutputServicesTwinControl.UpdateValues(s21_TwinSC);
                                            equipoScTTwin8000.outputServices_21.UpdateValues(equipoScTTwin8000.cfg.Type, s21_TwinSC);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_TwinSC = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_TwinSC.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_TwinSC, autonit);
                                        equipoScTTwin8000.outputServices_s23.UpdateValues(equipoScTTwin8000.cfg.Type, s23_TwinSC);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_TwinSC = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_TwinSC);
                                        equipoScTTwin8000.lnb.UpdateValues(equipoScTTwin8000.cfg.Type, s27_TwinSC);
                                        break;
                                }
                            List<string> inputSel_ScTTwin = new List<string>();
                            equipoScTTwin8000.satInput.InputSelOptions.ForEach(inputSel_ScTTwin.Add);
                            if (equipoScTTwin8000.lnb != null && equipoScTTwin8000.lnb.InputLoop) inputSel_ScTTwin.Remove("INPUT B");
                            else if (!inputSel_ScTTwin.Contains("INPUT B")) inputSel_ScTTwin.Insert(1, "INPUT B");
                            equipoScTTwin8000.satInput.InputSelOptions = inputSel_ScTTwin;
                            satInputScTTwin8000.InputSelOptions = inputSel_ScTTwin;
                            satInputScTTwin8000.InputSel = equipoScTTwin8000.satInput.InputSel;

                            List<string> inputSel2_ScTTwin = new List<string>();
                            equipoScTTwin8000.satInput.InputSel2Options.ForEach(inputSel2_ScTTwin.Add);
                            if (equipoScTTwin8000.lnb != null && equipoScTTwin8000.lnb.InputLoop) inputSel2_ScTTwin.Remove("INPUT B");
                            else if (!inputSel2_ScTTwin.Contains("INPUT B")) inputSel2_ScTTwin.Insert(1, "INPUT B");
                            equipoScTTwin8000.satInput.InputSel2Options = inputSel2_ScTTwin;
                            satInputScTTwin8000.InputSel2Options = inputSel2_ScTTwin;
                            satInputScTTwin8000.InputSel2 = equipoScTTwin8000.satInput.InputSel2;

                            EquipoVirtual = equipoScTTwin8000;
                            break;

                        case ModuleTypes.SctTwinCi8000:
                            Equipo_SCT_TWIN_CI_8000 equipoScTTwinCi8000 = (Equipo_SCT_TWIN_CI_8000)EquipoVirtual;
                            ucSATInput satInputScTTwinCi8000 = SatInputControl;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SScTci = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SScTci);
                                        equipoScTTwinCi8000.uiStatus.UpdateValues(equipoScTTwinCi8000.cfg.Type, s09_SScTci);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SScTci = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoScTTwinCi8000.rfOutput.UpdateValues(equipoScTTwinCi8000.cfg.Type, s11_SScTci);
                                        RfOutputControl.UpdateValues(s11_SScTci);
                                        break;

                                    case 15:
                                        QuanoLix.Sections.S15DvbcOutput s15_SScTci = QuanoLix.Sections.S15DvbcOutput.Parse(moduleBase);
                                        DvbcOutputControl.UpdateValues(s15_SScTci);
                                        equipoScTTwinCi8000.dvbCOutput.UpdateValues(s15_SScTci);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_SScTci = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        satInputScTTwinCi8000.UpdateValues(s19_SScTci);
                                        equipoScTTwinCi8000.satInput.UpdateValues(equipoScTTwinCi8000.cfg.Type, s19_SScTci);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_SScTci = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_SScTci != null)
                                        {
                                            OutputServicesTwinControl.UpdateValues(s21_SScTci);
                                            equipoScTTwinCi8000.outputServices_21.UpdateValues(equipoScTTwinCi8000.cfg.Type, s21_SScTci);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_SScTci = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_SScTci.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_SScTci, autonit);
                                        equipoScTTwinCi8000.outputServices_s23.UpdateValues(equipoScTTwinCi8000.cfg.Type, s23_SScTci);
                                        break;

                                    case 25:
                                        QuanoLix.Sections.S25Cam s25_A = QuanoLix.Sections.S25Cam.Parse(moduleBase);
                                        CamControl.UpdateValues(s25_A);
                                        equipoScTTwinCi8000.cam.UpdateValues(equipoScTTwinCi8000.cfg.Type, s25_A);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_SScTci = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_SScTci);
                                        equipoScTTwinCi8000.lnb.UpdateValues(equipoScTTwinCi8000.cfg.Type, s27_SScTci);
                                        break;
                                }
                            List<string> inputSel_TwinSCTci = new List<string>();
                            equipoScTTwinCi8000.satInput.InputSelOptions.ForEach(inputSel_TwinSCTci.Add);
                            if (equipoScTTwinCi8000.lnb != null && equipoScTTwinCi8000.lnb.InputLoop) inputSel_TwinSCTci.Remove("INPUT B");
                            else if (!inputSel_TwinSCTci.Contains("INPUT B")) inputSel_TwinSCTci.Insert(1, "INPUT B");
                            equipoScTTwinCi8000.satInput.InputSelOptions = inputSel_TwinSCTci;
                            satInputScTTwinCi8000.InputSelOptions = inputSel_TwinSCTci;
                            satInputScTTwinCi8000.InputSel = equipoScTTwinCi8000.satInput.InputSel;

                            List<string> inputSel2_TwinSCTci = new List<string>();
                            equipoScTTwinCi8000.satInput.InputSel2Options.ForEach(inputSel2_TwinSCTci.Add);
                            if (equipoScTTwinCi8000.lnb != null && equipoScTTwinCi8000.lnb.InputLoop) inputSel2_TwinSCTci.Remove("INPUT B");
                            else if (!inputSel2_TwinSCTci.Contains("INPUT B")) inputSel2_TwinSCTci.Insert(1, "INPUT B");
                            equipoScTTwinCi8000.satInput.InputSel2Options = inputSel2_TwinSCTci;
                            satInputScTTwinCi8000.InputSel2Options = inputSel2_TwinSCTci;
                            satInputScTTwinCi8000.InputSel2 = equipoScTTwinCi8000.satInput.InputSel2;

                            EquipoVirtual = equipoScTTwinCi8000;
                            break;

                        case ModuleTypes.ShaEqOl8000:
                            Equipo_SHA_EqOL_8000 equipoSha_Eqol8000 = (Equipo_SHA_EqOL_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_Sheqol = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_Sheqol);
                                        equipoSha_Eqol8000.uiStatus.Temperature = s09_Sheqol.Temperature;
                                        equipoSha_Eqol8000.uiStatus.DeviceCode = s09_Sheqol.DeviceCode;
                                        break;
                                    case 24:
                                        QuanoLix.Sections.S24Amplifier s24_Sheqol = QuanoLix.Sections.S24Amplifier.Parse(moduleBase);
                                        AmplifierControl.UpdateValues(s24_Sheqol);
                                        equipoSha_Eqol8000.amplifier.UpdateValues(s24_Sheqol);
                                        break;
                                }

                            EquipoVirtual = equipoSha_Eqol8000;
                            break;

                        case ModuleTypes.Sm8000:
                            Equipo_SM_8000 equipoSM8000 = (Equipo_SM_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SM = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SM);
                                        equipoSM8000.uiStatus.Temperature = s09_SM.Temperature;
                                        equipoSM8000.uiStatus.DeviceCode = s09_SM.DeviceCode;
                                        break;

                                    case 10:
                                        QuanoLix.Sections.S10Standard s10_SM = QuanoLix.Sections.S10Standard.Parse(moduleBase);
                                        StandardControl.UpdateValues(s10_SM);
                                        equipoSM8000.standard.UpdateValues(s10_SM);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SM = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSM8000.rfOutput.UpdateValues(equipoSM8000.cfg.Type, s11_SM);
                                        RfOutputControl.UpdateValues(s11_SM);
                                        break;

                                    case 12:
                                        QuanoLix.Sections.S12VideoAudio s12_SM = QuanoLix.Sections.S12VideoAudio.Parse(moduleBase);
                                        VideoAudioControl.UpdateValues(s12_SM);
                                        equipoSM8000.videoAudio.UpdateValues(equipoSM8000.cfg.Type, s12_SM);
                                        break;
                                }

                            EquipoVirtual = equipoSM8000;
                            break;

                        case ModuleTypes.SmSg8000:
                        Equipo_SM_SG_8000 equipoSM_SG8000 = (Equipo_SM_SG_8000)EquipoVirtual;
                        foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                            switch (section.Number)
                            {
                                case 9:
                                    QuanoLix.Sections.S09UiStatus s09_SM_SG = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                    UiStatusControl.UpdateValues(s09_SM_SG);
                                    equipoSM_SG8000.uiStatus.Temperature = s09_SM_SG.Temperature;
                                    equipoSM_SG8000.uiStatus.DeviceCode = s09_SM_SG.DeviceCode;
                                    break;

                                case 10:
                                    QuanoLix.Sections.S10Standard s10_SM_SG = QuanoLix.Sections.S10Standard.Parse(moduleBase);
                                    StandardControl.UpdateValues(s10_SM_SG);
                                    equipoSM_SG8000.standard.UpdateValues(s10_SM_SG);
                                    break;

                                case 11:
                                    QuanoLix.Sections.S11RfOutput s11_SM_SG = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                    equipoSM_SG8000.rfOutput.UpdateValues(equipoSM_SG8000.cfg.Type, s11_SM_SG);
                                    RfOutputControl.UpdateValues(s11_SM_SG);
                                    break;

                                case 12:
                                    QuanoLix.Sections.S12VideoAudio s12_SM_SG = QuanoLix.Sections.S12VideoAudio.Parse(moduleBase);
                                    VideoAudioControl.UpdateValues(s12_SM_SG);
                                    equipoSM_SG8000.videoAudio.UpdateValues(equipoSM_SG8000.cfg.Type, s12_SM_SG);
                                    break;
                            }

                            EquipoVirtual = equipoSM_SG8000;
                            break;

                        case ModuleTypes.SmSgSt8000:
                            Equipo_SM_SG_ST_8000 equipoSM_SGst8000 = (Equipo_SM_SG_ST_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SmSgSt = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SmSgSt);
                                        equipoSM_SGst8000.uiStatus.Temperature = s09_SmSgSt.Temperature;
                                        equipoSM_SGst8000.uiStatus.DeviceCode = s09_SmSgSt.DeviceCode;
                                        break;

                                    case 10:
                                        QuanoLix.Sections.S10Standard s10_SmSgSt = QuanoLix.Sections.S10Standard.Parse(moduleBase);
                                        StandardControl.UpdateValues(s10_SmSgSt);
                                        equipoSM_SGst8000.standard.UpdateValues(s10_SmSgSt);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SmSgSt = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSM_SGst8000.rfOutput.UpdateValues(equipoSM_SGst8000.cfg.Type, s11_SmSgSt);
                                        RfOutputControl.UpdateValues(s11_SmSgSt);
                                        break;

                                    case 12:
                                        QuanoLix.Sections.S12VideoAudio s12_SmSgSt = QuanoLix.Sections.S12VideoAudio.Parse(moduleBase);
                                        VideoAudioControl.UpdateValues(s12_SmSgSt);
                                        equipoSM_SGst8000.videoAudio.UpdateValues(equipoSM_SGst8000.cfg.Type, s12_SmSgSt);
                                        break;
                                }

                            EquipoVirtual = equipoSM_SGst8000;
                            break;

                        case ModuleTypes.SmSgW8000:
                            Equipo_SM_SG_W_8000 equipoSM_SG_W8000 = (Equipo_SM_SG_W_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SmSgW = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SmSgW);
                                        equipoSM_SG_W8000.uiStatus.Temperature = s09_SmSgW.Temperature;
                                        equipoSM_SG_W8000.uiStatus.DeviceCode = s09_SmSgW.DeviceCode;
                                        break;

                                    case 10:
                                        QuanoLix.Sections.S10Standard s10_SmSgW = QuanoLix.Sections.S10Standard.Parse(moduleBase);
                                        StandardControl.UpdateValues(s10_SmSgW);
                                        equipoSM_SG_W8000.standard.UpdateValues(s10_SmSgW);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SmSgW = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSM_SG_W8000.rfOutput.UpdateValues(equipoSM_SG_W8000.cfg.Type, s11_SmSgW);
                                        RfOutputControl.UpdateValues(s11_SmSgW);
                                        break;

                                    case 12:
                                        QuanoLix.Sections.S12VideoAudio s12_SmSgW = QuanoLix.Sections.S12VideoAudio.Parse(moduleBase);
                                        VideoAudioControl.UpdateValues(s12_SmSgW);
                                        equipoSM_SG_W8000.videoAudio.UpdateValues(equipoSM_SG_W8000.cfg.Type, s12_SmSgW);
                                        break;
                                }

                            EquipoVirtual = equipoSM_SG_W8000;
                            break;

                        case ModuleTypes.SmSt8000:
                            Equipo_SM_ST_8000 equipoSM_ST8000 = (Equipo_SM_ST_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SmSt = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SmSt);
                                        equipoSM_ST8000.uiStatus.Temperature = s09_SmSt.Temperature;
                                        equipoSM_ST8000.uiStatus.DeviceCode = s09_SmSt.DeviceCode;
                                        break;

                                    case 10:
                                        QuanoLix.Sections.S10Standard s10_SmSt = QuanoLix.Sections.S10Standard.Parse(moduleBase);
                                        StandardControl.UpdateValues(s10_SmSt);
                                        equipoSM_ST8000.standard.UpdateValues(s10_SmSt);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SmSt = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSM_ST8000.rfOutput.UpdateValues(equipoSM_ST8000.cfg.Type, s11_SmSt);
                                        RfOutputControl.UpdateValues(s11_SmSt);
                                        break;

                                    case 12:
                                        QuanoLix.Sections.S12VideoAudio s12_SmSt = QuanoLix.Sections.S12VideoAudio.Parse(moduleBase);
                                        VideoAudioControl.UpdateValues(s12_SmSt);
                                        equipoSM_ST8000.videoAudio.UpdateValues(equipoSM_ST8000.cfg.Type, s12_SmSt);
                                        break;
                                }

                            EquipoVirtual = equipoSM_ST8000;
                            break;

                        case ModuleTypes.SmTwin8000:
                            Equipo_SM_TWIN_8000 equipoSM_TWIN8000 = (Equipo_SM_TWIN_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SmTwin = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SmTwin);
                                        equipoSM_TWIN8000.uiStatus.Temperature = s09_SmTwin.Temperature;
                                        equipoSM_TWIN8000.uiStatus.DeviceCode = s09_SmTwin.DeviceCode;
                                        break;

                                    case 10:
                                        QuanoLix.Sections.S10Standard s10_SmTwin = QuanoLix.Sections.S10Standard.Parse(moduleBase);
                                        StandardControl.UpdateValues(s10_SmTwin);
                                        equipoSM_TWIN8000.standard.UpdateValues(s10_SmTwin);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SmTwin = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSM_TWIN8000.rfOutput.UpdateValues(equipoSM_TWIN8000.cfg.Type, s11_SmTwin);
                                        RfOutputControl.UpdateValues(s11_SmTwin);
                                        break;

                                    case 12:
                                        QuanoLix.Sections.S12VideoAudio s12_SmTwin = QuanoLix.Sections.S12VideoAudio.Parse(moduleBase);
                                        VideoAudioControl.UpdateValues(s12_SmTwin);
                                        equipoSM_TWIN8000.videoAudio.UpdateValues(equipoSM_TWIN8000.cfg.Type, s12_SmTwin);
                                        break;
                                }

                            EquipoVirtual = equipoSM_TWIN8000;
                            break;

                        case ModuleTypes.SmTwinSt8000:
                            Equipo_SM_TWIN_ST_8000 equipoSM_TWINst8000 = (Equipo_SM_TWIN_ST_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SmTwinst = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SmTwinst);
                                        equipoSM_TWINst8000.uiStatus.Temperature = s09_SmTwinst.Temperature;
                                        equipoSM_TWINst8000.uiStatus.DeviceCode = s09_SmTwinst.DeviceCode;
                                        break;

                                    case 10:
                                        QuanoLix.Sections.S10Standard s10_SmTwinst = QuanoLix.Sections.S10Standard.Parse(moduleBase);
                                        StandardControl.UpdateValues(s10_SmTwinst);
                                        equipoSM_TWINst8000.standard.UpdateValues(s10_SmTwinst);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SmTwinst = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSM_TWINst8000.rfOutput.UpdateValues(equipoSM_TWINst8000.cfg.Type, s11_SmTwinst);
                                        RfOutputControl.UpdateValues(s11_SmTwinst);
                                        break;

                                    case 12:
                                        QuanoLix.Sections.S12VideoAudio s12_SmTwinst = QuanoLix.Sections.S12VideoAudio.Parse(moduleBase);
                                        VideoAudioControl.UpdateValues(s12_SmTwinst);
                                        equipoSM_TWINst8000.videoAudio.UpdateValues(equipoSM_TWINst8000.cfg.Type, s12_SmTwinst);
                                        break;
                                }

                            EquipoVirtual = equipoSM_TWINst8000;
                            break;

                        case ModuleTypes.SmTwinW8000:
                            Equipo_SM_TWIN_W_8000 equipoSM_TWINw8000 = (Equipo_SM_TWIN_W_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SmTwinSGw = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SmTwinSGw);
                                        equipoSM_TWINw8000.uiStatus.Temperature = s09_SmTwinSGw.Temperature;
                                        equipoSM_TWINw8000.uiStatus.DeviceCode = s09_SmTwinSGw.DeviceCode;
                                        break;

                                    case 10:
                                        QuanoLix.Sections.S10Standard s10_SmTwinSGw = QuanoLix.Sections.S10Standard.Parse(moduleBase);
                                        StandardControl.UpdateValues(s10_SmTwinSGw);
                                        equipoSM_TWINw8000.standard.UpdateValues(s10_SmTwinSGw);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SmTwinSGw = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSM_TWINw8000.rfOutput.UpdateValues(equipoSM_TWINw8000.cfg.Type, s11_SmTwinSGw);
                                        RfOutputControl.UpdateValues(s11_SmTwinSGw);
                                        break;

                                    case 12:
                                        QuanoLix.Sections.S12VideoAudio s12_SmTwinSGw = QuanoLix.Sections.S12VideoAudio.Parse(moduleBase);
                                        VideoAudioControl.UpdateValues(s12_SmTwinSGw);
                                        equipoSM_TWINw8000.videoAudio.UpdateValues(equipoSM_TWINw8000.cfg.Type, s12_SmTwinSGw);
                                        break;
                                }

                            EquipoVirtual = equipoSM_TWINw8000;
                            break;

                        case ModuleTypes.Stt8000:
                            Equipo_STT_8000 equipoStt8000 = (Equipo_STT_8000) EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_STT = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_STT);
                                        equipoStt8000.uiStatus.UpdateValues(equipoStt8000.cfg.Type, s09_STT);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_STT = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoStt8000.rfOutput.UpdateValues(equipoStt8000.cfg.Type, s11_STT);
                                        RfOutputControl.UpdateValues(s11_STT);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_STT = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_STT);
                                        equipoStt8000.dvbTOutput.UpdateValues(s16_STT);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_STT = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        SatInputControl.UpdateValues(s19_STT);
                                        equipoStt8000.satInput.UpdateValues(equipoStt8000.cfg.Type, s19_STT);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_STT = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_STT != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_STT);
                                            equipoStt8000.outputServices_21.UpdateValues(equipoStt8000.cfg.Type, s21_STT);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_STT = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_STT.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_STT, autonit);
                                        equipoStt8000.outputServices_s23.UpdateValues(equipoStt8000.cfg.Type, s23_STT);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_STT = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_STT);
                                        equipoStt8000.lnb.UpdateValues(equipoStt8000.cfg.Type, s27_STT);
                                        break;
                                }

                            EquipoVirtual = equipoStt8000;
                            break;

                        case ModuleTypes.SttCi8000:
                            Equipo_STT_CI_8000 equipoSttCi8000 = (Equipo_STT_CI_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SttCi = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SttCi);
                                        equipoSttCi8000.uiStatus.UpdateValues(equipoSttCi8000.cfg.Type, s09_SttCi);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SttCi = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSttCi8000.rfOutput.UpdateValues(equipoSttCi8000.cfg.Type, s11_SttCi);
                                        RfOutputControl.UpdateValues(s11_SttCi);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_SttCi = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_SttCi);
                                        equipoSttCi8000.dvbTOutput.UpdateValues(s16_SttCi);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_SttCi = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        SatInputControl.UpdateValues(s19_SttCi);
                                        equipoSttCi8000.satInput.UpdateValues(equipoSttCi8000.cfg.Type, s19_SttCi);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_SttCi = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_SttCi != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_SttCi);
                                            equipoSttCi8000.outputServices_21.UpdateValues(equipoSttCi8000.cfg.Type, s21_SttCi);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_SttCi = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_SttCi.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_SttCi, autonit);
                                        equipoSttCi8000.outputServices_s23.UpdateValues(equipoSttCi8000.cfg.Type, s23_SttCi);
                                        break;

                                    case 25:
                                        QuanoLix.Sections.S25Cam s25_SttCi = QuanoLix.Sections.S25Cam.Parse(moduleBase);
                                        CamControl.UpdateValues(s25_SttCi);
                                        equipoSttCi8000.cam.UpdateValues(equipoSttCi8000.cfg.Type, s25_SttCi);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_SttCi = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_SttCi);
                                        equipoSttCi8000.lnb.UpdateValues(equipoSttCi8000.cfg.Type, s27_SttCi);
                                        break;
                                }

                            EquipoVirtual = equipoSttCi8000;
                            break;

                        case ModuleTypes.SttTwin8000:
                            Equipo_STT_TWIN_8000 equipoSttTwin8000 = (Equipo_STT_TWIN_8000) EquipoVirtual;
                            ucSATInput satInputSttTwin8000 = SatInputControl;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_TwinST = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_TwinST);
                                        equipoSttTwin8000.uiStatus.UpdateValues(equipoSttTwin8000.cfg.Type, s09_TwinST);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_TwinST = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSttTwin8000.rfOutput.UpdateValues(equipoSttTwin8000.cfg.Type, s11_TwinST);
                                        RfOutputControl.UpdateValues(s11_TwinST);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_TwinST = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_TwinST);
                                        equipoSttTwin8000.dvbTOutput.UpdateValues(s16_TwinST);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_TwinST = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        satInputSttTwin8000.UpdateValues(s19_TwinST);
                                        equipoSttTwin8000.satInput.UpdateValues(equipoSttTwin8000.cfg.Type,s19_TwinST);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_TwinST = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_TwinST != null)
                                        {
                                            OutputServicesTwinControl.UpdateValues(s21_TwinST);
                                            equipoSttTwin8000.outputServices_21.UpdateValues(equipoSttTwin8000.cfg.Type, s21_TwinST);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_TwinST = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_TwinST.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_TwinST, autonit);
                                        equipoSttTwin8000.outputServices_s23.UpdateValues(equipoSttTwin8000.cfg.Type, s23_TwinST);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_TwinST = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_TwinST);
                                        equipoSttTwin8000.lnb.UpdateValues(equipoSttTwin8000.cfg.Type, s27_TwinST);
                                        break;
                                }
                            List<string> inputSel_SttTwin8000 = new List<string>();
                            equipoSttTwin8000.satInput.InputSelOptions.ForEach(inputSel_SttTwin8000.Add);
                            if (equipoSttTwin8000.lnb != null && equipoSttTwin8000.lnb.InputLoop) inputSel_SttTwin8000.Remove("INPUT B");
                            else if (!inputSel_SttTwin8000.Contains("INPUT B")) inputSel_SttTwin8000.Insert(1, "INPUT B");
                            equipoSttTwin8000.satInput.InputSelOptions = inputSel_SttTwin8000;
                            satInputSttTwin8000.InputSelOptions = inputSel_SttTwin8000;
                            satInputSttTwin8000.InputSel = equipoSttTwin8000.satInput.InputSel;

                            List<string> inputSel2_SttTwin8000 = new List<string>();
                            equipoSttTwin8000.satInput.InputSel2Options.ForEach(inputSel2_SttTwin8000.Add);
                            if (equipoSttTwin8000.lnb != null && equipoSttTwin8000.lnb.InputLoop) inputSel2_SttTwin8000.Remove("INPUT B");
                            else if (!inputSel2_SttTwin8000.Contains("INPUT B")) inputSel2_SttTwin8000.Insert(1, "INPUT B");
                            equipoSttTwin8000.satInput.InputSel2Options = inputSel2_SttTwin8000;
                            satInputSttTwin8000.InputSel2Options = inputSel2_SttTwin8000;
                            satInputSttTwin8000.InputSel2 = equipoSttTwin8000.satInput.InputSel2;

                            EquipoVirtual = equipoSttTwin8000;
                            break;

                        case ModuleTypes.SttTwinCi8000:
                            Equipo_STT_TWIN_CI_8000 equipoSttTwinCi8000 = (Equipo_STT_TWIN_CI_8000)EquipoVirtual;
                            ucSATInput satInputSttTwinCi8000 = SatInputControl;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SttTwinCi = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SttTwinCi);
                                        equipoSttTwinCi8000.uiStatus.UpdateValues(equipoSttTwinCi8000.cfg.Type, s09_SttTwinCi);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SttTwinCi = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSttTwinCi8000.rfOutput.UpdateValues(equipoSttTwinCi8000.cfg.Type, s11_SttTwinCi);
                                        RfOutputControl.UpdateValues(s11_SttTwinCi);
                                        break;

                                    case 14:
                                        QuanoLix.Sections.S14PidFiltering s14_SttTwinCi = QuanoLix.Sections.S14PidFiltering.Parse(moduleBase);
                                        PidFilteringControl.UpdateValues(s14_SttTwinCi);
                                        equipoSttTwinCi8000.pidFiltering.UpdateValues(s14_SttTwinCi);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_SttTwinCi = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_SttTwinCi);
                                        equipoSttTwinCi8000.dvbTOutput.UpdateValues(s16_SttTwinCi);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_SttTwinCi = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        satInputSttTwinCi8000.UpdateValues(s19_SttTwinCi);
                                        equipoSttTwinCi8000.satInput.UpdateValues(equipoSttTwinCi8000.cfg.Type, s19_SttTwinCi);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_SttTwinCi = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_SttTwinCi != null)
                                        {
                                            OutputServicesTwinControl.UpdateValues(s21_SttTwinCi);
                                            equipoSttTwinCi8000.outputServices_21.UpdateValues(equipoSttTwinCi8000.cfg.Type, s21_SttTwinCi);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_SttTwinCi = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_SttTwinCi.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_SttTwinCi, autonit);
                                        equipoSttTwinCi8000.outputServices_s23.UpdateValues(equipoSttTwinCi8000.cfg.Type, s23_SttTwinCi);
                                        break;

                                    case 25:
                                        QuanoLix.Sections.S25Cam s25_SttTwinCi = QuanoLix.Sections.S25Cam.Parse(moduleBase);
                                        CamControl.UpdateValues(s25_SttTwinCi);
                                        equipoSttTwinCi8000.cam.UpdateValues(equipoSttTwinCi8000.cfg.Type, s25_SttTwinCi);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_SttTwinCi = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_SttTwinCi);
                                        equipoSttTwinCi8000.lnb.UpdateValues(equipoSttTwinCi8000.cfg.Type, s27_SttTwinCi);
                                        break;
                                }
                            List<string> inputSel_SttTwinSGst8000 = new List<string>();
                            equipoSttTwinCi8000.satInput.InputSelOptions.ForEach(inputSel_SttTwinSGst8000.Add);
                            if (equipoSttTwinCi8000.lnb != null && equipoSttTwinCi8000.lnb.InputLoop) inputSel_SttTwinSGst8000.Remove("INPUT B");
                            else if (!inputSel_SttTwinSGst8000.Contains("INPUT B")) inputSel_SttTwinSGst8000.Insert(1, "INPUT B");
                            equipoSttTwinCi8000.satInput.InputSelOptions = inputSel_SttTwinSGst8000;
                            satInputSttTwinCi8000.InputSelOptions = inputSel_SttTwinSGst8000;
                            satInputSttTwinCi8000.InputSel = equipoSttTwinCi8000.satInput.InputSel;

                            List<string> inputSel2_SttTwinSGst8000 = new List<string>();
                            equipoSttTwinCi8000.satInput.InputSel2Options.ForEach(inputSel2_SttTwinSGst8000.Add);
                            if (equipoSttTwinCi8000.lnb != null && equipoSttTwinCi8000.lnb.InputLoop) inputSel2_SttTwinSGst8000.Remove("INPUT B");
                            else if (!inputSel2_SttTwinSGst8000.Contains("INPUT B")) inputSel2_SttTwinSGst8000.Insert(1, "INPUT B");
                            equipoSttTwinCi8000.satInput.InputSel2Options = inputSel2_SttTwinSGst8000;
                            satInputSttTwinCi8000.InputSel2Options = inputSel2_SttTwinSGst8000;
                            satInputSttTwinCi8000.InputSel2 = equipoSttTwinCi8000.satInput.InputSel2;

                            EquipoVirtual = equipoSttTwinCi8000;
                            break;

                        case ModuleTypes.SttTwinMs8000:
                            Equipo_STT_TWIN_MS_8000 equipoSttTwinMs8000 = (Equipo_STT_TWIN_MS_8000)EquipoVirtual;
                            ucSATInput satInputSttMsCi8000 = SatInputControl;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_SttTwinSGst = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_SttTwinSGst);
                                        equipoSttTwinMs8000.uiStatus.UpdateValues(equipoSttTwinMs8000.cfg.Type, s09_SttTwinSGst);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_SttTwinSGst = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoSttTwinMs8000.rfOutput.UpdateValues(equipoSttTwinMs8000.cfg.Type, s11_SttTwinSGst);
                                        RfOutputControl.UpdateValues(s11_SttTwinSGst);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_SttTwinSGst = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_SttTwinSGst);
                                        equipoSttTwinMs8000.dvbTOutput.UpdateValues(s16_SttTwinSGst);
                                        break;

                                    case 19:
                                        QuanoLix.Sections.S19SatInput s19_SttTwinSGst = QuanoLix.Sections.S19SatInput.Parse(moduleBase);
                                        satInputSttMsCi8000.UpdateValues(s19_SttTwinSGst);
                                        equipoSttTwinMs8000.satInput.UpdateValues(equipoSttTwinMs8000.cfg.Type, s19_SttTwinSGst);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_SttTwinSGst = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_SttTwinSGst != null)
                                        {
                                            OutputServicesTwinControl.UpdateValues(s21_SttTwinSGst);
                                            equipoSttTwinMs8000.outputServices_21.UpdateValues(equipoSttTwinMs8000.cfg.Type, s21_SttTwinSGst);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_SttTwinSGst = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_SttTwinSGst.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_SttTwinSGst, autonit);
                                        equipoSttTwinMs8000.outputServices_s23.UpdateValues(equipoSttTwinMs8000.cfg.Type, s23_SttTwinSGst);
                                        break;

                                    case 27:
                                        QuanoLix.Sections.S27Lnb s27_SttTwinSGst = QuanoLix.Sections.S27Lnb.Parse(moduleBase);
                                        LnbControl.UpdateValues(s27_SttTwinSGst);
                                        equipoSttTwinMs8000.lnb.UpdateValues(equipoSttTwinMs8000.cfg.Type, s27_SttTwinSGst);
                                        break;
                                }
                            List<string> inputSel_SttTwinSGst = new List<string>();
                            equipoSttTwinMs8000.satInput.InputSelOptions.ForEach(inputSel_SttTwinSGst.Add);
                            if (equipoSttTwinMs8000.lnb != null && equipoSttTwinMs8000.lnb.InputLoop) inputSel_SttTwinSGst.Remove("INPUT B");
                            else if (!inputSel_SttTwinSGst.Contains("INPUT B")) inputSel_SttTwinSGst.Insert(1, "INPUT B");
                            equipoSttTwinMs8000.satInput.InputSelOptions = inputSel_SttTwinSGst;
                            satInputSttMsCi8000.InputSelOptions = inputSel_SttTwinSGst;
                            satInputSttMsCi8000.InputSel = equipoSttTwinMs8000.satInput.InputSel;

                            List<string> inputSel2_SttTwinSGst = new List<string>();
                            equipoSttTwinMs8000.satInput.InputSel2Options.ForEach(inputSel2_SttTwinSGst.Add);
                            if (equipoSttTwinMs8000.lnb != null && equipoSttTwinMs8000.lnb.InputLoop) inputSel2_SttTwinSGst.Remove("INPUT B");
                            else if (!inputSel2_SttTwinSGst.Contains("INPUT B")) inputSel2_SttTwinSGst.Insert(1, "INPUT B");
                            equipoSttTwinMs8000.satInput.InputSel2Options = inputSel2_SttTwinSGst;
                            satInputSttMsCi8000.InputSel2Options = inputSel2_SttTwinSGst;
                            satInputSttMsCi8000.InputSel2 = equipoSttTwinMs8000.satInput.InputSel2;
                            EquipoVirtual = equipoSttTwinMs8000;
                            break;

                        case ModuleTypes.Tct8000:
                            Equipo_TCT_8000 equipoTct8000 = (Equipo_TCT_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_TCT = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_TCT);
                                        equipoTct8000.uiStatus.UpdateValues(equipoTct8000.cfg.Type, s09_TCT);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_TCT = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoTct8000.rfOutput.UpdateValues(equipoTct8000.cfg.Type, s11_TCT);
                                        RfOutputControl.UpdateValues(s11_TCT);
                                        break;

                                    case 15:
                                        QuanoLix.Sections.S15DvbcOutput s15_TCT = QuanoLix.Sections.S15DvbcOutput.Parse(moduleBase);
                                        DvbcOutputControl.UpdateValues(s15_TCT);
                                        equipoTct8000.dvbCOutput.UpdateValues(s15_TCT);
                                        break;

                                    case 18:
                                        QuanoLix.Sections.S18DvbtInput s18_TCT = QuanoLix.Sections.S18DvbtInput.Parse(moduleBase);
                                        DvbtInputControl.UpdateValues(s18_TCT);
                                        equipoTct8000.dvbTInput.UpdateValues(equipoTct8000.cfg.Type, s18_TCT);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_TCT = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_TCT != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_TCT);
                                            equipoTct8000.outputServices_21.UpdateValues(equipoTct8000.cfg.Type, s21_TCT);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_TCT = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_TCT.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_TCT, autonit);
                                        equipoTct8000.outputServices_s23.UpdateValues(equipoTct8000.cfg.Type, s23_TCT);
                                        break;
                                }

                            EquipoVirtual = equipoTct8000;
                            break;

                        case ModuleTypes.TctCi8000:
                            Equipo_TCT_CI_8000 equipoTctCi8000 = (Equipo_TCT_CI_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_TctCi = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_TctCi);
                                        equipoTctCi8000.uiStatus.UpdateValues(equipoTctCi8000.cfg.Type, s09_TctCi);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_TctCi = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoTctCi8000.rfOutput.UpdateValues(equipoTctCi8000.cfg.Type, s11_TctCi);
                                        RfOutputControl.UpdateValues(s11_TctCi);
                                        break;

                                    case 15:
                                        QuanoLix.Sections.S15DvbcOutput s15_TctCi = QuanoLix.Sections.S15DvbcOutput.Parse(moduleBase);
                                        DvbcOutputControl.UpdateValues(s15_TctCi);
                                        equipoTctCi8000.dvbCOutput.UpdateValues(s15_TctCi);
                                        break;

                                    case 18:
                                        QuanoLix.Sections.S18DvbtInput s18_TctCi = QuanoLix.Sections.S18DvbtInput.Parse(moduleBase);
                                        DvbtInputControl.UpdateValues(s18_TctCi);
                                        equipoTctCi8000.dvbTInput.UpdateValues(equipoTctCi8000.cfg.Type, s18_TctCi);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_TctCi = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_TctCi != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_TctCi);
                                            equipoTctCi8000.outputServices_21.UpdateValues(equipoTctCi8000.cfg.Type, s21_TctCi);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_TctCi = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_TctCi.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_TctCi, autonit);
                                        equipoTctCi8000.outputServices_s23.UpdateValues(equipoTctCi8000.cfg.Type, s23_TctCi);
                                        break;

                                    case 25:
                                        QuanoLix.Sections.S25Cam s25_TctCi = QuanoLix.Sections.S25Cam.Parse(moduleBase);
                                        CamControl.UpdateValues(s25_TctCi);
                                        equipoTctCi8000.cam.UpdateValues(equipoTctCi8000.cfg.Type, s25_TctCi);
                                        break;
                                }

                            EquipoVirtual = equipoTctCi8000;
                            break;

                        case ModuleTypes.Ttt8000:
                            Equipo_TTT_8000 equipoTtt8000 = (Equipo_TTT_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_TTT = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_TTT);
                                        equipoTtt8000.uiStatus.UpdateValues(equipoTtt8000.cfg.Type, s09_TTT);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_TTT = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoTtt8000.rfOutput.UpdateValues(equipoTtt8000.cfg.Type, s11_TTT);
                                        RfOutputControl.UpdateValues(s11_TTT);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_TTT = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_TTT);
                                        equipoTtt8000.dvbTOutput.UpdateValues(s16_TTT);
                                        break;

                                    case 18:
                                        QuanoLix.Sections.S18DvbtInput s18_TTT = QuanoLix.Sections.S18DvbtInput.Parse(moduleBase);
                                        DvbtInputControl.UpdateValues(s18_TTT);
                                        equipoTtt8000.dvbTInput.UpdateValues(equipoTtt8000.cfg.Type, s18_TTT);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_TTT = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_TTT != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_TTT);
                                            equipoTtt8000.outputServices_21.UpdateValues(equipoTtt8000.cfg.Type, s21_TTT);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_TTT = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_TTT.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_TTT, autonit);
                                        equipoTtt8000.outputServices_s23.UpdateValues(equipoTtt8000.cfg.Type, s23_TTT);
                                        break;
                                }

                            EquipoVirtual = equipoTtt8000;
                            break;

                        case ModuleTypes.TttCi8000:
                            Equipo_TTT_CI_8000 equipoTttCi8000 = (Equipo_TTT_CI_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_TttCi = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_TttCi);
                                        equipoTttCi8000.uiStatus.UpdateValues(equipoTttCi8000.cfg.Type, s09_TttCi);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_TttCi = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoTttCi8000.rfOutput.UpdateValues(equipoTttCi8000.cfg.Type, s11_TttCi);
                                        RfOutputControl.UpdateValues(s11_TttCi);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_TttCi = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_TttCi);
                                        equipoTttCi8000.dvbTOutput.UpdateValues(s16_TttCi);
                                        break;

                                    case 18:
                                        QuanoLix.Sections.S18DvbtInput s18_TttCi = QuanoLix.Sections.S18DvbtInput.Parse(moduleBase);
                                        DvbtInputControl.UpdateValues(s18_TttCi);
                                        equipoTttCi8000.dvbTInput.UpdateValues(equipoTttCi8000.cfg.Type, s18_TttCi);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_TttCi = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_TttCi != null)
                                        {
                                            OutputServicesSingleControl.UpdateValues(s21_TttCi);
                                            equipoTttCi8000.outputServices_21.UpdateValues(equipoTttCi8000.cfg.Type, s21_TttCi);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_TttCi = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_TttCi.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_TttCi, autonit);
                                        equipoTttCi8000.outputServices_s23.UpdateValues(equipoTttCi8000.cfg.Type, s23_TttCi);
                                        break;

                                    case 25:
                                        QuanoLix.Sections.S25Cam s25_TttCi = QuanoLix.Sections.S25Cam.Parse(moduleBase);
                                        CamControl.UpdateValues(s25_TttCi);
                                        equipoTttCi8000.cam.UpdateValues(equipoTttCi8000.cfg.Type, s25_TttCi);
                                        break;
                                }

                            EquipoVirtual = equipoTttCi8000;
                            break;

                        case ModuleTypes.TttTwin8000:
                            Equipo_TTT_TWIN_8000 equipoTttTwin8000 = (Equipo_TTT_TWIN_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_TttTwin = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_TttTwin);
                                        equipoTttTwin8000.uiStatus.UpdateValues(equipoTttTwin8000.cfg.Type, s09_TttTwin);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_TttTwin = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoTttTwin8000.rfOutput.UpdateValues(equipoTttTwin8000.cfg.Type, s11_TttTwin);
                                        RfOutputControl.UpdateValues(s11_TttTwin);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_TttTwin = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_TttTwin);
                                        equipoTttTwin8000.dvbTOutput.UpdateValues(s16_TttTwin);
                                        break;

                                    case 18:
                                        QuanoLix.Sections.S18DvbtInput s18_TttTwin = QuanoLix.Sections.S18DvbtInput.Parse(moduleBase);
                                        DvbtInputControl.UpdateValues(s18_TttTwin);
                                        equipoTttTwin8000.dvbTInput.InFreqMhz = s18_TttTwin.InFreqMhz;
                                        equipoTttTwin8000.dvbTInput.Ber = s18_TttTwin.Ber;
                                        equipoTttTwin8000.dvbTInput.Snr = s18_TttTwin.Snr;
                                        equipoTttTwin8000.dvbTInput.Bw1Mhz = s18_TttTwin.Bw1Mhz;
                                        equipoTttTwin8000.dvbTInput.InFreq2Mhz = s18_TttTwin.InFreq2Mhz;
                                        equipoTttTwin8000.dvbTInput.Bw2Mhz = s18_TttTwin.Bw2Mhz;
                                        equipoTttTwin8000.dvbTInput.Ber2 = s18_TttTwin.Ber2;
                                        equipoTttTwin8000.dvbTInput.Snr2 = s18_TttTwin.Snr2;
                                        equipoTttTwin8000.dvbTInput.DvbMode1 = s18_TttTwin.DvbMode1;
                                        equipoTttTwin8000.dvbTInput.DvbMode2 = s18_TttTwin.DvbMode2;
                                        equipoTttTwin8000.dvbTInput.Modulation1 = s18_TttTwin.Modulation1;
                                        equipoTttTwin8000.dvbTInput.Modulation2 = s18_TttTwin.Modulation2;
                                        equipoTttTwin8000.dvbTInput.VoltageAux1 = s18_TttTwin.VoltageAux1;
                                        equipoTttTwin8000.dvbTInput.InputSel2 = s18_TttTwin.InputSel2;
                                        equipoTttTwin8000.dvbTInput.InFreqMhzCopy = s18_TttTwin.InFreqMhz;
                                        equipoTttTwin8000.dvbTInput.BerCopy = s18_TttTwin.Ber;
                                        equipoTttTwin8000.dvbTInput.SnrCopy = s18_TttTwin.Snr;
                                        equipoTttTwin8000.dvbTInput.Bw1MhzCopy = s18_TttTwin.Bw1Mhz;
                                        equipoTttTwin8000.dvbTInput.InFreq2MhzCopy = s18_TttTwin.InFreq2Mhz;
                                        equipoTttTwin8000.dvbTInput.Bw2MhzCopy = s18_TttTwin.Bw2Mhz;
                                        equipoTttTwin8000.dvbTInput.Ber2Copy = s18_TttTwin.Ber2;
                                        equipoTttTwin8000.dvbTInput.Snr2Copy = s18_TttTwin.Snr2;
                                        equipoTttTwin8000.dvbTInput.DvbMode1Copy = s18_TttTwin.DvbMode1;
                                        equipoTttTwin8000.dvbTInput.DvbMode2Copy = s18_TttTwin.DvbMode2;
                                        equipoTttTwin8000.dvbTInput.Modulation1Copy = s18_TttTwin.Modulation1;
                                        equipoTttTwin8000.dvbTInput.Modulation2Copy = s18_TttTwin.Modulation2;
                                        equipoTttTwin8000.dvbTInput.VoltageAux1Copy = s18_TttTwin.VoltageAux1;
                                        equipoTttTwin8000.dvbTInput.InputSel2Copy = s18_TttTwin.InputSel2;
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_TttTwin = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_TttTwin != null)
                                        {
                                            OutputServicesTwinControl.UpdateValues(s21_TttTwin);
                                            equipoTttTwin8000.outputServices_21.UpdateValues(equipoTttTwin8000.cfg.Type, s21_TttTwin);
                                        }
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_TttTwin = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_TttTwin.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_TttTwin, autonit);
                                        equipoTttTwin8000.outputServices_s23.UpdateValues(equipoTttTwin8000.cfg.Type, s23_TttTwin);
                                        break;
                                }

                            EquipoVirtual = equipoTttTwin8000;
                            break;

                        case ModuleTypes.TttTwinCi8000:
                            Equipo_TTT_TWIN_CI_8000 equipoTttTwinCi8000 = (Equipo_TTT_TWIN_CI_8000)EquipoVirtual;
                            foreach (QuanoLix.SectionBase section in moduleBase.Sections)
                                switch (section.Number)
                                {
                                    case 9:
                                        QuanoLix.Sections.S09UiStatus s09_TttTwinCi = QuanoLix.Sections.S09UiStatus.Parse(moduleBase);
                                        UiStatusControl.UpdateValues(s09_TttTwinCi);
                                        equipoTttTwinCi8000.uiStatus.UpdateValues(equipoTttTwinCi8000.cfg.Type, s09_TttTwinCi);
                                        break;

                                    case 11:
                                        QuanoLix.Sections.S11RfOutput s11_TttTwinCi = QuanoLix.Sections.S11RfOutput.Parse(moduleBase);
                                        equipoTttTwinCi8000.rfOutput.UpdateValues(equipoTttTwinCi8000.cfg.Type, s11_TttTwinCi);
                                        RfOutputControl.UpdateValues(s11_TttTwinCi);
                                        break;

                                    case 16:
                                        QuanoLix.Sections.S16DvbtOutput s16_TttTwinCi = QuanoLix.Sections.S16DvbtOutput.Parse(moduleBase);
                                        DvbtOutputControl.UpdateValues(s16_TttTwinCi);
                                        equipoTttTwinCi8000.dvbTOutput.UpdateValues(s16_TttTwinCi);
                                        break;

                                    case 18:
                                        QuanoLix.Sections.S18DvbtInput s18_TttTwinCi = QuanoLix.Sections.S18DvbtInput.Parse(moduleBase);
                                        DvbtInputControl.UpdateValues(s18_TttTwinCi);
                                        equipoTttTwinCi8000.dvbTInput.UpdateValues(equipoTttTwinCi8000.cfg.Type, s18_TttTwinCi);
                                        break;

                                    case 21:
                                        QuanoLix.Sections.S21OutputServices s21_TttTwinCi = QuanoLix.Sections.S21OutputServices.Parse(moduleBase);
                                        if (s21_TttTwinCi != null)
                                        {
                                            OutputServicesTwinControl.UpdateValues(s21_TttTwinCi);
                                            equipoTttTwinCi8000.outputServices_21.UpdateValues(equipoTttTwinCi8000.cfg.Type, s21_TttTwinCi);
                                        }
                                        break;

                                    case 14:
                                        QuanoLix.Sections.S14PidFiltering s14_TttTwinCi = QuanoLix.Sections.S14PidFiltering.Parse(moduleBase);
                                        PidFilteringControl.UpdateValues(s14_TttTwinCi);
                                        equipoTttTwinCi8000.pidFiltering.UpdateValues(s14_TttTwinCi);
                                        break;

                                    case 23:
                                        QuanoLix.Sections.S23PsiEdit s23_TttTwinCi = QuanoLix.Sections.S23PsiEdit.Parse(moduleBase);
                                        bool autonit = moduleBase.GetSection(3).GetParameter(6).BooleanValue;
                                        s23_TttTwinCi.SetNitModeOptions(moduleType, autonit);
                                        PsiEditControl.UpdateValues(s23_TttTwinCi, autonit);
                                        equipoTttTwinCi8000.outputServices_s23.UpdateValues(equipoTttTwinCi8000.cfg.Type, s23_TttTwinCi);
                                        break;

                                    case 25:
                                        QuanoLix.Sections.S25Cam s25_TttTwinCi = QuanoLix.Sections.S25Cam.Parse(moduleBase);
                                        CamControl.UpdateValues(s25_TttTwinCi);
                                        equipoTttTwinCi8000.cam.UpdateValues(equipoTttTwinCi8000.cfg.Type, s25_TttTwinCi);
                                        break;
                                }

                            EquipoVirtual = equipoTttTwinCi8000;
                            break;
                    }
                }
                catch (InvalidCastException ex)
                {
#if DEBUG
                    System.Diagnostics.Debug.WriteLine(ex.Message);
#endif
                    return;
                }
            }
        }
    }
}
