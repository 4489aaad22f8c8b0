/*
 * Decides for each pair of samples whether it passes a user-set comparison. Apply picks two
 * operands from channels A and B or from a fixed value, then tests them with the selected
 * operator. When one channel is NaN, the last real value seen for that channel is used in its
 * place, so results depend on earlier Apply calls on the same instance. OnOff gates everything:
 * while the filter is off, every sample is rejected.
 */
using System;
using System.Collections.Generic;

namespace GraphLog
{
    class Filter
    {
        public string value1;
        public string value2;
        public int index1;
        public int index2;
        /// <summary>
        /// Right-hand operand for modes 1 and 2, and the threshold for condition 3, where only its
        /// absolute value is used.
        /// </summary>
        public float compareValue;
        /// <summary>
        /// Operator selector: 0 greater, 1 less, 2 equal, 3 absolute difference above the
        /// threshold; any other value makes Apply return false.
        /// </summary>
        public int condition;
        public int filterBy; //od 0 do 2
        public bool on = false;

        private MainForm mainForm;
        /// <summary>
        /// Last non-NaN inputs per channel, kept across calls and starting at 0, so a channel not
        /// yet seen compares as 0.
        /// </summary>
        private float previous_A = 0;
        private float previous_B = 0;
        /// <summary>
        /// Operands chosen by the filterBy switch and then read by the condition switch.
        /// </summary>
        private float compare1 = 0;
        private float compare2 = 0;


        public Filter(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }
        public bool OnOff()
        {
            this.on = !this.on;
            return this.on;
        }
        /// <summary>
        /// Example with filterBy 0 and condition 0 on a fresh instance: (5, NaN) tests 5 &gt; 0,
        /// which is true, and stores previous_A = 5; then (NaN, 7) tests 5 &gt; 7, which is false.
        /// </summary>
        public bool Apply(float pValue_A, float pValue_B) // na zaklade porovnanie typov sa rozhoduje ci pouzit parameter A, B, A&B, weazani alebo prazdny(copy = false)
        {               // metoda tu vracia ci sa ma vykreslovat alebo nie(true, false)
            if (this.on == false)
                return false; 
            // With no real value there is nothing new to compare, so the pair is rejected and the
            // stored values are left untouched.
            if (float.IsNaN(pValue_A) && float.IsNaN(pValue_B))
                return false;
            
            switch (this.filterBy)
            {
                case 0: // If A
                    if (!float.IsNaN(pValue_A) && !float.IsNaN(pValue_B))
                    {
                        this.previous_A = pValue_A;
                        this.previous_B = pValue_B;
                        this.compare1 = pValue_A;
                        this.compare2 = pValue_B;
                    }
                    else if (float.IsNaN(pValue_B))
                    {
                        this.previous_A = pValue_A;
                        this.compare1 = pValue_A;
                        this.compare2 = this.previous_B;
                    }
                    else  // (float.IsNaN(pValue_A))
                    {
                        this.previous_B = pValue_B;
                        this.compare1 = this.previous_A;
                        this.compare2 = pValue_B;
                    }
                    break;
                case 1: // if A and specific Value
                    if (!float.IsNaN(pValue_A) && !float.IsNaN(pValue_B))
                    {
                        this.previous_A = pValue_A;
                        this.previous_B = pValue_B;
                        this.compare1 = pValue_A;
                        this.compare2 = this.compareValue;
                    }
                    else if (float.IsNaN(pValue_B))
                    {
                        this.previous_A = pValue_A;
                        this.compare1 = pValue_A;
                        this.compare2 = this.compareValue;
                    }
                    else  // (float.IsNaN(pValue_A))
                    {
                        // Only B arrived, so it is stored, and the test reuses A's last value.
                        this.previous_B = pValue_B;
                        this.compare1 = this.previous_A;
                        this.compare2 = this.compareValue;
                    }
                    break;
                case 2: // if B and specific Value
                    if (!float.IsNaN(pValue_A) && !float.IsNaN(pValue_B))
                    {
                        this.previous_A = pValue_A;
                        this.previous_B = pValue_B;
                        this.compare1 = pValue_B;
                        this.compare2 = this.compareValue;
                    }
                    else if (float.IsNaN(pValue_B))
                    {
                        // Only A arrived, so it is stored, and the test reuses B's last value.
                        this.previous_A = pValue_A;
                        this.compare1 = this.previous_B;
                        this.compare2 = this.compareValue;
                    }
                    else  // (float.IsNaN(pValue_A))
                    {
                        this.previous_B = pValue_B;
                        this.compare1 = pValue_B;
                        this.compare2 = this.compareValue;
                    }
                    break;
                default:
                    return false;
            }

            // teraz vypocitame ci porovnanie plati
            switch (this.condition)
            {
                case 0:  // ">"
                    return this.compare1 > this.compare2 ? true : false;
                case 1: // "<"
                    return this.compare1 < this.compare2 ? true : false;
                case 2: // "=="
                    return this.compare1 == this.compare2 ? true : false;
                case 3: // "|x-x|"
                    return Math.Abs(this.compare1 - this.compare2) > Math.Abs(this.compareValue) ? true : false;
                default:
                    break;
            }
            return false;
        }

        public List<ParsedNmeaMsg> Apply(List<ParsedNmeaMsg> Messages)
        {
            List<ParsedNmeaMsg> Msgs = new List<ParsedNmeaMsg>();

            return Msgs;
        }


    }
}
