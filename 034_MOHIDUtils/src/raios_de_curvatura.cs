namespace MOHID.Utils
{
    /// <summary>
    /// Representa os raios de curvatura.
    /// </summary>
    public struct raios_de_curvatura
    {
        /// <summary>
        /// raio de curvatura vertical
        /// </summary>
        public double gn;

        /// <summary>
        /// raio da esfera osculadora
        /// </summary>
        public double ro;

    }
}
