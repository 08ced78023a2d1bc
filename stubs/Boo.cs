// Stand-in of Boo.Lang's runtime (Boo.Lang is not served by NuGet): Boo's + operator only, which the
// scripts use to join text.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Joins the two sides as text when either is a string, the only way the scripts add.</summary>
        public static object op_Addition(object lhs, object rhs) =>
            lhs is string || rhs is string ? Text(lhs) + Text(rhs) : throw new NotSupportedException("Boo's + stand-in joins text only");

        static string Text(object value) => Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
