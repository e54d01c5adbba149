/*
 * Holds section 14 (PID FILTERING) of a module as two parallel sets of values: the current ones,
 * which callers edit, and a Copy set holding what was last read from or sent to the module. Parse
 * fills both sets from the section's parameters and builds a separate object for each side, so
 * edits to one side never reach the other. ToXml and ToXmlBytes compare the two sets and emit only
 * the parameters that differ. They then set the Copy side of the scalar and active-service values
 * to match. ToXmlAllCurrentValuesBytes and ToXmlCompleteBytes write full snapshots without
 * changing state, from the Copy side and the current side respectively.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuanoLix.Sections
{
	public class S14PidFiltering
	{
		#region Campos

		public int OrdenVisualizacionPestaña; 

		#endregion


		#region Clases anidadas

		/// <summary>
		/// One service entry from parameter 4's groups; its fields map to nested parameters 5 to 9,
		/// both in Parse and in ToXmlBytes below.
		/// </summary>
		public class ActiveServiceStruct
		{
			public string Sid { get; set; }

			public string ServiceName { get; set; }
			public string Input { get; set; }
			public bool Out1 { get; set; }
			public bool Out2 { get; set; }

			/// <summary>
			/// Serializes this entry as one group holding all five nested parameters in number
			/// order 5 to 9. Each value is wrapped by ParameterBeginToXml and ParameterEndToXml,
			/// and every literal line ends in a carriage return only.
			/// </summary>
			public byte[] ToXmlBytes()
			{
				Classes.ByteBuffer buffer = new Classes.ByteBuffer();

				buffer.Append("<g>\r");

				#region Parametro 5 'Sid
				buffer.Append(Parameter.ParameterBeginToXml(5, "SID"));
				buffer.Append(Parameter.TextToXml(this.Sid));
				buffer.Append(Parameter.ParameterEndToXml());
				#endregion

				#region Parametro 6 'Service name
				buffer.Append(Parameter.ParameterBeginToXml(6, "Service Name"));
				buffer.Append(Parameter.TextToXml(this.ServiceName));
				buffer.Append(Parameter.ParameterEndToXml());
				#endregion

				#region Parametro 7 'Input selection
				buffer.Append(Parameter.ParameterBeginToXml(7, "Input"));
				buffer.Append(Parameter.TextToXml(this.Input));
				buffer.Append(Parameter.ParameterEndToXml());		
				#endregion

				#region Parametro 8 'Out1'
				buffer.Append(Parameter.ParameterBeginToXml(8, "Out1"));
				buffer.Append(Parameter.BooleanToXml(this.Out1));
				buffer.Append(Parameter.ParameterEndToXml());	
				#endregion

				#region Parametro 9 'Out2'
				buffer.Append(Parameter.ParameterBeginToXml(9, "Out2"));
				buffer.Append(Parameter.BooleanToXml(this.Out2));
				buffer.Append(Parameter.ParameterEndToXml());
				#endregion

				buffer.Append("</g>\r");

				return buffer.Bytes;
			}
		}

		/// <summary>
		/// One entry of parameter 10's groups, filled from nested parameters 11 to 15 and written
		/// back in that order by PidStructToXml.
		/// </summary>
		public class PidStruct
		{
			public string Pid { get; set; }
			public string StreamType { get; set; }
			public string Language { get; set; }
			public bool Encrypted { get; set; }
			/// <summary>
			/// Filter is the only field the change detection below compares, so edits to the other
			/// fields are not reported by ToXml or ToXmlBytes.
			/// </summary>
			public bool Filter { get; set; }
		}

		/// <summary>
		/// One entry of parameter 16's groups, filled from nested parameters 17 to 19; it is
		/// written only by the two full-snapshot writers.
		/// </summary>
		public class PidFilterStruct
		{
			public string Pid { get; set; }
			public string Sid { get; set; }
			public string Input { get; set; }
		}

		#endregion

		#region Propiedades

		public bool FilteringInput1 { get; set; }

		public bool FilteringInput2 { get; set; }
		/// <summary>
		/// After Parse this refers to an element of ActiveServicesOptions, not a copy of one. ToXml
		/// finds its position with IndexOf, which compares references for this class, so a new
		/// selection must be an object taken from that list.
		/// </summary>
		public ActiveServiceStruct ActiveService { get; set; }
		public List<ActiveServiceStruct> ActiveServicesOptions { get; set; }
		public List<PidStruct> PidListOptions { get; set; }
		public List<PidFilterStruct> PidFilterListOptions { get; set; }
		#endregion

		#region Propiedades de respaldo

		/// <summary>
		/// Backup side: holds the values last parsed or sent and is compared with the matching
		/// current property to decide what the delta writers emit. Parse gives it distinct element
		/// objects, so edits to current elements leave it unchanged.
		/// </summary>
		public bool FilteringInput1Copy { get; set; }
		public bool FilteringInput2Copy { get; set; }
		public ActiveServiceStruct ActiveServiceCopy { get; set; }
		public List<ActiveServiceStruct> ActiveServicesOptionsCopy { get; set; }
		public List<PidStruct> PidListOptionsCopy { get; set; }
		public List<PidFilterStruct> PidFilterListOptionsCopy { get; set; }
		#endregion



		#region Constructores

		/// <summary>
		/// Starts with both sides empty and with ActiveService and ActiveServiceCopy null, so the
		/// delta writers see no active-service change until both are set.
		/// </summary>
		public S14PidFiltering()
		{
			FilteringInput1 = false;
			FilteringInput2 = false;
			ActiveServicesOptions = new List<ActiveServiceStruct>();
			PidListOptions = new List<PidStruct>();
			PidFilterListOptions = new List<PidFilterStruct>();

			FilteringInput1Copy = false;
			FilteringInput2Copy = false;
			ActiveServicesOptionsCopy = new List<ActiveServiceStruct>();
			PidListOptionsCopy = new List<PidStruct>();
			PidFilterListOptionsCopy = new List<PidFilterStruct>();
		}
		#endregion

		#region Metodos estáticos

		/// <summary>
		/// Construye un objeto de la clase S14PidFiltering
		/// </summary>
		public static S14PidFiltering Parse(ModuleBase module)
		{
			S14PidFiltering pidFiltering = new S14PidFiltering();

			//Recorremos la sección 14
			for (int j = 0; j < module.Sections.Count; j++)
			{
				// Only the first section numbered 14 is used, and its parameters are applied in
				// their stored order. A module without such a section yields null rather than an
				// empty object.
				if (module.Sections[j].Number == 14)
				{
					//Recorremos los parámetros
					for (int iParameter = 0; iParameter < module.Sections[j].Parameters.Count; iParameter++)
						S14PidFiltering.Parse(module.Sections[j].Parameters[iParameter], ref pidFiltering);

					return pidFiltering;
				}
			}
			return null;	// no existe la sección 14
		}

		/// <summary>
		/// Rellena un parámetro
		/// </summary>
		private static void Parse(Parameter parameter, ref S14PidFiltering pidFiltering)
		{
			// Parameter numbers 1, 2, 4, 10 and 16 are read. Any other top-level number falls to
			// default and is ignored without a message, unlike unknown nested numbers, which are
			// logged.
			switch (parameter.Number)
			{
				case 1:
					pidFiltering.FilteringInput1 = parameter.BooleanValue;
					pidFiltering.FilteringInput1Copy = parameter.BooleanValue;
					break;
				case 2:
					pidFiltering.FilteringInput2 = parameter.BooleanValue;
					pidFiltering.FilteringInput2Copy = parameter.BooleanValue;
					break;
				case 4:
					for (int i = 0; i < parameter.ParameterGroupOptions.Count; i++)
					{
						// Two objects per group receive the same values so the current list and
						// the backup list never share an element; changing a field on the current
						// side then shows up as a difference.
						ActiveServiceStruct optionToAdd = new ActiveServiceStruct();
						ActiveServiceStruct otherOptionToAdd = new ActiveServiceStruct();
						for (int j = 0; j < parameter.ParameterGroupOptions[i].Count; j++)
						{
							switch (parameter.ParameterGroupOptions[i][j].Number)
							{
								case 5: 
									optionToAdd.Sid = parameter.ParameterGroupOptions[i][j].TextValue;
									otherOptionToAdd.Sid = parameter.ParameterGroupOptions[i][j].TextValue;
									break;
								case 6:
									optionToAdd.ServiceName = parameter.ParameterGroupOptions[i][j].TextValue;
									otherOptionToAdd.ServiceName = parameter.ParameterGroupOptions[i][j].TextValue;
									break;
								case 7:
									optionToAdd.Input = parameter.ParameterGroupOptions[i][j].TextValue;
									otherOptionToAdd.Input = parameter.ParameterGroupOptions[i][j].TextValue;
									break;
								case 8:
									optionToAdd.Out1 = parameter.ParameterGroupOptions[i][j].BooleanValue;
									otherOptionToAdd.Out1 = parameter.ParameterGroupOptions[i][j].BooleanValue;
									break;
								case 9:
									optionToAdd.Out2 = parameter.ParameterGroupOptions[i][j].BooleanValue;
									otherOptionToAdd.Out2 = parameter.ParameterGroupOptions[i][j].BooleanValue;
									break;
								// An unknown nested number is only logged; the field it would have
								// filled keeps its default of null or false.
								default:
									System.Diagnostics.Debug.WriteLine("Tipo de nombre de parametro desconocido en Active services");
									break;
							}
						}
						pidFiltering.ActiveServicesOptions.Add(optionToAdd);
						pidFiltering.ActiveServicesOptionsCopy.Add(otherOptionToAdd);
					}
					// SelectedAlternative is 1-based, and 0 or less falls back to the first entry:
					// 3 selects index 2, and 0 selects index 0. Both sides pick the same index, so
					// they start with equal Sid values. The value is not clamped, so it must not
					// exceed the number of groups.
					if (pidFiltering.ActiveServicesOptions.Count > 0)
					{
						int selectedInCopy = 0;
						if (parameter.SelectedAlternative > 0) selectedInCopy = parameter.SelectedAlternative - 1;
						pidFiltering.ActiveService = pidFiltering.ActiveServicesOptions[selectedInCopy];
						pidFiltering.ActiveServiceCopy = pidFiltering.ActiveServicesOptionsCopy[selectedInCopy];
					}
					break;
				case 10:
					// Same two-object pattern as parameter 4, but no selection is kept. Entries
					// stay in read order on both sides, which the PID change checks rely on by
					// pairing entries by position.
					for (int i = 0; i < parameter.ParameterGroupOptions.Count; i++)
					{
						PidStruct optionToAdd = new PidStruct();
						PidStruct otherOptionToAdd = new PidStruct();
						for (int j = 0; j < parameter.ParameterGroupOptions[i].Count; j++)
						{
							switch (parameter.ParameterGroupOptions[i][j].Number)
							{
								case 11: 
									optionToAdd.Pid = parameter.ParameterGroupOptions[i][j].TextValue;
									otherOptionToAdd.Pid = parameter.ParameterGroupOptions[i][j].TextValue;
									break;
								case 12: 
									optionToAdd.StreamType = parameter.ParameterGroupOptions[i][j].TextValue;
									otherOptionToAdd.StreamType = parameter.ParameterGroupOptions[i][j].TextValue;
									break;
								case 13: 
									optionToAdd.Language = parameter.ParameterGroupOptions[i][j].TextValue;
									otherOptionToAdd.Language = parameter.ParameterGroupOptions[i][j].TextValue;
									break;
								case 14: 
									optionToAdd.Encrypted = parameter.ParameterGroupOptions[i][j].BooleanValue;
									otherOptionToAdd.Encrypted = parameter.ParameterGroupOptions[i][j].BooleanValue;
									break;
								case 15: 
									optionToAdd.Filter = parameter.ParameterGroupOptions[i][j].BooleanValue;
									otherOptionToAdd.Filter = parameter.ParameterGroupOptions[i][j].BooleanValue;
									break;
								default:
									System.Diagnostics.Debug.WriteLine("Tipo de nombre de parametro desconocido en PID list");
									break;
							}
						}
						pidFiltering.PidListOptions.Add(optionToAdd);
						pidFiltering.PidListOptionsCopy.Add(otherOptionToAdd);
					}
					break;
				case 16:
					// Filter entries are kept in read order on both sides; only the full-snapshot
					// writers read them.
					for (int i = 0; i < parameter.ParameterGroupOptions.Count; i++)
					{
						PidFilterStruct optionToAdd = new PidFilterStruct();
						PidFilterStruct otherOptionToAdd = new PidFilterStruct();
						for (int j = 0; j < parameter.ParameterGroupOptions[i].Count; j++)
						{
							switch (parameter.ParameterGroupOptions[i][j].Number)
							{
								case 17:
									optionToAdd.Pid = parameter.ParameterGroupOptions[i][j].TextValue;
									otherOptionToAdd.Pid = parameter.ParameterGroupOptions[i][j].TextValue;
									break;
								case 18: 
									optionToAdd.Sid = parameter.ParameterGroupOptions[i][j].TextValue;
									otherOptionToAdd.Sid = parameter.ParameterGroupOptions[i][j].TextValue;
									break;
								case 19: 
									optionToAdd.Input = parameter.ParameterGroupOptions[i][j].TextValue;
									otherOptionToAdd.Input = parameter.ParameterGroupOptions[i][j].TextValue;
									break;
								default:
									System.Diagnostics.Debug.WriteLine("Tipo de nombre de parametro desconocido en PID filter list");
									break;
							}
						}
						pidFiltering.PidFilterListOptions.Add(optionToAdd);
						pidFiltering.PidFilterListOptionsCopy.Add(otherOptionToAdd);
					}
					break;
				default:
					break;
			}
		}

		#endregion

		#region Metodos

		/// <summary>
		/// Replaces both the current and the backup values with the incoming ones, so nothing is
		/// pending afterwards. The backup lists are taken from the incoming backup lists, so current
		/// and backup keep separate elements.
		/// </summary>
		public void UpdateValues(S14PidFiltering newPidFiltering)
		{
			// Lists are assigned by reference, so after the call this object shares its lists with
			// newPidFiltering.
			FilteringInput1 = newPidFiltering.FilteringInput1;
			FilteringInput2 = newPidFiltering.FilteringInput2;
			ActiveServicesOptions = newPidFiltering.ActiveServicesOptions;
			ActiveService = newPidFiltering.ActiveService;
			PidListOptions = newPidFiltering.PidListOptions;
			PidFilterListOptions = newPidFiltering.PidFilterListOptions;

			// The scalar Copy values come from the incoming current values rather than its Copy
			// values, so both sides agree on them after the call.
			FilteringInput1Copy = newPidFiltering.FilteringInput1;
			FilteringInput2Copy = newPidFiltering.FilteringInput2;
			ActiveServicesOptionsCopy = newPidFiltering.ActiveServicesOptionsCopy;
			ActiveServiceCopy = newPidFiltering.ActiveServiceCopy;
			PidListOptionsCopy = newPidFiltering.PidListOptionsCopy;
			PidFilterListOptionsCopy = newPidFiltering.PidFilterListOptionsCopy;
		}

		/// <summary>
		/// Actualiza los datos de la pestaña del programa del MT
		/// </summary>
		/// <param name="newPidFiltering"></param>
		public void SetProgramValues(S14PidFiltering newPidFiltering)
		{
			// Only the current side changes, so the next ToXml or ToXmlBytes call reports
			// whichever of these values differ from the backup. The lists are shared by reference
			// with newPidFiltering, and PidFilterListOptions is left as it is.
			FilteringInput1 = newPidFiltering.FilteringInput1;
			FilteringInput2 = newPidFiltering.FilteringInput2;
			ActiveServicesOptions = newPidFiltering.ActiveServicesOptions;
			ActiveService = newPidFiltering.ActiveService;
			PidListOptions = newPidFiltering.PidListOptions;
		}

		/// <summary>
		/// Pasa a XML los cambios en los valores de la pestaña
		/// </summary>
		public string ToXml(ModuleTypes tipoEquipo)
		{
			// The PID-list test runs once, and its result drives both the outer check and the PID
			// block further down.
			bool pidListChange = ThereAreChangesInPidList();
			// By De Morgan this is the same test as in ToXmlBytes: a scalar differs, the
			// active-service Sid differs while both sides are set, or a PID Filter flag differs.
			// Example: FilteringInput1 true against a false copy makes the inner conjunction
			// false, so the block runs.
			if (!(FilteringInput1 == FilteringInput1Copy  &&
					FilteringInput2 == FilteringInput2Copy  &&
					!(ActiveService != null && ActiveServiceCopy != null && ActiveService.Sid != ActiveServiceCopy.Sid)	)
				|| (pidListChange)						)
			{
				string cadena = "<s>\r14\rPID FILTERING\r";

				// Input 1 enabled
				if (FilteringInput1 != FilteringInput1Copy)
				{
					cadena += Parameter.ParameterBeginToXml(1, "Filtering input1");
					cadena += Parameter.BooleanToXml(FilteringInput1);
					cadena += Parameter.ParameterEndToXml();

					// Syncing the copy right after writing means a second call emits nothing for
					// this parameter.
					this.FilteringInput1Copy = this.FilteringInput1;
				}

				// Input 2 enabled
				if (FilteringInput2 != FilteringInput2Copy)
				{
					cadena += Parameter.ParameterBeginToXml(2, "Filtering input2");
					cadena += Parameter.BooleanToXml(FilteringInput2);
					cadena += Parameter.ParameterEndToXml();

					this.FilteringInput2Copy = FilteringInput2;
				}

				// Active service
				if (ActiveService != null && ActiveServiceCopy != null && ActiveService.Sid != ActiveServiceCopy.Sid)
				{
					cadena += Parameter.ParameterBeginToXml(4, "Active services");
					// The selection goes out as a 1-based position followed by an empty group, the
					// inverse of SelectedAlternative - 1 in Parse: index 2 is written as 3.
					cadena += (ActiveServicesOptions.IndexOf(ActiveService) + 1).ToString()
						+ "\r<g>\r</g>\r";
					cadena += Parameter.ParameterEndToXml();

					this.ActiveServiceCopy = ActiveService;
				}

				//PID list
				if (pidListChange)
				{
					// Only entries whose Filter flag differs are sent, each as a full group, and
					// the 0 sits where parameter 4 writes its selection number. PidListOptionsCopy
					// is left as it is here.
					List<PidStruct> pidList = GetPidListChanges();

					cadena += Parameter.ParameterBeginToXml(10, "PID list");
					cadena += "0\r";
					foreach(PidStruct pid in pidList)
					{
						cadena += PidStructToXml(pid);
					}

					cadena += Parameter.ParameterEndToXml();
				}
				cadena += "</s>\r";
				return cadena;
			}
			// When nothing differs, the result is an empty string rather than an empty section.
			return string.Empty;
		}

		/// <summary>
		/// Pasa a formato XML un conjunto de cambios en los valores de la pestaña
		/// </summary>
		public byte[] ToXmlBytes(ModuleTypes tipoEquipo)
		{
			// Byte form of ToXml, with the same change test and the same syncing of the Copy
			// values after each written parameter.
			Classes.ByteBuffer buffer = new Classes.ByteBuffer();

			bool pidListChange = ThereAreChangesInPidList();

			if ((FilteringInput1 != FilteringInput1Copy ||
					FilteringInput2 != FilteringInput2Copy ||
					(ActiveService != null && ActiveServiceCopy != null && ActiveService.Sid != ActiveServiceCopy.Sid) )
				|| (pidListChange)							)
			{
				buffer.Append("<s>\r14\rPID FILTERING\r");

				if (FilteringInput1 != FilteringInput1Copy)
				{
					buffer.Append(Parameter.ParameterBeginToXml(1, "Filtering input1"));
					buffer.Append(Parameter.BooleanToXml(FilteringInput1));
					buffer.Append(Parameter.ParameterEndToXml());

					this.FilteringInput1Copy = this.FilteringInput1;
				}

				if (FilteringInput2 != FilteringInput2Copy)
				{
					buffer.Append(Parameter.ParameterBeginToXml(2, "Filtering input2"));
					buffer.Append(Parameter.BooleanToXml(FilteringInput2));
					buffer.Append(Parameter.ParameterEndToXml());

					this.FilteringInput2Copy = this.FilteringInput2;
				}

				if (ActiveService != null && ActiveServiceCopy != null && ActiveService.Sid != ActiveServiceCopy.Sid)
				{
					buffer.Append(Parameter.ParameterBeginToXml(4, "Active services"));
					// Unlike ToXml, the group here carries the selected service's SID (5) and
					// Input (7); its name and output flags are not sent.
					buffer.Append((ActiveServicesOptions.IndexOf(ActiveService) + 1).ToString() + "\r<g>\r");

					buffer.Append(Parameter.ParameterBeginToXml(5, "SID"));
					buffer.Append(Parameter.TextToXml(this.ActiveService.Sid));
					buffer.Append(Parameter.ParameterEndToXml());

					buffer.Append(Parameter.ParameterBeginToXml(7, "Input"));
					buffer.Append(Parameter.TextToXml(this.ActiveService.Input));
					buffer.Append(Parameter.ParameterEndToXml());

					buffer.Append("</g>\r");
					buffer.Append(Parameter.ParameterEndToXml());

					this.ActiveServiceCopy = this.ActiveService;
				}

				//PID list
				if (pidListChange)
				{
					List<PidStruct> pidList = GetPidListChanges();

					buffer.Append(Parameter.ParameterBeginToXml(10, "PID list"));
					buffer.Append("0\r");
					foreach (PidStruct pid in pidList)
					{
						buffer.Append(PidStructToXml(pid));
					}

					buffer.Append(Parameter.ParameterEndToXml());
				}

				buffer.Append("</s>\r");
			}

			// When nothing differs, no section text is appended before the buffer's bytes are
			// returned.
			return buffer.Bytes;
		}

		/// <summary>
		/// Pasa a formato XML el valor actual (no necesariamente sin cambios) de cada uno de los parámetros de la sección
		/// </summary>
		public byte[] ToXmlAllCurrentValuesBytes(ModuleTypes tipoEquipo)
		{
			// Reads only the Copy side and changes no state. Parameters 4 and 10 are not written,
			// and parameter 16 is left out entirely when its backup list is empty.
			Classes.ByteBuffer buffer = new Classes.ByteBuffer();

			// Nombre de la sección
			buffer.Append("<s>\r14\rPID FILTERING\r");

			buffer.Append(Parameter.ParameterBeginToXml(1, "Filtering input1"));
			buffer.Append(Parameter.BooleanToXml(FilteringInput1Copy));
			buffer.Append(Parameter.ParameterEndToXml());

			buffer.Append(Parameter.ParameterBeginToXml(2, "Filtering input2"));
			buffer.Append(Parameter.BooleanToXml(FilteringInput2Copy));
			buffer.Append(Parameter.ParameterEndToXml());

			if (PidFilterListOptionsCopy.Count > 0)
			{
				buffer.Append(Parameter.ParameterBeginToXml(16, "PID filter list"));
				buffer.Append("0\r");

				foreach (PidFilterStruct pidFilter in PidFilterListOptionsCopy)
				{
					// Each filter entry becomes one group with nested parameters 17, 18 and 19 in
					// that order.
					buffer.Append("<g>\r");
					buffer.Append(Parameter.ParameterBeginToXml(17, "PID"));
					buffer.Append(Parameter.TextToXml(pidFilter.Pid));
					buffer.Append(Parameter.ParameterEndToXml());
					buffer.Append(Parameter.ParameterBeginToXml(18, "SID"));
					buffer.Append(Parameter.TextToXml(pidFilter.Sid));
					buffer.Append(Parameter.ParameterEndToXml());
					buffer.Append(Parameter.ParameterBeginToXml(19, "Input"));
					buffer.Append(Parameter.TextToXml(pidFilter.Input));
					buffer.Append(Parameter.ParameterEndToXml());
					buffer.Append("</g>\r");
				}

				buffer.Append(Parameter.ParameterEndToXml());
			}

			buffer.Append("</s>\r");

			return buffer.Bytes;
		}

		/// <summary>
		/// Pasa a formato XML el valor actual (no necesariamente sin cambios) de cada uno de los parámetros de la sección, con sus tipos, y define su orden de aparición
		/// </summary>
		public byte[] ToXmlCompleteBytes(ModuleTypes tipoEquipo)
		{
			// Same layout as ToXmlAllCurrentValuesBytes, but taken from the current side, with
			// each parameter tagged by ParameterTypes: IO for the top-level ones and O for the
			// nested filter fields.
			Classes.ByteBuffer buffer = new Classes.ByteBuffer();

			// Nombre de la sección
			buffer.Append("<s>\r14\rPID FILTERING\r");

			buffer.Append(Parameter.ParameterBeginToXml(1, "Filtering input1", ParameterTypes.IO));
			buffer.Append(Parameter.BooleanToXml(FilteringInput1));
			buffer.Append(Parameter.ParameterEndToXml());

			buffer.Append(Parameter.ParameterBeginToXml(2, "Filtering input2", ParameterTypes.IO));
			buffer.Append(Parameter.BooleanToXml(FilteringInput2));
			buffer.Append(Parameter.ParameterEndToXml());

			// An empty current filter list omits parameter 16, so the output then holds only
			// parameters 1 and 2.
			if (PidFilterListOptions.Count > 0)
			{
				buffer.Append(Parameter.ParameterBeginToXml(16, "PID filter list", ParameterTypes.IO));
				buffer.Append("0\r");
				foreach (PidFilterStruct pidFilter in PidFilterListOptions)
				{
					buffer.Append("<g>\r");

					buffer.Append(Parameter.ParameterBeginToXml(17, "PID", ParameterTypes.O));
					buffer.Append(Parameter.TextToXml(pidFilter.Pid));
					buffer.Append(Parameter.ParameterEndToXml());

					buffer.Append(Parameter.ParameterBeginToXml(18, "SID", ParameterTypes.O));
					buffer.Append(Parameter.TextToXml(pidFilter.Sid));
					buffer.Append(Parameter.ParameterEndToXml());

					buffer.Append(Parameter.ParameterBeginToXml(19, "Input", ParameterTypes.O));
					buffer.Append(Parameter.TextToXml(pidFilter.Input));
					buffer.Append(Parameter.ParameterEndToXml());

					buffer.Append("</g>\r");
				}

				buffer.Append(Parameter.ParameterEndToXml());
			}

			buffer.Append("</s>\r");

			return buffer.Bytes;
		}

		/// <summary>
		/// Builds one PID group as a string and writes all five fields, 11 to 15, even when only
		/// Filter changed.
		/// </summary>
		private string PidStructToXml(PidStruct pid)
		{
			string cadena = "<g>\r";

			cadena += Parameter.ParameterBeginToXml(11, "PID");
			cadena += Parameter.TextToXml(pid.Pid);
			cadena += Parameter.ParameterEndToXml();

			cadena += Parameter.ParameterBeginToXml(12, "Stream type");
			cadena += Parameter.TextToXml(pid.StreamType);
			cadena += Parameter.ParameterEndToXml();

			cadena += Parameter.ParameterBeginToXml(13, "Language");
			cadena += Parameter.TextToXml(pid.Language);
			cadena += Parameter.ParameterEndToXml();

			cadena += Parameter.ParameterBeginToXml(14, "Encrypted");
			cadena += Parameter.BooleanToXml(pid.Encrypted);
			cadena += Parameter.ParameterEndToXml();

			cadena += Parameter.ParameterBeginToXml(15, "Filter");
			cadena += Parameter.BooleanToXml(pid.Filter);
			cadena += Parameter.ParameterEndToXml();

			cadena += "</g>\r";

			return cadena;
		}

		/// <summary>
		/// Pairs entries by index and stops at the first differing Filter flag. PidListOptionsCopy
		/// must have at least as many entries as PidListOptions, which Parse ensures by filling
		/// both in step. An empty current list counts as no change.
		/// </summary>
		private bool ThereAreChangesInPidList()
		{
			bool change = false;
			for (int i = 0; i < PidListOptions.Count; i++)
			{
				// Si ha habido cambio en el filter
				if (PidListOptions[i].Filter != PidListOptionsCopy[i].Filter)
				{
					change = true;
					break;
				}
			}

			return change;
		}

		/// <summary>
		/// Uses the same index pairing as ThereAreChangesInPidList but collects every entry with a
		/// differing Filter flag, in list order, returning the current objects themselves. Example:
		/// flags [true, false, true] against [true, true, true] return only the second entry.
		/// </summary>
		private List<PidStruct> GetPidListChanges()
		{
			List<PidStruct> listToReturn = new List<PidStruct>();

			for (int i = 0; i < PidListOptions.Count; i++)
			{
				// Si ha habido cambio en el filter
				if (PidListOptions[i].Filter != PidListOptionsCopy[i].Filter)
				{
					listToReturn.Add(PidListOptions[i]);
				}
			}

			return listToReturn;
		}
		#endregion
	}
}
