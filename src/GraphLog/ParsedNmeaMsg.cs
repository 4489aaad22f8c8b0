using System;
using System.Collections.Generic;

namespace GraphLog
{
    public class ParsedNmeaMsg
    {
        /// <summary>
        /// Zero means unset: the first live message sets it and ClearMsgs never resets it.
        /// </summary>
        public static long startTick = 0;
        /// <summary>
        /// Must be set before any wanted message is parsed, because the control-parameter step
        /// reads it.
        /// </summary>
        public static MainForm mForm;

        public static int msgCounter_A = 0;  // pocitadlo vsetkych wantovanych messagov typu A odfiltrovanych a vyparsovanych nehladiac na adit. kriterium
        public static int msgCounter_B = 0;  // pocitadlo vsetkych wantovanych messagov typu B odfiltrovanych a vyparsovanych nehladiac na adit. kriterium
        public static int msgCounter_A_addit_crit = 0;  // pocitadlo vsetkych wantovanych messagov typu A odfiltrovanych a vyparsovanych hladiac na adit. kriterium
        public static int msgCounter_B_addit_crit = 0;   // pocitadlo vsetkych wantovanych messagov typu B odfiltrovanych a vyparsovanych hladiac na adit. kriterium
        /// <summary>
        /// In file mode time is counter times period, e.g. 5 messages at 0.2 gives 1.0.
        /// </summary>
        public static float period_A = 1f;
        public static float period_B = 1f;
        public static List<ParsedNmeaMsg> msgs_A = new List<ParsedNmeaMsg>();
        public static List<ParsedNmeaMsg> msgs_B = new List<ParsedNmeaMsg>();


        // hodnoty tieto hodnoty su prekopirovane zo vstupenho nmea message a vyparsovane
        public string msg { get; private set; }
        public string timeStamp { get; private set; }
        public long tempTimeStampTick { get; private set; }
        public float timeStampTick { get; private set; }

        // hodnoty touto triedou vypocitane hodnty
        public float paramValue_A { get; private set; }
        public float paramValue_B { get; private set; }
        public bool correctCRC { get; private set; }


        /// <param name="nmeaMsg">Data line</param>
        /// <param name="type_A">Type of first nmea interface</param>
        /// <param name="index_A">Index of Value which is represented by graph ( Normal index + 1(nmea message represented as index_0)</param>
        /// <param name="type_B">Type of second nmea interface</param>
        /// <param name="index_B">Index of Value which is represented by graph( Normal index + 1(nmea message represented as index_0)</param>
        public ParsedNmeaMsg(string nmeaMsg, string type_A, int index_A, string type_B, int index_B, bool bFromFile)
        {
            if (nmeaMsg == null)
                return;
            if (bFromFile == false)
            {
                this.timeStamp = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss:fff");
                this.tempTimeStampTick = DateTime.Now.Ticks;
                if (ParsedNmeaMsg.startTick == 0) 
                    ParsedNmeaMsg.startTick = this.tempTimeStampTick;
                // Ticks are 100 ns, so dividing by 10000 gives milliseconds since the first live
                // message, e.g. 25,000,000 ticks is 2500.
                this.timeStampTick = (int)((this.tempTimeStampTick - ParsedNmeaMsg.startTick) / 10000);
            }
            else
            {
                // Time is taken before the counter is incremented, so the first wanted message
                // of each channel gets 0. A message of A's wanted type takes A's counter and
                // period, any other B's.
                if (index_A != -1 && IsWantedType(nmeaMsg, type_A))
                    this.timeStampTick = ParsedNmeaMsg.msgCounter_A * ParsedNmeaMsg.period_A;
                else
                    this.timeStampTick = ParsedNmeaMsg.msgCounter_B * ParsedNmeaMsg.period_B;
            }
            this.msg = nmeaMsg;
            this.paramValue_A = float.NaN;
            this.paramValue_B = float.NaN;

            // Must run before the type check and split, because it cuts any text before the first
            // '$' out of msg.
            this.correctCRC = this.checkCRC();

            bool bIsWantedType_A = false;
            bool bIsWantedType_B = false;
            if( index_A > -1)
                bIsWantedType_A = IsWantedType(this.msg, type_A);
            if( index_B > -1)
                bIsWantedType_B = IsWantedType(this.msg, type_B);
            // Neither type wanted: both values stay NaN, no counters change and mForm is not read.
            if (bIsWantedType_A == false && bIsWantedType_B == false)
                return;

            string[] arrayOfMessage = this.msg.Split(',');

            // pre posledny element arrayOfMessage board "checksum"  - hadze sa tam '*' symbol, tak ho vymazeme
            if (arrayOfMessage[arrayOfMessage.Length - 1].IndexOf('*') != -1)
                arrayOfMessage[arrayOfMessage.Length - 1] = arrayOfMessage[arrayOfMessage.Length - 1].Substring(0, arrayOfMessage[arrayOfMessage.Length - 1].IndexOf('*'));

            // Field 0 is the sentence type, hence index + 1; e.g. "$GPGGA,a,b*XX" has 3 fields and
            // index 1 reads "b".
            if (bIsWantedType_A == true && index_A < arrayOfMessage.Length - 1)
            {
                this.paramValue_A = DL2_analyse.utility.NumberConvertor.convertToFloat(arrayOfMessage[index_A + 1]);  // konvertujumzo stringu na hodnotu

                // Counters and lists grow only in file mode; live messages never change them.
                if (bFromFile == true)
                {
                    ParsedNmeaMsg.msgCounter_A++;  // toto je pocitadlo vsetkych wantovanych messagov v logu, pocitadlo sa vyuziva aby sme spocitali na koniec pocet vstupenych wantovanych. Pocitadlo je nezavisle na aditicionalnych filtroch
                    ParsedNmeaMsg.msgs_A.Add(this);// toto je pomocna struktura aby sme vedeli relatoivne "spatrovat" dany wantovany nmea message v textovom logu
                }
            }
            else
            {
                this.paramValue_A = float.NaN;
            }
            if (bIsWantedType_B == true && index_B < arrayOfMessage.Length - 1)
            {
                this.paramValue_B = DL2_analyse.utility.NumberConvertor.convertToFloat(arrayOfMessage[index_B + 1]);  // konvertujumzo stringu na hodnotu
                if (bFromFile == true)
                {
                    ParsedNmeaMsg.msgCounter_B++;  // toto je pocitadlo vsetkych wantovanych messagov v logu, pocitadlo sa vyuziva aby sme spocitali na koniec pocet vstupenych wantovanych. Pocitadlo je nezavisle na aditicionalnych filtroch
                    ParsedNmeaMsg.msgs_B.Add(this);// toto je pomocna struktura aby sme vedeli relatoivne "spatrovat" dany wantovany nmea message v textovom logu
                }
            }
            else
            {
                this.paramValue_B = float.NaN;
            }

            // evaluejte the aditional control parameter eventually ma this line Values
            // A message too short to hold the criterion field does not match it.
            if (mForm.controlParameterEvaluate_A == true)
            {
                if (bIsWantedType_A)
                {
                    if (mForm.controlParametarIndex_A >= arrayOfMessage.Length - 1 || mForm.controlParametarValue_A != arrayOfMessage[mForm.controlParametarIndex_A + 1])
                        this.paramValue_A = float.NaN;
                    else
                    {
                        ParsedNmeaMsg.msgCounter_A_addit_crit++;
                    }
                }
            }
            else if (bIsWantedType_A)
            {
                ParsedNmeaMsg.msgCounter_A_addit_crit++;
            }
            if (mForm.controlParameterEvaluate_B == true)
            {
                if (bIsWantedType_B)
                {
                    if (mForm.controlParametarIndex_B >= arrayOfMessage.Length - 1 || mForm.controlParametarValue_B != arrayOfMessage[mForm.controlParametarIndex_B + 1])
                        this.paramValue_B = float.NaN;
                    else
                    {
                        ParsedNmeaMsg.msgCounter_B_addit_crit++;
                    }
                }
            }
            else if (bIsWantedType_B)
            {
                ParsedNmeaMsg.msgCounter_B_addit_crit++;
            }
        }
        /// <summary>
        /// No '*' counts as valid; '*' without any '$' is invalid. Only the two characters after
        /// '*' are compared.
        /// </summary>
        private bool checkCRC()
        {
            // special case when we have msg that start "xxxCCTH,152.08,T*12.....$GPGGA,141255.0,Z,3010.650,S,15259.130,E,...*4B......"
            int firstDollar = this.msg.IndexOf('$');
            // Leading text before the first '$' is removed from msg itself, not just for the
            // checksum.
            if (firstDollar > 0)
                this.msg = this.msg.Substring(firstDollar);

            // Without '$' this is 0, which the check below rejects once a '*' exists.
            int start = this.msg.IndexOf('$') + 1;   // ak je index -1 tak je to tiez ok, ale nema $ znak
            int end = this.msg.IndexOf('*', start);
            if (end == -1)
                return true;                    // ak neexistuje CRC tak je all ok.
            if (start <= 0)                     // pre istotu aby netrvalo dlho nespocitalo sa CRC
                return false;
            string body = this.msg.Substring(start, end - start);
            string rCRC = this.msg.Substring(end + 1);
            // A one-digit checksum such as "A" is padded to "0A"; trailing characters like "\r"
            // are cut off.
            if (rCRC.Length == 1)
            {
                rCRC = "0" + rCRC;
            }
            else if (rCRC.Length > 2)
            {
                rCRC = rCRC.Substring(0, 2);
            }

            string cCRC = calculateCheckSum_8_NMEA(body);
            if (rCRC == cCRC)
                return true;
            return false;
        }
        // compute and return the xor of all characters within the string
        private string calculateCheckSum_8_NMEA(string body)
        {
            byte checksum = 0;
            for (int i = 0; i < body.Length; i++)
            {
                checksum ^= Convert.ToByte(body[i]);

            }
            return checksum.ToString("X2");
        }
        /// <summary>
        /// Accepts only non-empty text starting with '$'.
        /// </summary>
        private bool ValidateMsgFormat(string nmeaMsg)
        {
            if (nmeaMsg == null)
                return false;
            if (nmeaMsg.Length <= 0)
                return false;
            if (nmeaMsg[0] != '$')
                return false;
            return true;
        }
        /// <summary>
        /// The type is matched as a suffix of the first field, so "GGA" matches both "$GPGGA" and
        /// "$GNGGA". A message without a comma never matches.
        /// </summary>
        private bool IsWantedType(string nmeaMsg, string type)
        {
            bool bResutl = false;
            if (type == null) return bResutl;
            if (type.Length <= 0) return bResutl;
            if (nmeaMsg == null) return bResutl;
            if (nmeaMsg.Length <= 0) return bResutl;

            string wantedType = null;
            if (nmeaMsg.IndexOf(',') != -1)
                wantedType = nmeaMsg.Substring(0, nmeaMsg.IndexOf(','));

            if (wantedType != null)
                bResutl = wantedType.EndsWith(type); // porovnajem to ako keby to oznacenie typu na zaciatku bolo retazcom - porovnanie ukonci koncovka

            return bResutl;
        }



        /// <summary>
        /// Resets counters and lists but not startTick or the periods.
        /// </summary>
        public static void ClearMsgs()
        {
            ParsedNmeaMsg.msgCounter_A = 0;
            ParsedNmeaMsg.msgCounter_B = 0;
            ParsedNmeaMsg.msgCounter_A_addit_crit = 0;
            ParsedNmeaMsg.msgCounter_B_addit_crit = 0;
            ParsedNmeaMsg.msgs_A = new List<ParsedNmeaMsg>();
            ParsedNmeaMsg.msgs_B = new List<ParsedNmeaMsg>();
        }
    }
}
