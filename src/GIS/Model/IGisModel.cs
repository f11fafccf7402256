namespace GIS.Model
{
    /// <summary>
    /// konfiguracja serwera GIS (np. capabilities) albo blad jej pobrania
    /// </summary>
    public interface IGisDataConfig
    {
    }

    /// <summary>
    /// zapytanie do serwera GIS; ToString zwraca jego tresc (query)
    /// </summary>
    public interface IGisRequest
    {
    }

    public interface IGisCapabilitiesReader
    {
        /// <summary>
        /// odczytuje konfiguracje z pliku
        /// </summary>
        IGisDataConfig Load(string path);
    }

    public interface IServersRepository
    {
        IGisDataConfig GetConfig(string serverName);
    }

    public interface IGisConfigProvider
    {
        /// <summary>
        /// pobiera konfiguracje serwera do folderu path
        /// </summary>
        IGisDataConfig Get(string server, string path);
        IGisDataConfig Load(string path);
    }
}
