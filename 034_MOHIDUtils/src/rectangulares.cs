namespace MOHID.Utils
{
    /// <summary>
    /// Representa as coordenadas rectangulares.
    /// </summary>
    public struct rectangulares
    {
        //coordenadas rectangulares
        public double x;
        /// <summary>
        /// Plain x and y values, with no unit or projection recorded here.
        /// </summary>
        public double y;

    }
}
