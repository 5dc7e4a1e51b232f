namespace MapInfoConverter
{
    /// <summary>
    /// Параметры датума
    /// </summary>
    public class EllipsoidDatum
    {
        /// <summary>
        /// Индекс датума в базе данных
        /// </summary>
        internal int Id;

        /// <summary>
        /// Имя для идентификации
        /// </summary>
        internal string Name;

        /// <summary>
        /// Большая полуось
        /// </summary>
        internal double SemiMajorAxis;

        /// <summary>
        /// Полярное сжатие
        /// </summary>
        internal double Flattening;


        /// <summary>
        /// SemiMajorAxis is in meters, and Flattening holds the flattening, not the inverse
        /// flattening; for example 0.00335 rather than 298.3.
        /// </summary>
        internal EllipsoidDatum(int id, string name, double semiMajorAxis, double flattening)
        {
            Id = id;
            Name = name;
            SemiMajorAxis = semiMajorAxis;
            Flattening = flattening;
        }
    }
}
