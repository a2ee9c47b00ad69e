using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace OneOf.Helpers
{
    /// <summary>
    ///     Observable that, while tracking, records every property set through SetTracked:
    ///     _values holds the new value of each changed property, _originalValues the value it had
    ///     before its first change, so the changes can be listed, accepted or rejected.
    /// </summary>
    public class TrackedObservable<T> : Observable, IChangeTracking
    {
        protected readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private readonly Dictionary<string, object> _originalValues = new Dictionary<string, object>();

        public event EventHandler<TrackedChange> TrackedPropertyChanged;

        [NotMapped]
        [JsonIgnore]
        public virtual bool IsChanged { get; set; }

        [NotMapped]
        [JsonIgnore]
        public virtual bool IsTracking { get; protected set; }

        protected void SetTracked<TValue>(ref TValue storage, TValue value, bool notifyIsChanged = false, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TValue>.Default.Equals(storage, value))
            {
                return;
            }

            if (IsTracking && !_originalValues.ContainsKey(propertyName))
            {
                _originalValues[propertyName] = storage;
            }

            storage = value;
            OnPropertyChanged(propertyName);

            if (IsTracking)
            {
                _values[propertyName] = value;
                IsChanged = true;
                TrackedPropertyChanged?.Invoke(this, new TrackedChange(propertyName, value));
                if (notifyIsChanged)
                {
                    OnPropertyChanged(nameof(IsChanged));
                }
            }
        }

        public virtual void StartTracking()
        {
            IsTracking = true;
        }

        public virtual void StopTracking()
        {
            IsTracking = false;
        }

        public IEnumerable<TrackedChange> GetChanges()
        {
            return _values.Select(v => new TrackedChange(v.Key, v.Value)).ToList();
        }

        public bool HasValueChanged<TProperty>(Expression<Func<T, TProperty>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            return _values.ContainsKey(((MemberExpression)body).Member.Name);
        }

        public void AcceptChanges()
        {
            _values.Clear();
            _originalValues.Clear();
            IsChanged = false;
            OnPropertyChanged(nameof(IsChanged));
        }

        public void RejectChanges()
        {
            var isTracking = IsTracking;
            IsTracking = false;
            foreach (var original in _originalValues)
            {
                GetType().GetProperty(original.Key)?.SetValue(this, original.Value);
            }
            IsTracking = isTracking;
            AcceptChanges();
        }
    }
}
