/*
 * Defines a serializable title/value pair and a selection of one pair from a list of allowed
 * pairs. DataMember marks the properties that the data contract serializer writes. Equality on the
 * selection compares the option lists element by element, then the selected pair.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Configurer.CommonObjects.ValueTypes
{
    [DataContract]
    public struct Enum
    {
        public Enum(string title, int value) : this()
        {
            Title = title;
            Value = value;
        }

        [DataMember]
        public string Title { get; private set; }
        [DataMember]
        public int Value { get; private set; }

        public override string ToString()
        {
            return Title;
        }
    }

    [DataContract]
    public class EnumValue
    {
        public EnumValue(IReadOnlyList<Enum> elementPossibleValues, Enum selectedValue, int deviceValueShift = 0)
        {
            ElementPossibleValues = elementPossibleValues;
            SelectedValue = selectedValue;
        }

        [DataMember]
        public IReadOnlyList<Enum> ElementPossibleValues { get; private set; }

        /// <summary>
        /// Unlike the option list, this can be set after construction, and no check ties it to
        /// ElementPossibleValues.
        /// </summary>
        [DataMember] public Enum SelectedValue { get; set; }

        public override string ToString()
        {
            return SelectedValue.ToString();
        }

        public override bool Equals(object obj)
        {
            var enumValue = obj as EnumValue;
            if (enumValue == null) return false;
            // SequenceEqual uses the struct's default field equality, so two lists match only when
            // every Title and Value agree in the same order.
            if (!ElementPossibleValues.SequenceEqual(enumValue.ElementPossibleValues)) return false;
            return SelectedValue.Equals(enumValue.SelectedValue);
        }

        protected bool Equals(EnumValue other)
        {
            if (!Equals(ElementPossibleValues, other.ElementPossibleValues)) return false;
            return SelectedValue.Equals(other.SelectedValue);
        }

        public override int GetHashCode()
        {
            // Uses only the option count; for example, 3 options give 3*397 = 1191. Equal
            // sequences have equal counts, so equal objects still hash alike.
            return (ElementPossibleValues != null ? ElementPossibleValues.Count : 0)*397;
        }
    }
}
