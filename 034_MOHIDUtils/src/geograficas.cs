namespace MOHID.Utils 
{
    /// <summary>
    /// Representa as coordenadas geográficas.
    /// </summary>
    public struct geograficas
    {
        //coordenada geografica
        public ggmmss latitude;
        /// <summary>
        /// Latitude and longitude are each held as degrees, minutes and seconds.
        /// </summary>
        public ggmmss longitude;

    }
}
