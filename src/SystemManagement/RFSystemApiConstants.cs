 namespace NationalInstruments.RF.SystemDesign.SystemManagement
 {
     /// <summary>
     /// A collection of static NI SystemApi constants used for querying for the existence of different RF
     /// instrumentation drivers using NI SystemApi.
     /// </summary>
     public static class RFSystemApiConstants
     {
         /// <summary>Analyzer expert name</summary>
         public const string RFSignalAnalyzerExpertName = "ni-rfsa";
         /// <summary>Generator expert name</summary>
         public const string RFSignalGeneratorExpertName = "ni-rfsg";
         /// <summary>RIO expert name</summary>
         public const string RFRioExpertName = "ni-rio";
     }
 }
