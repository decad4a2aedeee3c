namespace Eol.Model
{
    /// <summary>
    /// One fault of the E6 ECU as the station lists it.
    /// </summary>
    public class IxdalinE6DTCClass
    {
        public string DTCCode { get; set; }
        public string FMI { get; set; }
        public string Status { get; set; }
        public string SYSID { get; set; }
        public string Count { get; set; }
        public string Km { get; set; }
        public string Time { get; set; }
        public string Bm { get; set; }
        public string Jz { get; set; }
        public string Dz { get; set; }
        public string BMStatus { get; set; }
        public string BMDCM { get; set; }
    }
}
