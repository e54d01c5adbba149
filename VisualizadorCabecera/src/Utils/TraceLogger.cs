/*
 * Writes diagnostic text to a new file per call under the user's Documents folder, one folder per
 * day. The exception overload flattens the whole InnerException chain into one text, and the
 * data-frame helpers just forward to the string overload.
 */
using System;

namespace VisualizadorCabecera.Utils
{
    /// <summary>
    /// Writes one file per event under Documents\8000 Series\Logs\&lt;date&gt;\, the folder the
    /// SerialManager logs go to, named with the time to the millisecond.
    /// </summary>
    public static class TraceLogger
    {
        public static void SaveLog(string name, Exception exception)
        {
            string content = string.Empty;
            // Walks the chain outermost first; each exception adds its ToString, message and stack
            // trace, then a blank line.
            while (exception != null)
            {
                content += exception.ToString() + ": " + exception.Message + Environment.NewLine + "Stack trace: " + exception.StackTrace + Environment.NewLine + Environment.NewLine;
                exception = exception.InnerException;
            }
            SaveLog(name + " - Exception", content);
        }

        public static void SaveLog(string name, string content)
        {
            DateTime now = DateTime.Now;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\8000 Series\Logs\" + now.ToString("yyyy-MM-dd") + @"\";
            // Two saves with the same name in the same millisecond share a file name, and
            // StreamWriter overwrites, so only the later one survives.
            string filename = path + now.ToString("yyyy-MM-dd HH.mm.ss.fff") + " - " + name + ".log";
            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(path);
            // Creating the folder is outside the try, so a failure there reaches the caller, while
            // write failures only go to the debug output.
            if (!info.Exists)
                info.Create();

            try
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename))
                {
                    sw.WriteLine(content ?? string.Empty);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.Message);
                System.Diagnostics.Debug.Write(ex.StackTrace);
            }
        }

        public static void SaveDataFrame(string name, string content)
        {
            SaveLog(name, content);
        }

        public static void SaveDataFrameBytes(string name, byte[] content)
        {
            // Bytes are logged as hyphen-separated hex pairs, e.g. {0x01, 0xAB} gives "01-AB"; a
            // null array logs an empty line.
            SaveLog(name, content == null ? string.Empty : BitConverter.ToString(content));
        }
    }
}
