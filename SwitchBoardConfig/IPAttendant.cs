/*
 * Plain data holder with public fields and no behaviour; a new instance starts with ServerType
 * "Direct", Position 0 and every other string empty.
 */
using System;
using System.Windows.Forms;


namespace SwitchBoardConfig
{
    /// <summary>
    /// IPAttendant holds the connection details of one IP attendant position
    /// </summary>
    public class IPAttendant
    {
        public int Position;
        public String ServerType;
        public String SipUri; 
        public String TCMAddress;
        public String TargetUri;
        public String PrimaryTN;
        public String SecondaryTN;
        
        /// <summary>
        /// Empty strings rather than null let callers read or compare any text field before it is
        /// assigned.
        /// </summary>
        public IPAttendant()
        {
            ServerType = "Direct";
            SipUri = "";
            TCMAddress = "";
            TargetUri = "";
            PrimaryTN = "";
            SecondaryTN = "";
        }     
    }

}
