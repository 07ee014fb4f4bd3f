// Stand-in of Il2CppDummyDll, the attribute assembly that Il2CppDumper writes next to its dump:
// each attribute only records strings (address, field offset, metadata token, original attribute).
using System;

namespace Il2CppDummyDll
{
    [AttributeUsage(AttributeTargets.All)]
    public class AddressAttribute : Attribute
    {
        public string RVA { get; set; }
        public string Offset { get; set; }
        public string VA { get; set; }
        public string Slot { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class AttributeAttribute : Attribute
    {
        public string Name { get; set; }
        public string RVA { get; set; }
        public string Offset { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class FieldOffsetAttribute : Attribute
    {
        public string Offset { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class TokenAttribute : Attribute
    {
        public string Token { get; set; }
    }
}
