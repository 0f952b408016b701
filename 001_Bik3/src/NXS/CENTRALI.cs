namespace Bik3.NXS
{
    /// <summary>Panel ids the phone page tells apart: the two smallest panels (160, 161).</summary>
    public static class CENTRALI
    {
        public const int NXS = 160;
        public const int NXSV = 161;
    }

    /// <summary>Phone interfaces by their code in the high nibble of Ntel.intf_prot.</summary>
    public enum VocalNtelInter { Universal = 0, CDPlus = 1, Extended204 = 4, Extended245 = 5 }
}
