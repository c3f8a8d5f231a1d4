// A stand-in for NI's RFmx framework, not it.
namespace NationalInstruments.InstrumentFramework.RFmx.RFSigAn
{
    /// <summary>
    /// Samples taken at a fixed interval from a start time.
    /// </summary>
    public class AnalogWaveform
    {
        /// <summary>
        /// Initializes a new instance of the AnalogWaveform class.
        /// </summary>
        public AnalogWaveform(double startTime, double sampleInterval, float[] samples)
        {
            this.StartTime = startTime;
            this.SampleInterval = sampleInterval;
            this.Samples = samples;
        }

        /// <summary>
        /// Gets the time of the first sample, in seconds.
        /// </summary>
        public double StartTime { get; }

        /// <summary>
        /// Gets the time between samples, in seconds.
        /// </summary>
        public double SampleInterval { get; }

        /// <summary>
        /// Gets the samples.
        /// </summary>
        public float[] Samples { get; }
    }
}
