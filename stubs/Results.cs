// A stand-in for the result classes of the host's interface assembly
// RENDARIO.Applications.GenericInterface.Version2: they keep what the plug-in gives them for the host to read.
using System.Collections.Generic;
using System.Drawing;

namespace RENDARIO.Applications.GenericInterface.Version2
{
    /// <summary>
    /// A map file and how to read it.
    /// </summary>
    public class ImageDescriptor
    {
        public string ImageTitle { get; set; }
        public string Filename { get; set; }
        public Dictionary<Color, string> Legend { get; set; }
    }

    /// <summary>
    /// A detector's readiness; the parameterless constructor means Ready.
    /// </summary>
    public class DetectorReadyResult : IDetectorReadyResult
    {
        public DetectorReadyResult()
            : this(DetectorReadyState.Ready, null)
        {
        }

        public DetectorReadyResult(DetectorReadyState state, string message)
        {
            this.State = state;
            this.Message = message;
        }

        public DetectorReadyState State { get; private set; }

        public string Message { get; private set; }
    }

    /// <summary>
    /// A setup's outcome, its parameters and, on success, the detector's geometry.
    /// </summary>
    public class SetupActivityResult : ISetupActivityResult
    {
        public SetupActivityResult(Dictionary<string, object> customParameters)
        {
            this.CustomParameters = customParameters;
        }

        public SetupActivityResult(ActivityResult result, Dictionary<string, object> customParameters, string message)
            : this(customParameters)
        {
            this.Result = result;
            this.MessageString = message;
        }

        public ActivityResult Result { get; set; }

        public string MessageString { get; set; }

        public Dictionary<string, object> CustomParameters { get; private set; }

        public int HorizontalResolution { get; set; }

        public int VerticalResolution { get; set; }

        public double HorizontalFieldWidthMeters { get; set; }
    }

    /// <summary>
    /// A tile's outcome, its parameters and, on success, its map.
    /// </summary>
    public class AutomationActivityResult : IAutomationActivityResult
    {
        public AutomationActivityResult(Dictionary<string, object> customParameters, ImageDescriptor imageDescriptor)
        {
            this.CustomParameters = customParameters;
            this.ImageDescriptor = imageDescriptor;
        }

        public AutomationActivityResult(ActivityResult result, Dictionary<string, object> customParameters, string message)
            : this(customParameters, null)
        {
            this.Result = result;
            this.MessageString = message;
        }

        public ActivityResult Result { get; private set; }

        public string MessageString { get; private set; }

        public Dictionary<string, object> CustomParameters { get; private set; }

        public ImageDescriptor ImageDescriptor { get; private set; }
    }
}
