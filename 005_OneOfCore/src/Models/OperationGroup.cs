using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using OneOf.Core.Helpers;

namespace OneOf.Core.Models
{
    public class OperationGroup : Operation
    {
        public List<Operation> Children { get; set; } = new List<Operation>();

        public override string DisplayName => "Group";

        public void AddChild(Operation child, InsertPosition position = InsertPosition.Last)
        {
            InsertChild(child, position == InsertPosition.First ? 0 : Children.Count(c => c != child));
        }

        /// <summary>
        ///     Places the child at the given rank among this group's children, then renumbers the
        ///     whole tree and recomputes its durations
        /// </summary>
        public void InsertChild(Operation child, int position)
        {
            var ordered = Children.OrderBy(c => c.Index).Where(c => c != child).ToList();
            ordered.Insert(position, child);
            if (!Children.Contains(child))
                Children.Add(child);
            child.Parent = this;

            for (int i = 0; i < ordered.Count; i++)
                ordered[i].Index = Index + i + 1;

            if (IsTracking)
                IsChanged = true;

            ((OperationGroup)Root).RecomputeIndices();
            RecomputeDuration();
        }

        public void RemoveChild(Operation child)
        {
            if (Children.Remove(child))
            {
                child.Parent = null;
                if (IsTracking)
                    IsChanged = true;
            }
        }

        /// <summary>
        ///     Numbers the nodes below this group in depth-first order, following their current
        ///     order, and sets their depth
        /// </summary>
        public void RecomputeIndices()
        {
            var index = Index;
            foreach (var node in TraverseDepthFirst().Skip(1))
            {
                node.Index = ++index;
                node.Depth = node.Parent.Depth + 1;
            }
        }

        /// <summary>
        ///     This group and all the nodes below it, each group followed by its children in index order
        /// </summary>
        public IEnumerable<Operation> TraverseDepthFirst()
        {
            var result = new List<Operation>();
            var stack = new Stack<Operation>();
            stack.Push(this);
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                result.Add(node);
                if (node is OperationGroup group)
                {
                    foreach (var child in group.Children.OrderByDescending(c => c.Index))
                        stack.Push(child);
                }
            }
            return result;
        }

        /// <summary>
        ///     This group and all the nodes below it, level by level, each level in the given index order
        /// </summary>
        public IEnumerable<Operation> TraverseBreadthFirst(IndexOrder order = IndexOrder.Ascending)
        {
            var result = new List<Operation>();
            var queue = new Queue<Operation>();
            queue.Enqueue(this);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                result.Add(node);
                if (node is OperationGroup group)
                {
                    var children = order == IndexOrder.Ascending
                        ? group.Children.OrderBy(c => c.Index)
                        : group.Children.OrderByDescending(c => c.Index);
                    foreach (var child in children)
                        queue.Enqueue(child);
                }
            }
            return result;
        }

        /// <summary>
        ///     A group lasts as long as its children together, and is infinite if one of them is
        /// </summary>
        public override void RecomputeDuration()
        {
            _duration = 0;
            foreach (var child in Children)
            {
                if (child.IsInfinite)
                {
                    _duration = -1;
                    break;
                }
                _duration += child.Duration;
            }

            _isInfinite = _duration < 0;

            OnPropertyChanged(nameof(Duration));
            OnPropertyChanged(nameof(IsInfinite));
            Parent?.RecomputeDuration();
        }

        public override object Copy()
        {
            var copy = new OperationGroup { Index = Index };
            foreach (var child in Children.OrderBy(c => c.Index))
                copy.AddChild(child.Copy() as Operation, InsertPosition.Last);
            return copy;
        }
    }
}
