/*
 * Declares a contract for clearing, saving and loading stored bytes.
 */
namespace LIC3
{
    public interface ISecureStorage
    {        
        bool Clear();

        bool Save(byte[] data);

        byte[] Load();
    }
}
