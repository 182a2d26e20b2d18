 using System;
 using System.ComponentModel.Composition;
 using System.ComponentModel.Composition.Primitives;
 using System.ComponentModel.Design;

 namespace NationalInstruments.RF.SystemDesign.SystemModel
 {
     /// <summary>
     /// Enum for debug session state
     /// </summary>
     public enum DebugSessionConfigurationState
     {
         /// <summary>
         /// Debug session is disabled.
         /// </summary>
         Disabled = 0,

         /// <summary>
         /// Debug session is enabled.
         /// </summary>
         Enabled = 1,
     }
 }
