/*
 * Logs the purpose and file name, creates the target folder when it is missing, then writes the
 * text, replacing any existing file of that name.
 */
using System.IO;
using PostitCommon;
using SIMS8Sample;

namespace AttendanceTest
{
    public class Dump
    {

        public static void File(string contents, string FileName, string purpose)
        {
            Log.WriteShort(purpose + " " + FileName);
            FileInfo fileInfo = new FileInfo(FileName);
            if (!Directory.Exists(fileInfo.Directory.FullName))
            {
                Directory.CreateDirectory(fileInfo.Directory.FullName);
            }
            // A StreamWriter built from just a path overwrites rather than appends.
            using (StreamWriter sw = new StreamWriter(FileName))
            {
                sw.Write(contents);
                sw.Flush();
                sw.Close();
            }
        }
    }
}
