/*
 * Lists the Power vs Time attribute tags, first the measurement settings and then the subblock,
 * carrier, result and trace tags.
 */
namespace NationalInstruments.InstrumentFramework.RFmx.Lte.Pvt.Internal
{
    /// <summary>
    /// The tags of the Power vs Time attributes; the name of a member is its tag.
    /// </summary>
    internal enum AttributeTag
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so inserting or reordering
        /// changes the numbers of every later member.
        /// </summary>
        PvtMeasurementEnabled,
        PvtMeasurementMethod,
        PvtAveragingEnabled,
        PvtAveragingCount,
        PvtAveragingType,
        PvtOffPowerExclusionBefore,
        PvtOffPowerExclusionAfter,
        PvtAllTracesEnabled,
        PvtNumberOfAnalysisThreads,
        /// <summary>
        /// From here on the members use lowercase lte_pvt_ names, and each name is the tag itself.
        /// </summary>
        lte_pvt_number_of_subblocks,
        lte_pvt_subblock_index,
        lte_pvt_number_of_component_carriers,
        lte_pvt_component_carrier_index,
        lte_pvt_carrier_measurement_status,
        lte_pvt_carrier_meas_absolute_off_power_before,
        lte_pvt_carrier_meas_absolute_off_power_after,
        lte_pvt_carrier_meas_absolute_on_power,
        lte_pvt_carrier_meas_burst_width,
        lte_pvt_number_of_intervals,
        /// <summary>
        /// Traces have their own subblock and carrier counts and indexes, separate from the result
        /// ones above.
        /// </summary>
        lte_pvt_trace_number_of_subblocks,
        lte_pvt_trace_subblock_index,
        lte_pvt_trace_number_of_component_carriers,
        lte_pvt_trace_component_carrier_index,
        lte_pvt_signal_power_trace,
        lte_pvt_signal_limit_trace
    }
}
