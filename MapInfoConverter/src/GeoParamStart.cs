/*
 * Holds the ellipsoid and projection constants that MonsterGeo's inverse Mercator and transverse
 * Mercator conversions read. Both constructors fill only the ellipsoid part, deriving eccentricity
 * powers and series coefficients from a semi-major axis and a flattening. The false easting, false
 * northing, central meridian and scale factor are set afterwards, for example by
 * MonsterGeo.InitGeoStartValues.
 */
using System;

namespace MapInfoConverter
{
    /// <summary>
    /// Математические параметры проекции и датума
    /// </summary>
    public class GeoParamStart
    {
        /// <summary>
        /// Параметры земного эллипсоида
        /// </summary>
        internal double SemiMajorAxis, Flattening, E1, E2, E1E2, Ep2;

        /// <summary>
        /// Defaults to 1, so a projection with no parsed scale divides by the semi-major axis
        /// alone.
        /// </summary>
        internal double ScaleFactor = 1;

        /// <summary>
        /// Параметры проекции
        /// </summary>
        internal double FalseEasting, FalseNorthing, CentralMeridian;
        
        internal bool Inverted;

        internal double E4, E6, E8;

        /// <summary>
        /// Series coefficients that turn conformal latitude into geodetic latitude in
        /// MercatorToGeographic.
        /// </summary>
        internal double CoefA, CoefB, CoefC, CoefD;

        internal GeoParamStart()
        {
            SemiMajorAxis = 6378137;
            Flattening = 0.0033528106647474805;
            // Eccentricity squared from the flattening: f = 0.00335 gives 0.00335 × 1.99665 ≈
            // 0.006689.
            E2 = Flattening * (2 - Flattening);
            Ep2 = E2 / (1 - E2);
            // E1 is the e1 term of the footpoint-latitude series in TransverseMercatorToGeographic.
            E1 = (1 - Math.Sqrt(1 - E2)) / (1 + Math.Sqrt(1 - E2));
            E4 = E2 * E2;
            E6 = E4 * E2;
            E8 = E6 * E2;
            CoefA = E2 / 2 + 5 * E4 / 24 + E6 / 12 + 13 * E8 / 360;
            CoefB = 7 * E4 / 48 + 29 * E6 / 240 + 811 * E8 / 11520;
            CoefC = 7 * E6 / 120 + 81 * E8 / 1120;
            CoefD = 4279 * E8 / 161280;
            E1E2 = E2 * E1;
        }

        internal GeoParamStart(EllipsoidDatum ed)
        {
            SemiMajorAxis = ed.SemiMajorAxis;
            Flattening = ed.Flattening;
            E2 = Flattening * (2 - Flattening);
            Ep2 = E2 / (1 - E2);
            E1 = (1 - Math.Sqrt(1 - E2)) / (1 + Math.Sqrt(1 - E2));
            E4 = E2 * E2;
            E6 = E4 * E2;
            E8 = E6 * E2;
            CoefA = E2 / 2 + 5 * E4 / 24 + E6 / 12 + 13 * E8 / 360;
            CoefB = 7 * E4 / 48 + 29 * E6 / 240 + 811 * E8 / 11520;
            CoefC = 7 * E6 / 120 + 81 * E8 / 1120;
            CoefD = 4279 * E8 / 161280;
            E1E2 = E2 * E1;
        }
    }
}
