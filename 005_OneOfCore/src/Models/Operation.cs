using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Helpers;

namespace OneOf.Core.Models
{
    /// <summary>
    ///     A node of a sequence tree. Index is the node's 1-based place in a depth-first walk of the
    ///     whole tree (the root sequence keeps 0), Depth its distance from the root.
    /// </summary>
    public class Operation : TrackedObservable<Operation>, ICopyableEntity, IEntity
    {
        /// <summary>
        ///     Duration written into scripts for an operation that runs until it is stopped
        /// </summary>
        public const int InfiniteTime = -1;

        protected int _duration;
        protected bool _isInfinite;
        private int _index;

        [Key]
        public int Id { get; set; }

        public int? OriginalId { get; set; }

        public bool IsCopy { get; set; }

        [JsonIgnore]
        public List<Operation> Copies { get; set; }

        [JsonIgnore]
        public OperationGroup Parent { get; set; }

        public int Index
        {
            get => _index;
            set => SetTracked(ref _index, value);
        }

        public virtual int Duration
        {
            get => _duration;
            set
            {
                SetTracked(ref _duration, value);
                OnPropertyChanged(nameof(Description));
                Parent?.RecomputeDuration();
            }
        }

        public bool IsInfinite
        {
            get => _isInfinite;
            set
            {
                SetTracked(ref _isInfinite, value);
                OnPropertyChanged(nameof(Description));
                Parent?.RecomputeDuration();
            }
        }

        [NotMapped]
        [JsonIgnore]
        public int Depth { get; set; }

        [NotMapped]
        [JsonIgnore]
        public Operation MySelf => this;

        [NotMapped]
        [JsonIgnore]
        public override bool IsTracking
        {
            get => base.IsTracking || (Parent?.IsTracking ?? false);
            protected set => base.IsTracking = value;
        }

        /// <summary>
        ///     A change on a node is a change of the tree that holds it
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public override bool IsChanged
        {
            get => base.IsChanged;
            set
            {
                base.IsChanged = value;
                if (value && Parent != null)
                    Parent.IsChanged = true;
            }
        }

        [NotMapped]
        [JsonIgnore]
        public virtual string DisplayName => "Operation";

        [NotMapped]
        [JsonIgnore]
        public virtual string Description => string.Empty;

        /// <summary>
        ///     The top of the tree holding this operation
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public Operation Root => Parent == null ? this : Parent.Root;

        /// <summary>
        ///     The sequence holding this operation, if any
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public Sequence RootSequence => Root as Sequence;

        /// <summary>
        ///     This operation and every operation below it, which go when it is deleted
        /// </summary>
        public IEnumerable<Operation> GetDeletableOperations()
        {
            return this is OperationGroup group ? group.TraverseDepthFirst() : new List<Operation> { this };
        }

        public void UpdateMySelf()
        {
            OnPropertyChanged(nameof(Description));
            OnPropertyChanged(nameof(MySelf));
        }

        /// <summary>
        ///     Contains all the logic required to transform this operation into Script language
        /// </summary>
        public virtual void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
        }

        public virtual void RecomputeDuration()
        {
        }

        /// <summary>
        ///     Inserts the sibling in this operation's parent, next to or before this operation
        /// </summary>
        public virtual void AddSibling(Operation sibling, InsertOrder order = InsertOrder.Next)
        {
            var siblings = Parent.Children.OrderBy(c => c.Index).ToList();
            var position = siblings.IndexOf(this) + (order == InsertOrder.Next ? 1 : 0);
            Parent.InsertChild(sibling, position);
        }

        /// <summary>
        ///     Removes this operation (and its children) from the tree
        /// </summary>
        public void Cut()
        {
            if (Parent == null)
                return;

            var root = (OperationGroup)Root;
            var parent = Parent;
            parent.RemoveChild(this);
            root.RecomputeIndices();
            parent.RecomputeDuration();
        }

        public virtual object Copy()
        {
            return new Operation
            {
                Duration = Duration,
                IsInfinite = IsInfinite,
                Index = Index
            };
        }

        public bool IsRelated(object other)
        {
            if (other is Operation otherOperation)
            {
                if (Id == otherOperation.Id)
                    return true;

                if (IsCopy)
                    return OriginalId == otherOperation.Id;

                if (otherOperation.IsCopy)
                    return otherOperation.OriginalId == Id;
            }

            return false;
        }
    }
}
