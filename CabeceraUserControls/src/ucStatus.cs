/*
 * Shows one module's status readings in read-only boxes and a two-series line chart, and turns a
 * checkbox and two buttons into events. The constructor builds the controls, then sets which
 * fields are visible and loads their labels, both chosen by the module type given to it.
 * InitializeValues and UpdateValues take an S09UiStatus and write its fields through the public
 * property setters. Each setter copies the text into a backing field and a control and repaints it
 * at once, and the two OutputMuxBw setters also feed the chart. A flag for working offline makes
 * each value load end by switching the panel to a reduced view through Enabled.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using QuanoLix;
using QuanoLix.Sections;
using CabeceraClases;
using CabeceraUserControls.Utils;
using System.Globalization;
using System.Resources;

namespace CabeceraUserControls
{
	/// <summary>
	/// Which fields show and how they are labelled is fixed at construction from the module type.
	/// Values arrive only through InitializeValues or UpdateValues. User actions leave as events,
	/// and a missing handler is simply skipped.
	/// </summary>
	public class ucStatus : UserControl, IInitializeLanguage
	{
		/// <summary>
		/// Fixed by the constructor. It selects the layout, the label keys, which fields
		/// InitializeValues writes and how the chart warning is decided.
		/// </summary>
		private ModuleTypes moduleType;
		/// <summary>
		/// Backs the Enabled property. It starts false, but the constructor never runs the setter,
		/// so the controls it governs keep their designer and layout visibility until Enabled is
		/// first assigned.
		/// </summary>
		private bool enabled = false;
		/// <summary>
		/// Read at the end of every InitializeValues call. Setting it does not by itself call
		/// Enabled.
		/// </summary>
		private bool workingWithoutConnection = false;
		/// <summary>
		/// Each setter copies its value here as well as into the matching control. The public
		/// getters return the control's Text, not these fields.
		/// </summary>
		private String temperature = "";
		private String deviceCode = "";
		private String ber = "";
		private String sn = "";
		private String inPowerDbuv = "";
		private String psiFiltered = "";
		private String outputMuxBw = "";
		private String currFifoLevel = "";
		private String maxFifoLevel = "";
		private String inputLevel = "";
		private String ber2 = "";
		private String sn2 = "";
		private String inPowerDbuv2 = "";
		private String psiFiltered2 = "";
		private String outputMuxBw2 = "";
		private String currFifoLevel2 = "";
		private String maxFifoLevel2 = "";

		#region PublicProperties
		/// <summary>
		/// Every value property below follows this pattern: get reads the control, and set stores
		/// the field, writes the control and repaints it.
		/// </summary>
		public String Temperature
		{
			get { return temperatureTextBox.Text; }
			set
			{ 
				temperature = value;
				temperatureTextBox.Text = value;
				// Refresh repaints at once, so the new text shows even if the UI thread stays busy
				// before returning to its message loop.
				temperatureTextBox.Refresh();
			}
		}
		public String DeviceCode
		{
			get { return deviceCodeTextBox.Text; }
			set
			{ 
				deviceCode = value;
				deviceCodeTextBox.Text = value;
				deviceCodeTextBox.Refresh();
			}
		}
		public String Ber
		{
			get { return berTextBox.Text; }
			set
			{
				ber = value;
				berTextBox.Text = value;
				berTextBox.Refresh();
			}
		}
		public String Sn
		{
			get { return snTextBox.Text; }
			set
			{
				sn = value;
				snTextBox.Text = value;
				snTextBox.Refresh();
			}
		}
		/// <summary>
		/// For Fransat8000, Ttt8000 and TttCi8000, InitializeValues still writes this value, though
		/// InitializeLayout hides its box for those types.
		/// </summary>
		public String InPowerDbuv
		{
			get { return inPowerDbuvTextBox.Text; }
			set
			{
				inPowerDbuv = value;
				inPowerDbuvTextBox.Text = value;
				inPowerDbuvTextBox.Refresh();
			}
		}
		public String PsiFiltered
		{
			get { return psiFilteredTextBox.Text; }
			set
			{
				psiFiltered = value;
				psiFilteredTextBox.Text = value;
				psiFilteredTextBox.Refresh();
			}
		}
		public String OutputMuxBw
		{
			get { return outputMuxBwTextBox.Text; }
			set
			{
				outputMuxBw = value;
				outputMuxBwTextBox.Text = value;
				outputMuxBwTextBox.Refresh();
				// Every assignment adds a chart point, including a repeat of the same value, so
				// each UpdateValues call advances the chart by one sample. The designer sets
				// MaximumNumberOfValues to 20.
				EnqueueOutputMuxBwValue(value);
			}
		}
		public String CurrFifoLevel
		{
			get { return currFifoLevelTextBox.Text; }
			set
			{
				currFifoLevel = value;
				currFifoLevelTextBox.Text = value;
				currFifoLevelTextBox.Refresh();
			}
		}
		public String MaxFifoLevel
		{
			get { return maxFifoLevelTextBox.Text; }
			set
			{
				maxFifoLevel = value;
				maxFifoLevelTextBox.Text = value;
				maxFifoLevelTextBox.Refresh();
			}
		}
		/// <summary>
		/// InitializeValues writes this only for Cif8000 and CifTwin8000, the only layout case that
		/// shows the input level pair.
		/// </summary>
		public String InputLevel
		{
			get { return inputLevelTextBox.Text; }
			set
			{
				inputLevel = value;
				inputLevelTextBox.Text = value;
				inputLevelTextBox.Refresh();
			}
		}

		/// <summary>
		/// The input 2 properties write into input2GroupBox, which only the twin layout case shows.
		/// Values set for other types land in hidden controls.
		/// </summary>
		public String Ber2
		{
			get { return ber2TextBox.Text; }
			set
			{
				ber2 = value;
				ber2TextBox.Text = value;
				ber2TextBox.Refresh();
			}
		}
		public String Sn2
		{
			get { return sn2TextBox.Text; }
			set
			{
				sn2 = value;
				sn2TextBox.Text = value;
				sn2TextBox.Refresh();
			}
		}
		public String InPowerDbuv2
		{
			get { return inPowerDbuv2TextBox.Text; }
			set
			{
				inPowerDbuv2 = value;
				inPowerDbuv2TextBox.Text = value;
				inPowerDbuv2TextBox.Refresh();
			}
		}
		public String PsiFiltered2
		{
			get { return psiFiltered2TextBox.Text; }
			set
			{
				psiFiltered2 = value;
				psiFiltered2TextBox.Text = value;
				psiFiltered2TextBox.Refresh();
			}
		}
		/// <summary>
		/// As with OutputMuxBw, each assignment is passed to the chart routine. That routine charts
		/// it only for the twin module types.
		/// </summary>
		public String OutputMuxBw2
		{
			get { return outputMuxBw2TextBox.Text; }
			set
			{
				outputMuxBw2 = value;
				outputMuxBw2TextBox.Text = value;
				outputMuxBw2TextBox.Refresh();
				EnqueueOutputMuxBw2Value(value);
			}
		}
		public String CurrFifoLevel2
		{
			get { return currFifoLevel2TextBox.Text; }
			set
			{
				currFifoLevel2 = value;
				currFifoLevel2TextBox.Text = value;
				currFifoLevel2TextBox.Refresh();
			}
		}
		public String MaxFifoLevel2
		{
			get { return maxFifoLevel2TextBox.Text; }
			set
			{
				maxFifoLevel2 = value;
				maxFifoLevel2TextBox.Text = value;
				maxFifoLevel2TextBox.Refresh();
			}
		}
		/// <summary>
		/// Reads and writes the checkbox directly, with no backing field. A hidden checkbox keeps
		/// its Checked state.
		/// </summary>
		public bool EnableMonitoring
		{
			get { return enableMonitoringCheckBox.Checked; }
			set { enableMonitoringCheckBox.Checked = value; }
		}


		/// <summary>
		/// Setting this to true does not shrink the view at once. The reduced view appears on the
		/// next InitializeValues or UpdateValues call, and clearing it restores nothing.
		/// </summary>
		public bool WorkingWithoutConnection
		{
			get {return workingWithoutConnection;}
			// This shares enableMonitoringCheckBox.Visible with Enabled, so whichever setter runs
			// last decides it.
			set {workingWithoutConnection = value;
				 enableMonitoringCheckBox.Visible = ! value;}
		}
		
		/// <summary>
		/// This hides Control.Enabled rather than overriding it, so the panel itself stays enabled.
		/// Code holding this control as a Control or UserControl reaches the base property instead.
		/// Here false hides monitoring, UCF update and the chart, and disables reset.
		/// </summary>
		public new bool Enabled
		{
			get {return enabled;}
			set {enabled = value;
				 enableMonitoringCheckBox.Visible = value;
				 updateUcfButton.Visible = value;
				 outputMuxBwChartLabel.Visible = value;
				 outputMuxBwChart.Visible = value;
				 // Reset's Enabled is also written by the monitoring checkbox handler, so
				 // whichever runs last decides it. Setting true here shows the chart and its label
				 // even for module types whose layout hid them.
				 resetButton.Enabled = value;
				}
		}
		#endregion PublicProperties

		/// <summary>
		/// Raised with the checkbox's new Checked value whenever it changes, by click or from code.
		/// </summary>
		public event BooleanDelegate MonitoringCommanded;
		/// <summary>
		/// Raised by updateUcfButton, which starts hidden and is shown only when Enabled is set to
		/// true.
		/// </summary>
		public event Action UpdateUcfCommanded;
		/// <summary>
		/// Raised by resetButton. It can be clicked only while the pointer has revealed it and it
		/// is enabled.
		/// </summary>
		public event Action ResetCommanded;

		/// <summary>
		/// The module type is taken only here. Nothing later rebuilds the layout or the labels for
		/// a different type.
		/// </summary>
		public ucStatus(ModuleTypes moduleType)
		{
			InitializeComponent();
			// The module type must be set after InitializeComponent and before InitializeLayout
			// and InitializeLanguage. Both switch on it and touch the designer controls.
			this.moduleType = moduleType;
			InitializeLayout();
			InitializeLanguage();
		}


		///////////////
		// Languages //
		///////////////
		public void InitializeLanguage()
		{
			// The culture is read on each call, so calling this public method again after the
			// application culture changes reloads the labels.
			CultureInfo currentCulture = System.Windows.Forms.Application.CurrentCulture;
			// Strings come from the entry executable's resource table, not from this library. A
			// missing key returns null, which leaves the label empty.
			ResourceManager resManager = new ResourceManager("VisualizadorCabecera.VisualizadorCabecera", Assembly.GetEntryAssembly());

			// These five keys are loaded for every module type, before the branch on the twin
			// check.
			enableMonitoringCheckBox.Text = resManager.GetString("ucStatus_Monitorizar", currentCulture);
			temperatureLabel.Text = resManager.GetString("ucStatus_Temperature", currentCulture);
			deviceCodeLabel.Text = resManager.GetString("ucStatus_DeviceCode", currentCulture);
			outputMuxBwChartLabel.Text = resManager.GetString("ucStatus_OuputMuxBWGrafico", currentCulture);
			updateUcfButton.Text = resManager.GetString("ucStatus_UpdateUCF", currentCulture);

			// Dependientes del modelo
			if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
			{
				// Types for which the twin check holds get numbered keys for both input groups.
				input1GroupBox.Text = resManager.GetString("ucStatus_Input1", currentCulture);
				psiFilteredLabel.Text = resManager.GetString("ucStatus_PSIFiltered1", currentCulture);
            	// TttTwin8000 labels its error rate with the BER keys, and the other twin types use the
            	// CBER keys. Input power uses the A and B suffixes rather than 1 and 2.
            	if (moduleType == ModuleTypes.TttTwin8000)
            		berLabel.Text = resManager.GetString("ucStatus_BER1", currentCulture);
            	else
            		berLabel.Text = resManager.GetString("ucStatus_CBER1", currentCulture);
				snLabel.Text = resManager.GetString("ucStatus_SN1", currentCulture);
				inPowerDbuvLabel.Text = resManager.GetString("ucStatus_InPowerdBuVA", currentCulture);
				currFifoLevelLabel.Text = resManager.GetString("ucStatus_CurrFIFOLevel1", currentCulture);
				maxFifoLevelLabel.Text = resManager.GetString("ucStatus_MaxFIFOLevel1", currentCulture);
				inputLevelLabel.Text = resManager.GetString("ucStatus_InputLevel1", currentCulture);
				outputMuxBwLabel.Text = resManager.GetString("ucStatus_OuputMuxBW1", currentCulture);

				// The input 2 labels are set here whatever the group's visibility, which
				// InitializeLayout decides on its own.
				input2GroupBox.Text = resManager.GetString("ucStatus_Input2", currentCulture);
				psiFiltered2Label.Text = resManager.GetString("ucStatus_PSIFiltered2", currentCulture);
            	if (moduleType == ModuleTypes.TttTwin8000)
            		ber2Label.Text = resManager.GetString("ucStatus_BER2", currentCulture);
            	else
            		ber2Label.Text = resManager.GetString("ucStatus_CBER2", currentCulture);
				sn2Label.Text = resManager.GetString("ucStatus_SN2", currentCulture);
				inPowerDbuv2Label.Text = resManager.GetString("ucStatus_InPowerdBuVB", currentCulture);
				currFifoLevel2Label.Text = resManager.GetString("ucStatus_CurrFIFOLevel2", currentCulture);
				maxFifoLevel2Label.Text = resManager.GetString("ucStatus_MaxFIFOLevel2", currentCulture);
				inputLevel2Label.Text = resManager.GetString("ucStatus_InputLevel2", currentCulture);
				outputMuxBw2Label.Text = resManager.GetString("ucStatus_OuputMuxBW2", currentCulture);
			}
			else
			{
				// Single-input types use the unsuffixed keys. The input 2 labels are not touched
				// and keep their designer text.
				input1GroupBox.Text = resManager.GetString("ucStatus_Input1", currentCulture);
				// The BER label always uses the BER key here, never CBER.
				psiFilteredLabel.Text = resManager.GetString("ucStatus_PSIFiltered", currentCulture);
				berLabel.Text = resManager.GetString("ucStatus_BER", currentCulture);
				snLabel.Text = resManager.GetString("ucStatus_SN", currentCulture);
				inPowerDbuvLabel.Text = resManager.GetString("ucStatus_InPowerdBuV", currentCulture);
				currFifoLevelLabel.Text = resManager.GetString("ucStatus_CurrFIFOLevel", currentCulture);
				maxFifoLevelLabel.Text = resManager.GetString("ucStatus_MaxFIFOLevel", currentCulture);
				inputLevelLabel.Text = resManager.GetString("ucStatus_InputLevel", currentCulture);
				outputMuxBwLabel.Text = resManager.GetString("ucStatus_OuputMuxBW", currentCulture);
			}
		}


		/////////////
		// Layouts //
		/////////////
		private void InitializeLayout()
		{
			// Designer defaults hide most input 1 fields and all of input 2, so each case states
			// visibility explicitly. Types not listed fall to the default, which hides input 1 and
			// the chart.
			switch(moduleType)
			{
            	// These eleven types show every input 1 reading except input level, plus the
            	// chart.
            	case ModuleTypes.Acm8000:
            	case ModuleTypes.Dmt8000:
            	case ModuleTypes.Sct8000:
            	case ModuleTypes.SctCi8000:
            	case ModuleTypes.Stt8000:
            	case ModuleTypes.SttCi8000:
            	case ModuleTypes.SttTwinMs8000:
            	case ModuleTypes.Tct8000:
            	case ModuleTypes.TctCi8000:
            	case ModuleTypes.Tdm8000:
            	case ModuleTypes.TdmCi8000:
					berLabel.Visible = true;
					berTextBox.Visible = true;
					snLabel.Visible = true;
					snTextBox.Visible = true;
					inPowerDbuvLabel.Visible = true;
					inPowerDbuvTextBox.Visible = true;
					psiFilteredLabel.Visible = true;
					psiFilteredTextBox.Visible = true;		
					outputMuxBwLabel.Visible = true;
					outputMuxBwTextBox.Visible = true;
					currFifoLevelLabel.Visible = true;
					currFifoLevelTextBox.Visible = true;
					maxFifoLevelLabel.Visible = true;
					maxFifoLevelTextBox.Visible = true;
					inputLevelLabel.Visible = false;
					inputLevelTextBox.Visible = false;
					outputMuxBwChartLabel.Visible = true;
					outputMuxBwChart.Visible = true;
					break;


				// The input level pair sits at the same points as the input power pair, (208, 86)
				// and (329, 83). Every case therefore shows at most one of the two, and here it is
				// input level.
				case ModuleTypes.Cif8000:
				case ModuleTypes.CifTwin8000:
					berLabel.Visible = false;
					berTextBox.Visible = false;
					snLabel.Visible = false;
					snTextBox.Visible = false;
					inPowerDbuvLabel.Visible = false;
					inPowerDbuvTextBox.Visible = false;
					psiFilteredLabel.Visible = false;
					psiFilteredTextBox.Visible = false;		
					outputMuxBwLabel.Visible = false;
					outputMuxBwTextBox.Visible = false;
					currFifoLevelLabel.Visible = false;
					currFifoLevelTextBox.Visible = false;
					maxFifoLevelLabel.Visible = false;
					maxFifoLevelTextBox.Visible = false;
					inputLevelLabel.Visible = true;
					inputLevelTextBox.Visible = true;
					outputMuxBwChartLabel.Visible = false;	
					outputMuxBwChart.Visible = false;
					break;


            	// These seven types form the only group that shows input 2.
            	case ModuleTypes.FransatD8000:
            	case ModuleTypes.SctTwin8000:
            	case ModuleTypes.SctTwinCi8000:
            	case ModuleTypes.SttTwin8000:
            	case ModuleTypes.SttTwinCi8000:
            	case ModuleTypes.TttTwin8000:
            	case ModuleTypes.TttTwinCi8000:
					berLabel.Visible = true;
					berTextBox.Visible = true;
					snLabel.Visible = true;
					snTextBox.Visible = true;
					inPowerDbuvLabel.Visible = true;
					inPowerDbuvTextBox.Visible = true;
					psiFilteredLabel.Visible = true;
					psiFilteredTextBox.Visible = true;		
					outputMuxBwLabel.Visible = true;
					outputMuxBwTextBox.Visible = true;
					currFifoLevelLabel.Visible = true;
					currFifoLevelTextBox.Visible = true;
					maxFifoLevelLabel.Visible = true;
					maxFifoLevelTextBox.Visible = true;
					inputLevelLabel.Visible = false;
					inputLevelTextBox.Visible = false;
					outputMuxBwChartLabel.Visible = true;	
					outputMuxBwChart.Visible = true;

					// Only this case shows input2GroupBox and outputMuxBw2TextBox. Controls inside
					// the group are visible by default, so the group alone governs them, apart
					// from the input level pair hidden here.
					input2GroupBox.Visible = true;
					// Unlike the fields in the group, outputMuxBw2Label belongs to the panel
					// itself, so it must be shown explicitly.
					outputMuxBw2Label.Visible = true;
					outputMuxBw2TextBox.Visible = true;
					inputLevel2Label.Visible = false;
					inputLevel2TextBox.Visible = false;
					break;


				case ModuleTypes.Fransat8000:
				case ModuleTypes.Ttt8000:
				case ModuleTypes.TttCi8000:
					// This is the same as the single-input group above, except that input power
					// stays hidden.
					berLabel.Visible = true;
					berTextBox.Visible = true;
					snLabel.Visible = true;
					snTextBox.Visible = true;
					inPowerDbuvLabel.Visible = false;	// En el AB 1.3.2x
					inPowerDbuvTextBox.Visible = false;	// En el AB 1.3.2x
					psiFilteredLabel.Visible = true;
					psiFilteredTextBox.Visible = true;		
					outputMuxBwLabel.Visible = true;
					outputMuxBwTextBox.Visible = true;
					currFifoLevelLabel.Visible = true;
					currFifoLevelTextBox.Visible = true;
					maxFifoLevelLabel.Visible = true;
					maxFifoLevelTextBox.Visible = true;
					inputLevelLabel.Visible = false;
					inputLevelTextBox.Visible = false;
					outputMuxBwChartLabel.Visible = true;	
					outputMuxBwChart.Visible = true;
					break;


				// Hiding input1GroupBox already hides every control inside it. The outputMuxBw
				// label and chart sit on the panel, so they are hidden explicitly. Temperature and
				// device code stay visible.
				default:
					input1GroupBox.Visible = false;
					berLabel.Visible = false;
					berTextBox.Visible = false;
					snLabel.Visible = false;
					snTextBox.Visible = false;
					inPowerDbuvLabel.Visible = false;
					inPowerDbuvTextBox.Visible = false;
					psiFilteredLabel.Visible = false;
					psiFilteredTextBox.Visible = false;		
					outputMuxBwLabel.Visible = false;
					outputMuxBwTextBox.Visible = false;
					currFifoLevelLabel.Visible = false;
					currFifoLevelTextBox.Visible = false;
					maxFifoLevelLabel.Visible = false;
					maxFifoLevelTextBox.Visible = false;
					outputMuxBwChartLabel.Visible = false;	
					outputMuxBwChart.Visible = false;
					break;
			}
		}


		/// <summary>
		/// Writes go through the property setters, so each one repaints its control, and the
		/// OutputMuxBw writes also add chart samples.
		/// </summary>
		public void InitializeValues(S09UiStatus uiStatus)
		{
			// A null status leaves every displayed value, the chart and the offline state
			// untouched.
			if (uiStatus == null)
				return;

			// These type lists differ from InitializeLayout. The types given only temperature and
			// device code here fall to the default layout, which hides input 1. A type in no case gets nothing written but still passes the offline check below.
			switch(moduleType)
			{
            	// These twenty types get only the two fields shown outside the input groups.
            	case ModuleTypes.Ecu8000:
            	case ModuleTypes.IsoTwin8000:
            	case ModuleTypes.Lpu8000:
            	case ModuleTypes.LpuEth8000:
            	case ModuleTypes.Mcu8000:
            	case ModuleTypes.McuEth8000:
            	case ModuleTypes.SacEqOl8000:
            	case ModuleTypes.SctNit8000:
            	case ModuleTypes.Sdm8000:
            	case ModuleTypes.SdmCi8000:
            	case ModuleTypes.SdmMg8000:
            	case ModuleTypes.ShaEqOl8000:
            	case ModuleTypes.Sm8000:
            	case ModuleTypes.SmSt8000:
            	case ModuleTypes.SmSg8000:
            	case ModuleTypes.SmSgSt8000:
            	case ModuleTypes.SmSgW8000:
            	case ModuleTypes.SmTwin8000:
            	case ModuleTypes.SmTwinSt8000:
            	case ModuleTypes.SmTwinW8000:
					Temperature = uiStatus.Temperature;
					DeviceCode = uiStatus.DeviceCode;
					break;
				

            	// Cif types also get input level, the only reading their layout shows.
            	case ModuleTypes.Cif8000:
            	case ModuleTypes.CifTwin8000:
					Temperature = uiStatus.Temperature;
					DeviceCode = uiStatus.DeviceCode;
					InputLevel = uiStatus.InputLevel;
					break;


				// This list of fourteen types joins the eleven of the first layout case with
				// Fransat8000, Ttt8000 and TttCi8000.
				case ModuleTypes.Acm8000:
				case ModuleTypes.Dmt8000:
            	case ModuleTypes.Fransat8000:
            	case ModuleTypes.Sct8000:
            	case ModuleTypes.SctCi8000:
            	case ModuleTypes.Stt8000:
            	case ModuleTypes.SttCi8000:
            	case ModuleTypes.SttTwinMs8000:
            	case ModuleTypes.Tct8000:
            	case ModuleTypes.TctCi8000:
            	case ModuleTypes.Tdm8000:
            	case ModuleTypes.TdmCi8000:
            	case ModuleTypes.Ttt8000:
            	case ModuleTypes.TttCi8000:
					Temperature = uiStatus.Temperature;
					DeviceCode = uiStatus.DeviceCode;
					Ber = uiStatus.Ber;
					Sn = uiStatus.Sn;
					InPowerDbuv = uiStatus.InPowerDbuv;
					PsiFiltered = uiStatus.PsiFiltered;
					// For Ttt8000 and TttCi8000 this assignment runs the parent-chain lookup, so
					// values should be loaded only after the control has been placed in its
					// ucEquipo.
					OutputMuxBw = uiStatus.OutputMuxBw;
					CurrFifoLevel = uiStatus.CurrFifoLevel;
					MaxFifoLevel = uiStatus.MaxFifoLevel;
					break;


            	// The twin types write both inputs. OutputMuxBw2 follows OutputMuxBw, so each call
            	// adds a sample to series 1 and then to series 2.
            	case ModuleTypes.FransatD8000:
            	case ModuleTypes.SctTwin8000:
            	case ModuleTypes.SctTwinCi8000:
            	case ModuleTypes.SttTwin8000:
            	case ModuleTypes.SttTwinCi8000:
            	case ModuleTypes.TttTwin8000:
            	case ModuleTypes.TttTwinCi8000:
					Temperature = uiStatus.Temperature;
					DeviceCode = uiStatus.DeviceCode;
					Ber = uiStatus.Ber;
					Sn = uiStatus.Sn;
					InPowerDbuv = uiStatus.InPowerDbuv;
					PsiFiltered = uiStatus.PsiFiltered;
					OutputMuxBw = uiStatus.OutputMuxBw;
					CurrFifoLevel = uiStatus.CurrFifoLevel;
					MaxFifoLevel = uiStatus.MaxFifoLevel;
					Ber2 = uiStatus.Ber2;
					Sn2 = uiStatus.Sn2;
					InPowerDbuv2 = uiStatus.InPowerDbuv2;
					PsiFiltered2 = uiStatus.PsiFiltered2;
					OutputMuxBw2 = uiStatus.OutputMuxBw2;
					CurrFifoLevel2 = uiStatus.CurrFifoLevel2;
					MaxFifoLevel2 = uiStatus.MaxFifoLevel2;
					break;	
			}

			// When working offline, every module type is switched to the reduced view after its
			// values are written.
			if (workingWithoutConnection)
				Enabled = false;	
		}


		public void UpdateValues(S09UiStatus newUiStatus)
		{
			// This is identical to InitializeValues, so every update also re-applies the offline
			// check and adds chart samples.
			InitializeValues(newUiStatus);
		}

		/// <summary>
		/// An empty string leaves the chart, its warning flag and its display unchanged.
		/// </summary>
		private void EnqueueOutputMuxBwValue(String textValue)
		{
			if (textValue != "")
			{
				float value;

				// The warning flag is decided before parsing, so text that fails to parse still
				// updates it.
				if (moduleType == ModuleTypes.Ttt8000 || moduleType == ModuleTypes.TttCi8000)
				{
				
					S18DvbtInput input;
					S16DvbtOutput output;

					if (moduleType == ModuleTypes.Ttt8000)
					{
						// This relies on the control sitting exactly three parents below a
						// ucEquipo whose EquipoVirtual is the matching equipment class. Any other
						// nesting, or a missing parent, throws here on every OutputMuxBw update
						// for Ttt8000 and TttCi8000.
						Equipo_TTT_8000 equipoTTT = (Equipo_TTT_8000)(((ucEquipo)(this.Parent.Parent.Parent)).EquipoVirtual); 
						// Both equipment classes expose the same pair of fields, dvbTInput and
						// dvbTOutput, which the comparison below reads.
						input = equipoTTT.dvbTInput;
						output = equipoTTT.dvbTOutput;
					}
					else
					{
						Equipo_TTT_CI_8000 equipoTttCi = (Equipo_TTT_CI_8000)(((ucEquipo)(this.Parent.Parent.Parent)).EquipoVirtual); 
						input = equipoTttCi.dvbTInput;
						output = equipoTttCi.dvbTOutput;
					}

					// The warning is turned off only when every listed DVB-T parameter of the
					// input equals the output's. One difference, or any other module type, turns
					// it back on.
					if (input.DvbtMode == output.DvbtMode && input.QamMode == output.QamMode &&
						input.CodeRate == output.CodeRate && input.GuardInterval == output.GuardInterval &&
						input.BandwidthMhz == output.BandwithMhz
						)
					{
						outputMuxBwChart.ShowWarning = false;	// No se calculan los Warnings sobre el Output MUX BW.
					}
					else
						outputMuxBwChart.ShowWarning = true;
				}
				else
					outputMuxBwChart.ShowWarning = true;


				// Parsing is pinned to es-ES, whose decimal separator is a comma, so "87.5" and
				// "87,5" both become 87.5 whatever the user's culture. AllowDecimalPoint alone
				// rejects signs, spaces and group separators. Such text is not charted, but the
				// chart is still refreshed.
				textValue = textValue.Replace('.',',');
				// Example: "1.234" becomes "1,234", which parses as 1.234, not 1234. "1.234,5"
				// becomes "1,234,5", which fails to parse and is not charted.
				if (Single.TryParse(textValue, NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("es-ES"), out value))
					outputMuxBwChart.EnqueueValue1(value);
				// This runs even when parsing fails, so a changed ShowWarning is still drawn.
				outputMuxBwChart.Refresh();
			}
		}

		/// <summary>
		/// The second series never changes ShowWarning. For an empty string or a non-twin type, it
		/// does not refresh the chart either.
		/// </summary>
		private void EnqueueOutputMuxBw2Value(String textValue)
		{
			if (textValue != "")
			{
				// Only the twin module types feed the second series. For the others the text is
				// still written to its label but is not charted.
				if (ModuleBase.IsTwinModuleWithS18OrS19AndS21(moduleType))
				{
					textValue = textValue.Replace('.',',');
					float value;
					// Same es-ES parsing as the first series. For example, "40.5" becomes "40,5"
					// and is charted as 40.5.
					if (Single.TryParse(textValue, NumberStyles.AllowDecimalPoint, CultureInfo.GetCultureInfo("es-ES"), out value))
						outputMuxBwChart.EnqueueValue2(value);
					outputMuxBwChart.Refresh();
				}
			}
		}


		////////////
		// Events //
		////////////

        private void EnableMonitoringCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			// Writes to standard output, which shows only when a console is attached.
			Console.WriteLine("ucStatus.chb_ActivarMonitorizacion_CheckedChanged(): " + enableMonitoringCheckBox.Checked);

			// Reset is enabled only while monitoring is off. Setting EnableMonitoring from code to
			// a different value also lands here and raises MonitoringCommanded, just like a click.
			if (enableMonitoringCheckBox.Checked)
				resetButton.Enabled = false;
			else
				resetButton.Enabled = true;
			

			// With no subscriber, a change only toggles the reset button.
			if (MonitoringCommanded != null)
				MonitoringCommanded(enableMonitoringCheckBox.Checked);
		}

		private void UpdateUcfButtonClick(object sender, EventArgs e)
		{
			// The button starts hidden, so this can fire only after Enabled has been set to true.
			if (UpdateUcfCommanded != null)
				UpdateUcfCommanded();
		}

		private void ResetButtonClick(object sender, EventArgs e)
		{
			// Reaches subscribers only if the button was both revealed by the pointer and enabled.
			if (ResetCommanded != null)
				ResetCommanded();
		}

		/// <summary>
		/// MouseMove reaches this handler only while the pointer is over the panel surface, not
		/// over a child control. Once the button shows, moves over it go to the button, so it hides
		/// again only when the pointer returns to the panel outside these bounds. The comparisons
		/// are strict, so X must lie between 519 and 564.
		/// </summary>
		private void UcStatusMouseMove(object sender, MouseEventArgs e)
		{
			// These bounds are the reset button's own rectangle: Location (518, 469) plus Size
			// (47, 23) gives 518..565 by 469..492. The hidden button therefore appears only while
			// the pointer is over the spot it occupies. Moving or resizing the button in the
			// designer means changing these four numbers too.
			if (518 < e.X && e.X < 565 && 469 < e.Y && e.Y < 492)
				resetButton.Visible = true;
			else
				resetButton.Visible = false;
		}


		//////////////
		// Designer //
		//////////////
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// components is never assigned in this class, so its branch does not run. Child controls
		/// are disposed through the base call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every child control at fixed pixel positions. The visibility flags here are the
		/// defaults that InitializeLayout and Enabled then override. Layout is suspended while the
		/// controls are added and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.enableMonitoringCheckBox = new System.Windows.Forms.CheckBox();
			this.temperatureLabel = new System.Windows.Forms.Label();
			this.temperatureTextBox = new System.Windows.Forms.TextBox();
			this.deviceCodeTextBox = new System.Windows.Forms.TextBox();
			this.deviceCodeLabel = new System.Windows.Forms.Label();
			this.berLabel = new System.Windows.Forms.Label();
			this.snLabel = new System.Windows.Forms.Label();
			this.inPowerDbuvLabel = new System.Windows.Forms.Label();
			this.psiFilteredLabel = new System.Windows.Forms.Label();
			this.outputMuxBwLabel = new System.Windows.Forms.Label();
			this.currFifoLevelLabel = new System.Windows.Forms.Label();
			this.maxFifoLevelLabel = new System.Windows.Forms.Label();
			this.berTextBox = new System.Windows.Forms.TextBox();
			this.snTextBox = new System.Windows.Forms.TextBox();
			this.inPowerDbuvTextBox = new System.Windows.Forms.TextBox();
			this.psiFilteredTextBox = new System.Windows.Forms.TextBox();
			this.outputMuxBwTextBoxOld = new System.Windows.Forms.TextBox();
			this.currFifoLevelTextBox = new System.Windows.Forms.TextBox();
			this.maxFifoLevelTextBox = new System.Windows.Forms.TextBox();
			this.inputLevelTextBox = new System.Windows.Forms.TextBox();
			this.inputLevelLabel = new System.Windows.Forms.Label();
			this.outputMuxBwChartLabel = new System.Windows.Forms.Label();
			this.updateUcfButton = new System.Windows.Forms.Button();
			this.resetButton = new System.Windows.Forms.Button();
			this.inputLevel2TextBox = new System.Windows.Forms.TextBox();
			this.inputLevel2Label = new System.Windows.Forms.Label();
			this.maxFifoLevel2TextBox = new System.Windows.Forms.TextBox();
			this.currFifoLevel2TextBox = new System.Windows.Forms.TextBox();
			this.outputMuxBw2TextBoxOld = new System.Windows.Forms.TextBox();
			this.psiFiltered2TextBox = new System.Windows.Forms.TextBox();
			this.inPowerDbuv2TextBox = new System.Windows.Forms.TextBox();
			this.sn2TextBox = new System.Windows.Forms.TextBox();
			this.ber2TextBox = new System.Windows.Forms.TextBox();
			this.maxFifoLevel2Label = new System.Windows.Forms.Label();
			this.currFifoLevel2Label = new System.Windows.Forms.Label();
			this.outputMuxBw2Label = new System.Windows.Forms.Label();
			this.psiFiltered2Label = new System.Windows.Forms.Label();
			this.inPowerDbuv2Label = new System.Windows.Forms.Label();
			this.sn2Label = new System.Windows.Forms.Label();
			this.ber2Label = new System.Windows.Forms.Label();
			this.input1GroupBox = new System.Windows.Forms.GroupBox();
			this.input2GroupBox = new System.Windows.Forms.GroupBox();
			this.outputMuxBwTextBox = new System.Windows.Forms.Label();
			this.outputMuxBw2TextBox = new System.Windows.Forms.Label();
			this.outputMuxBwChart = new global::CabeceraUserControls.ucGraficoLineal();
			this.input1GroupBox.SuspendLayout();
			this.input2GroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// enableMonitoringCheckBox
			// 
			this.enableMonitoringCheckBox.AutoSize = true;
			this.enableMonitoringCheckBox.Location = new System.Drawing.Point(30, 30);
			this.enableMonitoringCheckBox.Name = "enableMonitoringCheckBox";
			this.enableMonitoringCheckBox.Size = new System.Drawing.Size(129, 17);
			this.enableMonitoringCheckBox.TabIndex = 0;
			this.enableMonitoringCheckBox.Text = "Activar monitorización";
			this.enableMonitoringCheckBox.UseVisualStyleBackColor = true;
			this.enableMonitoringCheckBox.CheckedChanged += new System.EventHandler(this.EnableMonitoringCheckBoxCheckedChanged);
			// 
			// temperatureLabel
			// 
			this.temperatureLabel.AutoSize = true;
			this.temperatureLabel.Location = new System.Drawing.Point(30, 60);
			this.temperatureLabel.Name = "temperatureLabel";
			this.temperatureLabel.Size = new System.Drawing.Size(70, 13);
			this.temperatureLabel.TabIndex = 1;
			this.temperatureLabel.Text = "Temperatura:";
			// 
			// temperatureTextBox
			// 
			this.temperatureTextBox.Location = new System.Drawing.Point(144, 57);
			this.temperatureTextBox.Name = "temperatureTextBox";
			this.temperatureTextBox.ReadOnly = true;
			this.temperatureTextBox.Size = new System.Drawing.Size(67, 20);
			this.temperatureTextBox.TabIndex = 2;
			// 
			// deviceCodeTextBox
			// 
			this.deviceCodeTextBox.Location = new System.Drawing.Point(353, 57);
			this.deviceCodeTextBox.Name = "deviceCodeTextBox";
			this.deviceCodeTextBox.ReadOnly = true;
			this.deviceCodeTextBox.Size = new System.Drawing.Size(67, 20);
			this.deviceCodeTextBox.TabIndex = 4;
			// 
			// deviceCodeLabel
			// 
			this.deviceCodeLabel.AutoSize = true;
			this.deviceCodeLabel.Location = new System.Drawing.Point(232, 60);
			this.deviceCodeLabel.Name = "deviceCodeLabel";
			this.deviceCodeLabel.Size = new System.Drawing.Size(96, 13);
			this.deviceCodeLabel.TabIndex = 3;
			this.deviceCodeLabel.Text = "Código del Equipo:";
			// 
			// berLabel
			// 
			this.berLabel.AutoSize = true;
			this.berLabel.Location = new System.Drawing.Point(6, 56);
			this.berLabel.Name = "berLabel";
			this.berLabel.Size = new System.Drawing.Size(32, 13);
			this.berLabel.TabIndex = 7;
			this.berLabel.Text = "BER:";
			this.berLabel.Visible = false;
			// 
			// snLabel
			// 
			this.snLabel.AutoSize = true;
			this.snLabel.Location = new System.Drawing.Point(6, 86);
			this.snLabel.Name = "snLabel";
			this.snLabel.Size = new System.Drawing.Size(30, 13);
			this.snLabel.TabIndex = 8;
			this.snLabel.Text = "S/N:";
			this.snLabel.Visible = false;
			// 
			// inPowerDbuvLabel
			// 
			this.inPowerDbuvLabel.AutoSize = true;
			this.inPowerDbuvLabel.Location = new System.Drawing.Point(208, 86);
			this.inPowerDbuvLabel.Name = "inPowerDbuvLabel";
			this.inPowerDbuvLabel.Size = new System.Drawing.Size(104, 13);
			this.inPowerDbuvLabel.TabIndex = 9;
			this.inPowerDbuvLabel.Text = "Pot. Entrada (dBuV):";
			this.inPowerDbuvLabel.Visible = false;
			// 
			// psiFilteredLabel
			// 
			this.psiFilteredLabel.AutoSize = true;
			this.psiFilteredLabel.Location = new System.Drawing.Point(6, 26);
			this.psiFilteredLabel.Name = "psiFilteredLabel";
			this.psiFilteredLabel.Size = new System.Drawing.Size(64, 13);
			this.psiFilteredLabel.TabIndex = 6;
			this.psiFilteredLabel.Text = "PSI Filtered:";
			this.psiFilteredLabel.Visible = false;
			// 
			// outputMuxBwLabel
			// 
			this.outputMuxBwLabel.AutoSize = true;
			this.outputMuxBwLabel.Location = new System.Drawing.Point(453, 253);
			this.outputMuxBwLabel.Name = "outputMuxBwLabel";
			this.outputMuxBwLabel.Size = new System.Drawing.Size(109, 13);
			this.outputMuxBwLabel.TabIndex = 37;
			this.outputMuxBwLabel.Text = "AB de salida Mux (%):";
			this.outputMuxBwLabel.Visible = false;
			// 
			// currFifoLevelLabel
			// 
			this.currFifoLevelLabel.AutoSize = true;
			this.currFifoLevelLabel.Location = new System.Drawing.Point(208, 26);
			this.currFifoLevelLabel.Name = "currFifoLevelLabel";
			this.currFifoLevelLabel.Size = new System.Drawing.Size(92, 13);
			this.currFifoLevelLabel.TabIndex = 14;
			this.currFifoLevelLabel.Text = "Nivel FIFO actual:";
			this.currFifoLevelLabel.Visible = false;
			// 
			// maxFifoLevelLabel
			// 
			this.maxFifoLevelLabel.AutoSize = true;
			this.maxFifoLevelLabel.Location = new System.Drawing.Point(208, 56);
			this.maxFifoLevelLabel.Name = "maxFifoLevelLabel";
			this.maxFifoLevelLabel.Size = new System.Drawing.Size(83, 13);
			this.maxFifoLevelLabel.TabIndex = 15;
			this.maxFifoLevelLabel.Text = "Nivel FIFO Máx:";
			this.maxFifoLevelLabel.Visible = false;
			// 
			// berTextBox
			// 
			this.berTextBox.Location = new System.Drawing.Point(120, 53);
			this.berTextBox.Name = "berTextBox";
			this.berTextBox.ReadOnly = true;
			this.berTextBox.Size = new System.Drawing.Size(67, 20);
			this.berTextBox.TabIndex = 11;
			this.berTextBox.Visible = false;
			// 
			// snTextBox
			// 
			this.snTextBox.Location = new System.Drawing.Point(120, 83);
			this.snTextBox.Name = "snTextBox";
			this.snTextBox.ReadOnly = true;
			this.snTextBox.Size = new System.Drawing.Size(67, 20);
			this.snTextBox.TabIndex = 12;
			this.snTextBox.Visible = false;
			// 
			// inPowerDbuvTextBox
			// 
			this.inPowerDbuvTextBox.Location = new System.Drawing.Point(329, 83);
			this.inPowerDbuvTextBox.Name = "inPowerDbuvTextBox";
			this.inPowerDbuvTextBox.ReadOnly = true;
			this.inPowerDbuvTextBox.Size = new System.Drawing.Size(67, 20);
			this.inPowerDbuvTextBox.TabIndex = 13;
			this.inPowerDbuvTextBox.Visible = false;
			// 
			// psiFilteredTextBox
			// 
			this.psiFilteredTextBox.Location = new System.Drawing.Point(120, 23);
			this.psiFilteredTextBox.Name = "psiFilteredTextBox";
			this.psiFilteredTextBox.ReadOnly = true;
			this.psiFilteredTextBox.Size = new System.Drawing.Size(67, 20);
			this.psiFilteredTextBox.TabIndex = 10;
			this.psiFilteredTextBox.Visible = false;
			// 
			// outputMuxBwTextBoxOld
			// 
			this.outputMuxBwTextBoxOld.Location = new System.Drawing.Point(574, 250);
			this.outputMuxBwTextBoxOld.Name = "outputMuxBwTextBoxOld";
			this.outputMuxBwTextBoxOld.ReadOnly = true;
			this.outputMuxBwTextBoxOld.Size = new System.Drawing.Size(67, 20);
			this.outputMuxBwTextBoxOld.TabIndex = 39;
			this.outputMuxBwTextBoxOld.Visible = false;
			// 
			// currFifoLevelTextBox
			// 
			this.currFifoLevelTextBox.Location = new System.Drawing.Point(329, 23);
			this.currFifoLevelTextBox.Name = "currFifoLevelTextBox";
			this.currFifoLevelTextBox.ReadOnly = true;
			this.currFifoLevelTextBox.Size = new System.Drawing.Size(67, 20);
			this.currFifoLevelTextBox.TabIndex = 17;
			this.currFifoLevelTextBox.Visible = false;
			// 
			// maxFifoLevelTextBox
			// 
			this.maxFifoLevelTextBox.Location = new System.Drawing.Point(329, 53);
			this.maxFifoLevelTextBox.Name = "maxFifoLevelTextBox";
			this.maxFifoLevelTextBox.ReadOnly = true;
			this.maxFifoLevelTextBox.Size = new System.Drawing.Size(67, 20);
			this.maxFifoLevelTextBox.TabIndex = 18;
			this.maxFifoLevelTextBox.Visible = false;
			// 
			// inputLevelTextBox
			// 
			this.inputLevelTextBox.Location = new System.Drawing.Point(329, 83);
			this.inputLevelTextBox.Name = "inputLevelTextBox";
			this.inputLevelTextBox.ReadOnly = true;
			this.inputLevelTextBox.Size = new System.Drawing.Size(67, 20);
			this.inputLevelTextBox.TabIndex = 19;
			this.inputLevelTextBox.Visible = false;
			// 
			// inputLevelLabel
			// 
			this.inputLevelLabel.AutoSize = true;
			this.inputLevelLabel.Location = new System.Drawing.Point(208, 86);
			this.inputLevelLabel.Name = "inputLevelLabel";
			this.inputLevelLabel.Size = new System.Drawing.Size(89, 13);
			this.inputLevelLabel.TabIndex = 16;
			this.inputLevelLabel.Text = "Nivel de Entrada:";
			this.inputLevelLabel.Visible = false;
			// 
			// outputMuxBwChartLabel
			// 
			this.outputMuxBwChartLabel.AutoSize = true;
			this.outputMuxBwChartLabel.Location = new System.Drawing.Point(453, 60);
			this.outputMuxBwChartLabel.Name = "outputMuxBwChartLabel";
			this.outputMuxBwChartLabel.Size = new System.Drawing.Size(130, 13);
			this.outputMuxBwChartLabel.TabIndex = 35;
			this.outputMuxBwChartLabel.Text = "Output MUX WB Graphic:";
			this.outputMuxBwChartLabel.Visible = false;
			// 
			// updateUcfButton
			// 
			this.updateUcfButton.Location = new System.Drawing.Point(33, 392);
			this.updateUcfButton.Name = "updateUcfButton";
			this.updateUcfButton.Size = new System.Drawing.Size(104, 23);
			this.updateUcfButton.TabIndex = 41;
			this.updateUcfButton.Text = "Actualizar UCF";
			this.updateUcfButton.UseVisualStyleBackColor = true;
			this.updateUcfButton.Visible = false;
			this.updateUcfButton.Click += new System.EventHandler(this.UpdateUcfButtonClick);
			// 
			// resetButton
			// 
			this.resetButton.Location = new System.Drawing.Point(518, 469);
			this.resetButton.Name = "resetButton";
			this.resetButton.Size = new System.Drawing.Size(47, 23);
			this.resetButton.TabIndex = 42;
			this.resetButton.Text = "Reset";
			this.resetButton.UseVisualStyleBackColor = true;
			this.resetButton.Visible = false;
			this.resetButton.Click += new System.EventHandler(this.ResetButtonClick);
			// 
			// inputLevel2TextBox
			// 
			this.inputLevel2TextBox.Location = new System.Drawing.Point(329, 83);
			this.inputLevel2TextBox.Name = "inputLevel2TextBox";
			this.inputLevel2TextBox.ReadOnly = true;
			this.inputLevel2TextBox.Size = new System.Drawing.Size(67, 20);
			this.inputLevel2TextBox.TabIndex = 34;
			// 
			// inputLevel2Label
			// 
			this.inputLevel2Label.AutoSize = true;
			this.inputLevel2Label.Location = new System.Drawing.Point(208, 86);
			this.inputLevel2Label.Name = "inputLevel2Label";
			this.inputLevel2Label.Size = new System.Drawing.Size(89, 13);
			this.inputLevel2Label.TabIndex = 31;
			this.inputLevel2Label.Text = "Nivel de Entrada:";
			// 
			// maxFifoLevel2TextBox
			// 
			this.maxFifoLevel2TextBox.Location = new System.Drawing.Point(329, 53);
			this.maxFifoLevel2TextBox.Name = "maxFifoLevel2TextBox";
			this.maxFifoLevel2TextBox.ReadOnly = true;
			this.maxFifoLevel2TextBox.Size = new System.Drawing.Size(67, 20);
			this.maxFifoLevel2TextBox.TabIndex = 33;
			// 
			// currFifoLevel2TextBox
			// 
			this.currFifoLevel2TextBox.Location = new System.Drawing.Point(329, 23);
			this.currFifoLevel2TextBox.Name = "currFifoLevel2TextBox";
			this.currFifoLevel2TextBox.ReadOnly = true;
			this.currFifoLevel2TextBox.Size = new System.Drawing.Size(67, 20);
			this.currFifoLevel2TextBox.TabIndex = 32;
			// 
			// outputMuxBw2TextBoxOld
			// 
			this.outputMuxBw2TextBoxOld.Location = new System.Drawing.Point(574, 280);
			this.outputMuxBw2TextBoxOld.Name = "outputMuxBw2TextBoxOld";
			this.outputMuxBw2TextBoxOld.ReadOnly = true;
			this.outputMuxBw2TextBoxOld.Size = new System.Drawing.Size(67, 20);
			this.outputMuxBw2TextBoxOld.TabIndex = 40;
			this.outputMuxBw2TextBoxOld.Visible = false;
			// 
			// psiFiltered2TextBox
			// 
			this.psiFiltered2TextBox.Location = new System.Drawing.Point(120, 23);
			this.psiFiltered2TextBox.Name = "psiFiltered2TextBox";
			this.psiFiltered2TextBox.ReadOnly = true;
			this.psiFiltered2TextBox.Size = new System.Drawing.Size(67, 20);
			this.psiFiltered2TextBox.TabIndex = 25;
			// 
			// inPowerDbuv2TextBox
			// 
			this.inPowerDbuv2TextBox.Location = new System.Drawing.Point(329, 83);
			this.inPowerDbuv2TextBox.Name = "inPowerDbuv2TextBox";
			this.inPowerDbuv2TextBox.ReadOnly = true;
			this.inPowerDbuv2TextBox.Size = new System.Drawing.Size(67, 20);
			this.inPowerDbuv2TextBox.TabIndex = 28;
			// 
			// sn2TextBox
			// 
			this.sn2TextBox.Location = new System.Drawing.Point(120, 83);
			this.sn2TextBox.Name = "sn2TextBox";
			this.sn2TextBox.ReadOnly = true;
			this.sn2TextBox.Size = new System.Drawing.Size(67, 20);
			this.sn2TextBox.TabIndex = 27;
			// 
			// ber2TextBox
			// 
			this.ber2TextBox.Location = new System.Drawing.Point(120, 53);
			this.ber2TextBox.Name = "ber2TextBox";
			this.ber2TextBox.ReadOnly = true;
			this.ber2TextBox.Size = new System.Drawing.Size(67, 20);
			this.ber2TextBox.TabIndex = 26;
			// 
			// maxFifoLevel2Label
			// 
			this.maxFifoLevel2Label.AutoSize = true;
			this.maxFifoLevel2Label.Location = new System.Drawing.Point(208, 56);
			this.maxFifoLevel2Label.Name = "maxFifoLevel2Label";
			this.maxFifoLevel2Label.Size = new System.Drawing.Size(83, 13);
			this.maxFifoLevel2Label.TabIndex = 30;
			this.maxFifoLevel2Label.Text = "Nivel FIFO Máx:";
			// 
			// currFifoLevel2Label
			// 
			this.currFifoLevel2Label.AutoSize = true;
			this.currFifoLevel2Label.Location = new System.Drawing.Point(208, 26);
			this.currFifoLevel2Label.Name = "currFifoLevel2Label";
			this.currFifoLevel2Label.Size = new System.Drawing.Size(92, 13);
			this.currFifoLevel2Label.TabIndex = 29;
			this.currFifoLevel2Label.Text = "Nivel FIFO actual:";
			// 
			// outputMuxBw2Label
			// 
			this.outputMuxBw2Label.AutoSize = true;
			this.outputMuxBw2Label.Location = new System.Drawing.Point(453, 283);
			this.outputMuxBw2Label.Name = "outputMuxBw2Label";
			this.outputMuxBw2Label.Size = new System.Drawing.Size(109, 13);
			this.outputMuxBw2Label.TabIndex = 38;
			this.outputMuxBw2Label.Text = "AB de salida Mux (%):";
			this.outputMuxBw2Label.Visible = false;
			// 
			// psiFiltered2Label
			// 
			this.psiFiltered2Label.AutoSize = true;
			this.psiFiltered2Label.Location = new System.Drawing.Point(6, 26);
			this.psiFiltered2Label.Name = "psiFiltered2Label";
			this.psiFiltered2Label.Size = new System.Drawing.Size(64, 13);
			this.psiFiltered2Label.TabIndex = 21;
			this.psiFiltered2Label.Text = "PSI Filtered:";
			// 
			// inPowerDbuv2Label
			// 
			this.inPowerDbuv2Label.AutoSize = true;
			this.inPowerDbuv2Label.Location = new System.Drawing.Point(208, 86);
			this.inPowerDbuv2Label.Name = "inPowerDbuv2Label";
			this.inPowerDbuv2Label.Size = new System.Drawing.Size(104, 13);
			this.inPowerDbuv2Label.TabIndex = 24;
			this.inPowerDbuv2Label.Text = "Pot. Entrada (dBuV):";
			// 
			// sn2Label
			// 
			this.sn2Label.AutoSize = true;
			this.sn2Label.Location = new System.Drawing.Point(6, 86);
			this.sn2Label.Name = "sn2Label";
			this.sn2Label.Size = new System.Drawing.Size(30, 13);
			this.sn2Label.TabIndex = 23;
			this.sn2Label.Text = "S/N:";
			// 
			// ber2Label
			// 
			this.ber2Label.AutoSize = true;
			this.ber2Label.Location = new System.Drawing.Point(6, 56);
			this.ber2Label.Name = "ber2Label";
			this.ber2Label.Size = new System.Drawing.Size(32, 13);
			this.ber2Label.TabIndex = 22;
			this.ber2Label.Text = "BER:";
			// 
			// input1GroupBox
			// 
			this.input1GroupBox.Controls.Add(this.psiFilteredLabel);
			this.input1GroupBox.Controls.Add(this.berLabel);
			this.input1GroupBox.Controls.Add(this.snLabel);
			this.input1GroupBox.Controls.Add(this.inPowerDbuvLabel);
			this.input1GroupBox.Controls.Add(this.currFifoLevelLabel);
			this.input1GroupBox.Controls.Add(this.maxFifoLevelLabel);
			this.input1GroupBox.Controls.Add(this.berTextBox);
			this.input1GroupBox.Controls.Add(this.snTextBox);
			this.input1GroupBox.Controls.Add(this.inPowerDbuvTextBox);
			this.input1GroupBox.Controls.Add(this.psiFilteredTextBox);
			this.input1GroupBox.Controls.Add(this.currFifoLevelTextBox);
			this.input1GroupBox.Controls.Add(this.maxFifoLevelTextBox);
			this.input1GroupBox.Controls.Add(this.inputLevelLabel);
			this.input1GroupBox.Controls.Add(this.inputLevelTextBox);
			this.input1GroupBox.Location = new System.Drawing.Point(24, 86);
			this.input1GroupBox.Name = "input1GroupBox";
			this.input1GroupBox.Size = new System.Drawing.Size(406, 110);
			this.input1GroupBox.TabIndex = 5;
			this.input1GroupBox.TabStop = false;
			this.input1GroupBox.Text = "Entrada 1";
			// 
			// input2GroupBox
			// 
			this.input2GroupBox.Controls.Add(this.psiFiltered2Label);
			this.input2GroupBox.Controls.Add(this.ber2Label);
			this.input2GroupBox.Controls.Add(this.inputLevel2TextBox);
			this.input2GroupBox.Controls.Add(this.sn2Label);
			this.input2GroupBox.Controls.Add(this.inputLevel2Label);
			this.input2GroupBox.Controls.Add(this.inPowerDbuv2Label);
			this.input2GroupBox.Controls.Add(this.maxFifoLevel2TextBox);
			this.input2GroupBox.Controls.Add(this.currFifoLevel2TextBox);
			this.input2GroupBox.Controls.Add(this.currFifoLevel2Label);
			this.input2GroupBox.Controls.Add(this.maxFifoLevel2Label);
			this.input2GroupBox.Controls.Add(this.psiFiltered2TextBox);
			this.input2GroupBox.Controls.Add(this.ber2TextBox);
			this.input2GroupBox.Controls.Add(this.inPowerDbuv2TextBox);
			this.input2GroupBox.Controls.Add(this.sn2TextBox);
			this.input2GroupBox.Location = new System.Drawing.Point(24, 232);
			this.input2GroupBox.Name = "input2GroupBox";
			this.input2GroupBox.Size = new System.Drawing.Size(406, 110);
			this.input2GroupBox.TabIndex = 20;
			this.input2GroupBox.TabStop = false;
			this.input2GroupBox.Text = "Entrada 2";
			this.input2GroupBox.Visible = false;
			// 
			// outputMuxBwTextBox
			// 
			this.outputMuxBwTextBox.AutoSize = true;
			this.outputMuxBwTextBox.Location = new System.Drawing.Point(577, 253);
			this.outputMuxBwTextBox.Name = "outputMuxBwTextBox";
			this.outputMuxBwTextBox.Size = new System.Drawing.Size(0, 13);
			this.outputMuxBwTextBox.TabIndex = 43;
			this.outputMuxBwTextBox.Visible = false;
			// 
			// outputMuxBw2TextBox
			// 
			this.outputMuxBw2TextBox.AutoSize = true;
			this.outputMuxBw2TextBox.Location = new System.Drawing.Point(577, 283);
			this.outputMuxBw2TextBox.Name = "outputMuxBw2TextBox";
			this.outputMuxBw2TextBox.Size = new System.Drawing.Size(0, 13);
			this.outputMuxBw2TextBox.TabIndex = 44;
			this.outputMuxBw2TextBox.Visible = false;
			// 
			// outputMuxBwChart
			// 
			this.outputMuxBwChart.BackColor = System.Drawing.Color.Black;
			this.outputMuxBwChart.BackgroudColor = System.Drawing.Color.Black;
			this.outputMuxBwChart.Legend1Color = System.Drawing.Color.Cyan;
			this.outputMuxBwChart.Legend2Color = System.Drawing.Color.Magenta;
			this.outputMuxBwChart.SeparatorColor = System.Drawing.Color.DarkGreen;
			this.outputMuxBwChart.ErrorColor = System.Drawing.Color.Red;
			this.outputMuxBwChart.WarningColor = System.Drawing.Color.Orange;
			this.outputMuxBwChart.Location = new System.Drawing.Point(456, 79);
			this.outputMuxBwChart.ShowWarning = true;
			this.outputMuxBwChart.Name = "outputMuxBwChart";
			this.outputMuxBwChart.MaximumNumberOfValues = 20;
			this.outputMuxBwChart.Size = new System.Drawing.Size(159, 147);
			this.outputMuxBwChart.TabIndex = 36;
			this.outputMuxBwChart.TabStop = false;
			this.outputMuxBwChart.ErrorValue = 100;
			this.outputMuxBwChart.MaximumValue = 120;
			this.outputMuxBwChart.MinimumValue = 0;
			this.outputMuxBwChart.WarningValue = 92;
			// 
			// ucStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.outputMuxBw2TextBox);
			this.Controls.Add(this.outputMuxBwTextBox);
			this.Controls.Add(this.input2GroupBox);
			this.Controls.Add(this.input1GroupBox);
			this.Controls.Add(this.resetButton);
			this.Controls.Add(this.updateUcfButton);
			this.Controls.Add(this.outputMuxBwLabel);
			this.Controls.Add(this.outputMuxBwChartLabel);
			this.Controls.Add(this.outputMuxBwChart);
			this.Controls.Add(this.outputMuxBw2Label);
			this.Controls.Add(this.deviceCodeTextBox);
			this.Controls.Add(this.deviceCodeLabel);
			this.Controls.Add(this.outputMuxBw2TextBoxOld);
			this.Controls.Add(this.temperatureTextBox);
			this.Controls.Add(this.temperatureLabel);
			this.Controls.Add(this.outputMuxBwTextBoxOld);
			this.Controls.Add(this.enableMonitoringCheckBox);
			this.Name = "ucStatus";
			this.Size = new System.Drawing.Size(645, 500);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UcStatusMouseMove);
			this.input1GroupBox.ResumeLayout(false);
			this.input1GroupBox.PerformLayout();
			this.input2GroupBox.ResumeLayout(false);
			this.input2GroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Its CheckedChanged event is wired to the monitoring handler, which also toggles the
		/// reset button.
		/// </summary>
		private System.Windows.Forms.CheckBox enableMonitoringCheckBox;
		private System.Windows.Forms.Label temperatureLabel;
		/// <summary>
		/// The value boxes are read-only, so their text changes only through the property setters.
		/// </summary>
		private System.Windows.Forms.TextBox temperatureTextBox;
		private System.Windows.Forms.TextBox deviceCodeTextBox;
		private System.Windows.Forms.Label deviceCodeLabel;
		private System.Windows.Forms.Label berLabel;
		private System.Windows.Forms.Label snLabel;
		private System.Windows.Forms.Label inPowerDbuvLabel;
		private System.Windows.Forms.Label psiFilteredLabel;
		private System.Windows.Forms.Label outputMuxBwLabel;
		private System.Windows.Forms.Label currFifoLevelLabel;
		private System.Windows.Forms.Label maxFifoLevelLabel;
		private System.Windows.Forms.TextBox berTextBox;
		private System.Windows.Forms.TextBox snTextBox;
		private System.Windows.Forms.TextBox inPowerDbuvTextBox;
		private System.Windows.Forms.TextBox psiFilteredTextBox;
		private System.Windows.Forms.TextBox outputMuxBwTextBoxOld;
		private System.Windows.Forms.TextBox currFifoLevelTextBox;
		private System.Windows.Forms.TextBox maxFifoLevelTextBox;
		private System.Windows.Forms.TextBox inputLevelTextBox;
		private System.Windows.Forms.Label inputLevelLabel;
		/// <summary>
		/// A two-series chart keeping 20 values. The designer sets its range to 0 through 120, with
		/// a warning level of 92 and an error level of 100.
		/// </summary>
		private ucGraficoLineal outputMuxBwChart;
		private System.Windows.Forms.Label outputMuxBwChartLabel;
		private System.Windows.Forms.Button updateUcfButton;
		/// <summary>
		/// Starts hidden at (518, 469). The mouse-move handler's bounds must match this position
		/// and its size.
		/// </summary>
		private System.Windows.Forms.Button resetButton;
		private System.Windows.Forms.TextBox inputLevel2TextBox;
		private System.Windows.Forms.Label inputLevel2Label;
		private System.Windows.Forms.TextBox maxFifoLevel2TextBox;
		private System.Windows.Forms.TextBox currFifoLevel2TextBox;
		private System.Windows.Forms.TextBox outputMuxBw2TextBoxOld;
		private System.Windows.Forms.TextBox psiFiltered2TextBox;
		private System.Windows.Forms.TextBox inPowerDbuv2TextBox;
		private System.Windows.Forms.TextBox sn2TextBox;
		private System.Windows.Forms.TextBox ber2TextBox;
		private System.Windows.Forms.Label maxFifoLevel2Label;
		private System.Windows.Forms.Label currFifoLevel2Label;
		private System.Windows.Forms.Label outputMuxBw2Label;
		private System.Windows.Forms.Label psiFiltered2Label;
		private System.Windows.Forms.Label inPowerDbuv2Label;
		private System.Windows.Forms.Label sn2Label;
		private System.Windows.Forms.Label ber2Label;
		/// <summary>
		/// Holds the input 1 readings and the input level pair. The outputMuxBw label and value sit
		/// outside it on the panel.
		/// </summary>
		private System.Windows.Forms.GroupBox input1GroupBox;
		/// <summary>
		/// Hidden in the designer and shown only by the twin layout case.
		/// </summary>
		private System.Windows.Forms.GroupBox input2GroupBox;
		/// <summary>
		/// Despite their names, outputMuxBwTextBox and outputMuxBw2TextBox are Labels auto-sized
		/// from zero width and hidden in the designer. OutputMuxBw and OutputMuxBw2 read their
		/// Text.
		/// </summary>
		private System.Windows.Forms.Label outputMuxBwTextBox;
		private System.Windows.Forms.Label outputMuxBw2TextBox;
	}
}
