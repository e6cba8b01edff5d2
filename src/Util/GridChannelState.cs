/*
 * Holds one channel's call details as mutable strings plus a monitoring flag, with no validation
 * or logic linking the values.
 */
namespace CallProcessor.Util
{
    public class GridChannelState
    {
        private string onum;
        private string status;
        private string callingName;
        private string callingNum;
        private string calledName;
        private string calledNum;
        private string direction;
        /// <summary>
        /// Duration is kept as text, so any parsing, formatting or arithmetic on it happens outside
        /// this class.
        /// </summary>
        private string duration;
        private string callRef;
        private string monitor;
        /// <summary>
        /// This flag is separate from the Monitor string, and nothing here keeps the two
        /// consistent.
        /// </summary>
        private bool isMonitoring;

        /// <summary>
        /// Each property reads and writes its field directly, so unset strings stay null and
        /// IsMonitoring starts false.
        /// </summary>
        public string Onum { get => onum; set => onum = value; }
        public string Status { get => status; set => status = value; }
        public string CallingName { get => callingName; set => callingName = value; }
        public string CallingNum { get => callingNum; set => callingNum = value; }
        public string CalledName { get => calledName; set => calledName = value; }
        public string CalledNum { get => calledNum; set => calledNum = value; }
        public string Direction { get => direction; set => direction = value; }
        public string Duration { get => duration; set => duration = value; }
        public string CallRef { get => callRef; set => callRef = value; }
        public string Monitor { get => monitor; set => monitor = value; }
        public bool IsMonitoring { get => isMonitoring; set => isMonitoring = value; }
    }
}
