/*
 * Wraps one SCT 8000 module as a virtual device. The static ParseEquipo methods build an instance
 * by parsing each section from the module and numbering the tabs the parsed sections appear in.
 * The remaining methods write those sections back as XML text or bytes inside an <m> element,
 * passing ModuleTypes.Sct8000 to every section serializer that takes a module type. The
 * incremental forms (ToXml, ToXmlAllCurrentValues and their byte versions) cover only the variable
 * sections and emit no wrapper when none of them yields content. The full and basic forms always
 * emit the wrapper, headed by cfg, modStatus and modSettings. The IS11, IS21 and IS23 getters
 * return the parsed section fields themselves.
 */
using System.Linq;

using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraClases
{
	/// <summary>
	/// Instances exist only through ParseEquipo, because the constructor is private. modSettings,
	/// cfg and modStatus are not declared here and come from the base class, and of those only
	/// modSettings is assigned in this class.
	/// </summary>
	public class Equipo_SCT_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
	{
		/// <summary>
		/// Parsed in ParseEquipo but given no tab order and written by none of the serializers in
		/// this class.
		/// </summary>
		public S08Extended			extended;
		/// <summary>
		/// May be null. Only the full-section serializers write it; the incremental and basic ones
		/// leave it out.
		/// </summary>
		public S09UiStatus			uiStatus;
		/// <summary>
		/// Every serializer here calls into this field without a null check, so they require
		/// ParseEquipo to have produced an RF section.
		/// </summary>
		public S11RfOutput			rfOutput;
		public S15DvbcOutput		dvbCOutput;
		public S19SatInput			satInput;
		/// <summary>
		/// Never null after ParseEquipo, which substitutes an empty S21OutputServices when parsing
		/// returns null.
		/// </summary>
		public S21OutputServices	outputServices_21;
		public S23PsiEdit			outputServices_s23;
		public S27Lnb				lnb;

		/// <summary>
		/// Handed to every section serializer that accepts a module type. The DVB-C and cfg
		/// serializers take no argument.
		/// </summary>
		private readonly ModuleTypes ModuleType = ModuleTypes.Sct8000;

		/// <summary>
		/// Only the base constructor receives the module; all section fields stay null until
		/// ParseEquipo fills them.
		/// </summary>
		private Equipo_SCT_8000(ModuleBase equipo)
			: base(equipo)
		{

		}

		/// <summary>
		/// Builds the device from one module, parsing each section and giving each non-null one a
		/// tab position. Output services are forced non-null so they always get a tab, and extended
		/// never gets one.
		/// </summary>
		public static Equipo_SCT_8000 ParseEquipo(ModuleBase equipo)
		{
			Equipo_SCT_8000 sct = new Equipo_SCT_8000(equipo);

			sct.modSettings = S03ModSettings.Parse(equipo);
			sct.rfOutput = S11RfOutput.Parse(equipo);
			if (sct.rfOutput != null) sct.rfOutput.OrdenVisualizacionPestaña = 1;
			sct.dvbCOutput = S15DvbcOutput.Parse(equipo);
			if (sct.dvbCOutput != null) sct.dvbCOutput.OrdenVisualizacionPestaña = 2;
			// n is the next free tab slot after RF (1) and DVB-C (2). With an LNB section, lnb
			// takes 3 and n becomes 4, so satInput, output services, PSI edit and UI status get 4,
			// 5, 6, 7. Without one, satInput takes 3 and the rest get 4, 5, 6.
			int n = 3;
			sct.lnb = S27Lnb.Parse(equipo);
			if (sct.lnb != null)
			{
				sct.lnb.OrdenVisualizacionPestaña = 3;
				n++;
			}
			sct.satInput = S19SatInput.Parse(equipo);
			if (sct.satInput != null) sct.satInput.OrdenVisualizacionPestaña = n;
			sct.outputServices_21 = S21OutputServices.Parse(equipo);
			// A missing S21 section becomes an empty one, so the order assignment below and
			// GetOutputServices never see null.
			if (sct.outputServices_21 == null)
				sct.outputServices_21 = new S21OutputServices();
			sct.outputServices_21.OrdenVisualizacionPestaña = n + 1;
			sct.outputServices_s23 = S23PsiEdit.Parse(equipo);
			if (sct.outputServices_s23 != null) sct.outputServices_s23.OrdenVisualizacionPestaña = n + 2;
			sct.extended = S08Extended.Parse(equipo);
			sct.uiStatus = S09UiStatus.Parse(equipo);
			if (sct.uiStatus != null) sct.uiStatus.OrdenVisualizacionPestaña = n + 3;

			return sct;
		}

		/// <summary>
		/// Same as the one-argument overload except that the RF section is also given the header
		/// module. Every other section reads only from equipo, and tab numbering follows the same
		/// LNB-dependent scheme.
		/// </summary>
		public static Equipo_SCT_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
		{
			Equipo_SCT_8000 sct  = new Equipo_SCT_8000(equipo);

			sct.modSettings = S03ModSettings.Parse(equipo);
			sct.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
			if (sct.rfOutput != null) sct.rfOutput.OrdenVisualizacionPestaña = 1;
			sct.dvbCOutput = S15DvbcOutput.Parse(equipo);
			if (sct.dvbCOutput != null) sct.dvbCOutput.OrdenVisualizacionPestaña = 2;
			int n = 3;
			sct.lnb = S27Lnb.Parse(equipo);
			if (sct.lnb != null)
			{
				sct.lnb.OrdenVisualizacionPestaña = 3;
				n++;
			}
			sct.satInput = S19SatInput.Parse(equipo);
			if (sct.satInput != null) sct.satInput.OrdenVisualizacionPestaña = n;
			sct.outputServices_21 = S21OutputServices.Parse(equipo);
			if (sct.outputServices_21 == null)
				sct.outputServices_21 = new S21OutputServices();
			sct.outputServices_21.OrdenVisualizacionPestaña = n + 1;
			sct.outputServices_s23 = S23PsiEdit.Parse(equipo);
			if (sct.outputServices_s23 != null) sct.outputServices_s23.OrdenVisualizacionPestaña = n + 2;
			sct.extended = S08Extended.Parse(equipo);
			sct.uiStatus = S09UiStatus.Parse(equipo);
			if (sct.uiStatus != null) sct.uiStatus.OrdenVisualizacionPestaña = n + 3;

			return sct;
		}

		/// <summary>
		/// Concatenates the incremental XML of the six variable sections in the order RF, DVB-C,
		/// satellite input, output services, PSI edit, LNB. That order differs from their tab
		/// order. Absent optional sections count as empty strings.
		/// </summary>
		public string ToXml()
		{
			string sRf;
			string sDvbC;
			string sSatInput;
			string sOutputServices;
			string sPsiEdit;
			string sLnb;

			// Secciones Variables
			sRf = rfOutput.ToXml(ModuleType);
			sDvbC = dvbCOutput != null ? dvbCOutput.ToXml() : "";
			sSatInput = satInput != null ? satInput.ToXml(ModuleType) : "";
			sOutputServices = "";
			if (outputServices_21 != null)
				sOutputServices = outputServices_21.ToXml(ModuleType);
			sPsiEdit = outputServices_s23 != null ? outputServices_s23.ToXml(ModuleType) : "";
			sLnb = "";
			if (lnb != null)
				sLnb = lnb.ToXml(ModuleType);

			// Nothing is emitted only when all six pieces equal "". A section that returns null
			// fails this test, and concatenating null adds nothing, so the result is then a bare
			// <m> wrapper.
			if (sRf == "" && sDvbC == "" && sSatInput == "" && sOutputServices == "" && sPsiEdit == "" && sLnb == "")
				return "";
			else
			{
				// Each tag is followed by a carriage return only, with no line feed.
				string xml = "<m>\r";
				xml += sRf;
				xml += sDvbC;
				xml += sSatInput;
				xml += sOutputServices;
				xml += sPsiEdit;
				xml += sLnb;
				xml += "</m>\r";

				return xml;
			}

		}

		/// <summary>
		/// Same structure and section order as ToXml, but each section is asked for
		/// ToXmlAllCurrentValues. The wrapper appears as soon as any variable section returns a
		/// non-empty string.
		/// </summary>
		public string ToXmlAllCurrentValues()
		{
			string sRf;
			string sDvbC;
			string sSatInput;
			string sOutputServices;
			string sPsiEdit;
			string sLnb;

			// Secciones Variables
			sRf = rfOutput.ToXmlAllCurrentValues(ModuleType);
			sDvbC = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValues() : "";
			sSatInput = satInput != null ? satInput.ToXmlAllCurrentValues(ModuleType) : "";
			sOutputServices = "";
			if (outputServices_21 != null)
				sOutputServices = outputServices_21.ToXmlAllCurrentValues(ModuleType);
			sPsiEdit = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValues(ModuleType) : "";
			sLnb = "";
			if (lnb != null)
				sLnb = lnb.ToXmlAllCurrentValues(ModuleType);

			if (sRf == "" && sDvbC == "" && sSatInput == "" && sOutputServices == "" && sPsiEdit == "" && sLnb == "")
				return "";
			else
			{
				string xml = "<m>\r";
				xml += sRf;
				xml += sDvbC;
				xml += sSatInput;
				xml += sOutputServices;
				xml += sPsiEdit;
				xml += sLnb;
				xml += "</m>\r";

				return xml;
			}

		}


		/// <summary>
		/// Always emits the wrapper whatever the content. The order is cfg, modStatus, modSettings,
		/// then uiStatus if parsed, then the variable sections in ToXml order; extended is never
		/// written.
		/// </summary>
		public string ToXMLTodasLasSeccionesCompletas()
		{
			string respuesta = "<m>\r";
			respuesta += cfg.ToXml();
			respuesta += modStatus.ToXmlComplete(ModuleType);
			respuesta += modSettings.ToXmlComplete(ModuleType);
			if (uiStatus != null)
				respuesta += uiStatus.ToXmlComplete(ModuleType);
			// Secciones Variables
			respuesta += rfOutput.ToXmlComplete(ModuleType);
			if (dvbCOutput != null)
				respuesta += dvbCOutput.ToXmlComplete();
			if (satInput != null)
				respuesta += satInput.ToXmlComplete(ModuleType);
			if (outputServices_21 != null)
				respuesta += outputServices_21.ToXmlComplete(ModuleType);
			if (outputServices_s23 != null)
				respuesta += outputServices_s23.ToXmlComplete(ModuleType);
			if (lnb != null)
				respuesta += lnb.ToXmlComplete(ModuleType);
			
			respuesta += "</m>\r";

			return respuesta;
		}

		/// <summary>
		/// Always emits the wrapper with cfg, modStatus, modSettings and the complete RF section
		/// only, skipping every optional section.
		/// </summary>
		public string ToXMLSeccionesBasicas()
		{
			string respuesta = "<m>\r";
			respuesta += cfg.ToXml();
			respuesta += modStatus.ToXmlComplete(ModuleType);
			respuesta += modSettings.ToXmlComplete(ModuleType);
			respuesta += rfOutput.ToXmlComplete(ModuleType);

			respuesta += "</m>\r";

			return respuesta;
		}


		#region ToXmlBytes

		/// <summary>
		/// Byte counterpart of ToXml with the same section order. Missing optional sections become
		/// zero-length arrays.
		/// </summary>
		public byte[] ToXmlBytes()
		{
			byte[] arrayRf;
			byte[] arrayDvbC;
			byte[] arraySatInput;
			byte[] arrayOutputServices;
			byte[] arrayPsiEdit;
			byte[] arrayLnb;

			// Secciones Variables
			arrayRf = rfOutput.ToXmlBytes(ModuleType);
			arrayDvbC = dvbCOutput != null ? dvbCOutput.ToXmlBytes() : new byte[0];
			arraySatInput = satInput != null ? satInput.ToXmlBytes(ModuleType) : new byte[0];
			arrayOutputServices = new byte[0];
			if (outputServices_21 != null)
				arrayOutputServices = outputServices_21.ToXmlBytes(ModuleType);
			arrayPsiEdit = outputServices_s23 != null ? outputServices_s23.ToXmlBytes(ModuleType) : new byte[0];
			arrayLnb = new byte[0];
			if (lnb != null)
				arrayLnb = lnb.ToXmlBytes(ModuleType);

			QuanoLix.Classes.ByteBuffer respuesta = new QuanoLix.Classes.ByteBuffer();
			// Unlike the string version, null and zero-length results are treated alike. The
			// wrapper is written only if at least one section produced bytes, and each empty piece
			// is skipped; otherwise the buffer is returned with nothing appended.
			if ((arrayRf != null && arrayRf.Length > 0) || (arrayDvbC != null && arrayDvbC.Length > 0) || (arraySatInput != null && arraySatInput.Length > 0) ||
				(arrayOutputServices != null && arrayOutputServices.Length > 0) || (arrayPsiEdit != null && arrayPsiEdit.Length > 0) || (arrayLnb != null && arrayLnb.Length > 0))
			{
				respuesta.Append("<m>\r");
				if (arrayRf != null && arrayRf.Length > 0)
					respuesta.Append(arrayRf);
				if (arrayDvbC != null && arrayDvbC.Length > 0)
					respuesta.Append(arrayDvbC);
				if (arraySatInput != null && arraySatInput.Length > 0)
					respuesta.Append(arraySatInput);
				if (arrayOutputServices != null && arrayOutputServices.Length > 0)
					respuesta.Append(arrayOutputServices);
				if (arrayPsiEdit != null && arrayPsiEdit.Length > 0)
					respuesta.Append(arrayPsiEdit);
				if (arrayLnb != null && arrayLnb.Length > 0)
					respuesta.Append(arrayLnb);
				respuesta.Append("</m>\r");
			}
			return respuesta.Bytes;
		}

		/// <summary>
		/// Byte counterpart of ToXmlAllCurrentValues, using the same null-or-empty rule to decide
		/// whether to write the wrapper.
		/// </summary>
		public byte[] ToXmlAllCurrentValuesBytes()
		{
			byte[] arrayRf;
			byte[] arrayDvbC;
			byte[] arraySatInput;
			byte[] arrayOutputServices;
			byte[] arrayPsiEdit;
			byte[] arrayLnb;

			// Secciones Variables
			arrayRf = rfOutput.ToXmlAllCurrentValuesBytes(ModuleType);
			arrayDvbC = dvbCOutput != null ? dvbCOutput.ToXmlAllCurrentValuesBytes() : new byte[0];
			arraySatInput = satInput != null ? satInput.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
			arrayOutputServices = new byte[0];
			if (outputServices_21 != null)
				arrayOutputServices = outputServices_21.ToXmlAllCurrentValuesBytes(ModuleType);
			arrayPsiEdit = outputServices_s23 != null ? outputServices_s23.ToXmlAllCurrentValuesBytes(ModuleType) : new byte[0];
			arrayLnb = new byte[0];
			if (lnb != null)
				arrayLnb = lnb.ToXmlAllCurrentValuesBytes(ModuleType);

			QuanoLix.Classes.ByteBuffer respuesta = new QuanoLix.Classes.ByteBuffer();
			if ((arrayRf != null && arrayRf.Length > 0) || (arrayDvbC != null && arrayDvbC.Length > 0) || (arraySatInput != null && arraySatInput.Length > 0) ||
				(arrayOutputServices != null && arrayOutputServices.Length > 0) || (arrayPsiEdit != null && arrayPsiEdit.Length > 0) || (arrayLnb != null && arrayLnb.Length > 0))
			{
				respuesta.Append("<m>\r");
				if (arrayRf != null && arrayRf.Length > 0)
					respuesta.Append(arrayRf);
				if (arrayDvbC != null && arrayDvbC.Length > 0)
					respuesta.Append(arrayDvbC);
				if (arraySatInput != null && arraySatInput.Length > 0)
					respuesta.Append(arraySatInput);
				if (arrayOutputServices != null && arrayOutputServices.Length > 0)
					respuesta.Append(arrayOutputServices);
				if (arrayPsiEdit != null && arrayPsiEdit.Length > 0)
					respuesta.Append(arrayPsiEdit);
				if (arrayLnb != null && arrayLnb.Length > 0)
					respuesta.Append(arrayLnb);
				respuesta.Append("</m>\r");
			}

			return respuesta.Bytes;
		}

		// Devuelve la cadena completa con el xml
		public byte[] ToXmlAllSectionsBytes()
		{	
			// Byte counterpart of ToXMLTodasLasSeccionesCompletas. The wrapper is appended
			// unconditionally, cfg comes first, and uiStatus and the optional variable sections
			// are added only when non-null.
			QuanoLix.Classes.ByteBuffer respuesta = new QuanoLix.Classes.ByteBuffer();
			respuesta.Append("<m>\r");
			respuesta.Append(cfg.ToXmlBytes());
			respuesta.Append(modStatus.ToXmlCompleteBytes(ModuleType));
			respuesta.Append(modSettings.ToXmlCompleteBytes(ModuleType));
			if (uiStatus != null)
				respuesta.Append(uiStatus.ToXmlCompleteBytes(ModuleType));
			// Secciones Variables
			respuesta.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
			if (dvbCOutput != null)
				respuesta.Append(dvbCOutput.ToXmlCompleteBytes());
			if (satInput != null)
				respuesta.Append(satInput.ToXmlCompleteBytes(ModuleType));
			if (outputServices_21 != null)
				respuesta.Append(outputServices_21.ToXmlCompleteBytes(ModuleType));
			if (outputServices_s23 != null)
				respuesta.Append(outputServices_s23.ToXmlCompleteBytes(ModuleType));
			if (lnb != null)
				respuesta.Append(lnb.ToXmlCompleteBytes(ModuleType));
			
			respuesta.Append("</m>\r");

			return respuesta.Bytes;
		}

		// Devuelve la cadena de las basicas completas con el xml
		public byte[] ToXmlBasicSectionsBytes()
		{
			// Byte counterpart of ToXMLSeccionesBasicas, with the same four sections in the same
			// order.
			QuanoLix.Classes.ByteBuffer respuesta = new QuanoLix.Classes.ByteBuffer();
			respuesta.Append("<m>\r");
			respuesta.Append(cfg.ToXmlBytes());
			respuesta.Append(modStatus.ToXmlCompleteBytes(ModuleType));
			respuesta.Append(modSettings.ToXmlCompleteBytes(ModuleType));
			// Secciones Variables
			respuesta.Append(rfOutput.ToXmlCompleteBytes(ModuleType));
			respuesta.Append("</m>\r");

			return respuesta.Bytes;
		}

		#endregion


		#region Interfaz IS11

		/// <summary>
		/// Returns the field itself, so changes made through the result affect what the serializers
		/// write. It is null if the RF section did not parse.
		/// </summary>
		public S11RfOutput GetRfOutput()
		{
			return rfOutput;
		}

		#endregion


		#region Interfaz IS21

		/// <summary>
		/// Non-null after ParseEquipo because of the empty default created there.
		/// </summary>
		public S21OutputServices GetOutputServices()
		{
			return outputServices_21;
		}

		#endregion


		#region Interfaz IS23

		/// <summary>
		/// Returns null when no PSI edit section was parsed.
		/// </summary>
		public S23PsiEdit GetPsiEdit()
		{
			return outputServices_s23;
		}

		#endregion
	}
}
