namespace OneOf.Helpers
{
    public class TrackedChange
    {
        public TrackedChange(string propertyName, object newValue)
        {
            PropertyName = propertyName;
            NewValue = newValue;
        }

        public string PropertyName { get; }

        public object NewValue { get; }
    }
}
