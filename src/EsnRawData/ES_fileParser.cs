/*
 * Plots recorded sensor files onto the main form's graph painter. The constructor fixes the Y
 * range at 0 to 355 and then parses the given file as a stream of header/data records. Each data
 * block in that stream yields 16-bit samples, which go on series 0 at a running X index. readFile
 * handles a layout with a fixed 50-byte header body, and readDepthQualityFile plots
 * comma-separated depth and quality pairs on series 0 and 1.
 */
using System;
using System.Collections.Generic;
using GraphLog.graph;
using System.IO;
using utility = GraphLog.DL2_analyse.utility;

namespace EsnRawData
{
    public class ES_fileParser
    {
        FormEsnGraph mainForm;
        /// <summary>
        /// X position shared by depth and quality points; it is never reset, so a further CSV file
        /// read continues after the previous one.
        /// </summary>
        int nCounter = 0;
        /// <summary>
        /// X position for samples read by readGDS102format, reset at the start of each such read.
        /// </summary>
        int pointIndex = 0;

        public ES_fileParser(FormEsnGraph mainForm, string fileName)
        {
            this.mainForm = mainForm;
            this.nCounter = 0;
            mainForm.graphPainter.SetRangeY(0, 355);

            readGDS102format(fileName);
        }

        public void readDepthQualityFile(string fileName)
        {
            GraphLog.FileLinesReader fileReader = new GraphLog.FileLinesReader();
            try
            {
                List<string> lines = fileReader.GetNmeaLines(fileName);
                // Starts at 1, so the first line is never plotted; each line needs at least two
                // comma-separated fields or indexing throws.
                for (int i = 1; i < lines.Count; i++)
                {
                    string [] values;
                    values = lines[i].Split(',');
                    float Depth = utility.NumberConvertor.convertToFloat(values[0]);
                    float Quality = utility.NumberConvertor.convertToFloat(values[1]);
                    mainForm.graphPainter.AddPoint(new GraphPoint(nCounter, Depth), 0, false);
                    mainForm.graphPainter.AddPoint(new GraphPoint(nCounter, Quality), 1, false);
                    nCounter++;
                }

                // After the data, both series get a point at -10 on the next X.
                mainForm.graphPainter.AddPoint(new GraphPoint(nCounter, -10), 0, false);
                mainForm.graphPainter.AddPoint(new GraphPoint(nCounter, -10), 1, false);                
                nCounter++;
            }
            catch
            {
                // Any exception in the block, not only a missing file, ends here with this
                // message.
                System.Windows.Forms.MessageBox.Show("Cannot find file: " + fileName);
            }
        }
            

        public void readFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                UInt16 temp;
                int nTotalPoints = 0;
                using (BinaryReader reader = new BinaryReader(File.Open(fileName, FileMode.Open)))
                {
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        UInt16 headerLength = reader.ReadByte();
                        // Little-endian: bytes 0x2C, 0x01 give 0x012C = 300. This length is only
                        // logged, and the 50 bytes skipped next are fixed.
                        headerLength = (UInt16)(reader.ReadByte() << 8 | headerLength);
                        Console.WriteLine("Header Length: " + headerLength);
                        for(int i = 0; i < 50; i++)
                        {
                            temp = reader.ReadByte();
                        }
                        UInt16 dataLength = reader.ReadByte();
                        dataLength = (UInt16)(reader.ReadByte() << 8 | dataLength);
                        Console.WriteLine("Data Length: " + dataLength);
                        for (int i = 0; i < dataLength; i++)
                        {
                            temp = reader.ReadByte();
                            temp = (UInt16)(reader.ReadByte() << 8 | temp);
                            // Points beyond the first 800000 are read but not plotted.
                            if (nTotalPoints < 800000)
                                mainForm.graphPainter.AddPoint(new GraphPoint(nTotalPoints, temp), 0, true);
                            nTotalPoints++;
                        }
                    }
                }
                mainForm.RefreshGraph();

            }

        }


	public void readGDS102format(string fileName)
	{
        int nTotalPoints = 0;
        if (File.Exists(fileName))
        {
            pointIndex = 0;
            using (BinaryReader reader = new BinaryReader(File.Open(fileName, FileMode.Open)))
            {
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    // Stops at the first record whose length check fails; the check shows the
                    // message, and the graph is then not refreshed.
                    if (readESN100_header(reader) == false)
                        return;
                    if (readESN100_data(reader) == false)
                        return;
                    nTotalPoints++;
                }
            }
            
            mainForm.RefreshGraph();
        }
    }

    bool readESN100_header(BinaryReader reader)
    {
        byte[] buf = new byte[100];
        UInt16 headerLength = reader.ReadByte();
        headerLength = (UInt16)(reader.ReadByte() << 8 | headerLength);
        // The upper bound keeps the loop below within the 100-byte buffer.
        if (headerLength < 10 || headerLength > 100)
        {
            System.Windows.Forms.MessageBox.Show("Reading binary file, header length = " + headerLength + " pointIndex = " + pointIndex);
            return false;
        }
        for (int i = 0; i < headerLength; i++)
        {
            buf[i] = reader.ReadByte();
        }

        return true;
    }
    
    bool readESN100_data(BinaryReader reader)
    {
        UInt16 dataLength = reader.ReadByte();
        dataLength = (UInt16)(reader.ReadByte() << 8 | dataLength);
        if (dataLength < 10 || dataLength > 10000)
        {
            System.Windows.Forms.MessageBox.Show("Reading binary file, data length = " + dataLength + ". pointIndex = " + pointIndex);
            return false;
        }
        UInt16 temp;
        for (int i = 0; i < 36; i++)
        {
            temp = reader.ReadByte();
        }
        // Samples fill the block between its 36-byte prefix and 5-byte tail: for dataLength 1001,
        // (1001-41)/2 = 480 samples, so 36+960+5 = 1001 bytes are consumed.
        for (int i = 0; i < (dataLength - 5 - 36) / 2; i++)
        {
            temp = reader.ReadByte();
            // Unlike the length fields, samples are big-endian: bytes 0x01, 0x2C give 300.
            temp = (UInt16)(reader.ReadByte() | temp << 8);
            mainForm.graphPainter.AddPoint(new GraphPoint(pointIndex, temp), 0, true);
            pointIndex++;
        }

        for (int i = 0; i < 5; i++)
        {
            temp = reader.ReadByte();
        }
        return true;
    }

    }
}
