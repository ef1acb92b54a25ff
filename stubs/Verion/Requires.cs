// Stand-in for Verion (Verion.Validation.Requires): argument checks.
using System;

namespace Verion.Validation
{
    public static class Requires
    {
        public static void NotNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }

        public static void NotNullOrEmpty(string value, string name)
        {
            if (string.IsNullOrEmpty(value))
                throw new ArgumentException("O valor não pode ser nulo nem vazio.", name);
        }
    }
}
