using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models.Sequences.MM2000;
using System.Text;

namespace OneOf.Core.Models
{
    public class Sequence : OperationGroup, ICopyableEntity, IEntity
    {
        #region Properties

        /// <summary>
        ///     The child Operation collection
        /// </summary>
        [JsonIgnore]
        public List<ParameterSet> ParameterSet { get; set; }

        /// <summary>
        ///     The associated Measurement's ID
        /// </summary>
        public int? MeasurementId { get; set; }

        /// <summary>
        ///     The associated Measurement
        /// </summary>
        public Measurement Measurement { get; set; }

        #region Tracked

        private string _name;
        private DeviceType _deviceType;

        /// <summary>
        ///     Type of the sequence DAQ or MM2000
        /// </summary>
        public DeviceType DeviceType
        {
            get => _deviceType;
            set => SetTracked(ref _deviceType, value);
        }

        private DateTime _creationTime;

        /// <summary>
        ///     The creation time
        /// </summary>
        public DateTime CreationTime
        {
            get => _creationTime;
            set => Set(ref _creationTime, value);
        }

        private DateTime _creationTimeUtc;

        /// <summary>
        ///     The creation time in UTC
        /// </summary>
        public DateTime CreationTimeUtc
        {
            get => _creationTimeUtc;
            set => Set(ref _creationTimeUtc, value);
        }

        /// <summary>
        ///     The sequence name
        /// </summary>
        public string Name
        {
            get => _name;
            set => SetTracked(ref _name, value);
        }

        #endregion
        /// <summary>
        ///     The pretty sequence name
        /// </summary>
        public override string DisplayName => "Sequence";

        /// <summary>
        ///     The duration of all the child operations
        /// </summary>
        public override int Duration
        {
            get => _duration;
            set
            {
                SetTracked(ref _duration, value);
                RecomputeDuration();
            }
        }

        [NotMapped]
        public Sequence Original { get; set; } = null;

        [NotMapped]
        public override bool IsTracking { get; protected set; } = false;

        [NotMapped]
        public int? OldId { get; set; }

        /// <summary>
        ///     Default constructor
        /// </summary>
        public Sequence()
        {
            var now = DateTime.Now;
            CreationTime = now;
            CreationTimeUtc = now.ToUniversalTime();
            ParameterSet = new List<ParameterSet>();
        }

        public static Sequence CreateDefault(DeviceType type)
        {
            return new Sequence { DeviceType = type, Name = "New sequence" };
        }

        public Sequence(DeviceType type, string name) : this()
        {
            DeviceType = type;
            Name = name;
        }

        /// <summary>
        ///     Contains all the logic required to transform this operation (and its
        ///     children) into Script language
        /// </summary>
        /// <param name="isWatchDialUp">Watchdial position to use</param>
        public string ToScript(bool isWatchDialUp)
        {
            var builder = new StringBuilder();
            ToScript(DeviceType, builder, isWatchDialUp, false);
            return builder.ToString();
        }

        /// <summary>
        ///     Contains all the logic required to transform this operation (and its
        ///     children) into Script language
        /// </summary>
        /// <param name="type">Device type, used to special Script language by type</param>
        /// <param name="builder">String Builder, used to chain Script commands</param>
        /// <param name="isWatchDialUp">Watchdial position to use</param>
        /// <param name="needWatchPlacement">Should generate watch placement step before operation</param>
        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            foreach (var op in Children.OrderBy(c => c.Index))
            {
                bool shouldChildGenerateWatchPlacement = false;

                if (VersionHelper.IsMM2000 && type != DeviceType.Simulator)
                {
                    if (op is MM2000Demag || op is MM2000Magnetization)
                    {
                        int currentIndex = Children.OrderBy(c => c.Index).IndexOf(op);

                        if (currentIndex < Children.Count - 1)
                        {
                            var nextChild = Children.OrderBy(c => c.Index).ElementAt(currentIndex + 1);

                            if (!(nextChild is MM2000Demag) && !(nextChild is MM2000Magnetization))
                            {
                                shouldChildGenerateWatchPlacement = true;
                            }
                        }
                    }
                }

                op.ToScript(type, builder, isWatchDialUp, shouldChildGenerateWatchPlacement);
            }
        }

        /// <summary>
        ///     Defaulted target tree's behaviour
        /// </summary>
        public override void AddSibling(Operation sibling, InsertOrder order = InsertOrder.Next)
        {
            throw new InvalidOperationException("Cannot add a sibling to a Sequence node");
        }

        /// <summary>
        ///     Only leaves Groups containing at least one child.
        ///     Removes all other empty groups
        /// </summary>
        /// <returns>True if any group was deleted</returns>
        public bool TrimEmptyGroups()
        {
            bool cut = false;
            foreach (var node in this.TraverseDepthFirst())
            {
                if (node is OperationGroup && (node as OperationGroup).Children.Count == 0)
                {
                    node.Cut();
                    cut = true;
                }
            }
            return cut;
        }

        /// <summary>
        ///     Recalculate the sequence duration from its top level children
        /// </summary>
        public override void RecomputeDuration()
        {
            // Compute duration
            _duration = 0;
            foreach (var node in this.TraverseBreadthFirst(IndexOrder.Ascending).Where(n => n.Depth <= 1))
            {
                if (node != this)
                {
                    if (node.IsInfinite)
                    {
                        _duration = -1;
                        break;
                    }
                    else
                        _duration += node.Duration;
                }
            }

            _isInfinite = _duration < 0;

            // Update triggers so that GUI updates accordingly
            OnPropertyChanged(nameof(Duration));
            OnPropertyChanged(nameof(IsInfinite));
        }

        /// <summary>
        ///     Copies the Sequence and all its children
        /// </summary>
        /// <returns>A copy of the sequence</returns>
        public override object Copy()
        {
            var copy = new Sequence
            {
                Name = Name,
                DeviceType = DeviceType,
                IsChanged = IsChanged,
                IsCopy = true,
                OriginalId = Id,
                Original = this
            };

            foreach (var child in Children.OrderBy(c => c.Index))
            {
                copy.AddChild(child.Copy() as Operation, InsertPosition.Last);
            }

            return copy;
        }

        public override void StartTracking()
        {
            IsTracking = true;
        }

        public override void StopTracking()
        {
            IsTracking = false;
        }

        /// <summary>
        ///     Ordered children list
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public IEnumerable<Operation> OrderedChildren
        {
            get
            {
                return Children?.OrderBy(c => c.Index);
            }
        }

        /// <summary>
        ///     Full children list
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public IEnumerable<Operation> FullChildren
        {
            get
            {
                return this.TraverseDepthFirst()
                    .OrderBy(c => c.Index)
                    .Where(x => x.GetType() != typeof(Sequence));
            }
        }

        public void UpdateChildren()
        {
            RefreshTree();
            OnPropertyChanged(nameof(Children));
        }

        private void RefreshTree()
        {
            RefreshTree(this, 0);
        }

        private void RefreshTree(OperationGroup node, int depth)
        {
            if (depth >= 4) return;
            node.Depth = depth++;

            foreach (var c in node.Children.OrderBy(o => o.Index))
            {
                c.Depth = depth;
                if (c is OperationGroup)
                    RefreshTree(c as OperationGroup, depth);
            }
        }

        public override bool Equals(object obj)
        {
            var operation = obj as Sequence;
            if (operation == null)
            {
                return false;
            }

            return operation.Id == this.Id;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool ContainsMM2000Operation()
        {
            return this.TraverseDepthFirst().Any(e => e is MM2000Operation);
        }

        #endregion
    }
}
