namespace MelnoLia.MvvmLight.CultureManager
{
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Looks a text up in the Properties.Resources table of the calling assembly; a missing key
    /// gives the key itself.
    /// </summary>
    public static class Globalizer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetResourceString(string key)
        {
            Assembly assembly = Assembly.GetCallingAssembly();
            var resources = new ResourceManager(assembly.GetName().Name + ".Properties.Resources", assembly);
            return resources.GetString(key) ?? key;
        }
    }
}
