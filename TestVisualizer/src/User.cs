/*
 * Data contract type whose only serialized member is Name.
 */
using System.Runtime.Serialization;

namespace TestVisualizer
{
    [DataContract]
    public class User
    {
        [DataMember]
        public string Name { get; set; }
    }
}
