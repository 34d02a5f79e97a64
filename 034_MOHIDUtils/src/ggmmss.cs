namespace MOHID.Utils
{
    /// <summary>
    /// Representa a coordenada geográfica.
    /// </summary>
    public struct ggmmss
    {
        /// <summary>
        /// The fields are independent doubles, and nothing here keeps minutes or seconds below 60.
        /// </summary>
        public double graus;
        public double minutos;
        public double segundos;

    }
}
