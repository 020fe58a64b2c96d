namespace QuasaTo
{
    /// <summary>
    /// Receiver of tag reads. Readers hand each pass to it; WriteArc sends bytes back out on the ARC output port.
    /// </summary>
    public interface ICTagRecvInf
    {
        void SendICTagData(ICTagData data);

        void WriteArc(byte[] datas, int offset, int count);
    }
}
