using System;
using GraphLog.DL2_analyse.utility;

namespace GraphLog.DL2_analyse
{
    /// <summary>
    /// Reads a DL2 log line by line in order: keeps the last GPS speed, course, heading and RMC
    /// position, and hands each DAT record to the handler.
    /// </summary>
    public class DL2_LogParser
    {
        public float fSOG = float.NaN;
        public float fCOG = float.NaN;
        public float fHeading = float.NaN;
        /// <summary>
        /// Last RMC sentence that carried a position, null before the first.
        /// </summary>
        public string lastRMC;
        /// <summary>
        /// The twelve values of the last DAT record, in the order of handleDAT.
        /// </summary>
        public float[] dat = new float[12];
        public uint nDAT = 0;

        /// <summary>
        /// Returns true when the line was a DAT record and went to the handler.
        /// </summary>
        public bool parseLine(string line, DL2_handler handler)
        {
            if (line.IndexOf('*') != -1)
                line = line.Substring(0, line.IndexOf('*'));
            string[] fields = line.Trim().Split(',');
            if (fields[0].StartsWith("$") && fields[0].EndsWith("RMC") && fields.Length > 8)
            {
                fSOG = NumberConvertor.convertToFloat(fields[7]);
                fCOG = NumberConvertor.convertToFloat(fields[8]);
                if (fields[3].Length > 0)
                    lastRMC = line.Trim();
            }
            else if (fields[0].StartsWith("$") && fields[0].EndsWith("HDT") && fields.Length > 1)
            {
                fHeading = NumberConvertor.convertToFloat(fields[1]);
            }
            else if (fields[0] == "DAT" && fields.Length > 12)
            {
                for (int i = 0; i < 12; i++)
                    dat[i] = NumberConvertor.convertToFloat(fields[i + 1]);
                nDAT++;
                handler.handleDAT(dat[0], dat[1], dat[2], dat[3], dat[4], dat[5], dat[6], dat[7], dat[8], dat[9], dat[10], dat[11]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// GPS speed along the boat: SOG·cos(COG − heading); NaN until both are known.
        /// </summary>
        public float getLastGPS_L()
        {
            return (float)(fSOG * Math.Cos((fCOG - fHeading) * Math.PI / 180.0));
        }

        /// <summary>
        /// GPS speed across the boat: SOG·sin(COG − heading); NaN until both are known.
        /// </summary>
        public float getLastGPS_T()
        {
            return (float)(fSOG * Math.Sin((fCOG - fHeading) * Math.PI / 180.0));
        }
    }
}
