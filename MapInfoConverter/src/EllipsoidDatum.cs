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
        internal string Identif;

        /// <summary>
        /// Большая полуось
        /// </summary>
        internal double Factor;

        /// <summary>
        /// Полярное сжатие
        /// </summary>
        internal double Flat;


        /// <summary>
        /// Factor holds the semi-major axis in meters and Flat holds the flattening, not the
        /// inverse flattening; for example 0.00335 rather than 298.3.
        /// </summary>
        internal EllipsoidDatum(int id, string name, double semiMajorAxis, double flattening)
        {
            Id = id;
            Identif = name;
            Factor = semiMajorAxis;
            Flat = flattening;
        }
    }
}
