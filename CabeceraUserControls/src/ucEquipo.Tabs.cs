/*
 * Builds the tab pages that ucEquipo shows, one per device section, and finds or removes them
 * again. Each factory method creates one section user control, subscribes ucEquipo's handlers to
 * whichever of its events it wires, passes on workingWithoutConnection, and wraps the control
 * alone in a new TabPage. The page's header comes from GetTabHeaderName and its size from
 * tabControlSize. The lookup and removal helpers identify a page only by the exact runtime type of
 * Controls[0]. They therefore rely on each page holding its section control first, which these
 * factory methods ensure by adding exactly one control.
 */
using System;
using System.Windows.Forms;
using QuanoLix;
using CabeceraUserControls.Utils;
using System.Drawing;

namespace CabeceraUserControls
{
    public partial class ucEquipo : UserControl
    {
        #region Private methods

        /// <summary>
        /// The services tab subscribes to none of the control's events, so edits made in it do not
        /// reach SectionControlChangesHappened; it only receives the connection flag.
        /// </summary>
        private TabPage GetS20ServicesTab()
        {
            ucService Tab = new ucService();

            Tab.WorkingWithoutConnection = this.workingWithoutConnection;

            TabPage newTabPage = new TabPage();
            newTabPage.Controls.Add(Tab);
            // The header is set after the control is added and is derived from the control
            // instance rather than from a fixed string.
            newTabPage.Text = this.GetTabHeaderName(Tab);
            newTabPage.Size = tabControlSize;

            return newTabPage;
        }

        /// <summary>
        /// Returns the single output services tab for the module type
        /// </summary>
        private TabPage GetS21OutputServicesSingleTab()
        {

            // The single and twin output-service tabs wire the same two handlers and differ only
            // in the control class they create from moduleType.
            ucOUTPUT_SERVICES Tab = new ucOUTPUT_SERVICES(this.moduleType);

            // Read requests from this tab are routed to
            // OutputServicesControlReadServicesCommanded, which is the same handler used by the
            // twin variant.
            Tab.ReadServicesCommanded += new ProgramCommandedDelegate(OutputServicesControlReadServicesCommanded);
            Tab.ChangesHappened += new ChangesHappenedDelegate(SectionControlChangesHappened);
            Tab.WorkingWithoutConnection = this.workingWithoutConnection;

            TabPage newTabPage = new TabPage();
            newTabPage.Controls.Add(Tab);
            newTabPage.Text = this.GetTabHeaderName(Tab);
            newTabPage.Size = tabControlSize;            
            return newTabPage;
        }

        /// <summary>
        /// Returns the twin output services tab for the module type
        /// </summary>
        private TabPage GetS21OutputServicesTwinTab()
        {
            ucOutputServices Tab = new ucOutputServices(this.moduleType);

            Tab.ReadServicesCommanded += new ProgramCommandedDelegate(OutputServicesControlReadServicesCommanded);
            Tab.ChangesHappened += new ChangesHappenedDelegate(SectionControlChangesHappened);
            Tab.WorkingWithoutConnection = this.workingWithoutConnection;

            TabPage newTabPage = new TabPage();
            newTabPage.Controls.Add(Tab);
            newTabPage.Text = this.GetTabHeaderName(Tab);
            newTabPage.Size = tabControlSize;

            return newTabPage;
        }

        /// <summary>
        /// Returns the PSI edit tab for the module type
        /// </summary>
        private TabPage GetS23PsiEditTab()
        {
            ucPSIEdit Tab = new ucPSIEdit(this.moduleType);

            Tab.ChangesHappened += new ChangesHappenedDelegate(SectionControlChangesHappened);
            // The PSI tab is the only one here that reports a defaults request, through a plain
            // Action rather than a custom delegate.
            Tab.DefaultValuesCommanded += new Action(this.PsiEditControlDefaultValuesCommanded);
            Tab.WorkingWithoutConnection = this.workingWithoutConnection;

            TabPage newTabPage = new TabPage();
            newTabPage.Controls.Add(Tab);
            newTabPage.Text = this.GetTabHeaderName(Tab);
            newTabPage.Size = tabControlSize;
            return newTabPage;
        }

        /// <summary>
        /// Returns the amplifier tab
        /// </summary>
        private TabPage GetS24AmplifierTab()
        {
            ucAmplifier Tab = new ucAmplifier();

            Tab.ChangesHappened += new ChangesHappenedDelegate(SectionControlChangesHappened);
            Tab.WorkingWithoutConnection = this.workingWithoutConnection;

            TabPage newTabPage = new TabPage();
            newTabPage.Controls.Add(Tab);
            newTabPage.Text = this.GetTabHeaderName(Tab);
            newTabPage.Size = tabControlSize;
            return newTabPage;
        }

        /// <summary>
        /// Returns the CAM tab for the module type
        /// </summary>
        private TabPage GetS25CamTab()
        {
            ucCAM Tab = new ucCAM(moduleType);

            // The CAM tab raises its own program command, handled by
            // CamControlCamProgramCommanded, in addition to the shared change notification.
            Tab.CamProgramCommanded += new ProgramCommandedDelegate(CamControlCamProgramCommanded);
            Tab.ChangesHappened += new ChangesHappenedDelegate(SectionControlChangesHappened);
            Tab.WorkingWithoutConnection = this.workingWithoutConnection;

            TabPage newTabPage = new TabPage();
            newTabPage.Controls.Add(Tab);
            newTabPage.Text = this.GetTabHeaderName(Tab);
            newTabPage.Size = tabControlSize;

            return newTabPage;
        }

        /// <summary>
        /// Returns the fransat mux tab
        /// </summary>
        private TabPage GetS26FransatMuxTab()
        {
            ucFransatMux Tab = new ucFransatMux(moduleType);

            Tab.ChangesHappened += new ChangesHappenedDelegate(SectionControlChangesHappened);
            Tab.WorkingWithoutConnection = this.workingWithoutConnection;

            TabPage newTabPage = new TabPage();
            newTabPage.Controls.Add(Tab);
            newTabPage.Text = this.GetTabHeaderName(Tab);
            newTabPage.Size = tabControlSize;
            return newTabPage;
        }

        /// <summary>
        /// Returns the LNB tab for the module type
        /// </summary>
        private TabPage GetS27LnbTab()
        {
            ucLNB Tab = new ucLNB(this.moduleType);

            Tab.ChangesHappened += new ChangesHappenedDelegate(SectionControlChangesHappened);
            Tab.WorkingWithoutConnection = this.workingWithoutConnection;

            TabPage newTabPage = new TabPage();
            newTabPage.Controls.Add(Tab);
            newTabPage.Text = this.GetTabHeaderName(Tab);
            newTabPage.Size = tabControlSize;
            return newTabPage;
        }

        /// <summary>
        /// Returns the LAN tab
        /// </summary>
        private TabPage GetS29LanTab()
        {
            // Like the amplifier tab, the LAN control is built without moduleType and only reports
            // changes.
            ucLan Tab = new ucLan();

            Tab.ChangesHappened += new ChangesHappenedDelegate(SectionControlChangesHappened);
            Tab.WorkingWithoutConnection = this.workingWithoutConnection;

            TabPage newTabPage = new TabPage();
            newTabPage.Controls.Add(Tab);
            newTabPage.Text = this.GetTabHeaderName(Tab);
            newTabPage.Size = tabControlSize;
            return newTabPage;
        }

        /// <summary>
        /// Removes at most one page, the first whose first child is exactly of the given type; a
        /// derived type does not match, and nothing happens if no page matches.
        /// </summary>
        private void RemoveTab(Type tipoPestaña)
        {
            for (int tabIndex = 0; tabIndex < this.tabControl.TabPages.Count; tabIndex++)
            {
                if (this.tabControl.TabPages[tabIndex].Controls[0].GetType() == tipoPestaña)
                {
                    this.tabControl.TabPages.RemoveAt(tabIndex);
                    // Stopping here matters, because RemoveAt shifts the later pages down and the
                    // loop would otherwise skip the page that moved into tabIndex.
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the first matching section control, or null when no page's first child has
        /// exactly this type.
        /// </summary>
        private UserControl GetControlFromTabs(Type tipoPestaña)
        {
            for (int tabIndex = 0; tabIndex < this.tabControl.TabPages.Count; tabIndex++)
            {
                if (this.tabControl.TabPages[tabIndex].Controls[0].GetType() == tipoPestaña)
                {
                    // The cast yields null if the matching child is not a UserControl, so callers
                    // must handle null in both cases.
                    return tabControl.TabPages[tabIndex].Controls[0] as UserControl;
                }
            }

            return null;
        }

        private Control GetControlFromCurrentTab()
        {
            // Indexes tabControl.Controls by SelectedIndex and returns that page's first child,
            // the section control placed there by a factory method.
            return this.tabControl.Controls[this.tabControl.SelectedIndex].Controls[0];
        }

        private void LeaveOnlyBasicTabs()
        {
            // An instance is created only to obtain its runtime type, which is the one type of
            // page that is kept.
            Type basicModuleType = new ucRFOutput(moduleType).GetType();
            // Walks backwards so that each RemoveAt only shifts pages already visited; with pages
            // [RFOutput, LNB, LAN], i=2 removes LAN, i=1 removes LNB and i=0 keeps RFOutput.
            for (int i = this.tabControl.TabPages.Count - 1; i >= 0; i--)
            {
                if (this.tabControl.TabPages[i].Controls[0].GetType() != basicModuleType)
                {
                    this.tabControl.TabPages.RemoveAt(i);
                }
            }
        }
        #endregion

    }
}
