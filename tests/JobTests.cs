/*
 * Calls the simulation through each interface the way the host would, with test mode off. The
 * tests check the detector's identity, readiness, setup's geometry and parameter dictionary, one
 * TIFF map per tile, a GdiTestMode setting that is not a boolean, and the example's check of its
 * arguments. Every test creates its own StubbedSimulation and uses the shared Project parsed
 * through the example's ProjectInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using GenericInterfaceSimulationStub.Example;
using RENDARIO.Applications.GenericInterface.Version2;
using Xunit;

namespace GenericInterfaceSimulationStub.Tests
{
    /// <summary>
    /// The jobs as the host calls them, with the settings of App.config: GdiTestMode empty, so test mode is off.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// A project of one slice of 2 x 3 tiles.
        /// </summary>
        internal static readonly IProjectInfo Project = ProjectInfo.Parse(new[] { "Tests", "1", "2", "3", "5E-6" });

        [Fact]
        public void IdentityNamesTheSimulatedGdi()
        {
            IDetectorInfo detector = new StubbedSimulation();

            Assert.Equal("RENDARIO Company", detector.Company);
            Assert.Equal("RENDARIO Simulated GDI", detector.Name);
            Assert.Equal("2.0", detector.Version);
            Assert.Equal(DetectorType.GDI, detector.DetectorType);
        }

        [Fact]
        public void ReadinessIsReadyAndEmptyTestModeOpensNoDialog()
        {
            // Choose clicks a button only when a form is open; with test mode off no dialog opens,
            // so IsDetectorReady simply returns.
            IDetectorInfo detector = new StubbedSimulation();

            // Were test mode on, the dialog's Error button would be clicked.
            IDetectorReadyResult ready = TestModeTests.Choose("buttonError", detector.IsDetectorReady);

            Assert.Equal(DetectorReadyState.Ready, ready.State);
        }

        [Fact]
        public void SetupFillsTheHostsDictionaryAndReportsTheGeometryTwice()
        {
            ISetupActivity setup = new StubbedSimulation();
            // After setup only the eight expected keys remain, so the "Stale" entry shows that
            // setup clears the host's dictionary instead of adding to it.
            Dictionary<string, object> parameters = new Dictionary<string, object> { { "Stale", 1 } };
            setup.Initialize(Project, parameters);

            setup.Execute();
            // Only the second result is checked, so a repeated setup must still report the
            // geometry and must not leave extra keys.
            ISetupActivityResult result = setup.Execute();

            Assert.Equal(ActivityResult.Success, result.Result);
            Assert.Equal(1320, result.HorizontalResolution);
            Assert.Equal(1210, result.VerticalResolution);
            // The field width is 100 micrometres across 1320 pixels.
            Assert.Equal(100E-6, result.HorizontalFieldWidthMeters);
            Assert.Same(parameters, result.CustomParameters);
            // Rows and columns are stored under NumberOfRows and NumberOfColumns. The expected
            // counts are written as uint literals because boxed 1 and boxed 1u are not equal as
            // objects.
            Assert.Equal(
                new object[] { "Value1", "Value2", Project.ProjectId, "Tests", 1u, 2u, 3u, 5E-6 },
                new[] { "Parameter1", "Parameter2", "ProjectId", "ProjectName", "NumberOfSlices", "NumberOfRows", "NumberOfColumns", "SliceThicknessMeters" }.Select(key => parameters[key]));
            Assert.Equal(8, parameters.Count);
        }

        [Fact]
        public void StopBeforeSetupDoesNotStopIt()
        {
            ISetupActivity setup = new StubbedSimulation();
            setup.Initialize(Project, new Dictionary<string, object>());

            // A Stop call made before Execute does not carry over: the setup that follows still
            // succeeds.
            setup.Stop();

            Assert.Equal(ActivityResult.Success, setup.Execute().Result);
        }

        [Fact]
        public void AutomationWritesOneMapPerTile()
        {
            IAutomationActivity automation = new StubbedSimulation();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            automation.Initialize(Project, parameters);

            // Two calls with different tags and columns; LastDataTag must follow the latest call,
            // and each call must get its own file.
            IAutomationActivityResult first = automation.Execute("Tests-0", 0, 0, 0);
            IAutomationActivityResult second = automation.Execute("Tests-1", 0, 0, 1);

            Assert.Equal(TimeSpan.FromSeconds(1), automation.DurationEstimate);
            Assert.Equal(ActivityResult.Success, second.Result);
            Assert.Equal("Tests-1", parameters["LastDataTag"]);
            Assert.Same(parameters, second.CustomParameters);
            Assert.Equal("Tests-1", second.ImageDescriptor.ImageTitle);
            Assert.Equal("Calcium", second.ImageDescriptor.Legend[Color.Red]);
            Assert.Equal("Gold", second.ImageDescriptor.Legend[Color.Blue]);
            Assert.Equal("Silver", second.ImageDescriptor.Legend[Color.Green]);
            Assert.NotEqual(first.ImageDescriptor.Filename, second.ImageDescriptor.Filename);
            foreach (IAutomationActivityResult tile in new[] { first, second })
            {
                // Image.FromFile keeps the file open until the image is disposed, so the using
                // block must end before File.Delete. The map's size must match the setup geometry.
                using (Image map = Image.FromFile(tile.ImageDescriptor.Filename))
                {
                    Assert.Equal(new Size(1320, 1210), map.Size);
                    Assert.Equal(ImageFormat.Tiff, map.RawFormat);
                }
                File.Delete(tile.ImageDescriptor.Filename);
            }
        }

        /// <summary>
        /// The trait lets a run select this test by its GdiTestMode value. The test expects the
        /// constructor itself to throw FormatException when that setting is text such as yes that
        /// is not a boolean.
        /// </summary>
        [Fact]
        [Trait("GdiTestMode", "yes")]
        public void TestModeThatIsNotABooleanThrows()
        {
            Assert.Throws<FormatException>(() => new StubbedSimulation());
        }

        [Fact]
        public void ExampleRefusesAMalformedProject()
        {
            // "two" fails uint.TryParse, so Main returns 2 before any simulation is created.
            Assert.Equal(2, Program.Main(new[] { "Demo", "two", "1", "1", "5E-6" }));
        }
    }
}
