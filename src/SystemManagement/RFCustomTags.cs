/*
 * Defines the RF plugin's custom attribute tags. Each tag number is built from one shared group
 * value plus a per-tag id, and each tag is typed for the property bag values stored under it. Most
 * are string tags in Selected/Choices pairs, such as ids 2 and 6 for the digitizer, and
 * CompositeWarningCode is the one Int32 tag.
 */
using NationalInstruments.SystemApi;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    /// <summary>
    /// Holds all of the RF plugin children tag number
    /// </summary>
    internal static class RFCustomTags
    {
        /// <summary>
        /// GetTagNumber shifts this into the top byte, so every tag here shares the same high bits.
        /// </summary>
        private const int Group = 18;
        private static int GetTagNumber(int id)
        {
            // The id lands in bits 12 and up; for id 2 the result is 301989888 + 8192 = 301998080.
            // Ids must stay below 4096 to keep the sum inside the group's block, and the low 12
            // bits are always zero.
            return (Group << 24) + id * 4096;
        }

        /// <summary>
        /// Ids are unique but not contiguous; a new tag needs an unused id, since two tags with the
        /// same id would get the same number.
        /// </summary>
        public static readonly AttributeTag AssociatedSelectedDigitizer = new AttributeTag(GetTagNumber(2), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedLO = new AttributeTag(GetTagNumber(3), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedRFConditioner = new AttributeTag(GetTagNumber(4), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedIFConditioner = new AttributeTag(GetTagNumber(5), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesDigitizer = new AttributeTag(GetTagNumber(6), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesLO = new AttributeTag(GetTagNumber(7), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesRFConditioner = new AttributeTag(GetTagNumber(8), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesIFConditioner = new AttributeTag(GetTagNumber(9), PropertyType.String);
        /// <summary>
        /// This tag is Int32 rather than String, unlike every other tag in this class.
        /// </summary>
        public static readonly AttributeTag CompositeWarningCode = new AttributeTag(GetTagNumber(10), PropertyType.Int32);
        /// <summary>
        /// RFInLO and RFOutLO have Selected tags only, with no Choices counterpart.
        /// </summary>
        public static readonly AttributeTag AssociatedSelectedRFInLO = new AttributeTag(GetTagNumber(16), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedRFOutLO = new AttributeTag(GetTagNumber(17), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedAWG = new AttributeTag(GetTagNumber(20), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedAE = new AttributeTag(GetTagNumber(21), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesAWG = new AttributeTag(GetTagNumber(23), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesAE = new AttributeTag(GetTagNumber(24), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedBaseband = new AttributeTag(GetTagNumber(25), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesBaseband = new AttributeTag(GetTagNumber(26), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedLO2 = new AttributeTag(GetTagNumber(36), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesLO2 = new AttributeTag(GetTagNumber(37), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedRmmLO = new AttributeTag(GetTagNumber(39), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesRmmLO = new AttributeTag(GetTagNumber(40), PropertyType.String);
        public static readonly AttributeTag AssociatedSelectedSwitch = new AttributeTag(GetTagNumber(41), PropertyType.String);
        public static readonly AttributeTag AssociatedChoicesSwitch = new AttributeTag(GetTagNumber(42), PropertyType.String);
    }
}
