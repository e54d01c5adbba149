/*
 * Edits the video and audio section of one module. InitializeValues fills the option lists, then
 * loads each value through its property, whose setter stores the baseline in the lowercase field
 * before moving the editor. Every editor change runs ChangeMade, which compares all eleven editors
 * with their baselines and raises ChangesHappened with the result. ChangeParameters makes the
 * current editor values the new baselines, and RestoreParameters writes the baselines back into
 * the editors. GetProgramValues builds a new section from the editors plus the option lists and
 * limits of the section last loaded. The module type given to the constructor decides which labels
 * are numbered and which editors are visible.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using CabeceraUserControls.Utils;
using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraUserControls
{
    /// <summary>
    /// Tab of section 12 (video / audio). Each property getter reads the editor, while the
    /// matching lowercase field holds the last loaded or saved value; any difference counts as a
    /// change. Which editors show depends on the module type, as in S12VideoAudio.ToXml:
    /// SM and SM-ST one channel, SM-SG(-W/-ST) channel 1 only, SM-TWIN(-W/-ST) two channels.
    /// </summary>
    public partial class ucVIDEO_AUDIO : UserControl, IChangesInParameters, IInitializeLanguage
    {
        /// <summary>
        /// Set once in the constructor and read only by InitializeLanguage and InitializeLayout, so
        /// the visible editors never change for the life of the tab.
        /// </summary>
        private ModuleTypes moduleType;

        /// <summary>
        /// The section last loaded. Its option lists and audio level limits go back unchanged in
        /// GetProgramValues.
        /// </summary>
        private S12VideoAudio videoAudio;

        /// <summary>
        /// Baselines, one per editor. They hold false, 0 and empty strings until the first load, so
        /// a check made before InitializeValues compares the editors against these defaults.
        /// </summary>
        private bool videoTest = false;
        private bool blackVideo = false;
        private int audioLevel = 0;
        private string audioMode = String.Empty;
        private string audCarrierLvl = String.Empty;
        private bool blackVideoCh1 = false;
        private bool blackVideoCh2 = false;
        private string audioModeCh1 = String.Empty;
        private string audioModeCh2 = String.Empty;
        private string audCarrierLvlCh1 = String.Empty;
        private string audCarrierLvlCh2 = String.Empty;

        // Every setter stores the baseline before the editor moves, so the change event raised by
        // the editor reports no change.
        public bool VideoTest
        {
            get { return videoTestCheckBox.Checked; }
            set { videoTest = value; videoTestCheckBox.Checked = value; }
        }

        public bool BlackVideo
        {
            get { return blackVideoCheckBox.Checked; }
            set { blackVideo = value; blackVideoCheckBox.Checked = value; }
        }

        public int AudioLevel
        {
            // The decimal editor value is cast to int, which drops any fraction toward zero: 3.7
            // gives 3.
            get { return (int)audioLevelNumericUpDown.Value; }
            set { audioLevel = value; EditorHelper.SetValue(audioLevelNumericUpDown, value); }
        }

        public string AudioMode
        {
            // Changes are judged on the shown text, so the baseline string and an item's text must
            // match exactly, case included, for no change to be reported.
            get { return audioModeComboBox.Text; }
            // IndexOf gives -1 for a value that is not in the list, which leaves no item selected.
            // A non-empty baseline can then differ from the getter's text, and the tab reports a
            // change without any edit.
            set { audioMode = value; audioModeComboBox.SelectedIndex = audioModeComboBox.Items.IndexOf(value); }
        }

        public string AudCarrierLvl
        {
            get { return audCarrierLvlComboBox.Text; }
            set { audCarrierLvl = value; audCarrierLvlComboBox.SelectedIndex = audCarrierLvlComboBox.Items.IndexOf(value); }
        }

        public bool BlackVideoCh1
        {
            get { return blackVideoCh1CheckBox.Checked; }
            set { blackVideoCh1 = value; blackVideoCh1CheckBox.Checked = value; }
        }

        public bool BlackVideoCh2
        {
            get { return blackVideoCh2CheckBox.Checked; }
            set { blackVideoCh2 = value; blackVideoCh2CheckBox.Checked = value; }
        }

        public string AudioModeCh1
        {
            get { return audioModeCh1ComboBox.Text; }
            set { audioModeCh1 = value; audioModeCh1ComboBox.SelectedIndex = audioModeCh1ComboBox.Items.IndexOf(value); }
        }

        public string AudioModeCh2
        {
            get { return audioModeCh2ComboBox.Text; }
            set { audioModeCh2 = value; audioModeCh2ComboBox.SelectedIndex = audioModeCh2ComboBox.Items.IndexOf(value); }
        }

        public string AudCarrierLvlCh1
        {
            get { return audCarrierLvlCh1ComboBox.Text; }
            set { audCarrierLvlCh1 = value; audCarrierLvlCh1ComboBox.SelectedIndex = audCarrierLvlCh1ComboBox.Items.IndexOf(value); }
        }

        public string AudCarrierLvlCh2
        {
            get { return audCarrierLvlCh2ComboBox.Text; }
            set { audCarrierLvlCh2 = value; audCarrierLvlCh2ComboBox.SelectedIndex = audCarrierLvlCh2ComboBox.Items.IndexOf(value); }
        }

        /// <summary>
        /// Read only at the end of InitializeValues, so setting it later has no effect until the
        /// next load.
        /// </summary>
        public bool WorkingWithoutConnection { get; set; }

        /// <summary>
        /// Raised by ChangeMade with true while any editor differs from its baseline, and with
        /// false once all of them match again.
        /// </summary>
        public event ChangesHappenedDelegate ChangesHappened;

        public ucVIDEO_AUDIO(ModuleTypes moduleType)
        {
            // Creates the editors that the next two calls label and show or hide.
            InitializeComponent();
            // Stored before InitializeLanguage and InitializeLayout, which both branch on it.
            this.moduleType = moduleType;
            InitializeLanguage();
            InitializeLayout();
        }

        public void InitializeLanguage()
        {
            // Texts come from the entry assembly's resources for the current culture, so they
            // depend on the hosting application rather than on this library. A missing key gives a
            // null label text.
            var culture = Application.CurrentCulture;
            var resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

            videoTestCheckBox.Text = resources.GetString("ucVideoAudio_VideoTest", culture);
            blackVideoCheckBox.Text = resources.GetString("ucVideoAudio_BlackVideo", culture);
            audioLevelLabel.Text = resources.GetString("ucVideoAudio_AudioLevel", culture);
            audioModeLabel.Text = resources.GetString("ucVideoAudio_AudioMode", culture);
            audCarrierLvlLabel.Text = resources.GetString("ucVideoAudio_AudCarrierLvl", culture);

            // Modules with one channel 1 editor label it without a number.
            if (ModuleBase.IsTwinModule(moduleType))
            {
                blackVideoCh1CheckBox.Text = resources.GetString("ucVideoAudio_BlackVideo1", culture);
                audioModeCh1Label.Text = resources.GetString("ucVideoAudio_AudioMode1", culture);
            }
            else
            {
                blackVideoCh1CheckBox.Text = resources.GetString("ucVideoAudio_BlackVideo", culture);
                audioModeCh1Label.Text = resources.GetString("ucVideoAudio_AudioMode", culture);
            }
            // The channel 2 and carrier level editors are shown only in InitializeLayout's twin or
            // SmTwinSt8000 cases, so their labels always carry a channel number.
            blackVideoCh2CheckBox.Text = resources.GetString("ucVideoAudio_BlackVideo2", culture);
            audioModeCh2Label.Text = resources.GetString("ucVideoAudio_AudioMode2", culture);
            audCarrierLvlCh1Label.Text = resources.GetString("ucVideoAudio_AudCarrierLvl1", culture);
            audCarrierLvlCh2Label.Text = resources.GetString("ucVideoAudio_AudCarrierLvl2", culture);
        }

        private void InitializeLayout()
        {
            // Example: for Sm8000, oneChannel is true, so video test, black video, audio level and
            // carrier level show, audio mode stays hidden, and every channel editor is hidden.
            bool oneChannel = (moduleType == ModuleTypes.Sm8000 || moduleType == ModuleTypes.SmSt8000);
            bool twin = ModuleBase.IsTwinModule(moduleType);
            bool audioModeCh1Shown = (moduleType == ModuleTypes.SmSgSt8000 || moduleType == ModuleTypes.SmTwinSt8000);

            videoTestCheckBox.Visible = oneChannel;
            blackVideoCheckBox.Visible = oneChannel;
            audioLevelLabel.Visible = oneChannel; audioLevelNumericUpDown.Visible = oneChannel;
            // The unnumbered audio mode belongs to SmSt8000 alone; Sm8000 hides it even though its
            // other one-channel editors show.
            audioModeLabel.Visible = (moduleType == ModuleTypes.SmSt8000); audioModeComboBox.Visible = audioModeLabel.Visible;
            audCarrierLvlLabel.Visible = oneChannel; audCarrierLvlComboBox.Visible = oneChannel;

            // Every module type other than Sm8000 and SmSt8000 gets the channel 1 black video box,
            // including a type that is neither one-channel nor twin.
            blackVideoCh1CheckBox.Visible = !oneChannel;
            blackVideoCh2CheckBox.Visible = twin;
            audioModeCh1Label.Visible = audioModeCh1Shown; audioModeCh1ComboBox.Visible = audioModeCh1Shown;
            audioModeCh2Label.Visible = (moduleType == ModuleTypes.SmTwinSt8000); audioModeCh2ComboBox.Visible = audioModeCh2Label.Visible;
            audCarrierLvlCh1Label.Visible = twin; audCarrierLvlCh1ComboBox.Visible = twin;
            audCarrierLvlCh2Label.Visible = twin; audCarrierLvlCh2ComboBox.Visible = twin;
        }

        /// <summary>
        /// A null section changes nothing. All editors are loaded; the hidden ones simply keep the
        /// section's values. Option lists go in before their values.
        /// </summary>
        public void InitializeValues(S12VideoAudio videoAudio)
        {
            if (videoAudio == null) return;

            // Replaced on each non-null load. UpdateValues does not replace it, so later refreshes
            // keep the option lists and limits of this load.
            this.videoAudio = videoAudio;

            // Each combo setter finds its value by IndexOf in its list, so the lists must be
            // filled before UpdateValues runs.
            EditorHelper.LoadOptions(audioModeComboBox, videoAudio.AudioModeOptions);
            EditorHelper.LoadOptions(audCarrierLvlComboBox, videoAudio.AudCarrierLvlOptions);
            EditorHelper.LoadOptions(audioModeCh1ComboBox, videoAudio.AudioModeCh1Options);
            EditorHelper.LoadOptions(audioModeCh2ComboBox, videoAudio.AudioModeCh2Options);
            EditorHelper.LoadOptions(audCarrierLvlCh1ComboBox, videoAudio.AudCarrierLvlCh1Options);
            EditorHelper.LoadOptions(audCarrierLvlCh2ComboBox, videoAudio.AudCarrierLvlCh2Options);

            UpdateValues(videoAudio);
            EditorHelper.SetLimits(audioLevelNumericUpDown, videoAudio.AudioLevelMin, videoAudio.AudioLevelMax, videoAudio.AudioLevelInc);

            // This only disables the tab. A later load with WorkingWithoutConnection false does
            // not enable it again.
            if (WorkingWithoutConnection) Enabled = false;
        }

        /// <summary>
        /// Only the values are refreshed, not the option lists; each also becomes the new baseline.
        /// </summary>
        public void UpdateValues(S12VideoAudio newVideoAudio)
        {
            // Unlike InitializeValues there is no null check, so a null section throws here on the
            // first property read.
            VideoTest = newVideoAudio.VideoTest;
            BlackVideo = newVideoAudio.BlackVideo;
            AudioLevel = newVideoAudio.AudioLevel;
            AudioMode = newVideoAudio.AudioMode;
            AudCarrierLvl = newVideoAudio.AudCarrierLvl;
            BlackVideoCh1 = newVideoAudio.BlackVideoCh1;
            BlackVideoCh2 = newVideoAudio.BlackVideoCh2;
            AudioModeCh1 = newVideoAudio.AudioModeCh1;
            AudioModeCh2 = newVideoAudio.AudioModeCh2;
            AudCarrierLvlCh1 = newVideoAudio.AudCarrierLvlCh1;
            AudCarrierLvlCh2 = newVideoAudio.AudCarrierLvlCh2;
        }

        /// <summary>
        /// S12VideoAudio.SetProgramValues takes from this only the fields of the module type.
        /// </summary>
        public S12VideoAudio GetProgramValues()
        {
            // A new object on each call. If nothing has been loaded yet, the option lists and
            // limits keep whatever the S12VideoAudio constructor gives.
            S12VideoAudio programValues = new S12VideoAudio();

            if (videoAudio != null)
            {
                programValues.AudioModeOptions = videoAudio.AudioModeOptions;
                programValues.AudCarrierLvlOptions = videoAudio.AudCarrierLvlOptions;
                programValues.AudioModeCh1Options = videoAudio.AudioModeCh1Options;
                programValues.AudioModeCh2Options = videoAudio.AudioModeCh2Options;
                programValues.AudCarrierLvlCh1Options = videoAudio.AudCarrierLvlCh1Options;
                programValues.AudCarrierLvlCh2Options = videoAudio.AudCarrierLvlCh2Options;
                programValues.AudioLevelMin = videoAudio.AudioLevelMin;
                programValues.AudioLevelMax = videoAudio.AudioLevelMax;
                programValues.AudioLevelInc = videoAudio.AudioLevelInc;
            }

            // Values come from the editors, hidden ones included, so a hidden editor returns the
            // value that was loaded into it.
            programValues.VideoTest = VideoTest;
            programValues.BlackVideo = BlackVideo;
            programValues.AudioLevel = AudioLevel;
            programValues.AudioMode = AudioMode;
            programValues.AudCarrierLvl = AudCarrierLvl;
            programValues.BlackVideoCh1 = BlackVideoCh1;
            programValues.BlackVideoCh2 = BlackVideoCh2;
            programValues.AudioModeCh1 = AudioModeCh1;
            programValues.AudioModeCh2 = AudioModeCh2;
            programValues.AudCarrierLvlCh1 = AudCarrierLvlCh1;
            programValues.AudCarrierLvlCh2 = AudCarrierLvlCh2;

            return programValues;
        }

        private void ChangeMade()
        {
            // Recomputed over all editors every time, so an edit that is undone by hand reports
            // false again. The result is not stored anywhere.
            bool changesMade = ThereAreChangesInParameters();
            if (ChangesHappened != null) ChangesHappened(changesMade);
        }

        public bool ThereAreChangesInParameters()
        {
            // Example: with a baseline audio level of 5, moving the editor to 6 gives true, and
            // moving it back to 5 gives false as long as every other editor still matches. Strings
            // compare ordinally, so a case difference counts as a change.
            return ((videoTest != VideoTest) ||
                    (blackVideo != BlackVideo) ||
                    (audioLevel != AudioLevel) ||
                    (audioMode != AudioMode) ||
                    (audCarrierLvl != AudCarrierLvl) ||
                    (blackVideoCh1 != BlackVideoCh1) ||
                    (blackVideoCh2 != BlackVideoCh2) ||
                    (audioModeCh1 != AudioModeCh1) ||
                    (audioModeCh2 != AudioModeCh2) ||
                    (audCarrierLvlCh1 != AudCarrierLvlCh1) ||
                    (audCarrierLvlCh2 != AudCarrierLvlCh2));
        }

        public void ChangeParameters()
        {
            // Makes the current editor values the baselines, so ThereAreChangesInParameters
            // returns false until the next edit. No event is raised here, so listeners keep the
            // last state they were told.
            videoTest = VideoTest;
            blackVideo = BlackVideo;
            audioLevel = AudioLevel;
            audioMode = AudioMode;
            audCarrierLvl = AudCarrierLvl;
            blackVideoCh1 = BlackVideoCh1;
            blackVideoCh2 = BlackVideoCh2;
            audioModeCh1 = AudioModeCh1;
            audioModeCh2 = AudioModeCh2;
            audCarrierLvlCh1 = AudCarrierLvlCh1;
            audCarrierLvlCh2 = AudCarrierLvlCh2;
        }

        public void RestoreParameters()
        {
            // Undoes unsaved edits by writing each baseline back through its property; the
            // baselines themselves stay as they are. A combo baseline that is missing from its
            // list still leaves that editor with no selection.
            VideoTest = videoTest;
            BlackVideo = blackVideo;
            AudioLevel = audioLevel;
            AudioMode = audioMode;
            AudCarrierLvl = audCarrierLvl;
            BlackVideoCh1 = blackVideoCh1;
            BlackVideoCh2 = blackVideoCh2;
            AudioModeCh1 = audioModeCh1;
            AudioModeCh2 = audioModeCh2;
            AudCarrierLvlCh1 = audCarrierLvlCh1;
            AudCarrierLvlCh2 = audCarrierLvlCh2;
        }

        /// <summary>
        /// All three handlers ignore the sender and run the full comparison again, so one handler
        /// can serve every editor of its kind.
        /// </summary>
        private void CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }

        private void NumericUpDownValueChanged(object sender, EventArgs e)
        {
            ChangeMade();
        }
    }
}
