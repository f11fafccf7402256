using System;

namespace GIS.Model
{
    /// <summary>
    /// konfiguracja, ktorej nie udalo sie pobrac: przechowuje blad
    /// </summary>
    public class ErrorConfigProvider : IGisDataConfig
    {
        public ErrorConfigProvider(Exception error)
        {
            ErrorStatus = error;
        }

        public Exception ErrorStatus { get; }
    }
}
