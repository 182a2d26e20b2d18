using System;
using NationalInstruments.SystemModel;
using System.ComponentModel.Composition;
using NationalInstruments.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Indicates which are the connectors that exist on each composite instrument.
    /// </summary>
    [Flags]
    public enum CompositeFacets
    {
        /// <summary>
        /// None indicates that neither are set
        /// </summary>
        None = 0x0,

        /// <summary>
        /// Digitizer flag when set or cleared represents the existance of a facet on the composite instrument
        /// </summary>
        Digitizer = 0x01,

        /// <summary>
        /// AWG flag when set or cleared represents the existance of a facet on the composite instrument
        /// </summary>
        ArbitraryWaveformGenerator = 0x02,

        /// <summary>
        /// LO flag when set or cleared represents the existance of a facet on the composite instrument
        /// </summary>
        LocalOscillator = 0x04,

        /// <summary>
        /// RF Conditioner flag when set or cleared represents the existance of a facet on the composite instrument
        /// </summary>
        RFConditioner = 0x08,

        /// <summary>
        /// IF Conditioner flag when set or cleared represents the existance of a facet on the composite instrument
        /// </summary>
        IntermediateFrequencyConditioner = 0x10,

        /// <summary>
        /// AE flag when set or cleared represents the existance of a facet on the composite instrument
        /// </summary>
        AmplitudeExtender = 0x20,
    }
}
