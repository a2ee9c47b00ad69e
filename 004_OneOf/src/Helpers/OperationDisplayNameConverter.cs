/*
 * Maps an operation's runtime type to a localized title key, testing types in a fixed order so the
 * first match decides. DemagOperation and MM2000Demag share one title. Null or any unmatched value
 * gives an empty string, and ConvertBack throws, so bindings must be one-way.
 */
using Microsoft.Toolkit.Uwp;
using OneOf.Core.Models;
using OneOf.Core.Models.Sequences.MM2000;
using System;
using Windows.UI.Xaml.Data;

namespace OneOf.Helpers
{
    public class OperationDisplayNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Stays empty when no branch below matches.
            string result = string.Empty;
            if (value is StaticOperation)
            {
                result = "Sequence_StaticOperation_Title".GetLocalized();
            }

            else if (value is ContinuousOperation)
            {
                result = "Sequence_ContinuousOperation_Title".GetLocalized();
            }

            else if (value is DemagOperation)
            {
                result = "Sequence_Demag_Title".GetLocalized();
            }

            else if (value is ResetMeasurementOperation)
            {
                result = "Sequence_Reset_Measurement_Title".GetLocalized();
            }

            else
            {
                var loop = value as Loop;
                if (loop != null)
                {
                    // A positive repetition count gives the loop title; zero or a negative count
                    // gives the group title.
                    result = loop.RepetitionCount > 0 ? "Sequence_Loop_TitleLoop".GetLocalized() : "Sequence_Loop_TitleGroup".GetLocalized();
                }
                else if (value is Sequence)
                {
                    // Reached only for values that are not a Loop, so a Loop that is also a
                    // Sequence keeps the loop title.
                    result = "Sequence_Title".GetLocalized();
                }
                else if (value is MM2000Demag)
                {
                    result = "Sequence_Demag_Title".GetLocalized();
                }
                else if (value is MM2000Pause)
                {
                    result = "Sequence_Pause_Title".GetLocalized();
                }
                else if (value is MM2000MagnetizedMeasure)
                {
                    // Tested before MM2000Magnetization, so a value matching both gets this title.
                    result = "Sequence_Magnetized_Measure_Title".GetLocalized();
                }
                else if (value is MM2000Magnetization)
                {
                    result = "Sequence_Magnetization_Title".GetLocalized();
                }
                else if (value is MM2000WatchPlacement)
                {
                    result = "Sequence_Watch_Placement_Title".GetLocalized();
                }
            }


            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
