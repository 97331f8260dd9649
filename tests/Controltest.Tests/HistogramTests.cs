using System.Collections.Generic;
using System.Linq;
using controltest;
using Xunit;

namespace Controltest.Tests
{
    // Only the data classes of 001 are run here: TrickyChart, MainWindow and the converters need
    // PresentationFramework, which Mono lacks.
    public class AccumUnitsTests
    {
        static string Buckets(AccumUnits units)
        {
            return string.Join(" ", units.Select(u => u.Axis + ":" + u.Value));
        }

        // TrickyChart's job as it joins the collections: the time bar collects the gaps between
        // samples (metka_Checked), the chart area regroups them between the cursors MainWindow sets.
        [Fact]
        public void ChartRegroupsTimeBarBetweenCursors()
        {
            var times = new List<float> { 0f, 0.000252f, 0.000505f, 0.000875f, 0.000985f, 0.00164f };
            var timebar = new AccumUnits();
            for (int n = 0; n < times.Count - 1; n++)
                timebar.AddValue((int)((times[n + 1] - times[n]) * 1000000));
            var chart = new AccumUnits();
            chart.SetSource(timebar);
            chart.Redesign(200, 500, 50);

            Assert.Equal("0:1 200:0 250:2 300:0 350:1 400:0 450:0 500:1", Buckets(chart));
            Assert.Equal(5, chart.SumValues);
        }

        [Fact]
        public void AddValueCountsIntoDiscretnessBuckets()
        {
            var units = new AccumUnits();
            Assert.Equal(InitConst.Discretness, units.AxisRange);
            Assert.Equal(1, units.ValueRange);

            foreach (int v in new[] { 12, 7, 14, 5, 10, 9 })
                units.AddValue(v);

            Assert.Equal("10:3 5:3", Buckets(units));
            Assert.Equal(15, units.AxisRange);
            Assert.Equal(3, units.ValueRange);
        }

        [Fact]
        public void RedesignOrdersAndRoundsCursorsAndIgnoresOwnAdds()
        {
            var source = new AccumUnits();
            foreach (int v in new[] { 3, 12, 25, 31, 95 })
                source.AddValue(v);
            var chart = new AccumUnits();
            chart.Redesign(0, 100, 10);
            Assert.Empty(chart);

            chart.SetSource(source);
            chart.AddValue(50);
            Assert.Empty(chart);

            // start 37 and end 12 with interval 10: buckets 10..30 plus the sink at 0.
            chart.Redesign(37, 12, 10);
            Assert.Equal("0:1 10:1 20:1 30:2", Buckets(chart));

            chart.Redesign(0, 0, 10);
            Assert.Equal("0:5", Buckets(chart));
        }
    }

    // Primitive and Unit keep their maxima in statics, so these run in one class, one at a time.
    public class UnitsTests
    {
        [Fact]
        public void PrimitivesBucketByHundredAndUnitsRegroupBetweenStartAndEnd()
        {
            Primitive.ResetStatics();
            var prims = new Primitives();
            foreach (long v in new long[] { 1001, 1099, 1100, 50, 2550, 730 })
                prims.AddValue(v);

            Assert.Equal("1000:2 1100:1 0:1 2500:1 700:1",
                string.Join(" ", prims.Select(p => p.Axis + ":" + p.Value)));
            Assert.Equal(2, Primitive.MaxValue);
            Assert.Equal(2500, Primitive.Range);

            var units = new Units();
            units.SetSource(prims);
            units.SetDesign(100, 0, 100);
            units.ReDesign();
            Assert.Equal(5, Unit.MaxValue);

            // The bounds are rounded down to the interval; a unit at 0 takes what lies below the
            // start and the last unit what lies from the end on. Units share the width evenly, and
            // the shared maximum is the new design's.
            units.SetDesign(500, 740, 2230);
            units.ReDesign();
            Assert.Equal("0:1 500:1 1000:3 1500:0 2000:1",
                string.Join(" ", units.Select(u => u.Axis + ":" + u.Value)));
            Assert.Equal(1.0, units[2].Fraction);
            Assert.Equal(0.2, units[3].Scale, 9);
            Assert.Equal(0.6, units[3].Position, 9);
        }
    }
}
