namespace NorriVio.DiagramHS.v2_4.FileDhs
{
    /// <summary>
    /// The content of a cycle file, as CyclePointStore writes and reads it with XmlSerializer: the
    /// file version, the save date and time, and the points in path order. The serializer needs the
    /// types public, with a parameterless constructor, and writes the fields in declared order.
    /// </summary>
    public class FileCyclePoints
    {
        public double Version;
        public string strDate;
        public string strTime;
        public ParFile[] pars;
    }

    /// <summary>
    /// One point of a cycle file: the scale name of its constant kind, the region code and the six
    /// state values in the units SteamState keeps.
    /// </summary>
    public class ParFile
    {
        public string Const;
        public int state;
        public double Pressure;
        public double Temperature;
        public double Enthalpy;
        public double Entropy;
        public double Volume;
        public double Quality;
    }
}
