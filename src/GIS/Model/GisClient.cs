using System;

namespace GIS.Model
{
    /// <summary>
    /// pobiera odpowiedz serwera na zapytanie do pliku w folderze path
    /// </summary>
    public class GisClient
    {
        private string _path;

        public GisClient(string server, string path)
        {
            Server = server;
            _path = path;
        }

        public string Server { get; }

        /// <summary>
        /// plik z odpowiedzia serwera
        /// </summary>
        public string Targetpath { get; private set; }

        /// <summary>
        /// blad ostatniego pobierania; null gdy sie udalo
        /// </summary>
        public Exception ErrorStatus { get; private set; }

        public void Download(IGisRequest request)
        {
            ErrorStatus = null;
            try
            {
                Targetpath = Library.UserFile.RandomFileName(_path, "xml");
                Library.UserFile.EnsurePathExist(Targetpath);
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    client.DownloadFile(Server + request.ToString(), Targetpath);
                }
            }
            catch (Exception e)
            {
                ErrorStatus = e;
            }
        }
    }
}
