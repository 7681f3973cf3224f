using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
    internal partial class ModuleInitializer
    {
        private static bool initialized;

        /// <summary>
        /// NoInlining keeps this empty method as a real call, so calling it is enough to force the
        /// static constructor to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureLoaded()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleInitializer()
        {
            Q4SqOoQbNvEQdELbOu2g(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ModuleInitializer()
        {
            // The static constructor runs this call before the type is first used, so anything
            // needing the call done can trigger it by touching the type.
            Hu0UetSa5jJIALWwA7.CyJaXBBEGUV39AuvJr.xEknwwnQXtI();
        }
    }
}

internal class ModuleBootstrap
{
    static ModuleBootstrap()
    {
        // Makes the same call as ModuleInitializer's static constructor, so whichever type loads
        // first triggers it.
        Hu0UetSa5jJIALWwA7.CyJaXBBEGUV39AuvJr.xEknwwnQXtI();
    }
}
