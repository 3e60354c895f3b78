using System.IO;
using PostitCommon;

namespace NorvotorCore
{
    public class Dump
    {
        /// <summary>
        /// Writes the contents to the file, replacing it, after creating its folder if needed.
        /// </summary>
        public static void File(string contents, string FileName, string purpose)
        {
            Log.WriteShort(purpose + " " + FileName);
            Directory.CreateDirectory(new FileInfo(FileName).Directory.FullName);
            System.IO.File.WriteAllText(FileName, contents);
        }
    }
}
