/*
 * Internal media source kinds: roll is 0 and sheet is 1.
 */
namespace PrintManager.ViewModel
{
    enum MediaSourceType
    {
        Roll,
        Sheet
    }
}
