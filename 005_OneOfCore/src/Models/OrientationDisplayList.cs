/*
 * Wraps a DisplayOrientation flags value that records which orientations are displayed. The
 * indexers, Enable, IsEnabled and Clear all read or write the single Data field. A DevicePosition
 * is turned into a flag by shifting 1 left by the position's number. DisplayParameterSet
 * subscribes to this object's PropertyChanged to relay changes, and ToString turns the flags into
 * key strings joined with &&.
 */
using CommunicationApi.Enums;
using OneOf.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OneOf.Core.Models
{
    public class OrientationDisplayList : Observable, ICloneable, IEquatable<OrientationDisplayList>
    {
        /// <summary>
        /// Enables seven named flags one by one, so a new list starts with all of them set.
        /// </summary>
        public OrientationDisplayList()
        {
            Enable(DisplayOrientation.DialDown, true);
            Enable(DisplayOrientation.DialUp, true);
            Enable(DisplayOrientation.NineUp, true);
            Enable(DisplayOrientation.SixUp, true);
            Enable(DisplayOrientation.ThreeUp, true);
            Enable(DisplayOrientation.TwelveUp, true);
            Enable(DisplayOrientation.NotStandard, true);
        }

        public bool this[DevicePosition i]
        {
            get => IsEnabled(i);
            set => Enable(i, value);
        }

        public bool this[DisplayOrientation i]
        {
            get => IsEnabled(i);
            set => Enable(i, value);
        }

        private DisplayOrientation _data;

        public DisplayOrientation Data
        {
            get => _data;
            set => Set(ref _data, value);
        }

        /// <summary>
        /// Example: a DevicePosition whose numeric value is 3 maps to mask 1 &lt;&lt; 3 = 8. C#
        /// masks an int shift count to five bits, so a value of 32 would map back to mask 1.
        /// </summary>
        public void Enable(DevicePosition position, bool isEnabled = true) => Enable((DisplayOrientation)(1 << (int)position), isEnabled);

        public void Enable(DisplayOrientation position, bool isEnabled = true)
        {
            if (isEnabled)
            {
                // OR sets the bits of position and AND with the complement clears them. Other bits
                // stay as they were in both cases.
                Data |= position;
            }
            else
            {
                Data &= ~position;
            }
        }

        public bool IsEnabled(DevicePosition position) => IsEnabled((DisplayOrientation)(1 << (int)position));

        /// <summary>
        /// True if any bit of position is set, so with a multi-bit mask one enabled member is
        /// enough.
        /// </summary>
        public bool IsEnabled(DisplayOrientation position) => (Data & position) != 0;

        public IEnumerable<DevicePosition> GetEnabledOrientations()
        {
            // Yields each DevicePosition whose shifted bit is set, in the order Enum.GetValues
            // returns them.
            foreach (DevicePosition position in Enum.GetValues(typeof(DevicePosition)))
            {
                if (IsEnabled(position))
                {
                    yield return position;
                }
            }
        }

        /// <summary>
        /// Copies only Data. The new instance starts with no PropertyChanged subscribers.
        /// </summary>
        public object Clone()
        {
            return new OrientationDisplayList
            {
                Data = Data,
            };
        }

        public void Clear()
        {
            Data = DisplayOrientation.None;
        }

        public bool IsAll() => Data == DisplayOrientation.All;

        public override string ToString()
        {
            // None and All are checked first and return a single key each. Otherwise each set flag
            // adds one key in the fixed order below; for example DialUp with SixUp gives
            // DevicePosition_DialUp&&DevicePosition_SixUp.
            if (Data == DisplayOrientation.None)
            {
                return "Criteria_OrientationDisplayList_None";
            }

            if (Data == DisplayOrientation.All)
            {
                return "Criteria_OrientationDisplayList_All";
            }

            var res = new List<string>();

            if ((Data & DisplayOrientation.DialUp) != 0)
            {
                res.Add("DevicePosition_DialUp");
            }

            if ((Data & DisplayOrientation.DialDown) != 0)
            {
                res.Add("DevicePosition_DialDown");
            }

            if ((Data & DisplayOrientation.NineUp) != 0)
            {
                res.Add("DevicePosition_NineUp");
            }

            if ((Data & DisplayOrientation.SixUp) != 0)
            {
                res.Add("DevicePosition_SixUp");
            }

            if ((Data & DisplayOrientation.ThreeUp) != 0)
            {
                res.Add("DevicePosition_ThreeUp");
            }

            if ((Data & DisplayOrientation.TwelveUp) != 0)
            {
                res.Add("DevicePosition_TwelveUp");
            }

            // NotStandard is also listed whenever Data as an int exceeds 64, even if its own bit
            // is clear; for example a Data of 96 includes it.
            if ((int)Data > 64 ||
                (Data & DisplayOrientation.NotStandard) != 0)
            {
                res.Add("DevicePosition_NotStandard");
            }

            return string.Join("&&", res);
        }

        public string ToStringTransaltion => ToString();

        /// <summary>
        /// Compares only the flag values. A null argument throws NullReferenceException.
        /// </summary>
        public bool Equals(OrientationDisplayList other)
        {
            return _data == other._data;
        }
    }
}
