/*
 * Contract for objects whose position can be set to an int.
 */
namespace PrintManager.Interface
{
    public interface IPosition
    {
        void SetPosition(int newPosition);
    }
}
