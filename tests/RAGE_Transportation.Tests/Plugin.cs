using RAGE_Transportation.Classes;

namespace RAGE_Transportation.Tests
{
    /// <summary>For rule tests that build the plug-in's objects in this process.</summary>
    internal static class Plugin
    {
        public static void Configure()
        {
            typeof(Transportation).GetProperty("Configuration").SetValue(null, new Configuration());
        }
    }
}
