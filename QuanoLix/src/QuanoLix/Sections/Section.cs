namespace QuanoLix.Sections
{
    /// <summary>
    /// Device numbers of the sections: the section number is the bit of Constants.Sections.
    /// </summary>
    public static class Section
    {
        public enum Number
        {
            S11_RfOutput = 11
        }
    }

    /// <summary>
    /// Device numbers of the parameters of a section, 1..n in the order its Parse reads them.
    /// </summary>
    public static class SubSection
    {
        public enum Number
        {
            S11_OutputFreq = 1,
            S11_OutputLevel,
            S11_OutputRF,
            S11_OutputFreq2,
            S11_OutputLevel2,
            S11_OutputRF2,
            S11_OutputChannel,
            S11_OutputChannel2,
            S11_SignalType,
            S11_ChannelBw
        }
    }
}
