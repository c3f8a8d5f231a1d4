// A stand-in for NI's RFSigAn framework, not it.
namespace NationalInstruments.InstrumentFramework.RFSigAn
{
    /// <summary>
    /// The generic tags that settings panels list; a measurement's own tags end with them.
    /// </summary>
    public static class AttributeTagsConstants
    {
        public const string EnabledTag = "MeasurementEnabled";
        public const string MeasurementInterval = "MeasurementInterval";
        public const string ReferenceLevel = "ReferenceLevel";
        public const string MaximumInputFrequency = "MaximumInputFrequency";
        public const string ExternalAttenuation = "ExternalAttenuation";
        public const string ThermalNoiseCancellation = "ThermalNoiseCancellation";
        public const string SignalMinimumBandwidth = "SignalMinimumBandwidth";
        public const string Averaging = "Averaging";
        public const string AveragingEnabled = "AveragingEnabled";
        public const string AveragingCount = "AveragingCount";
        public const string AveragingType = "AveragingType";
        public const string MeasurementLocationTag = "MeasurementLocation";
        public const string IFOutputPowerOffsetTag = "IFOutputPowerOffset";
        public const string SlotToSlotPowerStepTag = "SlotToSlotPowerStep";
        public const string RFmxLteLoneAutoAveragingEnabledTag = "LoneAutoAveragingEnabled";
    }
}
