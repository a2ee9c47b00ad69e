namespace OneOf.ViewModels
{
    public class LanguageItem
    {
        public string DisplayName { get; set; }

        public string LanguageValue { get; set; }

        public override string ToString() => DisplayName;
    }
}
