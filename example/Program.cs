/*
 * Plays the host against one StubbedSimulation. Main parses the project from the arguments and
 * passes the same instance to Run three times, once as detector, once as setup and once as
 * automation. Run then calls readiness, setup and each tile in that order and prints every answer.
 * Setup and automation are both initialized with one shared parameter dictionary. The exit code is
 * 2 for bad arguments, 1 when the run ends early or throws, and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using RENDARIO.Applications.GenericInterface.Version2;

namespace GenericInterfaceSimulationStub.Example
{
    /// <summary>
    /// Does the host's part: creates the plug-in, hands it a project and a parameter dictionary, and runs each
    /// job, printing what comes back.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Parse gives null unless there are exactly five arguments, slices, rows and columns
            // parse as uint, and the thickness parses in invariant culture; for example, "two" as
            // the slice count gives null and exit code 2.
            ProjectInfo project = ProjectInfo.Parse(args);
            if (project == null)
            {
                Console.Error.WriteLine("Usage: Example.exe <name> <slices> <rows> <columns> <sliceThicknessMeters>");
                return 2;
            }

            try
            {
                // If a job throws, the using block still disposes the simulation before the catch
                // prints the message and returns 1.
                using (StubbedSimulation simulation = new StubbedSimulation())
                {
                    // The three interfaces are all served by this one instance, so every job runs
                    // against the same object.
                    return Run(simulation, simulation, simulation, project) ? 0 : 1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: {0}", ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// Runs identity, readiness, setup and automation in turn; false when the run ends early.
        /// </summary>
        private static bool Run(IDetectorInfo detector, ISetupActivity setup, IAutomationActivity automation, IProjectInfo project)
        {
            Console.WriteLine("Detector: {0} {1} {2}, type {3}", detector.Company, detector.Name, detector.Version, detector.DetectorType);

            IDetectorReadyResult ready = detector.IsDetectorReady();
            Console.WriteLine("Ready: {0} {1}", ready.State, ready.Message);
            // Only Error ends the run; ReadyWithWarning goes on to setup just like Ready.
            if (ready.State == DetectorReadyState.Error)
            {
                return false;
            }

            // Automation gets this same dictionary after setup has filled it, so anything setup
            // writes into it is there for the tiles.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            setup.Initialize(project, parameters);
            // Setting e.Cancel keeps Ctrl+C from killing the process and asks setup to stop
            // instead; the handler is attached only while Execute runs, so Ctrl+C during the tile
            // loop ends the process as usual.
            ConsoleCancelEventHandler stop = (sender, e) =>
            {
                e.Cancel = true;
                setup.Stop();
            };
            Console.CancelKeyPress += stop;
            ISetupActivityResult setupResult = setup.Execute();
            Console.CancelKeyPress -= stop;
            Console.WriteLine("Setup: {0} {1}", setupResult.Result, setupResult.MessageString);
            Console.WriteLine("Geometry: {0} x {1} pixels, field width {2} m",
                setupResult.HorizontalResolution, setupResult.VerticalResolution, setupResult.HorizontalFieldWidthMeters);
            foreach (KeyValuePair<string, object> parameter in setupResult.CustomParameters)
            {
                Console.WriteLine("  {0} = {1}", parameter.Key, parameter.Value);
            }
            // Geometry and parameters are printed before this check, so a stopped or failed setup
            // still shows them, with zero geometry in the tests, before the run ends.
            if (setupResult.Result != ActivityResult.Success)
            {
                return false;
            }

            automation.Initialize(project, parameters);
            Console.WriteLine("Automation: about {0} per tile", automation.DurationEstimate);
            Dictionary<Color, string> legend = null;
            // Slices are outermost, then rows, then columns: one slice of 2 x 3 tiles gives six
            // calls, from S0R0C0 through S0R1C2. If any count is 0, no tile runs and legend stays
            // null.
            for (uint slice = 0; slice < project.NumberOfSlices; slice++)
            {
                for (uint row = 0; row < project.Rows; row++)
                {
                    for (uint column = 0; column < project.Columns; column++)
                    {
                        // For project "Demo", slice 0, row 1 and column 2, the tag is
                        // "Demo-S0R1C2".
                        string dataTag = string.Format("{0}-S{1}R{2}C{3}", project.ProjectName, slice, row, column);
                        IAutomationActivityResult tile = automation.Execute(dataTag, slice, row, column);
                        Console.WriteLine("Tile {0}: {1} {2}", dataTag, tile.Result, tile.MessageString);
                        // A tile's result is never checked, so a stopped or failed tile just
                        // prints without a map and the loop goes on.
                        if (tile.ImageDescriptor != null)
                        {
                            Console.WriteLine("  map {0}, title {1}", tile.ImageDescriptor.Filename, tile.ImageDescriptor.ImageTitle);
                            // Each tile's legend replaces the previous one, so the legend printed
                            // after the loop is the last map's.
                            legend = tile.ImageDescriptor.Legend;
                        }
                    }
                }
            }

            if (legend != null)
            {
                foreach (KeyValuePair<Color, string> entry in legend)
                {
                    Console.WriteLine("Legend: {0} = {1}", entry.Key.Name, entry.Value);
                }
            }

            // Failed tiles still return true; only a readiness Error or an unsuccessful setup
            // returns false.
            return true;
        }
    }
}
