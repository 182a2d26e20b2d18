 /*
  * Lists configuration outcomes as unsigned values, with zero meaning no error and each other
  * member marking a named module or module combination as not configured or incorrectly
  * configured.
  */
 namespace NationalInstruments.RF.SystemDesign.SystemManagement
 {
     internal enum ConfigurationState : uint
     {
         NoError = 0,
         /// <summary>
         /// Members after NoError take implicit consecutive values starting at 1, so inserting or
         /// reordering a member renumbers every member that follows it.
         /// </summary>
         PXI5600_NotConfigured,
         PXI5661_IncorrectlyConfigured,
         PXIe5601_NotConfigured,
         PXIe5663_IncorrectlyConfigured,
         PXIe5663E_IncorrectlyConfigured,
         PXIe5603_NotConfigured,
         PXIe5665_5603_IncorrectlyConfigured,
         PXIe5667_5603_IncorrectlyConfigured,
         PXIe5605_NotConfigured,
         PXIe5665_5605_IncorrectlyConfigured,
         PXIe5667_5605_IncorrectlyConfigured,
         PXIe5606_NotConfigured,
         PXIe5665_5606_IncorrectlyConfigured,
         PXI5610_NotConfigured,
         PXI5610_IncorrectlyConfigured,
         PXIe5611_NotConfigured,
         PXIe5611_IncorrectlyConfigured,
         PXIe5654_NotConfigured,
         PXIe5654_IncorrectlyConfigured,
         PXIe3621_Baseband_NotConfigured,
         PXIe3622_Baseband_NotConfigured,
         PXIe3623_Baseband_NotConfigured,
         PXIe5842_LO_NotConfigured,
         PXIe5842_RMM_LO_NotConfigured
     }
 }
