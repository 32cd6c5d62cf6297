using System.IO;

namespace DreamPath_Common
{
    public static class StreamHandler
    {
        /// <summary>
        /// Writes the text to the file, replacing it when it exists
        /// </summary>
        public static void StringToFile(string text, string path)
        {
            File.WriteAllText(path, text);
        }
    }
}
