namespace CoreLib.EEProm
{
    /// <summary>
    /// A piece of the EEPROM image: a bitmap or a struct of bitmaps, laid out as its bytes.
    /// </summary>
    public interface IByteArray
    {
        int ByteCount { get; }
        byte[] ToByteArray();
        void FromByteArray(byte[] data, int offset);
    }
}
