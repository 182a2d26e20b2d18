using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// A hardware content service that hides the slot number in the row view of the system that
    /// contains it.
    /// </summary>
    internal sealed class RFRmmHardwareContentService : SystemHardwareChassisLiveContentService
    {
        /// <inheritdoc/>
        public override bool HideSlotNumberInRowView
        {
            // Always true, so every content served here hides its slot number in the row view.
            get
            {
                return true;
            }
        }
    }
}
