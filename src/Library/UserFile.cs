using System.IO;

namespace Library
{
    public static class UserFile
    {
        /// <summary>
        /// nazwa pliku o podanym rozszerzeniu, ktory jeszcze nie istnieje w folderze
        /// </summary>
        public static string RandomFileName(string folder, string extension)
        {
            string path;
            do
                path = Path.Combine(folder, Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + "." + extension);
            while (File.Exists(path));
            return path;
        }

        /// <summary>
        /// tworzy folder pliku, jesli go nie ma
        /// </summary>
        public static void EnsurePathExist(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
        }
    }
}
