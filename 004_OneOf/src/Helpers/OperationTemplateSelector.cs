/*
 * Chooses which of eleven DataTemplate properties renders an operation by checking its runtime
 * type in a fixed order and returning the first match. The templates come from whatever sets these
 * properties. A template left unset yields null, and so does an item of none of the listed types.
 */
using OneOf.Core.Models;
using OneOf.Core.Models.Sequences.MM2000;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Helpers
{
    class OperationTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LoopDataTemplate { get; set; }
        public DataTemplate StaticOperationDataTemplate { get; set; }
        public DataTemplate ContinuousRotationOperationDataTemplate { get; set; }
        public DataTemplate SequenceDataTemplate { get; set; }
        public DataTemplate DemagDataTemplate { get; set; }
        public DataTemplate MM2000DemagDataTemplate { get; set; }
        public DataTemplate MM2000MagDataTemplate { get; set; }
        public DataTemplate MM2000MagMeasureDataTemplate { get; set; }
        public DataTemplate MM2000WatchPlacementDataTemplate { get; set; }
        public DataTemplate MM2000PauseDataTemplate { get; set; }
        public DataTemplate ResetMeasurementDataTemplate { get; set; }

        protected override DataTemplate SelectTemplateCore(object item)
        {
            // The cast throws InvalidCastException for an item that is not an Operation; a null
            // item passes the cast, matches no test and returns null.
            var op = (Operation)item;

            // Loop is tested before Sequence, so an object that is both gets the loop template.
            if (op is Loop)
                return LoopDataTemplate;
            if (op is StaticOperation)
                return StaticOperationDataTemplate;
            if (op is ContinuousOperation)
                return ContinuousRotationOperationDataTemplate;
            if (op is Sequence)
                return SequenceDataTemplate;
            if (op is DemagOperation)
                return DemagDataTemplate;
            if (op is MM2000WatchPlacement)
                return MM2000WatchPlacementDataTemplate;
            if (op is MM2000Pause)
                return MM2000PauseDataTemplate;
            if (op is MM2000Demag)
                return MM2000DemagDataTemplate;
            // MM2000MagnetizedMeasure precedes MM2000Magnetization for the same reason: the
            // earlier test claims any object matching both.
            if (op is MM2000MagnetizedMeasure)
                return MM2000MagMeasureDataTemplate;
            if (op is MM2000Magnetization)
                return MM2000MagDataTemplate;
            if (op is ResetMeasurementOperation)
                return ResetMeasurementDataTemplate;

            return null;
        }
    }
}
