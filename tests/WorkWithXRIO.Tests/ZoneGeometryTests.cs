/*
 * Tests the zone geometry outside the window. ServiceFunctions reads zones from zones.xrio, a
 * settings grid or hand-built FigureInfo values and solves their corners, arcs, circles and
 * tolerance bands. WinGeometry figures are cut by non-tripping zones of the same loop, given edge
 * angles, and offset by TestingClipper. Tests that use the static WinGeometry.FiguresList clear it
 * first and build it in the same order as the window. The XML writer and the XRIO tree reader are
 * checked against the same file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace WorkWithXRIO.Tests
{
    // One collection with the window tests, so the tests that share WinGeometry.FiguresList never
    // run at the same time.
    [Collection("WinGeometry")]
    public class ZoneGeometryTests
    {
        /// <summary>
        /// The sample XRIO file next to the test assembly.
        /// </summary>
        static readonly string Xrio = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zones.xrio");

        /// <summary>
        /// Corners (a,a), (b,a), (b,b), (a,b), counter-clockwise with Y pointing up.
        /// </summary>
        static List<PointF> Square(float a, float b)
        {
            return new List<PointF> { new PointF(a, a), new PointF(b, a), new PointF(b, b), new PointF(a, b) };
        }

        /// <summary>
        /// Shoelace formula; the absolute value makes the winding direction irrelevant. Square(0,
        /// 1) gives 1.
        /// </summary>
        static double Area(List<PointF> p)
        {
            double s = 0;
            for (int i = 0; i < p.Count; i++)
                s += p[i].X * p[(i + 1) % p.Count].Y - p[(i + 1) % p.Count].X * p[i].Y;
            return Math.Abs(s / 2);
        }

        /// <summary>
        /// A figure with only its outline filled in; the cut and offset contours are left to the
        /// steps under test.
        /// </summary>
        static WinGeometry.Figure Figure(string type, string loop, List<PointF> points, double delta = 0)
        {
            WinGeometry.Figure f = new WinGeometry.Figure { Type = type, FaultLoop = loop, delta = delta };
            f.KonturPoints.AddRange(points);
            return f;
        }

        /// <summary>
        /// Allows an absolute error of ±0.001 either way.
        /// </summary>
        static void Near(double expected, double actual)
        {
            Assert.InRange(actual, expected - 1e-3, expected + 1e-3);
        }

        /// <summary>
        /// Reads the zones of the sample file by XPath and then solves their corners.
        /// </summary>
        static ZoneInfo ReadAndCalculate()
        {
            ServiceFunctions sf = new ServiceFunctions();
            return sf.CalculateZoneCoordinats(sf.ReadZonesXpath(Xrio));
        }

        // As WwRIO.FillDopuskOfFigures: figures from the zones, cut by the non-tripping ones, then
        // offset inward and outward by the tolerance.
        static void FillFigures(ZoneInfo zi)
        {
            // The list is static, so the figures of earlier tests are cleared first.
            WinGeometry.FiguresList.Clear();
            foreach (FigureInfo fi in zi.FI)
                WinGeometry.FiguresList.Add(Figure(fi.Type, fi.FaultLoop, fi.Info.Select(c => new PointF(c.begX, c.begY)).ToList(), fi.delta));
            // The cut must come first, because the offsets below work on CutedKontur.
            WinGeometry.CutFiguresByNontrippings();
            WinGeometry.FillAngles();
            foreach (WinGeometry.Figure f in WinGeometry.FiguresList)
            {
                // A negative delta shrinks the outline and a positive one grows it.
                f.InKonturPoints = TestingClipper.Offset(f.CutedKontur, -1 * f.delta);
                f.OutKonturPoints = TestingClipper.Offset(f.CutedKontur, 1 * f.delta);
            }
        }

        [Fact]
        public void GoOffsetsSquareOutwardAndInward()
        {
            // Growing the unit square by 0.1 gives one contour from −0.1 to 1.1.
            List<List<PointF>> outer = TestingClipper.Offset(Square(0, 1), 0.1);
            Assert.Single(outer);
            Near(-0.1, outer[0].Min(p => p.X));
            Near(1.1, outer[0].Max(p => p.Y));

            // Shrinking by 0.1 gives the square from 0.1 to 0.9: four corners and area 0.8² =
            // 0.64.
            List<List<PointF>> inner = TestingClipper.Offset(Square(0, 1), -0.1);
            Assert.Single(inner);
            Assert.Equal(4, inner[0].Count);
            Near(0.64, Area(inner[0]));

            // A shrink by more than half the side leaves nothing.
            Assert.Empty(TestingClipper.Offset(Square(0, 1), -0.6));
        }

        [Fact]
        public void NontrippingZoneIsCutFromTrippingZonesOfItsLoopOnly()
        {
            // The L-N tripping square 0..4 loses its 2×2 overlap with the non-tripping square
            // 2..6. That leaves an L shape with 6 corners and area 16 − 4 = 12. The non-tripping
            // outline is kept as it is, and the L-L square is untouched because its loop differs.
            WinGeometry.FiguresList.Clear();
            WinGeometry.FiguresList.Add(Figure("TRIPPING", "L-N", Square(0, 4)));
            WinGeometry.FiguresList.Add(Figure("NONTRIPPING", "L-N", Square(2, 6)));
            WinGeometry.FiguresList.Add(Figure("TRIPPING", "L-L", Square(0, 4)));

            WinGeometry.CutFiguresByNontrippings();

            Assert.Equal(6, WinGeometry.FiguresList[0].CutedKontur.Count);
            Near(12, Area(WinGeometry.FiguresList[0].CutedKontur));
            Assert.Equal(Square(2, 6), WinGeometry.FiguresList[1].CutedKontur);
            Assert.Equal(Square(0, 4), WinGeometry.FiguresList[2].CutedKontur);

            // A zone holed, or split in two, by the cut still encloses just what is left of it.
            List<PointF> strip = new List<PointF> { new PointF(20, -10), new PointF(40, -10), new PointF(40, 70), new PointF(20, 70) };
            // Square(20, 40) punches a hole in the 0..60 square, and the strip from y −10 to 70
            // splits it in two.
            foreach (List<PointF> cut in new[] { Square(20, 40), strip })
            {
                WinGeometry.FiguresList.Clear();
                WinGeometry.FiguresList.Add(Figure("TRIPPING", "L-N", Square(0, 60)));
                WinGeometry.FiguresList.Add(Figure("NONTRIPPING", "L-N", cut));
                WinGeometry.CutFiguresByNontrippings();
                GraphicsPath left = new GraphicsPath(), cutArea = new GraphicsPath();
                left.AddPolygon(WinGeometry.FiguresList[0].CutedKontur.ToArray());
                cutArea.AddPolygon(cut.ToArray());
                // The sample grid runs over −5, 5, …, 65, so no point falls on an edge at 0, 20,
                // 40 or 60, where IsVisible would be ambiguous.
                for (float x = -5; x < 70; x += 10)
                    for (float y = -5; y < 70; y += 10)
                        Assert.Equal(x > 0 && x < 60 && y > 0 && y < 60 && !cutArea.IsVisible(x, y), left.IsVisible(x, y));
            }
        }

        [Fact]
        public void FillAnglesGivesEdgeDirectionsOfClosedOutlines()
        {
            // The 45 put in beforehand must be gone after FillAngles, and a two-point outline gets
            // no angles.
            WinGeometry.FiguresList.Clear();
            WinGeometry.FiguresList.Add(Figure("TRIPPING", "L-N", Square(0, 1)));
            WinGeometry.FiguresList.Add(Figure("TRIPPING", "L-N", new List<PointF> { new PointF(0, 0), new PointF(1, 1) }));
            WinGeometry.FiguresList[1].AnglesList.Add(45);

            WinGeometry.FillAngles();

            // Edge directions in degrees, going round the square from (0,0).
            Assert.Equal(new double[] { 0, 90, 180, -90 }, WinGeometry.FiguresList[0].AnglesList);
            Assert.Empty(WinGeometry.FiguresList[1].AnglesList);
        }

        [Fact]
        public void XrioZonesGiveExpectedCorners()
        {
            ZoneInfo zi = ReadAndCalculate();

            // The disabled zone is skipped.
            Assert.Equal(new[] { "Z1", "LOAD", "Z3" }, zi.FI.Select(f => f.Label));
            // The line angle is 75, the first zone trips after 0.4, and its tolerance is 0.1.
            Assert.Equal(75f, zi.LineAngle);
            Assert.Equal(0.4f, zi.FI[0].TripTime);
            Assert.Equal(0.1, zi.FI[0].delta, 6);

            // Quadrilateral with a vertical right side at R = 4: each line starts at the corner
            // with the line before it.
            Coordinats[] z1 = zi.FI[0].Info;
            // Expected corners of Z1 in order. Each pair is the begin point of one line.
            float[,] corners = { { -3.3315f, 5 }, { 4, 5 }, { 4, -1 }, { -0.5337f, -1 } };
            for (int i = 0; i < 4; i++)
            {
                Near(corners[i, 0], z1[i].begX);
                Near(corners[i, 1], z1[i].begY);
            }

            // The top line goes through the polar point 4∠30° = (3.46, 2); the other two sides
            // are vertical.
            Coordinats[] load = zi.FI[1].Info;
            // Expected corners of the LOAD zone in order.
            float[,] loadCorners = { { 2, 2 }, { 10, 2 }, { 10, -3 }, { 2, -3 } };
            for (int i = 0; i < 4; i++)
            {
                Near(loadCorners[i, 0], load[i].begX);
                Near(loadCorners[i, 1], load[i].begY);
            }

            // Mho circle from -1 to 8 along 75°: radius 4.5 about 3.5∠75°, with the tolerance band
            // 0.3 outside and inside.
            Coordinats[] mho = zi.FI[2].Info;
            // The circle spans −1 to 8 along 75°, so its centre is (8 − 1)/2 = 3.5 along that
            // angle and its radius is 4.5. With 72 points at 5° steps, index 0 lies at 0° and
            // index 18 at 90°.
            double cx = 3.5 * Math.Cos(75 * Math.PI / 180), cy = 3.5 * Math.Sin(75 * Math.PI / 180);
            Assert.Equal(72, mho.Length);
            Near(cx + 4.5, mho[0].begX);
            Near(cy, mho[0].begY);
            Near(cx, mho[18].begX);
            Near(cy + 4.5, mho[18].begY);
            Near(cx + 4.8, mho[0].begXout);
            Near(cx + 4.2, mho[0].begXin);

            // With the vertical line first and the top line at X = 5.1, the last corner stays on
            // both lines, also when the tolerance pass solves the corners again.
            ServiceFunctions sf = new ServiceFunctions();
            // The zones are read without solving. The first line's begY is set to 5.1 and that
            // line is moved to the end, so the top line now closes the outline.
            ZoneInfo turned = sf.ReadZonesXpath(Xrio);
            turned.FI[0].Info[0].begY = 5.1f;
            turned.FI[0].Info = turned.FI[0].Info.Skip(1).Concat(turned.FI[0].Info.Take(1)).ToArray();
            sf.CalculateZoneCoordinats(turned);
            Near(5.1, turned.FI[0].Info[0].begY);
            Near(5.1, sf.DopuskCalculate(turned.FI[0]).Info[0].begY);

            // Where '.' groups digits, the '.'-decimal values still read as decimals.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses '.' to group digits, so reading by the current culture would turn
                // "0.4" into 4.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal(0.4f, ReadAndCalculate().FI[0].TripTime);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// One GENERICSHAPE figure of the given type, with count Coordinats whose fields all start
        /// at zero.
        /// </summary>
        static ZoneInfo OneGeneric(string type, int count)
        {
            ZoneInfo zi = new ZoneInfo(1);
            zi.FI[0].NameOfFigure = "GENERICSHAPE";
            zi.FI[0].Type = type;
            zi.FI[0].Info = new Coordinats[count];
            return zi;
        }

        [Fact]
        public void ArcBetweenTwoLinesTakesTheCrossingsItOverlapsMost()
        {
            // Lines through the origin around an arc of radius 5 about it; the arc as given only
            // roughly spans the corner, and is moved to the line crossings that overlap it most.
            float[,] cases = { { 150, 60, 10, 100, -30 }, { 100, 80, 200, 150, -80 }, { 20, 100, -10, 80, 20 } };
            // Each row holds the first line's angle, the last line's angle, the arc's start and
            // end angles, and the expected start angle. In the first row the lines cross the arc's
            // circle at −30°, 60°, 150° and 240°. The arc 10°..100° overlaps 50° of −30°..60° but
            // only 40° of 60°..150°, so it starts at −30°.
            for (int c = 0; c < 3; c++)
            {
                ZoneInfo zi = OneGeneric("TRIPPING", 3);
                zi.FI[0].Info[0].Angle = cases[c, 0];
                zi.FI[0].Info[1].bLineOrArc = true;
                zi.FI[0].Info[1].Radius = 5;
                zi.FI[0].Info[1].StartAngle = cases[c, 2];
                zi.FI[0].Info[1].EndAngle = cases[c, 3];
                zi.FI[0].Info[2].Angle = cases[c, 1];
                new ServiceFunctions().CalculateZoneCoordinats(zi);
                Coordinats start = zi.FI[0].Info[1];
                // The angle of the arc's solved start point, in degrees.
                Near(cases[c, 4], Math.Atan2(start.begY, start.begX) * 180 / Math.PI);
            }
        }

        [Fact]
        public void TwoLineNontrippingShapeIsTheSameWhicheverLineComesFirst()
        {
            // Four runs: either line first, with the second line's Incide false or true.
            foreach (bool right in new[] { false, true })
            foreach (int first in new[] { 0, 1 })
            {
                ZoneInfo zi = OneGeneric("NONTRIPPING", 2);
                zi.FI[0].Info[first].Angle = 30;
                zi.FI[0].Info[first].Incide = true;
                zi.FI[0].Info[1 - first].Angle = 120;
                zi.FI[0].Info[1 - first].Incide = right;
                new ServiceFunctions().CalculateZoneCoordinats(zi);
                GraphicsPath shape = new GraphicsPath();
                shape.AddPolygon(zi.FI[0].Info.Select(c => new PointF(c.begX, c.begY)).ToArray());
                // The closing sector runs from the 120° line (its 300° half when both are RIGHT)
                // round to the 30° one.
                Assert.False(shape.IsVisible(2.6f, 9.7f));
                Assert.Equal(!right, shape.IsVisible(-3.4f, -9.4f));
                Assert.True(shape.IsVisible(9.7f, -2.6f));
            }
        }

        [Fact]
        public void SelectedGenericFigureOverlaysItsZoneDrawing()
        {
            // A single arc of radius 5 ending at 90°.
            ZoneInfo zi = OneGeneric("TRIPPING", 1);
            zi.FI[0].Info[0].bLineOrArc = true;
            zi.FI[0].Info[0].Radius = 5;
            zi.FI[0].Info[0].EndAngle = 90;
            ServiceFunctions sf = new ServiceFunctions();
            Panel panel = new Panel { Width = 400, Height = 300 };
            // The overload with the extra argument gives only the marked figure's path. Its points
            // must be the last points of the path for the whole zone.
            GraphicsPath mark = sf.CreateNewGRP(panel, zi, 0, 10, 0, 0);
            GraphicsPath whole = sf.CreateNewGRP(panel, zi, 10, 0, 0);
            Assert.Equal(whole.PathPoints.Skip(whole.PointCount - mark.PointCount), mark.PathPoints);
        }

        [Fact]
        public void ParallelEdgesMeetAtAFinitePoint()
        {
            // Both edges run at 45° and the second is moved by 1, so the lines are parallel and
            // never cross.
            Coordinats[] edges = new Coordinats[2];
            edges[0].Angle = edges[1].Angle = 45;
            edges[1].begYout = 1;
            PointF p = new ServiceFunctions().LineLinePeresechenieIn(edges, 0, 1);
            Assert.False(float.IsInfinity(p.X) || float.IsNaN(p.X));
        }

        [Fact]
        public void DopuskCalculateGivesLensEllipseOfItsWidth()
        {
            // A lens of width 3 (SHAPEMODE WIDTH) from -1 to 8 along 0°.
            FigureInfo lens = new FigureInfo { NameOfFigure = "LENSTOMATOSHAPE" };
            // Reach 8, offset 1 (so the lens starts at −1) and width 3. The 72 points are spaced
            // 5° apart, so index 18 sits at the half width, 1.5.
            lens.Info[0].begX = lens.Info[0].ArchAvzone = 8;
            lens.Info[0].begY = lens.Info[0].Archoffset = 1;
            lens.Info[0].Radius = lens.Info[0].ArchABkoef = 3;
            lens.Info[0].bPolar = true;
            lens = new ServiceFunctions().DopuskCalculate(lens);
            Assert.Equal(72, lens.Info.Length);
            Near(8, lens.Info[0].begX);
            Near(1.5, lens.Info[18].begY);
        }

        [Fact]
        public void FiRemoveKeepsTheLastFigure()
        {
            // Index 0 is removed twice, and the figure list must still hold one figure.
            ZoneInfo zi = new ZoneInfo();
            zi.FiRemove(0);
            zi.FiRemove(0);
            Assert.Single(zi.FI);
        }

        [Fact]
        public void ReadZonesDropsUnknownWordsOfAGenericShape()
        {
            // AUTOCLOSE, COLOR, red and LINE are words the reader does not use. REFPOINT_R 4 and
            // ANGLE 90 must still reach the first line.
            const string settings = "GENERICSHAPE AUTOCLOSE true COLOR red LINE REFPOINT_R 4 ANGLE 90";
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("Settings", "Settings");
            grid.Rows.Add(settings);
            // Read aside, so that a read that never ends fails the test instead of hanging it.
            Task<ZoneInfo> read = Task.Run(() => new ServiceFunctions().ReadZones(grid));
            // Waits up to 10 s. The grid cell must keep its text, so reading does not write a
            // trimmed string back.
            Assert.True(read.Wait(10000));
            Assert.Equal(4, read.Result.FI[0].Info[0].begX);
            Assert.Equal(90, read.Result.FI[0].Info[0].Angle);
            Assert.Equal(settings, grid.Rows[0].Cells["Settings"].Value);
        }

        [Fact]
        public void SaveZonesDataToXmlWritesZonesContoursAndLineAngle()
        {
            ZoneInfo zi = ReadAndCalculate();
            FillFigures(zi);
            // A fixed file name in the temp folder, deleted as soon as it is loaded.
            string file = Path.Combine(Path.GetTempPath(), "WorkWithXRIO.Tests.zones.xml");

            XmlFormat.SaveZonesDataToXml(file, zi);

            XElement root = XDocument.Load(file).Root;
            File.Delete(file);
            Assert.Equal("DataXml", root.Name.LocalName);
            Assert.Equal("75", root.Element("PROTECTIONDEVICE").Element("LINEANGLE").Value);
            // The second Parameter of PROTECTEDOBJECT carries the line angle.
            Assert.Equal("75", root.Element("PROTECTEDOBJECT").Elements("Parameter").ElementAt(1).Attribute("Value").Value);

            // The non-tripping zone is left out; Z1 is written with its cut outline.
            List<XElement> zones = root.Element("Zones").Elements("Zone").ToList();
            Assert.Equal(new[] { "Z1", "Z3" }, zones.Select(z => z.Attribute("ZoneName").Value));
            XElement decart = zones[0].Element("Decart");
            List<PointF> outline = decart.Element("ZonePoints").Elements("Point")
                .Select(p => new PointF((float)p.Element("X"), (float)p.Element("Y"))).ToList();
            // The LOAD zone, x 2..10 and y −3..2, cuts the corner [2,4]×[−1,2] out of Z1. That
            // leaves 6 points, among them (2,2) and (2,−1).
            Assert.Equal(6, outline.Count);
            Assert.Contains(new PointF(2, 2), outline);
            Assert.Contains(new PointF(2, -1), outline);
            // The inner and outer bands reach 4 − 0.1 and 4 + 0.1, Z1's right side minus and plus
            // its tolerance.
            Assert.Equal(3.9, decart.Element("InSidePoints").Elements("Point").Max(p => (double)p.Element("X")), 3);
            Assert.Equal(4.1, decart.Element("OffSidePoints").Elements("Point").Max(p => (double)p.Element("X")), 3);
            Assert.Equal(72, zones[1].Element("Decart").Element("ZonePoints").Elements("Point").Count());
            Assert.Equal("TRIPPING", zones[1].Element("Parameters").Elements("Parameter")
                .Single(p => (string)p.Attribute("Name") == "TYPE").Attribute("Value").Value);
            Assert.NotNull(zones[1].Element("Polar"));
            Assert.NotNull(zones[1].Element("Structure"));
        }

        [Fact]
        public void ReadXRIOFileBuildsElementTree()
        {
            ServiceFunctions sf = new ServiceFunctions();
            // The tree has a single root named XRio. GoToNode follows a dotted path below a node
            // and returns the value found there.
            TreeView tree = sf.ReadXRIOFile(Xrio, new TreeView());

            TreeNode top = tree.Nodes["XRio"];
            Assert.Single(tree.Nodes);
            Assert.Equal("TEST-1", sf.GoToNode("RIO.DEVICE.NAMEPLATE.DEVICE_MODEL", top));
            Assert.Equal("75", sf.GoToNode("RIO.DISTANCE.PROTECTEDOBJECT.LINEANGLE", top));
            // Inside CUSTOM the nodes are named by their Id attribute.
            Assert.Equal("3.5", sf.GoToNode("CUSTOM.B1.P1", top));
            // The ZONES node keeps four child nodes.
            Assert.Equal(4, top.Nodes["RIO"].Nodes["DISTANCE"].Nodes["PROTECTIONDEVICE"].Nodes["ZONES"].Nodes.Count);
        }
    }
}
