/*
 * Builds a choice command's list from the choices stored on the discovery content, drops those
 * whose device number is in the bad list, and reports whether the command can run. The list is
 * built once per parameter, but the current choice is read again from the discovery content on
 * every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.Core;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal static class RFCompositeCommandContentServiceUtilities
    {
        public static bool UpdateChoices(ChoiceCommandParameter choiceParameter, DynamicPropertySymbol<string> chosenSymbol,
            DynamicPropertySymbol<IReadOnlyList<string>> choicesSymbol, IReadOnlyList<string> badChoices,
            ISystemModelContent diagramContent, ISystemModelContent discoveryContent, bool mapNoneToNotSpecified = true)
        {
            var discoInternals = InternalsHelper.GetInternalsIfDefined(discoveryContent);

            if (choiceParameter.Choices == null)
            {
                if (!(discoInternals.TryGetValue(choicesSymbol, out IReadOnlyList<string> choices)))
                {
                    choices = Array.Empty<string>();
                }
                
                choiceParameter.Choices = choices
                .Where(c => IsSupported(c, badChoices))
                .Select(n => new ChoiceCommandParameterChoice(n, PlatformImage.NullImage, RFUtilities.LocalizeNonDeviceChoice(n, mapNoneToNotSpecified))).ToList();
            }

            choiceParameter.Chosen = discoInternals.GetValueOrProvidedSymbolDefault(chosenSymbol);

            return choiceParameter.Choices.Any() && diagramContent.GetMatchState().IsMatchedAny() && discoveryContent.CanPerformDeploymentOperationForContent();
        }

        private static bool IsSupported(string choice, IReadOnlyList<string> badChoices)
        {
            const int prefixLength = 3;
            const int deviceNumberLength = 8;

            // Characters 3 to 10 of a choice are taken as its device number: "abcDEVNUM01x" gives
            // "DEVNUM01". Choices shorter than 11 characters, and every choice when badChoices is
            // null, are kept.
            if (badChoices != null && choice.Length >= prefixLength + deviceNumberLength)
            {
                var deviceNumber = choice.Substring(prefixLength, deviceNumberLength);
                return !badChoices.Contains(deviceNumber);
            }

            return true;
        }


    }
}
