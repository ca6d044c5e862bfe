/*
 * Immutable named archive reading with a value and quality commentary; a commentary equal to
 * Archive.GeneralBad blanks the value.
 */
namespace Configurer.CommonObjects.ArchiveClasses
{
    public class ArchiveValue
    {
        public ArchiveValue(string name, string value, string commentary)
        {
            Name = name;
            Value = commentary == Archive.GeneralBad ? string.Empty : value;
            Commentary = commentary;
        }

        public string Name { get; }

        public string Value { get; }

        public string Commentary { get; }
    }
}
