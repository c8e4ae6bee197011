/*
 * Internal media levels numbered 0 to 3: Unknown, Low, Medium, High.
 */
namespace PrintManager.ViewModel
{
    enum MediaStatusLevel
    {
        Unknown,
        Low,
        Medium,
        High
    }
}
