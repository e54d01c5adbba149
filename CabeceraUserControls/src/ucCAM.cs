/*
 * Shows a CAM dialog loaded from an S25Cam and turns its button clicks into program text raised
 * through CamProgramCommanded. InitializeValues copies the cam's fields into properties whose
 * setters push them into the designer controls, then InitializeView enables, hides or clears
 * controls according to MmiCommand. Cam position and multidescramble keep a committed value in a
 * field, while the combo box holds the live choice. A combo change calls ChangeMade, which raises
 * ChangesHappened with the result of comparing the two. ChangeParameters commits the live choice
 * and RestoreParameters rolls it back. WorkingWithoutConnection swaps the combos for read-only
 * text boxes and hides the action buttons.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using CabeceraUserControls.Utils;

using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraUserControls
{
	/// <summary>
	/// Description of ucCAM.
	/// </summary>
	public partial class ucCAM : UserControl, IInitializeLanguage, IChangesInParameters
	{
		#region Member variables

		/// <summary>
		/// These fields keep the values as assigned, while the labels show the display form; for
		/// bottomEnquiry only the label text has its line breaks converted.
		/// </summary>
		private string title = string.Empty;
		private string subtitle = string.Empty;
		private string bottomEnquiry = string.Empty;

		/// <summary>
		/// menuListOptions is a private list rebuilt on every set of MenuListOptions, so later
		/// edits to the caller's list do not reach the list box.
		/// </summary>
		private string menuList = string.Empty;
		private List<string> menuListOptions = null;

		/// <summary>
		/// Committed cam position; ThereAreChangesInParameters compares it with the live combo
		/// selection and RestoreParameters reselects it.
		/// </summary>
		private string camPosition = string.Empty;
		private List<string> camPositionOptions = null;

		/// <summary>
		/// Committed multidescramble value, handled the same way as camPosition.
		/// </summary>
		private string multidescramble = string.Empty;
		private List<string> multidescrambleOptions = null;
		private bool hasMultidescramble = false;

		// For ENQUIRY
		private readonly string bottomEnquiryNewLine = new string(new char[]{(char)1, (char)4});    // Chr(1)Chr(4)
		
		#endregion
		
		#region Public properties
		
		/// <summary>
		/// Picks the branch in InitializeView and the program built by the accept and cancel
		/// buttons, which act only for "MENU LIST" and "ENQUIRY".
		/// </summary>
		public string MmiCommand
		{
			get; set;
		} = string.Empty;

		public List<string> MmiCommandOptions
		{
			get; set;
		} = null;

		public string Title
		{
			get
			{
				return title;
			}

			set
			{
				title = value;
				titleLabel.Text = value;
			}
		}

		public string Subtitle
		{
			get
			{
				return subtitle;
			}

			set
			{
				subtitle = value;
				subtitleLabel.Text = value;
			}
		}

        public string BottomEnquiry
        {
            get
            {
                return bottomEnquiry;
            }

            set
            {
                bottomEnquiry = value;
                // The value must not be null, since Contains is called on it; each two-character
                // marker becomes Environment.NewLine, so "A" + marker + "B" shows on two lines.
                if (value.Contains(bottomEnquiryNewLine))
                    value = value.Replace(bottomEnquiryNewLine, Environment.NewLine);
                bottomEnquiryLabel.Text = value;
            }
        }

        public string MenuList
		{
			get
			{
				return menuList;
			}

			set
			{
				menuList = value;
				// IndexOf gives -1 for text not in Items, which clears the selection, so
				// MenuListOptions has to be set first, as InitializeValues does.
				menuListListBox.SelectedIndex = menuListListBox.Items.IndexOf(value);
			}
		}

		public List<string> MenuListOptions
		{
			get
			{
				return menuListOptions;
			}

			set
			{
				// A null value leaves an empty list and an empty list box.
				menuListOptions = new List<string>();
				menuListListBox.Items.Clear();

				if (value != null)
					value.ForEach(menuListOptions.Add);
				for (int i = 0; i < menuListOptions.Count; i++)
					menuListListBox.Items.Add(menuListOptions[i]);
			}
		}

		public int Choice
		{
			get; set;
		} = -1;

		public int ChoiceMax
		{
			get; set;
		}

		public int ChoiceMin
		{
			get; set;
		}

		public int ChoiceInc
		{
			get; set;
		}

		/// <summary>
		/// When true, the ENQUIRY view masks the typed answer with '*'.
		/// </summary>
		public bool BlindAnswer
		{
			get; set;
		}

		/// <summary>
		/// Used as the text box MaxLength in the ENQUIRY view.
		/// </summary>
		public int AnswerLength
		{
			get; set;
		} = -1;

		public int AnswerLengthMax
		{
			get; set;
		}

		public int AnswerLengthMin
		{
			get; set;
		}

		public int AnswerLengthInc
		{
			get; set;
		}

		/// <summary>
		/// Hides the inherited Control.Text, so it holds the CAM text without changing the
		/// control's own text.
		/// </summary>
		public string Text
		{
			get; set;
		} = string.Empty;

		public string CamPosition
		{
			get
			{
				// Reads the live combo selection, not the committed field, and gives an empty
				// string when nothing is selected.
				string camPosition = camPositionComboBox.SelectedItem as string;
				if (camPosition == null)
					camPosition = string.Empty;
				return camPosition;
			}

			set
			{
				// Updates the committed field, the read-only text box and the combo; an unknown
				// value clears the combo selection.
				camPosition = value;
				camPositionTextBox.Text = value;
				camPositionComboBox.SelectedIndex = camPositionComboBox.Items.IndexOf(value);
			}
		}

		public List<string> CamPositionOptions
		{
			get
			{
				return camPositionOptions;
			}

			set
			{
				// Rebuilt the same way as MenuListOptions; null gives an empty combo.
				camPositionOptions = new List<string>();
				camPositionComboBox.Items.Clear();

				if (value != null)
					value.ForEach(camPositionOptions.Add);
				for (int i = 0; i < camPositionOptions.Count; i++)
					camPositionComboBox.Items.Add(camPositionOptions[i]);
			}
		}

		public string Multidescramble
		{
			get
			{
				// Live selection, empty string when nothing is selected.
				string multidescramble = multidescrambleComboBox.SelectedItem as string;
				if (multidescramble == null)
					multidescramble = string.Empty;
				return multidescramble;
			}

			set
			{
				multidescramble = value;
				multidescrambleTextBox.Text = value;
				multidescrambleComboBox.SelectedIndex = multidescrambleComboBox.Items.IndexOf(value);
			}
		}

		public List<string> MultidescrambleOptions
		{
			get
			{
				return multidescrambleOptions;
			}

			set
			{
				multidescrambleOptions = new List<string>();
				multidescrambleComboBox.Items.Clear();

				if (value != null)
					value.ForEach(multidescrambleOptions.Add);
				for (int i = 0; i < multidescrambleOptions.Count; i++)
					multidescrambleComboBox.Items.Add(multidescrambleOptions[i]);
			}
		}

		public bool HasMultidescramble
		{
			get
			{
				return hasMultidescramble;
			}

			set
			{
				// The label follows the flag; combo or text box visibility is chosen only when the
				// flag is true, by the offline mode.
				hasMultidescramble = value;
				multidescrambleLabel.Visible = HasMultidescramble;
				if (hasMultidescramble)
				{
					multidescrambleComboBox.Visible = !workingWithoutConnection;
					multidescrambleTextBox.Visible = workingWithoutConnection;
				}
			}
		}

		bool workingWithoutConnection = false;
		public bool WorkingWithoutConnection
		{
			get
			{
				return workingWithoutConnection;
			}

			set
			{
				// Offline mode hides all four action buttons and, for twin S25 modules and
				// multidescramble, shows the read-only text box in place of the combo.
				workingWithoutConnection = value;
				refreshButton.Visible = !value;
				exitButton.Visible = !value;
				acceptButton.Visible = !value;
				cancelButton.Visible = !value;

				if (ModuleBase.IsTwinModuleWithS25(moduleType))
				{
					camPositionComboBox.Visible = !value;
					camPositionTextBox.Visible = value;
				}

				if (HasMultidescramble)
				{
					multidescrambleComboBox.Visible = !value;
					multidescrambleTextBox.Visible = value;
				}
			}
		}

		bool enabled = false;
		/// <summary>
		/// Hides Control.Enabled, so setting it does not disable the control; it only toggles cam
		/// position editing on twin S25 modules.
		/// </summary>
		public new bool Enabled
		{
			get
			{
				return enabled;
			}

			set
			{
				enabled = value;
				if (ModuleBase.IsTwinModuleWithS25(moduleType))
				{
					camPositionTextBox.ReadOnly = !value;
					camPositionComboBox.Enabled = value;
				}
			}
		}
		
		#endregion
		
		/// <summary>
		/// ChangesHappened carries the result of ThereAreChangesInParameters; CamProgramCommanded
		/// receives the program text built by the buttons.
		/// </summary>
		public event ChangesHappenedDelegate ChangesHappened;		// Notificar cambios producidos en EL CAM
		public event ProgramCommandedDelegate CamProgramCommanded;

		ModuleTypes moduleType;

		/// <summary>
		/// moduleType is fixed here and decides whether the cam position row is shown; localized
		/// button captions then replace the designer texts.
		/// </summary>
		public ucCAM(ModuleTypes moduleType)
		{
			InitializeComponent();

			this.moduleType = moduleType;

			if (ModuleBase.IsTwinModuleWithS25(this.moduleType))
			{
				camPositionLabel.Visible = true;
				camPositionComboBox.Visible = true;
				camPositionTextBox.Visible = false;
			}
			else
			{
				camPositionLabel.Visible = false;
				camPositionComboBox.Visible = false;
				camPositionTextBox.Visible = false;
			}

			InitializeLanguage();
		}
		
		// Funciones para gestionar el cambio de idioma
		public void InitializeLanguage()
		{
			// Captions come from the entry assembly's resources for the current culture.
			CultureInfo culture = Application.CurrentCulture;
			ResourceManager resources = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());
			
			acceptButton.Text = resources.GetString("General_Aceptar", culture);
			cancelButton.Text = resources.GetString("General_Cancelar", culture);
			refreshButton.Text = resources.GetString("General_Refrescar", culture);
			exitButton.Text = resources.GetString("General_Salir", culture);
		}
		
		public void InitializeValues(S25Cam cam)
		{
			// A null cam leaves the control unchanged.
			if (cam == null)
				return;

			// Options are assigned before their selected values so the setters' IndexOf can find
			// them.
			MmiCommandOptions = cam.MmiCommandOptions;
			MmiCommand = cam.MmiCommand;

			Title = cam.Title;
			Subtitle = cam.Subtitle;
			BottomEnquiry = cam.BottomEnquiry;

			MenuListOptions = cam.MenuListOptions;
			MenuList = cam.MenuList;
			Choice = cam.Choice;
			ChoiceMin = cam.ChoiceMin;
			ChoiceMax = cam.ChoiceMax;
			ChoiceInc = cam.ChoiceInc;

			BlindAnswer = cam.BlindAnswer;

			AnswerLength = cam.AnswerLength;
			AnswerLengthMin = cam.AnswerLengthMin;
			AnswerLengthMax = cam.AnswerLengthMax;
			AnswerLengthInc = cam.AnswerLengthInc;

			Text = cam.Text;

			// Only these module types load cam position, and only the S25W/S26W one loads
			// multidescramble; other types skip both.
			switch (moduleType)
			{
				case ModuleTypes.TwinModuleWithS25_M:
				case ModuleTypes.TwinModuleWithS25_T:
				case ModuleTypes.TwinModuleWithS25FAndS25G_M:
				{
					CamPositionOptions = cam.CamPositionOptions;
					CamPosition = cam.CamPosition;
					break;
				}
				case ModuleTypes.TwinModuleWithS25WAndS26W_M:
				{
					CamPositionOptions = cam.CamPositionOptions;
					CamPosition = cam.CamPosition;

					HasMultidescramble = cam.HasMultidescramble;
					if (HasMultidescramble)
					{
						MultidescrambleOptions = cam.MultidescrambleOptions;
						Multidescramble = cam.Multidescramble;
					}
					break;
				}
			}
			
			// Runs last so the view matches the newly loaded MmiCommand.
			InitializeView();
		}
		
		/// <summary>
		/// Reloads the whole state from the new cam.
		/// </summary>
		public void UpdateValues(S25Cam newCam)
		{
			InitializeValues(newCam);
		}
		
		// Para devolver el CAM con los datos del programa en curso. Solo de la parte accesible, editada
		public S25Cam GetProgramValues()
		{
			// Holds only the editable part: the live cam position and, for the S25W/S26W module
			// with multidescramble, its live selection; other fields keep their S25Cam defaults.
			S25Cam newCam = new S25Cam();
			newCam.CamPositionOptions = CamPositionOptions;
			newCam.CamPosition = CamPosition;

			newCam.HasMultidescramble = HasMultidescramble;
			if (moduleType == ModuleTypes.TwinModuleWithS25WAndS26W_M && HasMultidescramble)
			{
				newCam.MultidescrambleOptions = MultidescrambleOptions;
				newCam.Multidescramble = Multidescramble;
			}
			
			return newCam;
		}
		
		public void InitializeView()
		{
			// Case-sensitive string match; any unrecognised command falls into the EXIT layout.
			switch (MmiCommand)
			{
				case "MENU LIST":
				{
					textTextBox.Text = "";
					textTextBox.PasswordChar = '\0';
					textTextBox.Visible = false;
					
					menuListListBox.BackColor = SystemColors.Window;
					menuListListBox.Enabled = true;
					
					acceptButton.Enabled = true;
					cancelButton.Enabled = true;
					refreshButton.Enabled = true;
					exitButton.Enabled = true;
					break;
				}
				case "ENQUIRY":
				{
					// Goes through the properties, so the stored title, subtitle and text are
					// cleared too, not just the labels.
					Title = "";
					Subtitle = "";
					
					Text = "";
					
					textTextBox.Visible = true;
					textTextBox.Focus();
					
					textTextBox.MaxLength = AnswerLength;
					
					if (BlindAnswer)
						textTextBox.PasswordChar = '*';
					else
						textTextBox.PasswordChar = '\0';
					
					// The menu list is emptied and greyed out while an answer is typed.
					menuListListBox.Items.Clear();
					menuListListBox.BackColor = SystemColors.ControlDark;
					menuListListBox.Enabled = false;
					
					acceptButton.Enabled = true;
					cancelButton.Enabled = true;
					refreshButton.Enabled = true;
					exitButton.Enabled = true;
					break;
				}
				case "EXIT":
				default:
				{
					// Only the labels are cleared here; the stored title, subtitle and enquiry
					// strings remain, and only the refresh button stays enabled.
					titleLabel.Text = "";
					subtitleLabel.Text = "";
					bottomEnquiryLabel.Text = "";
					
					textTextBox.Text = "";
					textTextBox.Visible = false;
					
					menuListListBox.BackColor = SystemColors.ControlDark;
					menuListListBox.Items.Clear();
					menuListListBox.Enabled = false;
					
					acceptButton.Enabled = false;
					cancelButton.Enabled = false;
					
					refreshButton.Enabled = true;
					exitButton.Enabled = false;
					
					break;
				}
			}

			// Reapplies cam position visibility after the view change, keeping the combo hidden
			// while offline.
			if (ModuleBase.IsTwinModuleWithS25(moduleType))
			{
				camPositionLabel.Visible = true;
				camPositionComboBox.Visible = !workingWithoutConnection;
			}
			else
			{
				camPositionLabel.Visible = false;
				camPositionComboBox.Visible = false;
			}
		}

        #region Externally triggered changes

        /// <summary>
        /// Notifications are raised only for twin S25 modules.
        /// </summary>
        void ChangeMade()
        {
            if (ModuleBase.IsTwinModuleWithS25(moduleType))
            {
                bool changesInParameters = ThereAreChangesInParameters();
                ChangesHappened?.Invoke(changesInParameters);
            }
        }

        // Comprobar si ha habido cambios en los parámetros
        public bool ThereAreChangesInParameters()
		{
			// Example: committed "1" with the combo showing "2" gives true; once ChangeParameters
			// runs, it gives false.
			return camPosition != CamPosition || multidescramble != Multidescramble;
		}

		// Guardar los cambios en los parámetros
		public void ChangeParameters()
		{
			// Commits the live selections as the new baseline.
			camPosition = CamPosition;
			multidescramble = Multidescramble;
		}

		// Restaurar los cambios en los parámetros
		public void RestoreParameters()
		{
			// Each setter reselects the saved item, which raises SelectedIndexChanged and so a
			// ChangesHappened notification.
			CamPosition = camPosition;
			Multidescramble = multidescramble;
		}

		#endregion

		#region Action buttons

		/// <summary>
		/// Nothing is sent without a subscriber; each wrapper line ends in "\r" around a single MMI
		/// Command parameter set to REFRESH.
		/// </summary>
		void RefreshButtonClick(object sender, EventArgs e)
		{
			if (CamProgramCommanded != null)
			{
				string program = "<m>\r";
				program += "<s>\r";
				program += "25\r";
				program += "CAM\r";
				program += Parameter.ParameterBeginToXml(1, "MMI Command");
				program += Parameter.TextListToXml("REFRESH");
				program += Parameter.ParameterEndToXml();
				program += "</s>\r";
				program += "</m>\r";
				CamProgramCommanded(program);
			}
		}
		
		/// <summary>
		/// Same wrapper as refresh, with EXIT as the command.
		/// </summary>
		void ExitButtonClick(object sender, EventArgs e)
		{
			if (CamProgramCommanded != null)
			{
				string program = "<m>\r";
				program += "<s>\r";
				program += "25\r";
				program += "CAM\r";
				program += Parameter.ParameterBeginToXml(1, "MMI Command");
				program += Parameter.TextListToXml("EXIT");
				program += Parameter.ParameterEndToXml();
				program += "</s>\r";
				program += "</m>\r";
				CamProgramCommanded(program);
			}
		}

		void AcceptButtonClick(object sender, EventArgs e)
		{
			// Echoes the current command, followed by the menu choice or the typed text.
			if (CamProgramCommanded != null &&
			    (MmiCommand == "MENU LIST" || MmiCommand == "ENQUIRY"))
			{
				string program = "<m>\r";
				program += "<s>\r";
				program += "25\r";
				program += "CAM\r";
				program += Parameter.ParameterBeginToXml(1, "MMI Command");
				program += Parameter.TextListToXml(MmiCommand);
				program += Parameter.ParameterEndToXml();
				
				if (MmiCommand == "MENU LIST")
				{
					program += Parameter.ParameterBeginToXml(6, "Choice");
					// SelectedIndex is zero-based: the third item sends 3, and no selection (-1)
					// sends 0.
					program += Parameter.IntegerToXml(menuListListBox.SelectedIndex + 1);
					program += Parameter.ParameterEndToXml();
				}
				else if (MmiCommand == "ENQUIRY")
				{
					program += Parameter.ParameterBeginToXml(9, "Text");
					// Sends the answer typed in the text box, masked or not.
					program += Parameter.TextToXml(textTextBox.Text);
					program += Parameter.ParameterEndToXml();
				}
				
				program += "</s>\r";
				program += "</m>\r";
				CamProgramCommanded(program);
			}
		}

		void CancelButtonClick(object sender, EventArgs e)
		{
			if (CamProgramCommanded != null &&
			    (MmiCommand == "MENU LIST" || MmiCommand == "ENQUIRY"))
			{
				string program = "<m>\r";
				program += "<s>\r";
				program += "25\r";
				program += "CAM\r";
				
				// A menu is cancelled by sending Choice 0, while an enquiry is cancelled with the
				// CANCEL command.
				if (MmiCommand == "MENU LIST")
				{
					program += Parameter.ParameterBeginToXml(1, "MMI Command");
					program += Parameter.TextListToXml("MENU LIST");
					program += Parameter.ParameterEndToXml();
					program += Parameter.ParameterBeginToXml(6, "Choice");
					program += Parameter.IntegerToXml(0);
					program += Parameter.ParameterEndToXml();
				}
				else if (MmiCommand == "ENQUIRY")
				{
					program += Parameter.ParameterBeginToXml(1, "MMI Command");
					program += Parameter.TextListToXml("CANCEL");
					program += Parameter.ParameterEndToXml();
				}
				
				program += "</s>\r";
				program += "</m>\r";
				CamProgramCommanded(program);
			}
		}

        #endregion

        #region User input events

        /// <summary>
        /// Shared by both combos; any selection change leads to a ChangesHappened check.
        /// </summary>
        void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			ChangeMade();
		}
		
		#endregion
	}
}
