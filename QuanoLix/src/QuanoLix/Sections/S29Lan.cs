/*
 * Holds the LAN settings of section 29 of a module, keeping a working value and a "Copy" value for
 * each setting. Parse finds the section and fills both sets. SetProgramValues changes only the
 * working values, which leaves differences that ToXml reports and then clears. UpdateValues
 * overwrites both sets, so nothing is left pending. The XML builders differ in which set they
 * write and whether they include MAC and parameter types.
 */
using QuanoLix.Classes;
using System;
using System.Text;

namespace QuanoLix.Sections
{
    public class S29Lan
    {
        public int OrdenVisualizacionPestaña { get; set; }
        public string Mac { get; set; } = string.Empty;
        public string IpAddress { get; set; } = string.Empty;
        public string Netmask { get; set; } = string.Empty;
        public string Gateway { get; set; } = string.Empty;
        public bool RemoteEnable { get; set; }

        /// <summary>
        /// The Copy fields hold the last value parsed, updated or sent. ToXml compares each working
        /// value against its copy to decide which parameters to emit.
        /// </summary>
        public string MacCopy { get; set; } = string.Empty;
        public string IpAddressCopy { get; set; } = string.Empty;
        public string NetmaskCopy { get; set; } = string.Empty;
        public string GatewayCopy { get; set; } = string.Empty;
        public bool RemoteEnableCopy { get; set; }

        public S29Lan()
        { }

        /// <summary>
        /// Scans module.Sections for the first section whose Number is 29 and returns null if there
        /// is none. For example, sections numbered 3 and 29 yield an object built from the
        /// parameters of the second one.
        /// </summary>
        public static S29Lan? Parse(ModuleBase module)
        {
            S29Lan? s29 = new S29Lan();

            for (int i = 0; i < module.Sections.Count; i++)
            {
                if (module.Sections[i].Number == 29)
                {
                    for (int ii = 0; ii < module.Sections[i].Parameters.Count; ii++)
                        Parse(module.Sections[i].Parameters[ii], ref s29);
                    // Returns on the first match, so any later section numbered 29 is not read.
                    return s29;
                }
            }
            return null;
        }
        /// <summary>
        /// Maps parameter numbers 1 to 5 to MAC, IP, netmask, gateway and remote enable; any other
        /// number is ignored. Each case writes the working value and its copy together, so a
        /// freshly parsed object has no pending changes for ToXml.
        /// </summary>
        private static void Parse(Parameter parameter, ref S29Lan outS)
        {
            switch (parameter.Number)
            {
                case 1: outS.Mac = parameter.TextValue; outS.MacCopy = parameter.TextValue; break;
                case 2: outS.IpAddress = parameter.TextValue; outS.IpAddressCopy = parameter.TextValue; break;
                case 3: outS.Netmask = parameter.TextValue; outS.NetmaskCopy = parameter.TextValue; break;
                case 4: outS.Gateway = parameter.TextValue; outS.GatewayCopy = parameter.TextValue; break;
                case 5: outS.RemoteEnable = parameter.BooleanValue; outS.RemoteEnableCopy = parameter.BooleanValue; break;
                default: break;
            }
        }
        /// <summary>
        /// Takes newLan's working values for both sets, so any unsent edits are discarded and ToXml
        /// emits an empty section until the values change again.
        /// </summary>
        public void UpdateValues(S29Lan newLan)
        {
            Mac = newLan.Mac;
            IpAddress = newLan.IpAddress;
            Netmask = newLan.Netmask;
            Gateway = newLan.Gateway;
            RemoteEnable = newLan.RemoteEnable;
            MacCopy = newLan.Mac;
            IpAddressCopy = newLan.IpAddress;
            NetmaskCopy = newLan.Netmask;
            GatewayCopy = newLan.Gateway;
            RemoteEnableCopy = newLan.RemoteEnable;

        }
        /// <summary>
        /// Sets only the working values and leaves the copies alone. For example, if IpAddressCopy
        /// is "A" and newLan.IpAddress is "B", the next ToXml emits parameter 2 with "B". Mac is
        /// assigned here too, but ToXml never writes MAC.
        /// </summary>
        public void SetProgramValues(S29Lan newLan)
        {
            Mac = newLan.Mac;
            IpAddress = newLan.IpAddress;
            Netmask = newLan.Netmask;
            Gateway = newLan.Gateway;
            RemoteEnable = newLan.RemoteEnable;
        }
        /// <summary>
        /// Builds a section with a carriage-return-separated header and includes only parameters 2
        /// to 5 whose working value differs from its copy. Calling it has a side effect: each
        /// emitted copy is updated, so a second call in a row returns just the header and closing
        /// tag.
        /// </summary>
        public string ToXml()
        {
            string xmlString = "<s>\r29\rLAN\r";
            if (IpAddress != IpAddressCopy)
            {
                xmlString += Parameter.ParameterBeginToXml(2, "IP address");
                xmlString += Parameter.TextToXml(IpAddress);
                xmlString += Parameter.ParameterEndToXml();
                // Syncing the copy here means each change is reported once.
                IpAddressCopy = IpAddress;
            }
            if (Netmask != NetmaskCopy)
            {
                xmlString += Parameter.ParameterBeginToXml(3, "Netmask");
                xmlString += Parameter.TextToXml(Netmask);
                xmlString += Parameter.ParameterEndToXml();
                NetmaskCopy = Netmask;
            }
            if (Gateway != GatewayCopy)
            {
                xmlString += Parameter.ParameterBeginToXml(4, "Gateway");
                xmlString += Parameter.TextToXml(Gateway);
                xmlString += Parameter.ParameterEndToXml();
                GatewayCopy = Gateway;
            }
            if (RemoteEnable != RemoteEnableCopy)
            {
                xmlString += Parameter.ParameterBeginToXml(5, "Remote Enable");
                xmlString += Parameter.BooleanToXml(RemoteEnable);
                xmlString += Parameter.ParameterEndToXml();
                RemoteEnableCopy = RemoteEnable;
            }
            xmlString += "</s>\r";
            return xmlString;
        }
        /// <summary>
        /// Writes all of parameters 2 to 5 from the Copy fields, not the working values. Unsent
        /// edits are left out, and copies are not changed.
        /// </summary>
        public string ToXmlAllCurrentValues()
        {
            string xmlString = "<s>\r29\rLAN\r";
            xmlString += Parameter.ParameterBeginToXml(2, "IP address");
            xmlString += Parameter.TextToXml(IpAddressCopy);
            xmlString += Parameter.ParameterEndToXml();
            xmlString += Parameter.ParameterBeginToXml(3, "Netmask");
            xmlString += Parameter.TextToXml(NetmaskCopy);
            xmlString += Parameter.ParameterEndToXml();
            xmlString += Parameter.ParameterBeginToXml(4, "Gateway");
            xmlString += Parameter.TextToXml(GatewayCopy);
            xmlString += Parameter.ParameterEndToXml();
            xmlString += Parameter.ParameterBeginToXml(5, "Remote Enable");
            xmlString += Parameter.BooleanToXml(RemoteEnableCopy);
            xmlString += Parameter.ParameterEndToXml();
            xmlString += "</s>\r";
            return xmlString;
        }
        /// <summary>
        /// Writes every parameter from the working values, tagging MAC as type O and the others as
        /// IO. The copies are not changed, so pending state for ToXml stays as it was.
        /// </summary>
        public string ToXmlComplete()
        {
            string xmlString = "<s>\r29\rLAN\r";
            xmlString += Parameter.ParameterBeginToXml(1, "MAC", ParameterTypes.O);
            xmlString += Parameter.TextToXml(Mac);
            xmlString += Parameter.ParameterEndToXml();
            xmlString += Parameter.ParameterBeginToXml(2, "IP address", ParameterTypes.IO);
            xmlString += Parameter.TextToXml(IpAddress);
            xmlString += Parameter.ParameterEndToXml();
            xmlString += Parameter.ParameterBeginToXml(3, "Netmask", ParameterTypes.IO);
            xmlString += Parameter.TextToXml(Netmask);
            xmlString += Parameter.ParameterEndToXml();
            xmlString += Parameter.ParameterBeginToXml(4, "Gateway", ParameterTypes.IO);
            xmlString += Parameter.TextToXml(Gateway);
            xmlString += Parameter.ParameterEndToXml();
            xmlString += Parameter.ParameterBeginToXml(5, "Remote Enable", ParameterTypes.IO);
            xmlString += Parameter.BooleanToXml(RemoteEnable);
            xmlString += Parameter.ParameterEndToXml();
            xmlString += "</s>\r";
            return xmlString;
        }
        /// <summary>
        /// Encodes as UTF-8 and carries the copy-updating side effect of ToXml.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            return Encoding.UTF8.GetBytes(ToXml());
        }
        public byte[] ToXmlAllCurrentValuesBytes()
        {
            return Encoding.UTF8.GetBytes(ToXmlAllCurrentValues());
        }
        public byte[] ToXmlCompleteBytes()
        {
            return Encoding.UTF8.GetBytes(ToXmlComplete());
        }

        /// <summary>
        /// Compares only the five working values, never the copies. A null obj or one of another
        /// type gives false.
        /// </summary>
        public override bool Equals(object? obj)
        {
            bool resul = false;
            S29Lan? s29Lan = obj as S29Lan;
            if (s29Lan is not null)
            {
                resul = HelperMethods.StringsAreEquals(Mac, s29Lan.Mac)
                    && HelperMethods.StringsAreEquals(IpAddress, s29Lan.IpAddress)
                    && HelperMethods.StringsAreEquals(Netmask, s29Lan.Netmask)
                    && HelperMethods.StringsAreEquals(Gateway, s29Lan.Gateway)
                    && RemoteEnable.Equals(s29Lan.RemoteEnable);
            }
            return resul;
        }
    }
}
