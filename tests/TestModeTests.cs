/*
 * Runs with test mode on, where each job call opens a modal dialog whose buttons decide what the
 * host gets back. Choose makes the call while a Windows Forms timer clicks the named button on the
 * first open form. The tests check each choice: the readiness states, setup success versus stop or
 * failure without geometry, automation keeping or dropping the map, and an exception passed to the
 * caller. RunSetup adds a thread-pool timer that keeps calling Stop, so setup reaches its dialog
 * in well under five seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using GenericInterfaceSimulationStub.Example;
using RENDARIO.Applications.GenericInterface.Version2;
using Xunit;

namespace GenericInterfaceSimulationStub.Tests
{
    /// <summary>
    /// Test mode, run with TestMode.config (GdiTestMode True): each call opens its dialog, and a button click
    /// chooses what the host gets.
    /// </summary>
    [Trait("GdiTestMode", "True")]
    public class TestModeTests
    {
        /// <summary>
        /// Makes the call while a timer clicks the named button of the dialog that the call opens.
        /// </summary>
        internal static T Choose<T>(string buttonName, Func<T> call)
        {
            // A Windows Forms timer ticks only while this thread pumps messages, as a modal
            // dialog's loop does. So the clicks happen inside call(), and ticks that come before a
            // form is open do nothing.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Only the first open form is searched, and buttonName must name a direct
                    // child control that is a Button, or the cast fails.
                    if (Application.OpenForms.Count > 0)
                    {
                        ((Button)Application.OpenForms[0].Controls[buttonName]).PerformClick();
                    }
                };
                timer.Start();
                // The timer is disposed only after call() returns, so it cannot click dialogs
                // opened later by other calls.
                return call();
            }
        }

        /// <summary>
        /// Runs setup while Stop is called every 100 ms, so that the 10 s wait ends and the dialog opens.
        /// </summary>
        private static ISetupActivityResult RunSetup()
        {
            ISetupActivity setup = new StubbedSimulation();
            setup.Initialize(JobTests.Project, new Dictionary<string, object>());
            // The timer first fires after 100 ms and then every 100 ms, on a pool thread, calling
            // Stop again and again until Execute returns and the using block disposes it.
            using (new System.Threading.Timer(state => setup.Stop(), null, 100, 100))
            {
                return setup.Execute();
            }
        }

        [Theory]
        [InlineData("buttonWarning", DetectorReadyState.ReadyWithWarning, "Warning: Detector must be chilled.")]
        [InlineData("buttonError", DetectorReadyState.Error, "Error: Detector cannot be reached")]
        public void ReadinessDialogChoosesTheState(string buttonName, DetectorReadyState state, string message)
        {
            IDetectorInfo detector = new StubbedSimulation();

            IDetectorReadyResult ready = Choose(buttonName, detector.IsDetectorReady);

            Assert.Equal(state, ready.State);
            Assert.Equal(message, ready.Message);
        }

        [Fact]
        public void SetupStopEndsTheWaitAndTheDialogDecides()
        {
            Stopwatch watch = Stopwatch.StartNew();

            ISetupActivityResult result = Choose("buttonSuccess", RunSetup);

            // The 5 s bound proves that Stop cut setup's 10 s wait short; the elapsed time is
            // given as the failure message.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(5), watch.Elapsed.ToString());
            Assert.Equal(ActivityResult.Success, result.Result);
            Assert.Equal(1320, result.HorizontalResolution);
            Assert.Equal(1210, result.VerticalResolution);
            Assert.Equal(100E-6, result.HorizontalFieldWidthMeters);
        }

        [Theory]
        [InlineData("buttonStop", ActivityResult.Stopped, "User cancelled the setup")]
        [InlineData("buttonError", ActivityResult.Failure, "Error: The Sky Is Falling")]
        public void SetupDialogFailureCarriesNoGeometry(string buttonName, ActivityResult expected, string message)
        {
            ISetupActivityResult result = Choose(buttonName, RunSetup);

            Assert.Equal(expected, result.Result);
            Assert.Equal(message, result.MessageString);
            // Nothing sets the geometry on stop or error, so the int and double properties keep
            // their default of 0.
            Assert.Equal(0, result.HorizontalResolution);
            Assert.Equal(0, result.VerticalResolution);
            Assert.Equal(0, result.HorizontalFieldWidthMeters);
        }

        [Theory]
        [InlineData("buttonSuccess", ActivityResult.Success, null)]
        [InlineData("buttonStop", ActivityResult.Stopped, "User stopped the mapping")]
        [InlineData("buttonError", ActivityResult.Failure, "Error: The Sky Is Falling")]
        public void AutomationDialogKeepsOrReplacesTheMap(string buttonName, ActivityResult expected, string message)
        {
            IAutomationActivity automation = new StubbedSimulation();
            automation.Initialize(JobTests.Project, new Dictionary<string, object>());

            IAutomationActivityResult result = Choose(buttonName, () => automation.Execute("Tests-0", 0, 0, 0));

            Assert.Equal(expected, result.Result);
            Assert.Equal(message, result.MessageString);
            // A map descriptor comes back exactly when the result is Success; Stop and Error give
            // none.
            Assert.Equal(expected == ActivityResult.Success, result.ImageDescriptor != null);
        }

        [Fact]
        public void ExceptionChoiceIsThrownToTheHost()
        {
            StubbedSimulation simulation = new StubbedSimulation();
            IAutomationActivity automation = simulation;
            automation.Initialize(JobTests.Project, new Dictionary<string, object>());
            // The method groups and lambda convert to Func<object> because their interface return
            // types are reference types, so one loop can drive all three jobs.
            Func<object>[] calls =
            {
                ((IDetectorInfo)simulation).IsDetectorReady,
                RunSetup,
                () => automation.Execute("Tests-0", 0, 0, 0)
            };

            foreach (Func<object> call in calls)
            {
                // Assert.Throws<Exception> requires exactly System.Exception, not a subclass,
                // thrown out through Choose.
                Exception thrown = Assert.Throws<Exception>(() => Choose("buttonException", call));
                Assert.Equal("Unexpected exception", thrown.Message);
            }
        }

        [Fact]
        public void ExampleEndsOnAReadinessError()
        {
            // The Error click makes Run return false before setup, so Main returns 1 and no
            // further dialog opens.
            Assert.Equal(1, Choose("buttonError", () => Program.Main(new[] { "Demo", "1", "1", "1", "5E-6" })));
        }
    }
}
