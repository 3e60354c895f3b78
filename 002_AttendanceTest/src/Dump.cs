/*
 * Writes text to a file after logging the purpose and path, creating the parent folder if it is
 * missing. An existing file is overwritten, because StreamWriter opens the path that way.
 */
using System.IO;

namespace AttendanceTest
{
    public class Dump
    {
        public static void File(string contents, string FileName, string purpose)
        {
            PostitCommon.Log.WriteShort(purpose + " " + FileName);
            FileInfo fi = new FileInfo(FileName);
            if (!Directory.Exists(fi.Directory.FullName))
            {
                Directory.CreateDirectory(fi.Directory.FullName);
            }
            using (StreamWriter sw = new StreamWriter(FileName))
            {
                sw.Write(contents);
                sw.Flush();
                sw.Close();
            }
        }
    }
}
