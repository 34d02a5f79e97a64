namespace MOHID.Utils
{
    /// <summary>
    /// representa um ponto
    /// </summary>
    public struct point
    {
        /// <summary>
        /// coordenadas geografica
        /// </summary>
        public geograficas geo;

        /// <summary>
        /// coordetada retangular
        /// </summary>
        public rectangulares rect;

        //altura elipsoidal em metros
        public double ght;
    }
}
