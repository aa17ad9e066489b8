// Stand-in for the cloud services' extension library: argument checks.
using System;

namespace Autodesk.Extensions
{
    public static class Check
    {
        public static void IsNotNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }

        public static void IsNotNullOrWhitespace(string value, string name)
        {
            if (string.IsNullOrWhiteSpace(value))
                throw new ArgumentException(name + " is null, empty or white space.", name);
        }

        public static void IsEqual<T>(T actual, T expected, string name)
        {
            if (!Equals(actual, expected))
                throw new ArgumentException($"{name} is {actual}, expected {expected}.", name);
        }

        public static void IsTrue(bool condition, string message)
        {
            if (!condition)
                throw new ArgumentException(message);
        }
    }
}
