/*
 * Holds a language code paired with an ETag and a version string as a mutable object, so all three
 * values are set through their properties after the parameterless constructor.
 */
namespace PrintManager.Model
{
    using System.Runtime.CompilerServices;

    public class LanguageETag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LanguageETag()
        {
        }

        public string LanguageCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// This stays null until it is set, and nothing here ties it to LanguageCode or Version.
        /// </summary>
        public string ETag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
