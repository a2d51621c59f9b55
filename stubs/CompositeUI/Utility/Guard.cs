// Stand-in for the Composite UI Application Block's argument checks
// (Microsoft.Practices.CompositeUI.Utility.Guard).
using System;

namespace Microsoft.Practices.CompositeUI.Utility
{
    public static class Guard
    {
        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null)
                throw new ArgumentNullException(argumentName);
        }

        public static void ArgumentNotNullOrEmptyString(string argumentValue, string argumentName)
        {
            ArgumentNotNull(argumentValue, argumentName);
            if (argumentValue.Length == 0)
                throw new ArgumentException("The string must not be empty.", argumentName);
        }
    }
}
