/*
 * Extension methods let code read the items of a four-item or three-item tuple of string, double,
 * int (and bool) by name instead of Item1 to Item4.
 */
namespace Jalranix.ZALRERIO
{
    using System;

    public static class ItPosNoExtensions
    {
        public static string level(this Tuple<string, double, int, bool> tuple) => tuple.Item1;

        public static double elevation(this Tuple<string, double, int, bool> tuple) => tuple.Item2;

        public static int startPosNo(this Tuple<string, double, int, bool> tuple) => tuple.Item3;

        public static bool locked(this Tuple<string, double, int, bool> tuple) => tuple.Item4;

        /// <summary>
        /// These overloads repeat the first three accessors for the three-item shape, so the same
        /// calls work on either tuple.
        /// </summary>
        public static string level(this Tuple<string, double, int> tuple) => tuple.Item1;

        public static double elevation(this Tuple<string, double, int> tuple) => tuple.Item2;

        public static int startPosNo(this Tuple<string, double, int> tuple) => tuple.Item3;
    }
}
