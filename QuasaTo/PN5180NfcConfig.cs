namespace QuasaTo
{
    /// <summary>
    /// Settings of the PN5180 NFC reader.
    /// </summary>
    public class PN5180NfcConfig
    {
        public string ComPort { get; set; }
    }
}
