/*
 * Pairs an enum value, written as text, with a visual state name.
 */
namespace MelnoLia.Wpf.Behaviors
{
    internal class EnumToStateItem
    {
        // Properties
        public string EnumValue { get; set; }

        /// <summary>
        /// Name of the state chosen when EnumValue matches.
        /// </summary>
        public string StateName { get; set; }
    }
}
