/*
 * Stores a module list and a channel-check flag on this control and forwards each to the first tab
 * hosting a ucRFOutput, and resets the program and cancel buttons. Every public method re-invokes
 * itself on the UI thread when called from another thread, so callers need no marshaling of their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuanoLix;

namespace CabeceraUserControls {
    public partial class ucEquipo : UserControl {
        public void UpdateModuleList(List<ModuleBase> moduleList) {
            // Invoke blocks until the UI thread runs this same method, which then takes the else
            // branch.
            if (InvokeRequired) Invoke(new Action<List<ModuleBase>>(UpdateModuleList), moduleList);
            else {
                // Stored before the tab check, so the list is kept even when there are no tabs.
                this.moduleList = moduleList;
                if (tabControl.TabPages.Count <= 0) return;
                for (int p = 0; p < tabControl.TabPages.Count; p++) {
                    // Only each page's first control is checked, and the loop stops at the first
                    // ucRFOutput, so any later one keeps its old list.
                    if (!(tabControl.TabPages[p].Controls[0] is ucRFOutput)) continue;
                    ((ucRFOutput)tabControl.TabPages[p].Controls[0]).Modules = moduleList;
                    break;
                }
            }
        }

        public void UpdateChannelCheck(bool channelCheck) {
            if (InvokeRequired) Invoke(new Action<bool>(UpdateChannelCheck), channelCheck);
            else {
                this.channelCheck = channelCheck;
                if (tabControl.TabPages.Count <= 0) return;
                for (int p = 0; p < tabControl.TabPages.Count; p++) {
                    if (!(tabControl.TabPages[p].Controls[0] is ucRFOutput)) continue;
                    ((ucRFOutput)tabControl.TabPages[p].Controls[0]).ChannelCheck = channelCheck;
                    break;
                }
            }
        }

        public void InitializeAcceptCancelButtons() {
            if (programButton.InvokeRequired) Invoke(new Action(InitializeAcceptCancelButtons));
            else {
                // Both buttons start disabled; only when a ucFransatMux tab is selected is that
                // tab passed on to SetIfProgramButtonIsEnableInFransat8000.
                programButton.Enabled = false;
                cancelButton.Enabled = false;
                // SelectedTab is null when no tab is selected, so it is checked first.
                if (tabControl.SelectedTab != null && tabControl.SelectedTab.Controls[0] is ucFransatMux) SetIfProgramButtonIsEnableInFransat8000(tabControl.SelectedTab);
            }
        }
    }
}
