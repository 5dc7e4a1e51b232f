/*
 * Tests of MonsterGeo: each listed datum is found by its id and unknown ids get a default
 * ellipsoid; InitGeoStartValues reads projection parameters from a CoordSys field list, either all
 * four values or none; and only methods 8 and 10 count as converted projections.
 */
using System.Linq;
using Xunit;

namespace MapInfoConverter.Tests
{
    /// <summary>The datum look-up, the projection parameters and the inverse projections.</summary>
    public class MonsterGeoTests
    {
        [Fact]
        public void EveryListedDatumIsFound()
        {
            foreach (EllipsoidDatum datum in MonsterGeo.mcDatumsParam)
            {
                GeoParamStart found = MonsterGeo.InitEllipsoidStart(datum.Id);
                // Both the semi-major axis and the flattening must match, and the datum id in the
                // message names the failing entry.
                Assert.True(datum.SemiMajorAxis == found.SemiMajorAxis && datum.Flattening == found.Flattening, "datum " + datum.Id);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(50)]
        [InlineData(5000)]
        public void UnknownDatumFallsBackToTheDefaultEllipsoid(int id)
        {
            GeoParamStart found = MonsterGeo.InitEllipsoidStart(id);
            // Ids absent from the list must get this axis and the eccentricity of a
            // default-constructed GeoParamStart.
            Assert.Equal(6378137, found.SemiMajorAxis);
            Assert.Equal(new GeoParamStart().E2, found.E2);
        }

        private static GeoParamStart Parameters(int method, string values)
        {
            // The seed values 11 to 14 let a test see whether InitGeoStartValues overwrote, reset
            // or kept each field.
            GeoParamStart gsp = new GeoParamStart { FalseEasting = 11, FalseNorthing = 12, CentralMeridian = 13, ScaleFactor = 14 };
            // The split does not trim, so fields keep their leading spaces and the unit keeps its
            // quotes.
            SettingProjection sp = new SettingProjection { GeoMethod = method, ProjectionParameters = values.Split(',') };
            MonsterGeo.InitGeoStartValues(gsp, sp);
            return gsp;
        }

        [Fact]
        public void TransverseMercatorParametersAreReadTogetherOrNotAtAll()
        {
            // The assertion maps fields 3, 5, 6 and 7 to central meridian 39, scale 0.9996,
            // easting 7500000 and northing 100; the leading space before 8 is accepted.
            GeoParamStart read = Parameters(8, " 8, 1001, \"m\", 39, 0, 0.9996, 7500000, 100");
            Assert.Equal(new[] { 7500000, 100, 39, 0.9996 }, new[] { read.FalseEasting, read.FalseNorthing, read.CentralMeridian, read.ScaleFactor });
            GeoParamStart broken = Parameters(8, "8, 1001, \"m\", 39, 0, x, 7500000, 100");
            // An unreadable scale field yields 0, 0, 0 and scale 1 rather than a partial read.
            Assert.Equal(new[] { 0, 0, 0, 1.0 }, new[] { broken.FalseEasting, broken.FalseNorthing, broken.CentralMeridian, broken.ScaleFactor });
            GeoParamStart shortList = Parameters(8, "8, 1001, \"m\", 39, 0, 1, 7500000");
            // With only seven fields the seeded values stay as they were.
            Assert.Equal(new[] { 11, 12, 13, 14.0 }, new[] { shortList.FalseEasting, shortList.FalseNorthing, shortList.CentralMeridian, shortList.ScaleFactor });
            GeoParamStart mercator = Parameters(10, "10, 104, \"m\", 39, 0, 1, 7500000, 100");
            // Method 10 leaves the seeded values alone even when the list is full.
            Assert.Equal(new[] { 11, 12, 13, 14.0 }, new[] { mercator.FalseEasting, mercator.FalseNorthing, mercator.CentralMeridian, mercator.ScaleFactor });
        }

        /// <summary>FormChangeProjection shows converted corners for these methods alone.</summary>
        [Fact]
        public void OnlyTransverseMercatorAndMercatorAreConverted()
        {
            // Across methods 0 to 39, only 8 and 10 may be reported as converted.
            Assert.Equal(new[] { 8, 10 }, Enumerable.Range(0, 40).Where(m => !MonsterGeo.IsUnconvertedProjection(m)));
        }
    }
}
