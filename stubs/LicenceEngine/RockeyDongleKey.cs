// Stand-in for the USB dongle access LIC3.RockeyDongleKey (native vendor library): no dongle is present.
namespace LIC3
{
    public class RockeyDongleKey
    {
        public bool Find()
        {
            return false;
        }

        public uint UID
        {
            get { return 0; }
        }
    }
}
