using System.Windows;
using NationalInstruments.Core;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.RF.SystemDesign.SystemManagement;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal sealed class RFAssociationCommandParameter : ValueCommandParameter
    {
        private static readonly Thickness _errorBorderVisibleThickness = new Thickness(1);
        private static readonly Thickness _errorBorderHiddenThickness = new Thickness(0);

        private bool _localizeNoneAsNotSpecified;

        /// <summary>
        /// Gets or sets the association.
        /// </summary>
        /// <value>The association.</value>
        public string? Association
        {
            get { return Value as string; }
            set { Value = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has an error.
        /// </summary>
        /// <value><c>true</c> if this instance has an error; otherwise, <c>false</c>.</value>
        public bool HasError
        {
            // The error flag lives in the base State rather than a field, so any State other than
            // the error key, including an empty one, reads as no error.
            get { return State == RFDiagramSharedStrings.SinglePortSelectorErrorKey; }
            set { State = value ? RFDiagramSharedStrings.SinglePortSelectorErrorKey : string.Empty; }
        }

        /// <summary>
        /// Gets the error icon visibility.
        /// </summary>
        /// <value>The error icon visibility.</value>
        public Visibility ErrorIconVisibility
        {
            // Hidden rather than Collapsed keeps the icon's layout space, so showing an error does
            // not shift neighbouring elements.
            get { return HasError ? Visibility.Visible : Visibility.Hidden; }
        }

        /// <summary>
        /// Gets the error border thickness.
        /// </summary>
        /// <value>The error border thickness.</value>
        public Thickness ErrorBorderThickness
        {
            get { return HasError ? _errorBorderVisibleThickness : _errorBorderHiddenThickness; }
        }

        /// <summary>
        /// Gets the localized association.
        /// </summary>
        /// <value>The localized association.</value>
        public string LocalizedAssociation
        {
            get { return RFUtilities.LocalizeNonDeviceChoice(Association, LocalizeNoneAsNotSpecified); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to localize
        /// the "not specified" value instead of the "none" value.
        /// </summary>
        public bool LocalizeNoneAsNotSpecified
        {
            get
            {
                return _localizeNoneAsNotSpecified;
            }
            set
            {
                // Returning early on an unchanged value avoids raising redundant notices for both
                // this property and LocalizedAssociation.
                if (_localizeNoneAsNotSpecified == value)
                    return;

                _localizeNoneAsNotSpecified = value;
                OnPropertyChanged(nameof(LocalizeNoneAsNotSpecified));
                // LocalizedAssociation depends on this flag as well as on Value, so it must be
                // re-announced here too.
                OnPropertyChanged(nameof(LocalizedAssociation));
            }
        }

        /// <summary>
        /// Gets or sets the tree builder.
        /// </summary>
        /// <value>The tree builder.</value>
        public RFAssociationFilteredTreeBuilder? TreeBuilder { get; set; }

        #region ValueCommandParameter overrides

        /// <summary>
        /// Reset.
        /// </summary>
        public override void Reset()
        {
            base.Reset();

            // These run after base.Reset so the error state and localization flag end cleared, and
            // their setters raise the notices the view needs.
            HasError = false;
            LocalizeNoneAsNotSpecified = false;
            TreeBuilder = null;
        }

        #endregion

        /// <summary>
        /// Called when a property has changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
                // Changes to Value are forwarded as a LocalizedAssociation notice because that
                // property is computed from Value and has no backing field to raise its own
                // notice.
                case nameof(Value): // Base property.
                    OnPropertyChanged(nameof(LocalizedAssociation));
                    break;
                // HasError, ErrorIconVisibility and ErrorBorderThickness are all derived from
                // State, so one State change must refresh all three or the icon and border stay
                // stale.
                case nameof(State): // Base property.
                    OnPropertyChanged(nameof(HasError));
                    OnPropertyChanged(nameof(ErrorIconVisibility));
                    OnPropertyChanged(nameof(ErrorBorderThickness));
                    break;
            }
        }
    }
}
