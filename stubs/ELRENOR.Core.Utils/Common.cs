// Stand-in for ELRENOR.Core.Utils, a utility library that no registry serves: only int.Times(Action<int>).
using System;

namespace ELRENOR.Core.Utils.Common
{
    public static class IntExtensions
    {
        /// <summary>
        /// Calls action with 0 to count - 1.
        /// </summary>
        public static void Times(this int count, Action<int> action)
        {
            for (int i = 0; i < count; i++)
            {
                action(i);
            }
        }
    }
}
