using System;
using System.Resources;

using NationalInstruments.CommonModel;
using NationalInstruments.RF.SystemDesign.Resources;
using System.ComponentModel.Composition;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Contains the error messages used by the RF System Designer Compiler.
    /// </summary>
    /// <seealso cref="NationalInstruments.CommonModel.MessageDescriptor"/>
    [Export(typeof(IStringResourceProvider))]
    [ExportMetadata("ResourceDictionary", ResourceDictionaryName)]
    public class RFCompilerErrorMessages : IStringResourceProvider
    {
        /// <summary>
        /// The resource dictionary under which the RF Compiler error messages codes are exported.
        /// </summary>
        private const string ResourceDictionaryName = "RFCompilerErrorMessages";

        /// <summary>
        /// An informational message describing a problem that occurred while compiling a composite
        /// device.
        /// </summary>
        public static readonly MessageDescriptor CompositeConfigurationErrorMessage = CreateMessageDescriptor("CompositeDeviceConfigurationError");

        /// <summary>
        /// Creates a resource descriptor for the specified message key.
        /// </summary>
        /// <param name="messageKey">The message key for which to create a descriptor.</param>
        /// <returns>The resource descriptor for the message.</returns>
        private static MessageDescriptor CreateMessageDescriptor(string messageKey)
        {
            // The dictionary name must match the exported ResourceDictionary metadata, or the key
            // cannot be resolved to text.
            return new MessageDescriptor(ResourceDictionaryName, messageKey);
        }

        #region IStringResourceProvider Members

        System.Resources.ResourceManager IStringResourceProvider.Descriptions
        {
            get
            {
                // Message keys such as CompositeDeviceConfigurationError are looked up as
                // descriptions in this resource manager, so every key created above needs an entry
                // there.
                return LocalizedWarningsAndErrors.ResourceManager;
            }
        }

        System.Resources.ResourceManager IStringResourceProvider.AttributeTitles
        {
            get
            {
                // Null means this provider supplies no attribute titles; only message descriptions
                // come from here.
                return null;
            }
        }

        Func<string, object, string> IStringResourceProvider.AttributeValuesTranslator
        {
            get
            {
                // Null means no translator is supplied for attribute values.
                return null;
            }
        }

        #endregion
    }
}
