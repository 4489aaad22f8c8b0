/*
 * Turns logged sensor records, one per call, into boat-frame water and ground speeds and courses.
 * handleDAT runs a fixed pipeline: temperature and tilt set the beam angles, raw beam values
 * become speeds that are filtered and averaged, rotated into boat axes, reduced to a magnitude and
 * a smoothed course, corrected by a five-point calibration table and split back into the public
 * long and transverse fields. Averages, error counters and previous courses persist in fields, so
 * records must come in time order through one instance. initHandler and one calibration reader
 * must run before the first record.
 */
using GraphLog.DL2_analyse.utility;
using System;
using System.Windows.Forms;
namespace GraphLog.DL2_analyse
{
    public class DL2_handler
    {
        /// <summary>
        /// Source of the check boxes, offsets and calibration text, read again on every record, so
        /// changing a control affects only the records processed after the change.
        /// </summary>
        FormDL2 form;


        //measurement from sensors:
        private float fSTW_L_raw;
        private float fSTW_T_raw;
        private float fTemp;

        //parameters measured from sensors:
        private float stwLongSensor;
        private float stwTraSensor;
        private float sogLongSensor;
        private float sogTraSensor;

        //speed projections not calibrated:
        private float stwLongBoatNoCallib;
        private float stwTraBoatNoCallib;
        private float sogLongBoatNoCallib;
        private float sogTraBoatNoCallib;

        //speed not calibrated:
        private float stwResBoatNoCallib;
        private float sogResBoatNoCallib;

        //speeds calibrated:
        private float stwResBoatCallibrated;
        private float sogResBoatCallibrated;

        /// <summary>
        /// Latest raw values, stored by handleDAT and turned into speeds by
        /// applyAngleToSpeed_andAverage.
        /// </summary>
        private float stwLongRaw, stwTraRaw, sogLongRaw, sogTraRaw;
        /// <summary>
        /// Current averaged speeds; they keep their previous value when a record's quality is too
        /// low, so a poor record repeats the last result.
        /// </summary>
        private float stwLongAvg, stwTraAvg, sogLongAvg, sogTraAvg;

        /// <summary>
        /// Roll and pitch in radians from CalculateTilt, NaN when a plane of the accelerometer
        /// vector has zero length.
        /// </summary>
        private float fRoll, fPitch;

        /// <summary>
        /// 50 degrees in radians, the turn applied to the X and Y accelerometer axes in
        /// CalculateTilt.
        /// </summary>
        private const float ROTATION_RADIAN = 0.8726639f; //50 grader i radianer
        /// <summary>
        /// One average per component; initHandler configures them, and they carry history from
        /// record to record.
        /// </summary>
        private Average avgSTW_P5_R_L_AVG = new Average();
        private Average avgSTW_P5_R_T_AVG = new Average();
        private Average avgSOG_R_L_AVG = new Average();
        private Average avgSOG_R_T_AVG = new Average();

        /// <summary>
        /// 10 degrees in radians, the largest turn a course may make between two records.
        /// </summary>
        private const float MAX_DIRECTION_CHANGE = 0.17453292f; //max directional change

        //temperature beam angle correction params:
        private float beamAngleWithTempCorrection = 0f;
        /// <summary>
        /// Beam angles in radians for each axis; both start from the temperature angle, and tilt
        /// may add pitch or roll to them.
        /// </summary>
        private float beamAngleResultant_Long = 0f, beamAngleResultant_Tra = 0f;
        /// <summary>
        /// Beam angles in degrees at temperatures -8, 0, 9, 16, 23, 30 and 40, the nodes that
        /// calculateTemperatureBeamCorrection interpolates between.
        /// </summary>
        private float[] f_BeamAngle = { 27.12f, 28.24f, 29.54f, 30.55f, 31.51f, 32.4f, 33.48f };
        /// <summary>
        /// Never cleared in this class, so the bad-offset message appears at most once per handler
        /// instance.
        /// </summary>
        private bool bTempOffsetWarned = false;

        /// <summary>
        /// Public outputs: the calibrated magnitude split along the smoothed course, NaN whenever
        /// that magnitude is NaN.
        /// </summary>
        public float stwLongBoatCallibrated;
        public float stwTraBoatCallibrated;
        public float sogLongBoatCallibrated;
        public float sogTraBoatCallibrated;

        //callibration points:
        private SpeedCalib[] calibPoint = new SpeedCalib[5];

        /// <summary>
        /// Supplies the last GPS long and transverse speeds; when they are not NaN they replace the
        /// change check as the filter for new samples.
        /// </summary>
        private DL2_LogParser dl2_LogParser;


        /// <summary>
        /// Quality of each raw value; a value is used only when its quality is at least 3, and the
        /// SOG components need both SOG qualities.
        /// </summary>
        private float fSTW_Q_L;
        private float fSTW_Q_T;
        private float fSOG_Q_L;
        private float fSOG_Q_T;

        /// <summary>
        /// Previous courses in radians; NaN means there is no previous course, so the next valid
        /// angle is taken without a limit.
        /// </summary>
        private float ctwResSensor = float.NaN;
        private float ctwResBoat;
        private float cogResSensor = float.NaN;
        private float cogResBoat;

        public DL2_handler(FormDL2 form, DL2_LogParser dl2_LogParser)
        {
            this.form = form;
            this.dl2_LogParser = dl2_LogParser;

        }

        /// <summary>
        /// Passes the same averaging setting to all four averages; call it before the first record.
        /// </summary>
        public void initHandler(int nAvgTime)
        {
            //init average values for 50% speed measurements:
            avgSTW_P5_R_L_AVG.setAlpha(nAvgTime);
            avgSTW_P5_R_T_AVG.setAlpha(nAvgTime);
            avgSOG_R_L_AVG.setAlpha(nAvgTime);
            avgSOG_R_T_AVG.setAlpha(nAvgTime);
        }

        /// <summary>
        /// Each step reads fields the previous one wrote, so the order matters: the temperature
        /// angle before tilt is added, beam angles before speeds, uncalibrated boat values before
        /// calibration and courses, and both before the projections. The accelerometer axes are
        /// reordered: z/1000 becomes gX, y/1000 gY and 1 + x/1000 gZ, so an all-zero reading gives
        /// (0, 0, 1) and zero roll and pitch.
        /// </summary>
        public void handleDAT(float fSTW_L, float fQW_L, float fSTW_T, float fQW_T, float fTemp,
        float x, float y, float z,
        float fSOG_L, float fQS_L, float fSOG_T, float fQS_T)
        {
            stwLongRaw = fSTW_L;
            stwTraRaw = fSTW_T;
            sogLongRaw = fSOG_L;
            sogTraRaw = fSOG_T;

            fSTW_Q_L = fQW_L;
            fSTW_Q_T = fQW_T;
            fSOG_Q_L = fQS_L;
            fSOG_Q_T = fQS_T;
            this.fTemp = fTemp;

            // Apply temperature offset and calculate new reflection angle
            calculateTemperatureBeamCorrection();
            // Calc x,y,z compensated beams
            CalculateTilt(z / 1000f, y / 1000f, 1f + x / 1000f);

            // Calc axis beam correction (If Tilt)
            calculetResultantBeamAngle(fRoll, fPitch);

            // Speeds use the beam angles just set; a component whose quality is below 3 is skipped
            // and keeps its previous average.
            applyAngleToSpeed_andAverage();
            calculateSensorSpeedAndDepth();

            transformToBoatCoordinates();

            calculateResultantNotCalibratedValues();

            // Courses come from the uncalibrated boat components; calibration below corrects only
            // the magnitude, and the projections then recombine it with these courses.
            calculateCourses();

            //apply callibration:
            applyStwCallibration();
            applySogCallibration();

            //get long and transverse speeds callibrated:
            getCallibratedSpeedProjections();
        }

        /// <summary>
        /// When tilt is on, roll is added to the transverse beam angle and pitch to the long one,
        /// both in radians; a NaN roll or pitch leaves both at the temperature angle.
        /// </summary>
        private void calculetResultantBeamAngle(float fRoll, float fPitch)
        {
            beamAngleResultant_Long = beamAngleWithTempCorrection;
            beamAngleResultant_Tra = beamAngleWithTempCorrection;
            if (!form.checkBoxTilt.Checked)
                return;

            if (!float.IsNaN(fRoll) &&
                !float.IsNaN(fPitch))
            {
                beamAngleResultant_Tra += fRoll;
                beamAngleResultant_Long += fPitch;

            }
        }

        // Calculates Roll & Pitch & X,Y,Z
        // http://zap.felk.cvut.cz/progit/proflex/edu_prez/apps_sens/tilt_readout.htmzaz
        private void CalculateTilt(float gX, float gY, float gZ)
        {
            //turning the sensor 50 deg (afstand mellem g-sensor og indeling på bund af transducerkloden er 50 deg)
            float NewgX = (float)(gX * Math.Cos(ROTATION_RADIAN) - gY * Math.Sin(ROTATION_RADIAN));
            float NewgY = (float)(gY * Math.Cos(ROTATION_RADIAN) + gX * Math.Sin(ROTATION_RADIAN));

            // X is negated after the rotation, which flips the sign of the pitch computed below.
            NewgX *= -1;

            gX = NewgX;
            gY = NewgY;

            // wY is the sine of the tilt in the Y-Z plane and gw its cosine, so Atan2 returns that
            // angle as roll; pitch comes the same way from X and Z. When both components of a
            // plane are 0 the division gives NaN.
            float wY = (float)(gY / Math.Sqrt(Math.Pow(gY, 2) + Math.Pow(gZ, 2)));
            float gw = (float)(Math.Sqrt(1 - wY * wY));
            float wX = (float)(gX / Math.Sqrt(Math.Pow(gX, 2) + Math.Pow(gZ, 2)));
            float wxz = (float)(Math.Sqrt(1 - wX * wX));
            fRoll = (float)(Math.Atan2(wY, gw));
            fPitch = (float)(Math.Atan2(wX, wxz));
        }

        /// <summary>
        /// Fills calibPoint, which stays null until this method or readCalibPointsLowFreq runs,
        /// from the five high-frequency rows of form text in the order measured STW, measured SOG,
        /// real speed. The reader that ran last supplies the table for both calibration methods,
        /// whose search assumes measured values rise from point 0 to point 4.
        /// </summary>
        public void readCalibPoints()
        {
            calibPoint[0] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_1.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_1.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_1.Text));

            calibPoint[1] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_2.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_2.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_2.Text));

            calibPoint[2] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_3.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_3.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_3.Text));

            calibPoint[3] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_4.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_4.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_4.Text));

            calibPoint[4] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_5.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_5.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_5.Text));

        }

        /// <summary>
        /// Same as readCalibPoints but reads the text boxes ending in _L, replacing all five
        /// entries.
        /// </summary>
        public void readCalibPointsLowFreq()
        {
            calibPoint[0] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_1_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_1_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_1_L.Text));

            calibPoint[1] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_2_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_2_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_2_L.Text));

            calibPoint[2] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_3_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_3_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_3_L.Text));

            calibPoint[3] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_4_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_4_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_4_L.Text));

            calibPoint[4] = new SpeedCalib(utility.NumberConvertor.convertToFloat(form.calibSTW_5_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibSOG_5_L.Text),
                utility.NumberConvertor.convertToFloat(form.calibReal_5_L.Text));
        }

        /// <summary>
        /// With compensation off the angle is fixed at 30 degrees in radians. Otherwise the
        /// temperature plus the form's offset, or 18 when the reading is NaN or falls outside -8 to
        /// 50, is interpolated linearly between the f_BeamAngle nodes and converted from degrees to
        /// radians.
        /// </summary>
        private void calculateTemperatureBeamCorrection()
        {
            if (!form.tempCompensation.Checked)
            {
                beamAngleWithTempCorrection = 0.5235988f; //just default value
                return;
            }
            float fTemperature = 18f; //just default value for range crossing values:
            float fOffsetTemp = 0f;
            if (!float.IsNaN(fTemp))
            {
                fOffsetTemp = utility.NumberConvertor.convertToFloat(form.dl2_TempOffset.Text);
                if (float.IsNaN(fOffsetTemp))
                {
                    // Told once per log, not for every record.
                    if (!bTempOffsetWarned)
                        MessageBox.Show("Wrong temperatur offset, using offset = 0");
                    bTempOffsetWarned = true;
                    fOffsetTemp = 0;
                }
                fTemperature = fTemp + fOffsetTemp;
            }
            // Temperatures out of range, including those pushed out by the offset, are replaced by
            // 18 rather than clamped to the nearest limit.
            if (fTemperature < -8f || fTemperature > 50f)
                fTemperature = 18f;
            
            // Each branch anchors on the upper node of its span and steps back by that span's
            // slope, so the pieces join: at 0 the first branch gives 28.24, the same as the
            // second. At 18: 31.51 + (18 - 23) * 0.96 / 7 = 30.82 degrees, about 0.538 radians.
            if (fTemperature < 0)
            {
                beamAngleWithTempCorrection = f_BeamAngle[1] + (fTemperature - 0f) * (f_BeamAngle[1] - f_BeamAngle[0]) / 8;  
            }
            else if (fTemperature < 9)
            {
                beamAngleWithTempCorrection = f_BeamAngle[2] + (fTemperature - 9f) * (f_BeamAngle[2] - f_BeamAngle[1]) / 9; 
            }
            else if (fTemperature < 16)
            {
                beamAngleWithTempCorrection = f_BeamAngle[3] + (fTemperature - 16f) * (f_BeamAngle[3] - f_BeamAngle[2]) / 7; 
            }
            else if (fTemperature < 23)
            {
                beamAngleWithTempCorrection = f_BeamAngle[4] + (fTemperature - 23f) * (f_BeamAngle[4] - f_BeamAngle[3]) / 7;  
            }
            else if (fTemperature < 30)
            {
                beamAngleWithTempCorrection = f_BeamAngle[5] + (fTemperature - 30f) * (f_BeamAngle[5] - f_BeamAngle[4]) / 7; 
            }
            else 
            {
                 // From 30 upward the 30-to-40 segment is used, extended past 40 up to the 50
                 // limit.
                 beamAngleWithTempCorrection = f_BeamAngle[6] + (fTemperature - 40f) * (f_BeamAngle[6] - f_BeamAngle[5]) / 10;
            }
            beamAngleWithTempCorrection = (float)(beamAngleWithTempCorrection * Math.PI / 180.0);
        }

        /// <summary>
        /// transform to body coordinates from sensor:
        /// </summary>
        private void transformToBoatCoordinates()
        {
            // Both angles are entered in degrees: the installation angle rotates SOG, and the
            // separate STW offset rotates STW.
            float fRawSpeedOffset = utility.NumberConvertor.convertToFloat(form.textBoxInstAngle.Text);
            float fRawSpeedOffset_STW = utility.NumberConvertor.convertToFloat(form.textBoxStwOffset.Text);
            fRawSpeedOffset = (float)(fRawSpeedOffset * Math.PI / 180.0);
            fRawSpeedOffset_STW = (float)(fRawSpeedOffset_STW * Math.PI / 180.0);
            //stw compensation:
            if (!float.IsNaN(stwLongSensor) &&
                        !float.IsNaN(stwTraSensor))
            {
                // Rotates the sensor vector by minus the offset: with a 90 degree offset, long 5
                // and transverse 0 become long 0 and transverse -5.
                stwLongBoatNoCallib = (float)(stwLongSensor * Math.Cos(fRawSpeedOffset_STW) + stwTraSensor * Math.Sin(fRawSpeedOffset_STW));
                stwTraBoatNoCallib = (float)(-stwLongSensor * Math.Sin(fRawSpeedOffset_STW) + stwTraSensor * Math.Cos(fRawSpeedOffset_STW));
            }
            else
            {
                stwLongBoatNoCallib = float.NaN;
                stwTraBoatNoCallib = float.NaN;
            }
            //sog compensation:
            if (!float.IsNaN(sogLongSensor) &&
                        !float.IsNaN(sogTraSensor))
            {
                sogLongBoatNoCallib = (float)(sogLongSensor * Math.Cos(fRawSpeedOffset) + sogTraSensor * Math.Sin(fRawSpeedOffset));
                sogTraBoatNoCallib = (float)(-sogLongSensor * Math.Sin(fRawSpeedOffset) + sogTraSensor * Math.Cos(fRawSpeedOffset));
            }
            else
            {
                sogLongBoatNoCallib = float.NaN;
                sogTraBoatNoCallib = float.NaN;
            }
        }

        private void calculateResultantNotCalibratedValues()
        {
            // A magnitude needs both components; one NaN makes the resultant NaN, and then the
            // calibrated values are NaN too.
            if (!float.IsNaN(stwLongBoatNoCallib) &&
                    !float.IsNaN(stwTraBoatNoCallib)) //resulterende stw len.:
            {
                float a = stwLongBoatNoCallib;
                float b = stwTraBoatNoCallib;
                stwResBoatNoCallib = (float)(Math.Sqrt(a * a + b * b));
            }
            else
                stwResBoatNoCallib = float.NaN;
            if (!float.IsNaN(sogLongBoatNoCallib) &&
                    !float.IsNaN(sogTraBoatNoCallib)) //resulterende sog len.:
            {
                float a = sogLongBoatNoCallib;
                float b = sogTraBoatNoCallib;
                sogResBoatNoCallib = (float)(Math.Sqrt(a * a + b * b));
            }
            else
                sogResBoatNoCallib = float.NaN;
        }


        /// <summary>
        /// i counts the points, from the first on, whose measured STW the reading exceeds, stopping
        /// at the first it does not exceed. Below the first point the reading is scaled through the
        /// origin, above the last it is shifted by the last point's offset, and in between it is
        /// interpolated. With points i - 1 (measured 6, real 6.5) and i (measured 10, real 11), a
        /// reading of 8 gives 6.5 + (2 / 4) * 4.5 = 8.75.
        /// </summary>
        private void applyStwCallibration()
        {
            if (float.IsNaN(stwResBoatNoCallib))
            {
                stwResBoatCallibrated = float.NaN;
                return;
            }
            float fNotCalib = stwResBoatNoCallib;
            float fCalib = 0f;
            int i = 0;
            for (int k = 0; k < 5; k++)
            {
                if (fNotCalib > calibPoint[k].fMeasuredSTW)
                    i++;
                else break;
            }
            // With a first point of measured 2 and real 2.2, a reading of 1 gives 1 * 2.2 / 2 =
            // 1.1. A reading equal to a point's measured value stops the count there and maps
            // exactly to that point's real speed.
            if (i == 0) //check below first call interval:
                fCalib = (fNotCalib * calibPoint[i].fReal) / calibPoint[i].fMeasuredSTW;
            else if (i == 5) //check above last calib at interval:
                fCalib = fNotCalib + calibPoint[i - 1].fReal - calibPoint[i - 1].fMeasuredSTW;
            else  //calculate new speed:
                fCalib = calibPoint[i - 1].fReal + ((fNotCalib - calibPoint[i - 1].fMeasuredSTW) / (calibPoint[i].fMeasuredSTW - calibPoint[i - 1].fMeasuredSTW)) * (calibPoint[i].fReal - calibPoint[i - 1].fReal);
            stwResBoatCallibrated = fCalib;
        }

        /// <summary>
        /// Uses the same scheme on the SOG column: j is the number of points exceeded, and k = j +
        /// 1 is set only when the loop breaks, so calibPoint[k - 1] is the first point not
        /// exceeded. When every point is exceeded, j is 5, k stays 0 and the offset branch runs
        /// without using k.
        /// </summary>
        private void applySogCallibration()
        {
            if (float.IsNaN(sogResBoatNoCallib))
            {
                sogResBoatCallibrated = float.NaN;
                return;
            }
            float fNotCalib = sogResBoatNoCallib;
            float fCalib = 0f;
            int j = 0;
            int k = 0;
            for (int i = 0; i < 5; i++)
            {
                if (fNotCalib > calibPoint[i].fMeasuredSOG)
                    j = i + 1;
                else
                {
                    k = i + 1; break;
                }
            }
            if (j == 0) //check below first call interval:
                fCalib = (fNotCalib * calibPoint[0].fReal) / calibPoint[0].fMeasuredSOG;
            else if (j == 5) //check above last calib at interval:
                fCalib = fNotCalib + calibPoint[j - 1].fReal - calibPoint[j - 1].fMeasuredSOG;
            else  //calculate new speed:
                fCalib = calibPoint[j - 1].fReal + ((fNotCalib - calibPoint[j - 1].fMeasuredSOG) / (calibPoint[k - 1].fMeasuredSOG - calibPoint[j - 1].fMeasuredSOG)) * (calibPoint[k - 1].fReal - calibPoint[j - 1].fReal);
            sogResBoatCallibrated = fCalib;
        }

        /// <summary>
        /// Counts rejected STW samples in a row per axis while no GPS speed is available; at 20
        /// that average is reset.
        /// </summary>
        private int nSTW_L_err_count = 0;
        private int nSTW_T_err_count = 0;

        /// <summary>
        /// Each raw value becomes a speed by dividing it by twice the sine of its beam angle; at 30
        /// degrees a raw 10 gives 10 / 2 / 0.5 = 10. With a GPS speed from the parser a sample is
        /// kept only within 20 of it, and such rejections are not counted; without one,
        /// Average.validateSpeedData checks it against the last average with a limit of 30.
        /// </summary>
        private void applyAngleToSpeed_andAverage()
        {

            float newValue;
            float fMaxSpeedChange;
            //use last avg value if not valid or used to calc outliners
            float fLastAvgSpeed;

            //selected max speed change at 30 knots now:
            fMaxSpeedChange = 30f;
            //St. wat: fSTW_Q_L:0-5scale
            if (fSTW_Q_L >= 3)
            {
                newValue = (float)(stwLongRaw / 2f / Math.Sin(beamAngleResultant_Long));
                fLastAvgSpeed = newValue;
                // For long STW the reference is the running average when it is valid; the other
                // three components use their stored average field and fall back to the new value
                // when that field is NaN.
                if (avgSTW_P5_R_L_AVG.getValidity())
                    fLastAvgSpeed = avgSTW_P5_R_L_AVG.getValue();
                
                if (!float.IsNaN(dl2_LogParser.getLastGPS_L()))
                {
                    if (Math.Abs(dl2_LogParser.getLastGPS_L() - newValue) < 20)
                    {
                        avgSTW_P5_R_L_AVG.addValue(newValue);
                        nSTW_L_err_count = 0;
                    }
                }
                else
                {
                    if (Average.validateSpeedData(newValue, fMaxSpeedChange, fLastAvgSpeed))
                    {
                        avgSTW_P5_R_L_AVG.addValue(newValue);
                        nSTW_L_err_count = 0;

                    }
                    else
                    {
                        nSTW_L_err_count++;
                        // Twenty rejections in a row call reset on the average and restart the
                        // count.
                        if (nSTW_L_err_count == 20)
                        {
                            avgSTW_P5_R_L_AVG.reset();
                            nSTW_L_err_count = 0;
                        }


                    }
                }


                // An invalid average makes the output NaN, which carries through to the sensor,
                // boat and calibrated values of this record.
                if (avgSTW_P5_R_L_AVG.getValidity())
                    stwLongAvg = avgSTW_P5_R_L_AVG.getValue();
                else
                    stwLongAvg = float.NaN;
            }


            if (fSTW_Q_T >= 3)
            {
                newValue = (float)(stwTraRaw / 2f / Math.Sin(beamAngleResultant_Tra));
                
                fLastAvgSpeed = newValue;
                if (!float.IsNaN(stwTraAvg))
                    fLastAvgSpeed = stwTraAvg;

                if (!float.IsNaN(dl2_LogParser.getLastGPS_T()))
                {
                    if (Math.Abs(dl2_LogParser.getLastGPS_T() - newValue) < 20){
                        avgSTW_P5_R_T_AVG.addValue(newValue);
                        nSTW_T_err_count = 0;
                    }
                }
                else
                {
                    if (Average.validateSpeedData(newValue, fMaxSpeedChange, fLastAvgSpeed))
                    {
                        avgSTW_P5_R_T_AVG.addValue(newValue);
                        nSTW_T_err_count = 0;
                    }
                    else
                    {
                        nSTW_T_err_count++;
                        if (nSTW_T_err_count == 20)
                        {
                            avgSTW_P5_R_T_AVG.reset();
                            nSTW_T_err_count = 0;
                        }


                    }
                }

                if (avgSTW_P5_R_T_AVG.getValidity())
                    stwTraAvg = avgSTW_P5_R_T_AVG.getValue();
                else
                    stwTraAvg = float.NaN;
            }

            //------- SOG:
            if (fSOG_Q_L >= 3 && fSOG_Q_T >= 3)
            {
                // Both SOG components require both SOG qualities; SOG has no error counter, so
                // rejected SOG samples never reset their averages.
                newValue = (float)(sogLongRaw / 2f / Math.Sin(beamAngleResultant_Long));
                fLastAvgSpeed = newValue;
                if (!float.IsNaN(sogLongAvg))
                    fLastAvgSpeed = sogLongAvg;

                if (!float.IsNaN(dl2_LogParser.getLastGPS_L()))
                {
                    if (Math.Abs(dl2_LogParser.getLastGPS_L() - newValue) < 20)
                        avgSOG_R_L_AVG.addValue(newValue);
                }
                else
                {
                    if (Average.validateSpeedData(newValue, fMaxSpeedChange, fLastAvgSpeed))
                        avgSOG_R_L_AVG.addValue(newValue);
                }

                if (avgSOG_R_L_AVG.getValidity())
                    sogLongAvg = avgSOG_R_L_AVG.getValue();
                else
                    sogLongAvg = float.NaN;
            }


            // Uses the same condition as the long SOG block, so the two SOG components are always
            // updated together.
            if (fSOG_Q_L >= 3 && fSOG_Q_T >= 3)
            {
                newValue = (float)(sogTraRaw / 2f / Math.Sin(beamAngleResultant_Tra));

                fLastAvgSpeed = newValue;
                if (!float.IsNaN(sogTraAvg))
                    fLastAvgSpeed = sogTraAvg;

                if (!float.IsNaN(dl2_LogParser.getLastGPS_T()))
                {
                    if (Math.Abs(dl2_LogParser.getLastGPS_T() - newValue) < 20)
                        avgSOG_R_T_AVG.addValue(newValue);
                }
                else
                {
                    if (Average.validateSpeedData(newValue, fMaxSpeedChange, fLastAvgSpeed))
                        avgSOG_R_T_AVG.addValue(newValue);
                }

                if (avgSOG_R_T_AVG.getValidity())
                    sogTraAvg = avgSOG_R_T_AVG.getValue();
                else
                    sogTraAvg = float.NaN;
            }
        }

        private void calculateSensorSpeedAndDepth()
        {
 
            if (!float.IsNaN(stwLongAvg))
                stwLongSensor = stwLongAvg;
            else
                stwLongSensor = float.NaN;

            if (!float.IsNaN(stwTraAvg))
                stwTraSensor = stwTraAvg;
            else
                stwTraSensor = float.NaN;
            //calculting angle for speed ahead/port:

            if (!float.IsNaN(sogLongAvg))
            {
                sogLongSensor = sogLongAvg;
            }
            else
            {
                sogLongSensor = float.NaN;
            }

            if (!float.IsNaN(sogTraAvg))
            {
                sogTraSensor = sogTraAvg;
            }
            else
            {
                sogTraSensor = float.NaN;
            }

        }

        /// <summary>
        /// Courses are Atan2(transverse, long) of the uncalibrated boat components, in radians. A
        /// course with no previous value is taken as is, and later ones may move by at most
        /// MAX_DIRECTION_CHANGE per record. A NaN component makes the course NaN, so the next valid
        /// record starts fresh.
        /// </summary>
        private void calculateCourses()
        {
            float v2y, v2x, dAngle;
            //calc cwa - sensor - not callibrated:
            if (!float.IsNaN(stwLongBoatNoCallib) &&
                !float.IsNaN(stwTraBoatNoCallib))
            {
                v2x = stwLongBoatNoCallib;
                v2y = stwTraBoatNoCallib;
                dAngle = (float)Math.Atan2(v2y, v2x);

                if (!float.IsNaN(ctwResSensor))
                    ctwResSensor = limitAngleChange(ctwResSensor, dAngle);
                else
                    ctwResSensor = dAngle;
            }
            else
                ctwResSensor = float.NaN;

            //temporary - not sure cwa valid for boat:
            ctwResBoat = ctwResSensor;


            //course over ground - covert to cog:
            if (!float.IsNaN(sogLongBoatNoCallib) &&
                !float.IsNaN(sogTraBoatNoCallib))
            {
                v2x = sogLongBoatNoCallib;
                v2y = sogTraBoatNoCallib;
                dAngle = (float)Math.Atan2(v2y, v2x);
                if (!float.IsNaN(cogResSensor))
                    cogResSensor = limitAngleChange(cogResSensor, dAngle);
                else
                    cogResSensor = dAngle;
            }
            else
                cogResSensor = float.NaN;

            //temporary - not sure cwa valid for boat:
            cogResBoat = cogResSensor;
        }

        /// <summary>
        /// Recombines the calibrated magnitude with the smoothed course: a magnitude of 10 at 0.5
        /// radians gives long 10 cos 0.5 = 8.78 and transverse 10 sin 0.5 = 4.79.
        /// </summary>
        private void getCallibratedSpeedProjections()
        {
            //calculate projection:
            float v1, a1;
            //--------------------- CALCULATING STW COMPONENTS FOR SENSOR AND BOAT -----
            if (!float.IsNaN(stwResBoatCallibrated))
            {
                v1 = stwResBoatCallibrated;
                a1 = ctwResSensor;

                stwLongBoatCallibrated = (float)(v1 * Math.Cos(a1));
                stwTraBoatCallibrated = (float)(v1 * Math.Sin(a1));
            }
            else
            {
                stwLongBoatCallibrated = float.NaN;
                stwTraBoatCallibrated = float.NaN;
            }
            //--------------------- CALCULATING SOG COMPONENTS FOR SENSOR AND BOAT -----
            if (!float.IsNaN(sogResBoatCallibrated))
            {
                v1 = sogResBoatCallibrated;
                a1 = cogResSensor;

                sogLongBoatCallibrated = (float)(v1 * Math.Cos(a1));
                sogTraBoatCallibrated = (float)(v1 * Math.Sin(a1));
            }
            else
            {
                sogLongBoatCallibrated = float.NaN;
                sogTraBoatCallibrated = float.NaN;
            }
        }

        /// <summary>
        /// The difference is first wrapped into -pi to pi, so a crossing of ±pi counts as a small
        /// turn, then clamped to ±MAX_DIRECTION_CHANGE. With old 3.0 and new -3.0, the difference
        /// -6.0 wraps to 0.283, is clamped to 0.1745, and 3.1745 is returned. The result is not
        /// wrapped back, so it can leave the -pi to pi range; cos and sin in the projections give
        /// the same values either way.
        /// </summary>
        private float limitAngleChange(float oldValue, float newValue)
        {
            float angleNew;
            angleNew = newValue - oldValue;
            if (angleNew > Math.PI)
                angleNew -= (2 * (float)Math.PI);
            else if (angleNew < -Math.PI)
                angleNew += (2 * (float)Math.PI);

            if (Math.Abs(angleNew) > MAX_DIRECTION_CHANGE)
            {
                if (angleNew > 0)
                    angleNew = MAX_DIRECTION_CHANGE;
                else angleNew = -MAX_DIRECTION_CHANGE;
            }
            return oldValue + angleNew;
        }
    }
}
