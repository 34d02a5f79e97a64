using System;

namespace Galretor.Maps.Base.Providers.TimeProviders.Fields.Mohid.HDF
{
    /// <summary>
    /// A vector field of a MOHID grid HDF file: the grid of HDFScalarFieldProvider, and for a date the X and Y
    /// components of the field, with their modulus as Data.
    /// </summary>
    public class VectorFieldProviderMohidHDF : HDFScalarFieldProvider
    {
        public double[,] DataX { get; private set; }
        public double[,] DataY { get; private set; }

        public void LoadData(DateTime? date, string propertyX, string propertyY)
        {
            DataX = Read(date, propertyX);
            DataY = Read(date, propertyY);
            double[,] modulus = new double[DataX.GetLength(0), DataX.GetLength(1)];
            for (int i = 0; i < modulus.GetLength(0); i++)
                for (int j = 0; j < modulus.GetLength(1); j++)
                    modulus[i, j] = Math.Sqrt(DataX[i, j] * DataX[i, j] + DataY[i, j] * DataY[i, j]);
            Data = modulus;
        }
    }
}
