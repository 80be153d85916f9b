// Stand-in for the Il2CppDummyDll attributes that Il2CppDumper writes into its dumps (token, address, field offset).
using System;

namespace Il2CppDummyDll
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class TokenAttribute : Attribute
    {
        public string Token;
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class AddressAttribute : Attribute
    {
        public string RVA;
        public string Offset;
        public string VA;
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class FieldOffsetAttribute : Attribute
    {
        public string Offset;
    }
}
