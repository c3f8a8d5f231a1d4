// A stand-in for NI's RFmx framework, not it.
using System;
using System.ComponentModel.Composition;

namespace NationalInstruments.InstrumentFramework.RFmx.Mode
{
    /// <summary>
    /// Exports a measurement factory to the host through MEF, with its measurement and mode names as metadata.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ExportMeasurementFactoryAttribute : ExportAttribute
    {
        /// <summary>
        /// Initializes a new instance of the ExportMeasurementFactoryAttribute class.
        /// </summary>
        public ExportMeasurementFactoryAttribute(string measurementName, string modeName)
            : base(typeof(IMeasurementFactory))
        {
            this.MeasurementName = measurementName;
            this.ModeName = modeName;
        }

        /// <summary>
        /// Gets the name of the measurement.
        /// </summary>
        public string MeasurementName { get; }

        /// <summary>
        /// Gets the name of the mode.
        /// </summary>
        public string ModeName { get; }
    }
}
