using CoreLib.CentraleLIB;

namespace NorleNor
{
    public partial class NorlenorClass
    {
        public static MainParameters mainP = null;
    }
}
