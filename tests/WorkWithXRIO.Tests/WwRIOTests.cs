/*
 * Drives the WwRIO window the way Program.Main or a host program would start it, calling its
 * private menu and button handlers and reading its private fields by reflection. Dialogs the
 * handlers open are answered by a WinForms timer, which ticks inside the modal loop while the
 * handler is blocked, so the answer must be armed before the handler is called. Each test then
 * checks the zone names, grids, text boxes, the shared WinGeometry.FiguresList, or the files
 * written by Save, Save As and Add to XRIO. Sample files are copied to temporary paths first, so
 * written and deleted files never touch the samples.
 */
using System;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace WorkWithXRIO.Tests
{
    // The window as Program.Main and a host program create it, driven through its menu handlers.
    // Modal dialogs are answered from inside their loop by a timer.
    [Collection("WinGeometry")]
    public class WwRIOTests
    {
        /// <summary>
        /// The sample files zones.xml, zones.xrio, south.xrio and south_width.xrio are read from
        /// the test assembly's own folder.
        /// </summary>
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string ZonesXml = Path.Combine(Dir, "zones.xml");
        static readonly string Xrio = Path.Combine(Dir, "zones.xrio");
        static readonly string South = Path.Combine(Dir, "south.xrio");
        /// <summary>
        /// Lets reflection reach the designer's private controls and handlers as well as public
        /// members.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// If the form has no field of that name, GetField returns null and the test fails with a
        /// NullReferenceException rather than an assertion message.
        /// </summary>
        static T Get<T>(WwRIO w, string name)
        {
            return (T)typeof(WwRIO).GetField(name, Any).GetValue(w);
        }

        /// <summary>
        /// Invokes a form method by name with the given arguments.
        /// </summary>
        static void Call(WwRIO w, string name, params object[] args)
        {
            try
            {
                typeof(WwRIO).GetMethod(name, Any).Invoke(w, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception, so a test sees its real type instead of
                // the reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Menu and button handlers take the (sender, EventArgs) pair; a null sender is passed
        /// because the handlers are called directly.
        /// </summary>
        static void Menu(WwRIO w, string handler)
        {
            Call(w, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Arms a timer that polls every 200 ms for the first modal form. If none is open, it keeps
        /// polling. When it finds one, it answers that form once and stops.
        /// </summary>
        static Timer Answer(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                // Stopped before answering, so the same dialog is not answered again on a later
                // tick while it closes.
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Presets the path on the form's own dialog field, arms a click on the accept button of
        /// the modal form that shows up, and then runs the handler, which blocks until that answer
        /// arrives.
        /// </summary>
        static void ChooseFile(WwRIO w, string dialog, string handler, string path)
        {
            Get<FileDialog>(w, dialog).FileName = path;
            Answer(f => f.AcceptButton.PerformClick());
            Menu(w, handler);
        }

        /// <summary>
        /// Creates and shows a window and pumps its first messages with DoEvents. While a
        /// ThreadException handler is attached, WinForms hands exceptions from those messages to it
        /// instead of showing its error dialog. The handler is detached before the assert, so it
        /// cannot catch errors from later tests.
        /// </summary>
        static WwRIO Shown(Func<WwRIO> create)
        {
            Exception error = null;
            ThreadExceptionEventHandler onError = (s, e) => error = e.Exception;
            Application.ThreadException += onError;
            WwRIO w = create();
            w.Show();
            Application.DoEvents();
            Application.ThreadException -= onError;
            Assert.Null(error);
            return w;
        }

        /// <summary>
        /// A GUID in "N" form, 32 hex digits, prefixes the name, so every call gives a new path
        /// such as "&lt;guid&gt;saved.xml" in the temp folder.
        /// </summary>
        static string Temp(string name)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
        }

        /// <summary>
        /// Opens a temporary copy, so the file written beside it by Add to XRIO never lands next to
        /// the sample.
        /// </summary>
        static string OpenCopy(WwRIO w, string sample)
        {
            string xrio = Temp(".xrio");
            File.Copy(sample, xrio);
            ChooseFile(w, "openFileRIO", "открытьToolStripMenuItem_Click", xrio);
            return xrio;
        }

        /// <summary>
        /// The timer answers the confirmation with OK. The written file is then read from the
        /// copy's name with "Added" put before the 5-character ".xrio", so "x.xrio" becomes
        /// "xAdded.xrio".
        /// </summary>
        static XDocument AddToXrio(WwRIO w, string xrio)
        {
            Answer(f => f.DialogResult = DialogResult.OK);
            Get<Button>(w, "AddToXrio").PerformClick();
            return XDocument.Load(xrio.Insert(xrio.Length - 5, "Added"));
        }

        // The ZONE of an XRIO file or the Zone of a zones XML with that name.
        static XElement Zone(XDocument file, string name)
        {
            // Single throws if no zone or more than one zone has the name, so a duplicated or lost
            // zone fails here.
            return file.Descendants().Single(z => (z.Name == "ZONE" && (string)z.Element("Name") == name) || (string)z.Attribute("ZoneName") == name);
        }

        // The written points of a zone, turned so that X runs along the given angle.
        static PointF[] Turned(XDocument file, string zone, double angle, string points = "ZonePoints")
        {
            // The points are rotated by minus the angle: X' = X·cos a + Y·sin a and Y' = Y·cos a −
            // X·sin a. A point at 6∠70° lands on (6, 0).
            double a = angle * Math.PI / 180;
            return Zone(file, zone).Element("Decart").Element(points).Elements("Point")
                .Select(p => new PointF((float)((float)p.Element("X") * Math.Cos(a) + (float)p.Element("Y") * Math.Sin(a)),
                                        (float)((float)p.Element("Y") * Math.Cos(a) - (float)p.Element("X") * Math.Sin(a))))
                .ToArray();
        }

        /// <summary>
        /// Allows an absolute error of ±0.05 either way.
        /// </summary>
        static void Near(double expected, double actual)
        {
            Assert.InRange(actual, expected - 0.05, expected + 0.05);
        }

        static double Across(PointF[] points)
        {
            // The spread of Y is the width across the turned X axis.
            return points.Max(p => p.Y) - points.Min(p => p.Y);
        }

        // south.xrio's A4 is the circle through 15∠70° and 3∠250°, so of radius 9 about 6∠70°.
        // Its A2 is the lens from 2∠260° to 12∠80°, 0.4 of its length wide, with its inside
        // points its DELTA 0.25 within it and its outside points 0.25 beyond it.
        static void SouthZones(XDocument file)
        {
            // The diameter runs from −3 to 15 along 70°, so the centre lies at (15 − 3)/2 = 6 and
            // the radius is (15 + 3)/2 = 9.
            Assert.All(Turned(file, "A4", 70), p => Near(9, Math.Sqrt((p.X - 6) * (p.X - 6) + p.Y * p.Y)));
            PointF[] a2 = Turned(file, "A2", 80);
            // The point 2∠260° lies at −2 along 80°, so the lens runs from −2 to 12 and is 14
            // long. Its width is 0.4·14 = 5.6, the inside band is 5.6 − 2·0.25 = 5.1 and the
            // outside band is 6.1.
            Near(-2, a2.Min(p => p.X));
            Near(12, a2.Max(p => p.X));
            Near(5.6, Across(a2));
            Near(5.1, Across(Turned(file, "A2", 80, "InSidePoints")));
            Near(6.1, Across(Turned(file, "A2", 80, "OffSidePoints")));
        }

        // Runs a step as on a machine whose culture has '.' as its decimal mark.
        static void InEnglish(Action step)
        {
            // The culture is restored in finally even if the step throws, because the same thread
            // runs the later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            try { step(); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>
        /// The zone names in the order the window holds its figures.
        /// </summary>
        static string[] Names(WwRIO w)
        {
            return w.ZoneData.FI.Select(f => f.Nazvanie).ToArray();
        }

        /// <summary>
        /// Checks both constructors: without arguments, as Program.Main starts the window, and with
        /// a window handle and a zones file, as a host starts it.
        /// </summary>
        [Fact]
        public void StartsEmptyFromMainAndWithTheZonesOfAHost()
        {
            using (WwRIO w = Shown(() => new WwRIO()))
                Assert.Empty(w.ZoneData.FI);
            using (WwRIO w = Shown(() => new WwRIO(IntPtr.Zero, ZonesXml)))
                Assert.Equal(new[] { "Z1", "Z2" }, Names(w));
        }

        [Fact]
        public void OpenZonesXmlFillsTablesDeviceAndContours()
        {
            using (WwRIO w = Shown(() => new WwRIO()))
            {
                ChooseFile(w, "openFileRIO", "открытьToolStripMenuItem_Click", ZonesXml);

                Assert.Equal(new[] { "Z1", "Z2" }, Names(w));
                Assert.Equal(2, Get<DataGridView>(w, "dataGridViewZoneParameters").RowCount);
                Assert.Equal("Z2", Get<DataGridView>(w, "dataZoneSettings")["ZONE", 1].Value);
                Assert.Equal("ПС-2", Get<TextBox>(w, "txtbxSUBSTATION").Text);
                Assert.All(WinGeometry.FiguresList, f => Assert.NotEmpty(f.OutKonturPoints));
                Assert.Equal(2, WinGeometry.FiguresList.Count);

                // A zone without points is left out and the others keep their own data; the
                // points are read alike on a machine with '.' as its decimal mark.
                XDocument file = XDocument.Load(ZonesXml);
                // Z0 goes in first with an empty ZonePoints. Checking Info[1] of FI[0] and FI[1]
                // then shows that Z1 and Z2 did not shift onto Z0's slot or take its data.
                file.Root.Element("Zones").AddFirst(new XElement("Zone", new XAttribute("ZoneName", "Z0"), new XElement("Decart", new XElement("ZonePoints"))));
                string xml = Temp(".xml");
                file.Save(xml);
                InEnglish(() => ChooseFile(w, "openFileRIO", "открытьToolStripMenuItem_Click", xml));
                Assert.Equal(new[] { "Z1", "Z2" }, Names(w));
                Near(-0.5, w.ZoneData.FI[0].Info[1].begX);
                Near(2.414, w.ZoneData.FI[1].Info[1].begX);
            }
        }

        [Fact]
        public void OpenXrioFillsTreeDeviceAndZoneCorners()
        {
            using (WwRIO w = Shown(() => new WwRIO()))
            {
                ChooseFile(w, "openFileRIO", "открытьToolStripMenuItem_Click", Xrio);

                Assert.Equal("XRio", Get<TreeView>(w, "RIODataTree").Nodes[0].Text);
                Assert.Equal("ПС-1", Get<TextBox>(w, "txtbxSUBSTATION").Text);
                Assert.Equal(3, w.ZoneData.FI.Length);
                // Z1 must keep its corner (4, −1).
                Assert.Contains(w.ZoneData.FI[0].Info, c => Math.Abs(c.begX - 4) < 1e-3 && Math.Abs(c.begY + 1) < 1e-3);
                Assert.Equal(3, Get<DataGridView>(w, "dataGridViewZoneParameters").RowCount);
            }
        }

        [Fact]
        public void SaveAndSaveAsWriteFilesThatOpenAgain()
        {
            // Both saves go through saveFileDialog1 on a window started from the host file.
            string saved = Temp("saved.xml"), savedAs = Temp("savedas.xml");
            using (WwRIO w = Shown(() => new WwRIO(IntPtr.Zero, ZonesXml)))
            {
                ChooseFile(w, "saveFileDialog1", "сохранитьToolStripMenuItem_Click", saved);
                ChooseFile(w, "saveFileDialog1", "сохранитьКакToolStripMenuItem_Click", savedAs);
            }
            foreach (string file in new[] { saved, savedAs })
            {
                // Each written file must carry the line angle and must open again with the zone
                // names, shape, loop and substation it was saved with.
                Assert.Equal("75", XDocument.Load(file).Root.Element("PROTECTIONDEVICE").Element("LINEANGLE").Value);
                using (WwRIO w = Shown(() => new WwRIO(IntPtr.Zero, file)))
                {
                    Assert.Equal(new[] { "Z1", "Z2" }, Names(w));
                    Assert.Equal("MHOSHAPE", w.ZoneData.FI[1].NameOfFigure);
                    Assert.Equal("L-L", w.ZoneData.FI[1].FaultLoop);
                    Assert.Equal("ПС-2", Get<TextBox>(w, "txtbxSUBSTATION").Text);
                }
            }
        }

        [Fact]
        public void CancelledFileDialogsLeaveFilesAndZones()
        {
            // A copy is used because it is deleted below.
            string xml = Temp(".xml"), saved = Temp("saved.xml");
            File.Copy(ZonesXml, xml);
            using (WwRIO w = Shown(() => new WwRIO()))
            {
                ChooseFile(w, "openFileRIO", "открытьToolStripMenuItem_Click", xml);
                ChooseFile(w, "saveFileDialog1", "сохранитьToolStripMenuItem_Click", saved);
                // Both files are removed before the cancelled dialogs. An Open that read the
                // missing file would change the zones, and a Save As that wrote would recreate the
                // file.
                File.Delete(xml);
                File.Delete(saved);
                // A cancelled Open reads no file and a cancelled Save As writes none.
                foreach (string handler in new[] { "открытьToolStripMenuItem_Click", "сохранитьКакToolStripMenuItem_Click" })
                {
                    Answer(f => f.DialogResult = DialogResult.Cancel);
                    Menu(w, handler);
                }
                Assert.False(File.Exists(saved));
                Assert.Equal(new[] { "Z1", "Z2" }, Names(w));
            }
        }

        [Fact]
        public void AddToXrioWritesEachZoneUnderItsOwnZone()
        {
            XDocument added = null;
            using (WwRIO w = Shown(() => new WwRIO()))
            {
                string xrio = OpenCopy(w, South);
                // On a machine with '.' as its decimal mark the trip times are kept.
                InEnglish(() => added = AddToXrio(w, xrio));
                // The trip time must be 0.3 exactly, not a value read with the wrong decimal mark.
                Assert.Equal(0.3f, w.ZoneData.FI[1].TripTime);
                // A zones file that cannot be written stops the step instead of an older one being added.
                using (File.OpenRead(xrio + "add"))
                    Assert.Throws<IOException>(() => Get<Button>(w, "AddToXrio").PerformClick());
            }
            // Only ZONE elements that carry a Decart child are checked. They must be A1, A2 and
            // A4, in that order, and each must also have a Polar element.
            var zones = added.Descendants("ZONE").Where(z => z.Element("Decart") != null).ToList();
            Assert.Equal(new[] { "A1", "A2", "A4" }, zones.Select(z => z.Element("Name").Value));
            Assert.All(zones, z => Assert.NotNull(z.Element("Polar")));
            SouthZones(added);
        }

        [Fact]
        public void OpenXrioKeepsToleranceOfGenericShape()
        {
            using (WwRIO w = Shown(() => new WwRIO()))
            {
                OpenCopy(w, South);
                // The tolerance 0.15 read from the file must reach both offset contours of the
                // first drawn figure.
                Assert.Equal(0.15, w.ZoneData.FI[0].delta, 6);
                WinGeometry.Figure a1 = WinGeometry.FiguresList[0];
                Near(a1.KonturPoints.Max(p => p.X) + 0.15, a1.OutKonturPoints.First().Max(p => p.X));
                Near(a1.KonturPoints.Max(p => p.X) - 0.15, a1.InKonturPoints.First().Max(p => p.X));
            }
        }

        [Fact]
        public void LensGivenByWidthIsThatWide()
        {
            using (WwRIO w = Shown(() => new WwRIO()))
            {
                OpenCopy(w, Path.Combine(Dir, "south_width.xrio"));
                // The Info corners are rotated by −80°, so across is the width and along is the
                // length. The lens must be 5 wide and run 14 from −2 to 12.
                double a = 80 * Math.PI / 180;
                var across = w.ZoneData.FI[1].Info.Select(c => c.begY * Math.Cos(a) - c.begX * Math.Sin(a)).ToList();
                var along = w.ZoneData.FI[1].Info.Select(c => c.begX * Math.Cos(a) + c.begY * Math.Sin(a)).ToList();
                Near(5, across.Max() - across.Min());
                Near(14, along.Max() - along.Min());
            }
        }

        [Fact]
        public void SaveAsKeepsMhoAndLensZones()
        {
            // Save As comes before Add to XRIO, and Save comes after it. The saved XML is then
            // reopened and saved again under a third name.
            string savedAs = Temp("savedas.xml"), saved = Temp("saved.xml"), savedAgain = Temp("again.xml");
            XDocument added;
            using (WwRIO w = Shown(() => new WwRIO()))
            {
                string xrio = OpenCopy(w, South);
                ChooseFile(w, "saveFileDialog1", "сохранитьКакToolStripMenuItem_Click", savedAs);
                added = AddToXrio(w, xrio);
                ChooseFile(w, "saveFileDialog1", "сохранитьToolStripMenuItem_Click", saved);
                ChooseFile(w, "openFileRIO", "открытьToolStripMenuItem_Click", saved);
                ChooseFile(w, "saveFileDialog1", "сохранитьКакToolStripMenuItem_Click", savedAgain);
            }
            SouthZones(added);
            XDocument savedXml = XDocument.Load(saved), savedAgainXml = XDocument.Load(savedAgain);
            XElement a4 = Zone(savedXml, "A4").Element("Structure");
            // A4 keeps the reach 15, the offset 3 and the angle 70 that define the circle.
            Assert.Equal(new[] { "15", "3", "70" }, new[] { "Avzone", "Offset", "Ugol" }.Select(n => a4.Element(n).Value));
            // Save As after opening the saved XML writes its zones as they were opened.
            SouthZones(savedAgainXml);
            // The Structure elements of the reopened zones must match the first save text for
            // text.
            foreach (string zone in new[] { "A2", "A4" })
                Assert.Equal(Zone(savedXml, zone).Element("Structure").ToString(),
                    Zone(savedAgainXml, zone).Element("Structure").ToString());
        }

        [Fact]
        public void ResetLeavesNothingDrawn()
        {
            using (WwRIO w = Shown(() => new WwRIO(IntPtr.Zero, ZonesXml)))
            {
                Menu(w, "Reset_Click");
                Assert.Equal(0, Get<DataGridView>(w, "dataGridViewZoneParameters").RowCount);
                // This reads the form's private RowCount field, not the grid's property.
                Assert.Equal(-1, Get<int>(w, "RowCount"));
                Assert.Empty(WinGeometry.FiguresList);
                Assert.True(Get<Button>(w, "PaintBtn").Enabled);
            }
        }

        [Fact]
        public void ClosingAsksOnlyWithUnsavedChanges()
        {
            using (WwRIO w = Shown(() => new WwRIO()))
            {
                // A fresh window has no changes, so Close must not ask. The timer is disposed
                // afterwards so it cannot answer the second window's dialog.
                bool asked = false;
                Timer timer = Answer(f => { asked = true; f.DialogResult = DialogResult.No; });
                w.Close();
                timer.Dispose();
                Assert.False(asked);
                Assert.True(w.IsDisposed);
            }
            using (WwRIO w = Shown(() => new WwRIO()))
            {
                ChooseFile(w, "openFileRIO", "открытьToolStripMenuItem_Click", ZonesXml);
                // Cancel keeps the window open and visible. No then closes it without saving.
                Answer(f => f.DialogResult = DialogResult.Cancel);
                w.Close();
                Assert.True(w.Visible);
                Answer(f => f.DialogResult = DialogResult.No);
                w.Close();
                Assert.True(w.IsDisposed);
            }
        }
    }
}
