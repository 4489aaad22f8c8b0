/*
 * Loads calibration data from text files under a device folder and turns it into five speed
 * calibration points. readFromFileUsedPoints drives the whole read: it parses the extended
 * calibration table into a SpeedGroup, the used-point indices, two offset angles and two option
 * flags, then picks one measurement per point for the high-frequency set. readLowFreqUsedPoints
 * reuses the group and indices that read leaves in fields, so it must be called afterwards. All
 * parsing is done by searching for fixed key text and separators, and any exception falls back to
 * a built-in five-point table.
 */
using System;
namespace GraphLog.DL2_analyse
{
    internal class CalibPointReader
    {
        /// <summary>
        /// Offset angles from the setup calibration_coeff file; readAngleFile resets both to 0 on
        /// every read, and they stay 0 when the STW key is missing.
        /// </summary>
        public float fSTW_angle = 0f;
        public float fSOG_angle = 0f;
        /// <summary>
        /// Set from option bits in dl2_setup; readOptionsFile only ever sets them to true, so a
        /// later read with the option off leaves an earlier true in place.
        /// </summary>
        public bool bTempComp = false;
        public bool bTiltComp = false;
        public String[] measSOG;
        public String[] measSTW;
        public String[] measReal;
        /// <summary>
        /// Five index strings, one per calibration point, filled by readUsedPointsFile and parsed
        /// with int.Parse by both public readers.
        /// </summary>
        public String[] usedIndex;
        public SpeedCalib[] usedPointsCalib = new SpeedCalib[5];
        public SpeedCalib[] usedPointsCalibLowFreq = new SpeedCalib[5];
        /// <summary>
        /// Parsed extended calibration table, kept so readLowFreqUsedPoints can take a second
        /// measurement row without reparsing; null until readFromFileUsedPoints has reached it.
        /// </summary>
        private SpeedGroup group;

        public SpeedCalib[] readFromFileUsedPoints(string fileFolder)
        {
            // Placeholder points 1, 4, 7, 10 and 13, with the same value in all three fields;
            // every entry is overwritten either by the loop below or by the fallback table.
            for (int n = 0; n < 5; n++)
            {
                usedPointsCalib[n] = new SpeedCalib(1 + n * 3, 1 + n * 3, 1 + n * 3);
            }

            try
            {

                // The four reads run in this order and share one try block, so an exception in any
                // of them, the angle or options file included, discards the parsed points and
                // returns the fallback table.
                group = readSpeedCalibFile(fileFolder);
                readUsedPointsFile(fileFolder);
                readAngleFile(fileFolder);
                readOptionsFile(fileFolder);
                int i;
                int k;
                float fExpectedSTW, fMeasuredSTW, fMeasuredSOG;
                for (i = 0; i < 5; i++)
                {
                    // The used index selects the group in speedPoints and the loop counter selects
                    // the point within it; measurement row 0 supplies the high-frequency STW pair
                    // and row 3 the SOG value.
                    k = int.Parse(usedIndex[i]);
                    fExpectedSTW = group.speedPoints[k].onePoint[i].measurement[0].measuredSpeed;
                    fMeasuredSTW = group.speedPoints[k].onePoint[i].measurement[0].realSpeed;
                    fMeasuredSOG = group.speedPoints[k].onePoint[i].measurement[3].measuredSpeed;
                    // The measuredSpeed of row 0 goes first, then the SOG value, then the
                    // realSpeed of row 0, the same order the fallback arrays below are passed in.
                    usedPointsCalib[i] = new SpeedCalib(fExpectedSTW, fMeasuredSOG, fMeasuredSTW);
                }
                return usedPointsCalib;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("exception reading high freq. calib. file");
                // Fixed five-point table returned whenever any read fails, after the message box
                // has been shown.
                float[] arrExpectedSTW = { 1.7f, 5.9f, 9.6f, 13.3f, 16.9f };
                float[] arrMeasuredSTW = { 1.7f, 6.3f, 10.5f, 14.7f, 18.8f };
                float[] arrMeasuredSOG = { 1.9f, 7.5f, 12.5f, 17.6f, 22.5f };
                for (int i = 0; i < 5; i++)
                {
                    usedPointsCalib[i] = new SpeedCalib(arrExpectedSTW[i], arrMeasuredSOG[i], arrMeasuredSTW[i]);
                }
                return usedPointsCalib;
            }
        }

        /// <summary>
        /// Makes the same selection as readFromFileUsedPoints but from measurement row 1, using the
        /// group and usedIndex that read left behind; if those fields are still null the access
        /// throws, lands in the catch and the fallback table is returned.
        /// </summary>
        public SpeedCalib[] readLowFreqUsedPoints()
        {
            for (int n = 0; n < 5; n++)
            {
                usedPointsCalibLowFreq[n] = new SpeedCalib(1 + n * 3, 1 + n * 3, 1 + n * 3);
            }

            try
            {
                int i;
                int k;
                float fExpectedSTW, fMeasuredSTW, fMeasuredSOG;

                for (i = 0; i < 5; i++)
                {
                    k = int.Parse(usedIndex[i]);
                    // Row 1 holds the low-frequency pair, while SOG still comes from row 3, so the
                    // high- and low-frequency sets share the same SOG values.
                    fExpectedSTW = group.speedPoints[k].onePoint[i].measurement[1].measuredSpeed;
                    fMeasuredSTW = group.speedPoints[k].onePoint[i].measurement[1].realSpeed;
                    fMeasuredSOG = group.speedPoints[k].onePoint[i].measurement[3].measuredSpeed;
                    usedPointsCalibLowFreq[i] = new SpeedCalib(fExpectedSTW, fMeasuredSOG, fMeasuredSTW);
                }
                return usedPointsCalibLowFreq;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("exception reading low freq. calib. file");
                float[] arrExpectedSTW = { 1.7f, 5.9f, 9.6f, 13.3f, 16.9f };
                float[] arrMeasuredSTW = { 1.7f, 6.3f, 10.5f, 14.7f, 18.8f };
                float[] arrMeasuredSOG = { 1.9f, 7.5f, 12.5f, 17.6f, 22.5f };

                for (int i = 0; i < 5; i++)
                {
                    usedPointsCalibLowFreq[i] = new SpeedCalib(arrExpectedSTW[i], arrMeasuredSOG[i], arrMeasuredSTW[i]);
                }
                return usedPointsCalibLowFreq;
            }
        }

        /// <summary>
        /// The file is cut into groups on "}/{", each group into points on "]![", and each point
        /// into rows on "}|{"; only the first four groups and five points per group are read, and a
        /// file with fewer pieces throws IndexOutOfRange, which the caller catches.
        /// </summary>
        private SpeedGroup readSpeedCalibFile(String fileFolder)
        {
            String txtSpeedFile = System.IO.File.ReadAllText(fileFolder + "\\configuration\\Extended_speed_calibration_config");
            String[] groupsRows = txtSpeedFile.Split(new String[] { "}/{" }, StringSplitOptions.None);// 1 / 4 groups / total rows!
            SpeedGroup group = new SpeedGroup();
            for (int i = 0; i < 4; i++)
            {
                String[] fivePoints = groupsRows[i].Split(new String[] { "]![" }, StringSplitOptions.None);//5 / 5 groups
                for (int j = 0; j < 5; j++)
                {
                    // Each of the five pieces is checked for the double bar separator, which is
                    // normalised so the split below works.
                    if (fivePoints[j].IndexOf("}||{") > 0)
                    {
                        fivePoints[j] = fivePoints[j].Replace("}||{", "}|{");
                    }
                    String rowsOnePoint = fivePoints[j];//11 rows (meas. points).
                    String[] singlePoint = rowsOnePoint.Split(new String[] { "}|{" }, StringSplitOptions.None);//11 : points
                    // Each row's four values are located by their quoted key; every value except
                    // realSpeed ends at the next comma, while realSpeed ends at the next space, so
                    // a space must follow that number. The values reach setPoint as unconverted
                    // strings.
                    for (int k = 0; k < singlePoint.Length; k++)
                    {
                        int ind = singlePoint[k].IndexOf("\"angleOffset\" : ");
                        String par_angleOffset = singlePoint[k].Substring(ind + "\"angleOffset\" : ".Length); ;
                        ind = par_angleOffset.IndexOf(',');
                        String value_angleOffset = par_angleOffset.Substring(0, ind);


                        ind = singlePoint[k].IndexOf("\"isValid\" : ");
                        String par_isValid = singlePoint[k].Substring(ind + "\"isValid\" : ".Length); ;
                        ind = par_isValid.IndexOf(',');
                        String value_IsValid = par_isValid.Substring(0, ind);


                        ind = singlePoint[k].IndexOf("\"measuredSpeed\" : ");
                        String par_measuredSpeed = singlePoint[k].Substring(ind + "\"measuredSpeed\" : ".Length); ;
                        ind = par_measuredSpeed.IndexOf(',');
                        String value_measuredSpeed = par_measuredSpeed.Substring(0, ind);

                        ind = singlePoint[k].IndexOf("\"realSpeed\" : ");
                        String par_realSpeed = singlePoint[k].Substring(ind + "\"realSpeed\" : ".Length);
                        ind = par_realSpeed.IndexOf(" ");
                        String value_realSpeed = par_realSpeed.Substring(0, ind);
                        group.speedPoints[i].setPoint(j, k, value_angleOffset, value_IsValid, value_measuredSpeed, value_realSpeed);
                    }
                }
            }
            return group;
        }

        private void readUsedPointsFile(string fileFolder)
        {

            // The text is split on "}," and the first five pieces are read; a file with fewer than
            // five pieces throws and sends readFromFileUsedPoints to its fallback table.
            String txtSpeedFile = System.IO.File.ReadAllText(fileFolder + "\\configuration\\used_calibration_points");
            String[] FivePoints = txtSpeedFile.Split(new String[] { "}," }, StringSplitOptions.None);
            usedIndex = new String[5];
            for (int j = 0; j < 5; j++)
            {
                String pointD = FivePoints[j];
                // The value starts two characters after the first ": " and ends before " }" when
                // that follows it; a piece ending in ": 3 }" gives "3". Without ": " IndexOf
                // returns -1, so the piece is kept from its second character on.
                int index = pointD.IndexOf(": ");
                pointD = pointD.Substring(index + 2);
                int index1 = pointD.IndexOf(" }");
                if (index1 > 0)
                    usedIndex[j] = pointD.Substring(0, index1);
                else usedIndex[j] = pointD;
            }
        }

        private void readAngleFile(String fileFolder)
        {

            this.fSTW_angle = 0f;
            this.fSOG_angle = 0f;
            String txtSpeedFile = System.IO.File.ReadAllText(fileFolder + "\\setup\\calibration_coeff");
            int index = txtSpeedFile.IndexOf("\"STW_offsetAngle\" : ");
            if (index < 0)
                return;
            // Skips the 20 characters of the quoted STW key with its following " : ", then reads
            // up to the next comma.
            txtSpeedFile = txtSpeedFile.Substring(index + 20);
            index = txtSpeedFile.IndexOf(",");
            String stw_offsetAngle = txtSpeedFile.Substring(0, index);
            this.fSTW_angle = utility.NumberConvertor.convertToFloat(stw_offsetAngle);
            // Skips the comma plus a fixed 22 characters to reach the SOG value, so this depends
            // on the file keeping exactly that layout between the two entries; the SOG key itself
            // is never searched for.
            txtSpeedFile = txtSpeedFile.Substring(index + 1 + 22);
            index = txtSpeedFile.IndexOf(",");
            string sog_offsetAngle = txtSpeedFile.Substring(0, index);
            this.fSOG_angle = utility.NumberConvertor.convertToFloat(sog_offsetAngle);
        }

        private void readOptionsFile(String fileFolder)
        {

            String txtSpeedFile = System.IO.File.ReadAllText(fileFolder + "\\setup\\dl2_setup");
            String optEnabl = getParam(txtSpeedFile, "optionCodesEnabled");
            String optUnlock = getParam(txtSpeedFile, "optionCodesUnlocked");
            int unlocked = int.Parse(optUnlock);
            int enabled = int.Parse(optEnabl);
            // An option counts only when its bit is set in both the unlocked and the enabled
            // codes: with unlocked 48 and enabled 16, the mask holds bit 16 and turns temperature
            // compensation on, while bit 32 is 0, so tilt stays off.
            if ((unlocked & enabled & 16) > 0)
                this.bTempComp = true;
            if ((unlocked & enabled & 32) > 0)
                this.bTiltComp = true;
        }

        /// <summary>
        /// Finds the key followed by a quote and " : " or " :", skips the key plus three characters
        /// and returns the text up to the next comma; the result keeps the space before the number,
        /// which int.Parse accepts. A missing key returns "", and int.Parse then throws in
        /// readOptionsFile.
        /// </summary>
        private String getParam(String fileText, String paramName)
        {
            int index = fileText.IndexOf(paramName + "\" : ");
            if (index < 0)
            {
                index = fileText.IndexOf(paramName + "\" :");
                if (index < 0)
                {
                    return "";
                }
            }
            fileText = fileText.Substring(index + paramName.Length + 3);
            index = fileText.IndexOf(",");
            return fileText.Substring(0, index);
        }
    }
}
