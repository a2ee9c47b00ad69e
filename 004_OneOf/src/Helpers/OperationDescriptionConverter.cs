/*
 * Turns a sequence operation into a one-line summary for display by testing its runtime type in
 * order and joining localized fragments looked up by resource key. Static and continuous
 * operations get speed, target and a measuring suffix, and loops describe their repetition count.
 * Two MM2000 kinds list Alpha, Beta and Gamma unlocalized, and the watch-placement kind gets one
 * fixed localized text. Demag, reset, pause, null and any unmatched value yield an empty string.
 */
using Microsoft.Toolkit.Uwp;
using OneOf.Core.Models;
using OneOf.Core.Models.Sequences.MM2000;
using System;
using Windows.UI.Xaml.Data;

namespace OneOf.Helpers
{
    public class OperationDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string result = string.Empty;
            // The as casts return null for other types, so each branch falls through to the next
            // test and the first matching branch wins.
            var operation = value as StaticOperation;

            if (operation != null)
            {
                result = operation.Speed.GetLocalized();
                // Example: Angles with Alpha 30 and Beta 45 appends ", <moving to> (30°, 45°)"; a
                // mode not listed here leaves only the speed text.
                switch (operation.PositionMode)
                {
                    case PosMode.Angles:
                        result = $"{result}, {"Sequence_StaticOperation_MovingTo".GetLocalized()} ({operation.Alpha}°, {operation.Beta}°)";
                        break;

                    case PosMode.Standard:
                        result = $"{result}, {"Sequence_StaticOperation_MovingTo".GetLocalized()} {operation.StandardPosition.GetLocalized()}";
                        break;

                    case PosMode.Random:
                        result = $"{result}, {"Sequence_StaticOperation_MovingToRand".GetLocalized()}";
                        break;
                }

                // The measuring suffix is added after the position part, so it always ends the
                // text.
                result += operation.ShouldMeasure ? ", " + "Sequence_StaticOperation_Measuring".GetLocalized() : "";
            }

            else
            {
                var operationcontinuous = value as ContinuousOperation;
                if (operationcontinuous != null)
                {
                    result = $"{"Sequence_ContinuousOperation_MovingAt".GetLocalized()} {operationcontinuous.Speed}°/{"Sequence_ContinuousOperation_Sec".GetLocalized()}";
                    result = $"{result}, {"Sequence_ContinuousOperation_AlphaIs".GetLocalized()} {operationcontinuous.Mode.GetLocalized()}";

                    // Only Fixed mode names the alpha value; other modes stop after the mode name.
                    if (operationcontinuous.Mode == AlphaMode.Fixed)
                    {
                        result = $"{result} {"Sequence_ContinuousOperation_At".GetLocalized()} {operationcontinuous.Alpha}";
                    }

                    result += operationcontinuous.ShouldMeasure ? ", " + "Sequence_StaticOperation_Measuring".GetLocalized() : "";
                }

                else if (value is DemagOperation)
                {
                }

                else if (value is ResetMeasurementOperation)
                {
                }

                else
                {
                    var loop = value as Loop;
                    if (loop != null)
                    {
                        // 0 gives an empty summary, and 1 and 2 have their own wordings.
                        // int.MaxValue means unbounded and shows ∞. Any other count, negatives
                        // included, is printed as a number, so 5 gives "<repeating> 5 <times>".
                        switch (loop.RepetitionCount)
                        {
                            case 0:
                                result = "";
                                break;

                            case 1:
                                result = "Sequence_Loop_RepeatingOnce".GetLocalized();
                                break;

                            case 2:
                                result = "Sequence_Loop_RepeatingTwice".GetLocalized();
                                break;

                            default:
                                if (loop.RepetitionCount != int.MaxValue)
                                {
                                    result = $"{"Sequence_Loop_Repeating".GetLocalized()} {loop.RepetitionCount} {"Sequence_Loop_Times".GetLocalized()}";
                                }
                                else
                                {
                                    result = "Sequence_Loop_Repeating".GetLocalized() + " : ∞";
                                }
                                break;
                        }


                    }
                    else if (value is MM2000Demag)
                    {
                        var operationMM = value as MM2000Demag;
                        // Angles are written in English, with no localization or units.
                        result = $"Alpha {operationMM.Alpha}, Beta {operationMM.Beta}, Gamma {operationMM.Gamma}";
                    }
                    else if (value is MM2000Pause)
                    {
                        result = "";
                    }
                    else if (value is MM2000Magnetization)
                    {
                        var operationMM = value as MM2000Magnetization;
                        result = $"Alpha {operationMM.Alpha}, Beta {operationMM.Beta}, Gamma {operationMM.Gamma}";
                    }
                    else if (value is MM2000WatchPlacement)
                    {
                        result = "Sequence_Watch_Placement_Description".GetLocalized();
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Throws, so bindings that use this converter must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
