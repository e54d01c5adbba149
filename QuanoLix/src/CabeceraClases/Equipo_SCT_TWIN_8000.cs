/*
 * Wraps one SCT TWIN 8000 module as a virtual device, holding the same section fields and
 * serializers as Equipo_SCT_8000 but passing ModuleTypes.SctTwin8000 to the section serializers.
 * ParseEquipo parses each section from the module and gives every parsed one a fixed tab position
 * from 1 to 7; positions do not shift when a section is missing. The serializers write the
 * sections back as XML text or bytes inside an <m> element. The incremental forms cover only the
 * variable sections and emit no wrapper when all of them are empty, while the full and basic forms
 * always emit it with cfg, modStatus and modSettings. The IS11, IS21 and IS23 getters expose the
 * parsed section fields.
 */
using System.Linq;

using QuanoLix;
using QuanoLix.Sections;

namespace CabeceraClases
{
	/// <summary>
	/// Constructed only by ParseEquipo, because the constructor is private. cfg, modStatus and
	/// modSettings are inherited, and only modSettings is assigned in this class.
	/// </summary>
	public class Equipo_SCT_TWIN_8000 : EquipoVirtual, IToXmlBytes, IS11, IS21, IS23
	{
		/// <summary>
		/// Parsed, but without a tab position, and none of the serializers below write it.
		/// </summary>
		public S08Extended			extended;
		/// <summary>
		/// Optional. It appears only in the full-section outputs, after modSettings and before the
		/// RF section.
		/// </summary>
		public S09UiStatus			uiStatus;
		/// <summary>
		/// Dereferenced unguarded by all eight serializers, so a parsed RF section is a
		/// precondition for any of them.
		/// </summary>
		public S11RfOutput			rfOutput;
		public S15DvbcOutput		dvbCOutput;
		public S19SatInput			satInput;
		/// <summary>
		/// ParseEquipo guarantees this is non-null by substituting an empty section.
		/// </summary>
		public S21OutputServices	outputServices_21;
		public S23PsiEdit			outputServices_s23;
		public S27Lnb				lnb;

		/// <summary>
		/// Selects the TWIN variant in each section serializer that accepts a module type.
		/// </summary>
		private readonly ModuleTypes ModuleType = ModuleTypes.SctTwin8000;

		/// <summary>
		/// Leaves every section field null. The static parsers are the only code here that fill
		/// them.
		/// </summary>
		private Equipo_SCT_TWIN_8000(ModuleBase equipo)
			: base(equipo)
		{

		}

		/// <summary>
		/// Each tab position is a constant, unlike the SCT 8000 parser. Without an LNB section the
		/// tabs read 1, 2, 4, 5, 6, 7, leaving 3 unused, and satInput stays at 4.
		/// </summary>
		public static Equipo_SCT_TWIN_8000 ParseEquipo(ModuleBase equipo)
		{
			Equipo_SCT_TWIN_8000 twin = new Equipo_SCT_TWIN_8000(equipo);

			twin.modSettings = S03ModSettings.Parse(equipo);
			twin.rfOutput = S11RfOutput.Parse(equipo);
			if (twin.rfOutput != null) twin.rfOutput.OrdenVisualizacionPestaña = 1;
			twin.dvbCOutput = S15DvbcOutput.Parse(equipo);
			if (twin.dvbCOutput != null) twin.dvbCOutput.OrdenVisualizacionPestaña = 2;
			twin.lnb = S27Lnb.Parse(equipo);
			if (twin.lnb != null) twin.lnb.OrdenVisualizacionPestaña = 3;
			twin.satInput = S19SatInput.Parse(equipo);
			if (twin.satInput != null) twin.satInput.OrdenVisualizacionPestaña = 4;
			twin.outputServices_21 = S21OutputServices.Parse(equipo);
			// Replacing a null parse with an empty section lets tab 5 be assigned unconditionally
			// and keeps GetOutputServices from returning null.
			if (twin.outputServices_21 == null)
				twin.outputServices_21 = new S21OutputServices();
			twin.outputServices_21.OrdenVisualizacionPestaña = 5;
			twin.outputServices_s23 = S23PsiEdit.Parse(equipo);
			if (twin.outputServices_s23 != null) twin.outputServices_s23.OrdenVisualizacionPestaña = 6;
			twin.extended = S08Extended.Parse(equipo);
			twin.uiStatus = S09UiStatus.Parse(equipo);
			if (twin.uiStatus != null) twin.uiStatus.OrdenVisualizacionPestaña = 7;

			return twin;
		}

		/// <summary>
		/// Identical to the single-argument overload apart from parsing the RF section with the
		/// header module too. Tab positions are the same fixed values.
		/// </summary>
		public static Equipo_SCT_TWIN_8000 ParseEquipo(ModuleBase equipo, ModuleBase equipoCabecera)
		{
			Equipo_SCT_TWIN_8000 twin = new Equipo_SCT_TWIN_8000(equipo);

			twin.modSettings = S03ModSettings.Parse(equipo);
			twin.rfOutput = S11RfOutput.Parse(equipo, equipoCabecera);
			if (twin.rfOutput != null) twin.rfOutput.OrdenVisualizacionPestaña = 1;
			twin.dvbCOutput = S15DvbcOutput.Parse(equipo);
			if (twin.dvbCOutput != null) twin.dvbCOutput.OrdenVisualizacionPestaña = 2;
			twin.lnb = S27Lnb.Parse(equipo);
			if (twin.lnb != null) twin.lnb.OrdenVisualizacionPestaña = 3;
			twin.satInput = S19SatInput.Parse(equipo);
			if (twin.satInput != null) twin.satInput.OrdenVisualizacionPestaña = 4;
			twin.outputServices_21 = S21OutputServices.Parse(equipo);
			if (twin.outputServices_21 == null)
				twin.outputServices_21 = new S21OutputServices();
			twin.outputServices_21.OrdenVisualizacionPestaña = 5;
			twin.outputServices_s23 = S23PsiEdit.Parse(equipo);
			if (twin.outputServices_s23 != null) twin.outputServices_s23.OrdenVisualizacionPestaña = 6;
			twin.extended = S08Extended.Parse(equipo);
			twin.uiStatus = S09UiStatus.Parse(equipo);
			if (twin.uiStatus != null) twin.uiStatus.OrdenVisualizacionPestaña = 7;

			return twin;
		}

		/// <summary>
		/// Joins the six variable sections' incremental XML as RF, DVB-C, satellite input, output
		/// services, PSI edit, LNB. Tab order puts LNB third, but here it comes last.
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

			// Empty output requires every piece to equal "". A null from a section counts as
			// content, so a bare <m> wrapper can result, because appending null adds nothing.
			if (sRf == "" && sDvbC == "" && sSatInput == "" && sOutputServices == "" && sPsiEdit == "" && sLnb == "")
				return "";
			else
			{
				// Both tags end with "\r" alone.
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
		/// Mirrors ToXml step for step but collects ToXmlAllCurrentValues from each section.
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
		/// The wrapper is written even if every section is empty. The order is cfg, modStatus,
		/// modSettings, optional uiStatus, then the variable sections as in ToXml, with extended
		/// excluded.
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
		/// Writes the wrapper around cfg, modStatus, modSettings and the full RF section, ignoring
		/// all optional sections.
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
		/// Bytes version of ToXml. Absent optional sections start as empty arrays so the checks
		/// below can treat them like empty output.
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
			// A section counts only if it returned a non-null, non-empty array. The wrapper opens
			// if any does, and the untouched buffer's bytes are returned if none does.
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
		/// Bytes version of ToXmlAllCurrentValues with the same emptiness rule and section order.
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
			// Always-wrapped bytes version of ToXMLTodasLasSeccionesCompletas. Optional sections
			// are appended only when parsed, and DVB-C takes no module type.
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
			// Bytes version of ToXMLSeccionesBasicas; the RF section is the only variable one
			// included.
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
		/// Hands back the stored RF section, or null if parsing produced none.
		/// </summary>
		public S11RfOutput GetRfOutput()
		{
			return rfOutput;
		}

		#endregion


		#region Interfaz IS21

		/// <summary>
		/// Never null once ParseEquipo has run.
		/// </summary>
		public S21OutputServices GetOutputServices()
		{
			return outputServices_21;
		}

		#endregion


		#region Interfaz IS23

		/// <summary>
		/// Null when the module had no PSI edit section.
		/// </summary>
		public S23PsiEdit GetPsiEdit()
		{
			return outputServices_s23;
		}

		#endregion
	}
}
