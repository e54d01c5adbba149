/*
 * CleanName drops a leading marker from a service name. It removes one char when the name starts
 * with a code from 0x01 to 0x07 or from 0x09 to 0x0B, and three chars when it starts with 0x10;
 * otherwise it returns the name as is.
 */
namespace QuanoLix.Classes
{
    public static class ServiceName
    {
        public static string CleanName(string serviceName)
        {
            string cleanName = string.Empty;

            int firstChar = 0;
            // A null or empty name leaves firstChar at 0 and takes the default branch: an empty
            // name comes back empty, while a null one throws on Clone. A 0x10 name shorter than
            // three chars throws in Substring.
            if (!string.IsNullOrEmpty(serviceName)) firstChar = serviceName[0];

            switch (firstChar)
            {
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x06:
                case 0x07:
                case 0x09:
                case 0x0A:
                case 0x0B:
                    cleanName = serviceName.Substring(1);
                    break;
                case 0x10:
                    cleanName = serviceName.Substring(3);
                    break;
                default:
                    cleanName = serviceName.Clone() as string;
                    break;
            }
            return cleanName;
        }
    }
}
