using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Threading;
using Rendario.Logging;
using RENDARIO.Applications.GenericInterface.Version2;

namespace GenericInterfaceSimulationStub
{
    /// <summary>
    /// An exemplar implementation of the third party interface.
    /// </summary>
    public class StubbedSimulation : IAutomationActivity, ISetupActivity, IDetectorInfo, IDisposable
    {

        /// <summary>
        /// The number of channels
        /// </summary>
        private readonly int simChannels = 1;

        /// <summary>
        /// The number of planes of a detector.
        /// </summary>
        private readonly int simPlanes = 1;

        #region Fields, used to cook up some bogus data.
        /// <summary>
        /// This resolution is reported to the host on a successful setup and is also the size of
        /// every drawn map, so the two always agree.
        /// </summary>
        private const int HorizontalResolution = 1320;
        private const int VerticalResolution = 1210;
        /// <summary>
        /// Field width is in meters. 100 µm across 1320 pixels is about 75.8 nm per pixel.
        /// </summary>
        private const double HorizontalFieldWidth = 100E-6;
        private readonly TimeSpan duration = TimeSpan.FromMinutes(10);

        /// <summary>
        /// False unless the GdiTestMode setting is present. When true, setup waits up to 10 seconds
        /// for Stop and every call opens a result dialog.
        /// </summary>
        private readonly bool testMode;

        private IProjectInfo projectInfo;
        private Dictionary<string, object> customParameters;

        /// <summary>
        /// A legend to relate colors to element names.
        /// </summary>
        private readonly Dictionary<Color, string> legend = new Dictionary<Color, string>();

        /// <summary>
        /// A random source.
        /// </summary>
        private readonly Random rand = new Random();

        /// <summary>
        /// Event used to note that the setup was stopped.
        /// </summary>
        private readonly ManualResetEvent executeEvent = new ManualResetEvent(false);
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public StubbedSimulation()
        {
            // Bogus legend for legend mapping example.
            legend.Add(Color.Red, "Calcium");
            legend.Add(Color.Blue, "Gold");
            legend.Add(Color.Green, "Silver");
            
            // Read config file and possibly enter interactive user mode.
            string configValue;
            // Convert.ToBoolean accepts only "True" or "False", ignoring case. Any other text
            // throws FormatException out of the constructor.
            configValue = ConfigurationManager.AppSettings["GdiTestMode"];
            if (!String.IsNullOrEmpty(configValue))
            {
                testMode = Convert.ToBoolean(configValue);
            }

            // how many channels should we simulate?
            configValue = ConfigurationManager.AppSettings["GdiSimChannelCount"];
            if (!String.IsNullOrEmpty(configValue))
            {
                // Text that is not an integer throws FormatException here.
                simChannels = Convert.ToInt32(configValue);
            }
            // Only the upper bound is clamped; for example, a setting of 6 becomes 4.
            if (this.simChannels > 4)
            {
                simChannels = 4;
            }

            // how many planes do we want
            configValue = ConfigurationManager.AppSettings["GdiSimPlaneCount"];
            if (!String.IsNullOrEmpty(configValue))
            {
                simPlanes = Convert.ToInt32(configValue);
            }


        }

        #region IAutomationActivity Members

        /// <summary>
        /// Arbitrarily returns 1 second.
        /// </summary>
        TimeSpan IAutomationActivity.DurationEstimate
        {
            get { return TimeSpan.FromSeconds(1); }
        }

        /// <summary>
        /// Must run before Execute, because Execute writes into customParameters and would throw
        /// NullReferenceException while it is still null.
        /// </summary>
        void IAutomationActivity.Initialize(IProjectInfo projectInfo, Dictionary<string, object> customParameters)
        {
            this.projectInfo = projectInfo;
            this.customParameters = customParameters;
        }

        /// <summary>
        /// Cooks up a bogus map image descriptor for the given position and, in test mode,
        /// lets the tester override the result.
        /// </summary>
        /// <param name="dataTag"></param>
        /// <param name="slice"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        IAutomationActivityResult IAutomationActivity.Execute(string dataTag, uint slice, uint row, uint column)
        {
            Log.Write(string.Format("Third party automation in simulation mode, DataTag: {0}, Slice: {1}, Row: {2}, Column: {3}", dataTag, slice, row, column), "Notification", "StubbedSimulation");
            // The host's dictionary is changed in place, so the last tag processed is visible to
            // the host and is carried into the result.
            customParameters["LastDataTag"] = dataTag;

            // Create the bogus image descriptor.
            ImageDescriptor imageDescriptor = CreateBogusMap(dataTag, slice, row, column);
            // The map file is written before any test-mode prompt, so a file exists even when the
            // tester overrides the result.
            IAutomationActivityResult result = new AutomationActivityResult(customParameters, imageDescriptor);

            if (testMode)
            {
                // Prompt for a custom result.
                IAutomationActivityResult newResult = PromptForAutoResult();

                // Was there actually one?
                if (newResult != null)
                {
                    // Any choice but Success replaces the map result. An exception chosen in the
                    // dialog propagates out of Execute instead.
                    result = newResult;
                }
            }
            return result;
        }

        /// <summary>
        /// Creates a bogus image descriptor using some generic random algorithm.
        /// </summary>
        /// <param name="dataTag"></param>
        /// <param name="slice"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private ImageDescriptor CreateBogusMap(string dataTag, uint slice, uint row, uint column)
        {
            // Create a map bitmap.
            using (Image image = new Bitmap(HorizontalResolution, VerticalResolution))
            {
                // Black background.
                using (Graphics g = Graphics.FromImage(image))
                using (Font font = new Font(FontFamily.GenericSansSerif, 18F))
                {
                    g.FillRectangle(Brushes.Black, 0, 0, image.Width, image.Height);

                    // Blue, Red and Green match the legend entries, so each ellipse maps to an
                    // element name.
                    Rectangle ellipse = RandomRectangle(image.Width, image.Height);
                    g.FillEllipse(Brushes.Blue, ellipse);

                    ellipse = RandomRectangle(image.Width, image.Height);
                    g.FillEllipse(Brushes.Red, ellipse);

                    ellipse = RandomRectangle(image.Width, image.Height);
                    g.FillEllipse(Brushes.Green, ellipse);

                    // A heading.
                    g.DrawString(String.Format("DataTag: \"{0}\", Slice: {1}, Row: {2}, Column: {3}",
                        dataTag, slice, row, column),
                        font, Brushes.White, 0F, 0F);
                }

                // Save to a file.
                string filename = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".tiff");
                // GetRandomFileName yields a unique name without creating a file, so each tile
                // leaves only its own TIFF. The bitmap is disposed when the using block ends, so the
                // descriptor carries only the path.
                image.Save(filename, System.Drawing.Imaging.ImageFormat.Tiff);

                // Build image descriptor.
                return new ImageDescriptor { ImageTitle = dataTag, Filename = filename, Legend = legend };
            }
        }

        /// <summary>
        /// Creates a bogus image descriptor using some generic random algorithm.
        /// </summary>
        /// <param name="dataTag"></param>
        /// <param name="slice"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private ImageDescriptor CreateBogusGray8(string dataTag, uint slice, uint row, uint column)
        {
            // Create a map bitmap.
            using (Image image = new Bitmap(HorizontalResolution, VerticalResolution))
            {
                // Black background.
                using (Graphics g = Graphics.FromImage(image))
                using (Font font = new Font(FontFamily.GenericSansSerif, 18F))
                {
                    g.FillRectangle(Brushes.Black, 0, 0, image.Width, image.Height);

                    Rectangle ellipse = RandomRectangle(image.Width, image.Height);
                    g.FillEllipse(Brushes.Gray, ellipse);

                    ellipse = RandomRectangle(image.Width, image.Height);
                    g.FillEllipse(Brushes.LightGray, ellipse);

                    ellipse = RandomRectangle(image.Width, image.Height);
                    g.FillEllipse(Brushes.DarkGray, ellipse);

                    // A heading.
                    g.DrawString(String.Format("DataTag: \"{0}\", Slice: {1}, Row: {2}, Column: {3}",
                        dataTag, slice, row, column),
                        font, Brushes.White, 0F, 0F);
                }

                // Save to a file.
                string filename = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".tiff");
                image.Save(filename, System.Drawing.Imaging.ImageFormat.Tiff);

                // Build image descriptor.
                return new ImageDescriptor { ImageTitle = dataTag, Filename = filename };
            }
        }

        /// <summary>
        /// Bogus random rectangle.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Rectangle RandomRectangle(int width, int height)
        {
            // x lies in [0, width) and cx in [0, width - x), so the rectangle never extends past
            // the image. For example, width 1320 and x 1000 give cx below 320. Either size may
            // round to 0, which gives an ellipse that draws nothing.
            int x = (int)(rand.NextDouble() * width);
            int cx = (int)(rand.NextDouble() * (width - x));

            // The same bounds apply vertically, with height 1210.
            int y = (int)(rand.NextDouble() * height);
            int cy = (int)(rand.NextDouble() * (height - y));

            return new Rectangle(x, y, cx, cy);
        }

        void IAutomationActivity.Pause()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IAutomationActivity.Resume()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Outside test mode this always reports the default ready result. In test mode the modal
        /// dialog blocks the calling thread until a button is chosen or the window is closed.
        /// </summary>
        IDetectorReadyResult GetDetectorReady()
        {
            IDetectorReadyResult result = new DetectorReadyResult();

            if (testMode)
            {
                // User mode.
                DetectorReadyForm dialog = new DetectorReadyForm();
                dialog.ShowDialog();

                // Any other value leaves the default result in place.
                if (dialog.Result is IDetectorReadyResult)
                {
                    result = dialog.Result as IDetectorReadyResult;
                }
                else if (dialog.Result is Exception)
                {
                    // Rethrown here so the host receives it from IsDetectorReady itself.
                    throw dialog.Result as Exception;
                }
            }

            return result;
        }

        /// <summary>
        /// Replaces the whole setup result, including a Stopped result from the wait. Only
        /// customParameters carry over.
        /// </summary>
        SetupActivityResult PromptForSetupResult()
        {
            // Any cool results?
            SetupActivityResult result = new SetupActivityResult(customParameters);
            SetupResultForm form = new SetupResultForm();
            form.ShowDialog();

            // Checked first, so an exception choice wins over any result value.
            if (form.Exception != null)
            {
                throw form.Exception;
            }
            result.Result = form.Result;
            result.MessageString = form.MessageText;

            return result;
        }

        IAutomationActivityResult PromptForAutoResult()
        {
            // Any cool results?
            AutoResultForm form = new AutoResultForm();
            form.ShowDialog();

            if (form.Exception != null)
            {
                throw form.Exception;
            }

            // Success returns null, and Execute then keeps the generated map result.
            if (form.Result != ActivityResult.Success)
            {
                return new AutomationActivityResult(form.Result, customParameters, form.MessageText);
            }

            return null;
        }

        void IAutomationActivity.Stop()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region ISetupActivity Members

        /// <summary>
        /// Both Initialize methods share the projectInfo and customParameters fields, so whichever
        /// call comes last wins.
        /// </summary>
        void ISetupActivity.Initialize(IProjectInfo projectInfo, Dictionary<string, object> customParameters)
        {
            this.projectInfo = projectInfo;
            this.customParameters = customParameters;
        }

        /// <summary>
        /// Fills the custom parameters, waits for a possible stop and returns the setup result.
        /// </summary>
        /// <returns></returns>
        ISetupActivityResult ISetupActivity.Execute()
        {
            Log.Write("Third party setup in simulation mode", "Notification", "StubbedSimulation");
            // A zero timeout makes WaitOne only test the event without blocking. In test mode the
            // wait lasts up to 10 seconds for Stop.
            double timeout = 0;
            if (testMode)
            {
                timeout = 10;
            }

            // Some params to return.
            customParameters.Clear();
            // The Clear above lets these Adds run on a reused dictionary, since Add throws
            // ArgumentException on a key that already exists.
            customParameters.Add("Parameter1", "Value1");
            customParameters.Add("Parameter2", "Value2");

            // some params from the project info
            customParameters.Add("ProjectId", this.projectInfo.ProjectId);
            // These read projectInfo, which Initialize must have set.
            customParameters.Add("ProjectName", this.projectInfo.ProjectName);
            customParameters.Add("NumberOfSlices", this.projectInfo.NumberOfSlices);
            customParameters.Add("NumberOfRows", this.projectInfo.Rows);
            customParameters.Add("NumberOfColumns", this.projectInfo.Columns);
            customParameters.Add("SliceThicknessMeters", this.projectInfo.SliceThicknessMeters);

            SetupActivityResult result = new SetupActivityResult(customParameters);

            // Simulate a slice mapping times, while watching for a stop.
            executeEvent.Reset();
            // The Reset just before stops a Stop left over from an earlier run from ending this
            // one at once. Only a Stop that arrives during this wait counts.
            bool stopWasCalled = executeEvent.WaitOne(TimeSpan.FromSeconds(timeout), false);

            if (stopWasCalled)
            {
                result = new SetupActivityResult(ActivityResult.Stopped, customParameters, "Client requested stop.");
            }

            // Prompt for an override result.
            if (testMode)
            {
                result = PromptForSetupResult();
            }

            // Geometry is attached only on success, so Stopped or Failure results carry no
            // resolution or field width.
            if (result.Result == ActivityResult.Success)
            {
                result.HorizontalFieldWidthMeters = HorizontalFieldWidth;
                result.HorizontalResolution = HorizontalResolution;
                result.VerticalResolution = VerticalResolution;
            }

            return result;
        }

        /// <summary>
        /// Meant to be called while Execute is waiting. The event stays set until the next Execute
        /// resets it.
        /// </summary>
        void ISetupActivity.Stop()
        {
            executeEvent.Set();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            executeEvent.Close();
        }

        #endregion

        #region IDetectorInfo Members

        string IDetectorInfo.Company
        {
            get { return "RENDARIO Company"; }
        }

        DetectorType IDetectorInfo.DetectorType
        {
            get
            {
                return DetectorType.GDI;
            }
        }

        IDetectorReadyResult IDetectorInfo.IsDetectorReady()
        {
            return GetDetectorReady();
        }

        string IDetectorInfo.Name
        {
            get { return "RENDARIO Simulated GDI"; }
        }

        string IDetectorInfo.Version
        {
            get { return "2.0"; }
        }

        #endregion
    }
}
