/*
 * Converts arrays of projected coordinates to latitude and longitude in degrees for method code 10
 * (Mercator) and method code 8 (transverse Mercator). A caller first builds a GeoParamStart from a
 * datum number with InitEllipsoidStart and then fills in its offsets, central meridian and scale
 * with InitGeoStartValues. Finally it passes the points to ProjectedToGeographic, which overwrites
 * each point's X and Y.
 */
using System;
using System.Globalization;

namespace MapInfoConverter
{
    public class MonsterGeo
    {
        /// <summary>
        /// InitEllipsoidStart searches this table by bisection, so the entries must stay sorted by
        /// ascending Id.
        /// </summary>
        static internal EllipsoidDatum[] mcDatumsParam = new[]{
            new EllipsoidDatum(2,"Clarke 1880 (IGN)",6378245.0,0.003352329869259135),
            new EllipsoidDatum(3,"Hayford",6378388.0,0.003367003367003367),
            new EllipsoidDatum(7,"Hayford",6378388.0,0.003367003367003367),
            new EllipsoidDatum(13,"Krassowsky 1940",6378160.0,0.003352891869237217),
            new EllipsoidDatum(33,"WGS 84",6378137.0,0.003352810681182319),
            new EllipsoidDatum(40,"SGS 85",6377276.345,0.003324449296662885),
            new EllipsoidDatum(41,"SGS 85",6377301.243,0.003324449296662885),
            new EllipsoidDatum(42,"SGS 85",6377340.189,0.0033408506414970775),
            new EllipsoidDatum(76,"Clarke 1880 (Arc)",6378200.0,0.003352329869259135),
            new EllipsoidDatum(78,"Helmert 1906",6378249.145,0.003407561378699334),
            new EllipsoidDatum(79,"SGS 85",6377563.396,0.0033408506414970775),
            new EllipsoidDatum(83,"Bessel 1841",6378206.4,0.0033900753040885176),
            new EllipsoidDatum(91,"SGS 85",6377483.865,0.003342773182174806),
            new EllipsoidDatum(92,"Krassowsky 1940",6378160.0,0.003352891869237217),
            new EllipsoidDatum(93,"WGS 72",6378155.0,0.003352329869259135),
            new EllipsoidDatum(96,"SGS 85",6377298.561,0.003324449296662885),
            new EllipsoidDatum(97,"Newer Indian",6377397.155,0.003342773182174806),
            new EllipsoidDatum(100,"WGS 84",6378270.0,0.003367003367003367),
            new EllipsoidDatum(103,"WGS 72BE",6378135.0,0.003352779454167505),
            new EllipsoidDatum(104,"WGS 84",6378137.0,0.0033528106647474805),
            new EllipsoidDatum(1001,"Clarke 1880 (IGN)",6378245.0,0.003352329869259135)

        };

        /// <summary>
        /// Only method 8 reads parameters: index 3 becomes the central meridian in degrees, index 5
        /// the scale factor, index 6 the false easting and index 7 the false northing. All are
        /// parsed with the invariant culture, so a dot is the decimal separator.
        /// </summary>
        internal static void InitGeoStartValues(GeoParamStart gp, SettingProjection sp)
        {
            var values = sp.ProjectionParameters;
            if (sp.GeoMethod == 8)
            {
                // With seven or fewer entries there is no index 7, so gp keeps its defaults of
                // scale 1 and zero offsets and meridian.
                if(values.Length <= 7) return;
                double fi0;
                double k;
                double y_0;
                double fe0;
                try
                {
                    fi0 = Double.Parse(values[3].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
                    k = Double.Parse(values[5].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
                    y_0 = Double.Parse(values[6].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
                    fe0 = Double.Parse(values[7].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch
                {
                    // Any parse failure resets all four values, including ones already parsed
                    // successfully.
                    k = 1.0;
                    fi0 = 0.0;
                    y_0 = 0.0;
                    fe0 = 0.0;
                }
                gp.FalseEasting = y_0;
                gp.FalseNorthing = fe0;
                gp.CentralMeridian = fi0;
                gp.ScaleFactor = k;
            }
        }

        /// <summary>
        /// Определяет математические параметры земного эллипсоида,
        /// на котором определена система координат
        /// </summary>
        /// <param name="ed">номер датума MapInfo</param>
        /// <returns>Параметры эллипсоида</returns>
        internal static GeoParamStart InitEllipsoidStart(int ed)
        {
            // The loop is a bisection that tests mid at the top of each pass and starts with the
            // last entry. For ed = 33 it tries 1001 at index 20, then 79 (high 10), 40 (high 5), 7
            // (low 2) and 13 (low 3), and matches 33 at index 4.
            int count, low = 0, high, mid;
            mid = high = mcDatumsParam.Length - 1;
            for (count = 0; count < mcDatumsParam.Length; count++)
            {
                if (mcDatumsParam[mid].Id == ed) return new GeoParamStart(mcDatumsParam[mid]);
                mid = (high + low) / 2;
                if (mcDatumsParam[mid].Id > ed) high = mid;
                else low = mid;
            }
            // An Id that is not in the table falls back to the default ellipsoid, which has the
            // same axis and flattening as entry 104.
            return new GeoParamStart();
        }

        internal static bool IsUnconvertedProjection(int n)
        {
            if (n == 10) return false;
            return n != 8;
        }

        internal static bool IsMercator(int n)
        {
            return n == 10;
        }

        private static void MercatorToGeographic(PointDouble point, GeoParamStart gp)
        {
            // Inverts the northing to conformal latitude: a northing equal to FalseNorthing gives
            // expY = 1 and chi = 2·π/4 − π/2 = 0.
            var expY = Math.Exp((point.Y - gp.FalseNorthing) / (gp.SemiMajorAxis * gp.ScaleFactor));
            var chi = 2 * Math.Atan(expY) - 0.5 * Math.PI;
            var lat = chi + gp.CoefA * Math.Sin(2 * chi) + gp.CoefB * Math.Sin(4 * chi) + gp.CoefC * Math.Sin(
                6 * chi) + gp.CoefD * Math.Sin(8 * chi);
            point.Y = lat * 180 / Math.PI;
            // Easting maps linearly to longitude: the offset divided by a·k is an angle in
            // radians, and it is converted to degrees before the central meridian is added.
            point.X = (point.X - gp.FalseEasting) / (gp.SemiMajorAxis * gp.ScaleFactor) * 180 / Math.PI + gp.CentralMeridian;
        }

        internal static void ProjectedToGeographic(PointDouble[] points, GeoParamStart gp, int method)
        {
            if (method == 10)
            {
                for (var i = 0; i < points.Length; i++)
                    MercatorToGeographic(points[i], gp);
            }
            else if (method == 8)
            {
                for (var i = 0; i < points.Length; i++)
                    TransverseMercatorToGeographic(points[i], gp);
            }
        }

        private static void TransverseMercatorToGeographic(PointDouble point, GeoParamStart gp)
        {
            double northingOrigin = 0;
            var py = gp.Inverted ? -(point.Y - gp.FalseNorthing) : (point.Y - gp.FalseNorthing);
            var px = gp.Inverted ? -(point.X - gp.FalseEasting) : (point.X - gp.FalseEasting);
            var arc = northingOrigin + py / gp.ScaleFactor;
            // This is the rectifying latitude; the divisor equals a(1 − e²/4 − 3e⁴/64 − 5e⁶/256),
            // since 0.046875 = 3/64 and 0.01953125 = 5/256.
            var mu = arc / (gp.SemiMajorAxis * (1 - gp.E2 * (0.25 + gp.E2 * (0.046875 + 0.01953125 * gp.E2))));
            var sin2Mu = Math.Sin(2 * mu);
            var cos2Mu = Math.Cos(2 * mu);
            // Footpoint latitude as a series in E1, with the sin 4mu, sin 6mu and sin 8mu terms
            // rewritten through multiple-angle identities of sin2Mu and cos2Mu.
            var phi1 = mu + gp.E1 * sin2Mu * (1.5 - 0.84375 * gp.E1 * gp.E1 + (1.3125 * gp.E1 - 1.71875 * gp.E1 * gp.E1 * gp.E1) * 2 * cos2Mu +
                    1.5729166666666667 * gp.E1 * gp.E1 * (3 - 4 * sin2Mu * sin2Mu) + 2.142578125 * gp.E1 * gp.E1 * gp.E1 * 4 * cos2Mu * (1 - 2 * sin2Mu * sin2Mu));
            var sinPhi1 = Math.Sin(phi1);
            var cosPhi1 = Math.Cos(phi1);
            var tanPhi1 = sinPhi1 / cosPhi1;
            var mp = 1 - gp.E2 * sinPhi1 * sinPhi1;
            var sqrtMp = Math.Sqrt(mp);
            // a/sqrt(mp) is the prime vertical radius at phi1, so d is the easting divided by k
            // times that radius.
            var d = px * sqrtMp / (gp.SemiMajorAxis * gp.ScaleFactor);
            var d2 = d * d;
            var tan2 = tanPhi1 * tanPhi1;
            var c1 = gp.Ep2 * cosPhi1 * cosPhi1;
            var lat = phi1 - mp * tanPhi1 / (1 - gp.E2) * d2 * (0.5 + d2 * (-(5 + 3 * tan2 + c1 * (10 - 4 * c1) - 9 * gp.Ep2) / 24 +
                      (61 + tan2 * (90 + 45 * tan2) + c1 * (298 - 3 * c1) - 252 * gp.Ep2) * d2 / 720));
            var lon = d * (1 + d2 * (-(1 + 2 * tan2 + c1) / 6 + (5 - c1 * (2 + 3 * c1) + tan2 * (28 + 24 * tan2) + 8 * gp.Ep2)
                     * d2 / 120)) / cosPhi1;

            // lat and lon are in radians, and lon is relative to the central meridian.
            point.Y = lat * 180 / Math.PI;
            point.X = (lon * 180 / Math.PI) + gp.CentralMeridian;
        }
    }
}
