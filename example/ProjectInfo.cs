using System;
using System.Globalization;
using RENDARIO.Applications.GenericInterface.Version2;

namespace GenericInterfaceSimulationStub.Example
{
    /// <summary>
    /// The host's project, taken from the command line.
    /// </summary>
    public class ProjectInfo : IProjectInfo
    {
        public Guid ProjectId { get; private set; }
        public string ProjectName { get; private set; }
        public uint NumberOfSlices { get; private set; }
        public uint Rows { get; private set; }
        public uint Columns { get; private set; }
        public double SliceThicknessMeters { get; private set; }

        /// <summary>
        /// Reads name, slices, rows, columns and slice thickness in metres; null when they are missing or malformed.
        /// </summary>
        public static ProjectInfo Parse(string[] args)
        {
            uint slices, rows, columns;
            double thickness;
            if (args.Length != 5
                || !uint.TryParse(args[1], out slices)
                || !uint.TryParse(args[2], out rows)
                || !uint.TryParse(args[3], out columns)
                || !double.TryParse(args[4], NumberStyles.Float, CultureInfo.InvariantCulture, out thickness))
            {
                return null;
            }

            return new ProjectInfo
            {
                ProjectId = Guid.NewGuid(),
                ProjectName = args[0],
                NumberOfSlices = slices,
                Rows = rows,
                Columns = columns,
                SliceThicknessMeters = thickness
            };
        }
    }
}
