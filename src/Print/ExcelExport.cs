using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GraphLog;
using GraphLog.DL2_analyse;
using MiniExcelLibs;


namespace Print
{
    public class ExcelExport
    {

        /// <summary>
        /// Writes the wanted messages of channel A and B (time, value, message) to one .xlsx, a sheet each.
        /// </summary>
        static public void saveOnExcel(string strPath)
        {
            var sheets = new Dictionary<string, object>
            {
                ["A"] = ParsedNmeaMsg.msgs_A.Select(m => new { Time = m.timeStampTick, Value = noNaN(m.paramValue_A), Message = m.msg }).ToList(),
                ["B"] = ParsedNmeaMsg.msgs_B.Select(m => new { Time = m.timeStampTick, Value = noNaN(m.paramValue_B), Message = m.msg }).ToList()
            };
            MiniExcel.SaveAs(strPath, sheets, overwriteFile: true);
        }

        // A value the additional criterion dropped (NaN) is left as an empty cell.
        private static float? noNaN(float value)
        {
            return float.IsNaN(value) ? (float?)null : value;
        }
        /// <summary>
        /// Errors are shown as ERROR 2112 instead of being thrown, and a garbage collection always
        /// runs afterwards.
        /// </summary>
        private static void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("ERROR 2112: " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

	

    }
}
