// A stand-in for the host's interface assembly RENDARIO.Applications.GenericInterface.Version2: the interfaces
// and enums that the plug-in and the example call, no more.
using System;
using System.Collections.Generic;

namespace RENDARIO.Applications.GenericInterface.Version2
{
    /// <summary>
    /// The kind of a detector.
    /// </summary>
    public enum DetectorType
    {
        GDI
    }

    /// <summary>
    /// How ready a detector is.
    /// </summary>
    public enum DetectorReadyState
    {
        Ready,
        ReadyWithWarning,
        Error
    }

    /// <summary>
    /// The outcome of an activity. Success is the default value.
    /// </summary>
    public enum ActivityResult
    {
        Success,
        Stopped,
        Failure
    }

    /// <summary>
    /// The project that the host hands to an activity.
    /// </summary>
    public interface IProjectInfo
    {
        Guid ProjectId { get; }
        string ProjectName { get; }
        uint NumberOfSlices { get; }
        uint Rows { get; }
        uint Columns { get; }
        double SliceThicknessMeters { get; }
    }

    /// <summary>
    /// The answer to IDetectorInfo.IsDetectorReady.
    /// </summary>
    public interface IDetectorReadyResult
    {
        DetectorReadyState State { get; }
        string Message { get; }
    }

    /// <summary>
    /// The answer to ISetupActivity.Execute.
    /// </summary>
    public interface ISetupActivityResult
    {
        ActivityResult Result { get; }
        string MessageString { get; }
        Dictionary<string, object> CustomParameters { get; }
        int HorizontalResolution { get; }
        int VerticalResolution { get; }
        double HorizontalFieldWidthMeters { get; }
    }

    /// <summary>
    /// The answer to IAutomationActivity.Execute.
    /// </summary>
    public interface IAutomationActivityResult
    {
        ActivityResult Result { get; }
        string MessageString { get; }
        Dictionary<string, object> CustomParameters { get; }
        ImageDescriptor ImageDescriptor { get; }
    }

    /// <summary>
    /// What the host asks of a detector.
    /// </summary>
    public interface IDetectorInfo
    {
        string Company { get; }
        string Name { get; }
        string Version { get; }
        DetectorType DetectorType { get; }
        IDetectorReadyResult IsDetectorReady();
    }

    /// <summary>
    /// The detector's setup for a project.
    /// </summary>
    public interface ISetupActivity
    {
        void Initialize(IProjectInfo projectInfo, Dictionary<string, object> customParameters);
        ISetupActivityResult Execute();
        void Stop();
    }

    /// <summary>
    /// The detector's mapping of each tile of a project.
    /// </summary>
    public interface IAutomationActivity
    {
        TimeSpan DurationEstimate { get; }
        void Initialize(IProjectInfo projectInfo, Dictionary<string, object> customParameters);
        IAutomationActivityResult Execute(string dataTag, uint slice, uint row, uint column);
        void Pause();
        void Resume();
        void Stop();
    }
}
