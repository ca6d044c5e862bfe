/*
 * Serializable parameter name and value, both kept as strings. IsReference makes the serializer
 * write a shared instance once and refer to it afterwards.
 */
using System.Runtime.Serialization;

namespace Configurer.CommonObjects.GatewayClasses
{
    [DataContract(IsReference = true)]
    // Класс описывает параметр
    public class ParameterInformation
    {
        // Имя параметра
        [DataMember]
        public string Name { get; set; }
        // Текущее значение параметра
        [DataMember]
        public string Value { get; set; }
    }
}
