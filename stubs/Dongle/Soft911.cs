// Stand-in for the Soft911 dongle SDK wrapper (a USB key device): no key is plugged in, so every
// call fails with a nonzero code and nothing is written.
namespace JALBELIO
{
    public class Soft911
    {
        public int FindPort(int start, ref string keyPath)
        {
            keyPath = "";
            return -1;
        }

        public int NT_GetIDVersion(ref short version, string keyPath)
        {
            return -1;
        }

        public int YWriteString(string inString, int address, string hKey, string lKey, string keyPath)
        {
            return -1;
        }
    }
}
