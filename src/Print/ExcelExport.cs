using System;
using System.Windows.Forms;
using GraphLog.DL2_analyse;


namespace Print
{
    public class ExcelExport
    {

        static public void saveOnExcel(string strPath)
        {           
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
