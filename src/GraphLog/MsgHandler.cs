/*
 * Turns incoming NMEA text lines into parsed messages and routes them to the main form's logs, its
 * graph and its CRC error count. A caller sets message types and field indices through
 * UpdateFilter and the port count through SetComPortCount, and the receive methods read those
 * fields for every line. All receive methods hold one shared lock, so single lines and batches are
 * handled one at a time. Each parsed message goes to the filtered log when the Filter accepts it,
 * and to the error log when its CRC is wrong.
 */
using System;
using System.Windows.Forms;
using GraphLog.graph;


namespace GraphLog
{
	public class MsgHandler
	{
		private MainForm mainForm;
		private string msgType_A;
		private int index_A;
		private string msgType_B;
		private int index_B;
		private int countA = 0;
		private int countB = 0;
		/// <summary>
		/// Shared by all three receive methods so their updates to the form's logs and error count
		/// do not interleave.
		/// </summary>
		private object lockObject = new Object();
		/// <summary>
		/// Chooses the parsing mode in OnReceivedMsg: 0 and 1 parse both channels from every line,
		/// and any other value splits lines by source.
		/// </summary>
		private int nComPortCount = 0;
		private string toListBox;

		private Filter filter;

		public MsgHandler(MainForm mainForm, GraphPainter graphPainter)
		{
			this.mainForm = mainForm;
			filter = new Filter(mainForm);
		}

		public void SetComPortCount(int nComPortCount)
		{
			this.nComPortCount = nComPortCount;
		}

		public bool filterOnOff()
		{
			return filter.OnOff();
		}

		//Recieves messages and checks msg content and filter and displayes message based on context in correct textbox
		public void OnReceivedMsg(string strMsgLine, int nSource)
		{
			ParsedNmeaMsg parsedMsg;

			lock (lockObject)
			{
				if (nComPortCount == 0)
				{
					parsedMsg = new ParsedNmeaMsg(
						strMsgLine,
						msgType_A, index_A, msgType_B, index_B, true);
				}
				else if (nComPortCount == 1)
				{
					parsedMsg = new ParsedNmeaMsg(
						strMsgLine,
						msgType_A, index_A, msgType_B, index_B, false);
				}

				else
				{
					// With more than one port each line holds only one channel, so the unused
					// channel gets an empty type and index -1; source 1 feeds channel A and any
					// other source feeds channel B.
					if (nSource == 1)
					{
						parsedMsg = new ParsedNmeaMsg(strMsgLine, msgType_A, index_A, "", -1, false);
						countA++;
					}
					else
					{
						parsedMsg = new ParsedNmeaMsg(strMsgLine, "", -1, msgType_B, index_B, false);
						countB++;
					}

				}

				// Graph points are added here whatever the CRC result, unlike the single-array
				// batch path, which graphs only lines with a correct CRC.
				if (mainForm.addToGraph)
				{
					mainForm.graphPainter.AddPoint(new GraphPoint(parsedMsg.timeStampTick,
						parsedMsg.paramValue_A), 0, true);
					mainForm.graphPainter.AddPoint(new GraphPoint(parsedMsg.timeStampTick,
						parsedMsg.paramValue_B), 1, true);
				}

				mainForm.LogRecMsg(parsedMsg.msg + " Time: " + parsedMsg.timeStamp, nSource);

				// Also put the message into the filter listbox if it meets the criteria
				if (filter.Apply(parsedMsg.paramValue_A, parsedMsg.paramValue_B))
				{
					mainForm.FilterLogRecMsg(parsedMsg.msg + " Time: " + parsedMsg.timeStamp, nSource);
				}

				// A bad-CRC line appears in both the main log and the wrong-CRC log.
				if (!parsedMsg.correctCRC)
				{
					mainForm.WrongCRCLogRecMsgs(parsedMsg.msg + " Time: " + parsedMsg.timeStamp, nSource);
					mainForm.errorCRCCount++;
					// Invoke runs the label update on the form's UI thread and blocks until it
					// finishes, while this thread still holds the lock.
					mainForm.Invoke((MethodInvoker)delegate { mainForm.labelCRCErrorCount.Text = mainForm.errorCRCCount.ToString(); });
				}
			}
		}


		/// <summary>
		/// Batch version that parses every line for both channels, collects filter and CRC results
		/// into arrays, and sends each array to the form in one call.
		/// </summary>
		public void OnReceivedMsgArray(string[] strMsgLineArray)
		{
			lock (lockObject)
			{
				// The result arrays are sized for the worst case and trimmed afterwards; for
				// example 4 lines with 2 filter matches and 1 bad CRC give filterList length 2 and
				// wrongCRCList length 1, and errorCRCCount rises by 1.
				ParsedNmeaMsg[] parsedMsg = new ParsedNmeaMsg[strMsgLineArray.Length];
				string[] filterList = new string[strMsgLineArray.Length];
				string[] wrongCRCList = new string[strMsgLineArray.Length];
				int wrongCRCIndex = 0;
				int filterIndex = 0;

				for (int i = 0; i < strMsgLineArray.Length; i++)
				{
					parsedMsg[i] = new ParsedNmeaMsg(strMsgLineArray[i], msgType_A, index_A, msgType_B, index_B, true);

					// Also put the message into the filter listbox if it meets the criteria
					if (filter.Apply(parsedMsg[i].paramValue_A, parsedMsg[i].paramValue_B))
					{
						filterList[filterIndex] = parsedMsg[i].msg + " Time: " + parsedMsg[i].timeStamp;
						filterIndex++;
					}

					if (!parsedMsg[i].correctCRC)
					{
						wrongCRCList[wrongCRCIndex] = parsedMsg[i].msg + " Time: " + parsedMsg[i].timeStamp;
						wrongCRCIndex++;
					}
					else
					{
						if (mainForm.addToGraph)
						{
							mainForm.graphPainter.AddPoint(new GraphPoint(parsedMsg[i].timeStampTick,
							parsedMsg[i].paramValue_A), 0, true);
							mainForm.graphPainter.AddPoint(new GraphPoint(parsedMsg[i].timeStampTick,
							parsedMsg[i].paramValue_B), 1, true);
						}
					}

				}

				// The raw input lines are logged unchanged, including those with a bad CRC.
				mainForm.LogRecMsgsArray(strMsgLineArray);
				if (filterIndex > 0)
				{
					Array.Resize(ref filterList, filterIndex);
					mainForm.FilterLogRecMsgsArray(filterList);
				}
				if (wrongCRCIndex > 0)
				{
					Array.Resize(ref wrongCRCList, wrongCRCIndex);
					mainForm.errorCRCCount += wrongCRCIndex;
					mainForm.Invoke((MethodInvoker)delegate { mainForm.labelCRCErrorCount.Text = mainForm.errorCRCCount.ToString(); });
					mainForm.WrongCRCLogRecMsgsArray(wrongCRCList);
				}
			}
		}

		/// <summary>
		/// Batch version for two ports: array A supplies only channel A and array B only channel B.
		/// </summary>
		public void OnReceivedMsgArray(string[] strMsgLineArray_A, string[] strMsgLineArray_B)
		{
			lock (lockObject)
			{
				ParsedNmeaMsg[] parsedMsg_A = new ParsedNmeaMsg[strMsgLineArray_A.Length];
				ParsedNmeaMsg[] parsedMsg_B = new ParsedNmeaMsg[strMsgLineArray_B.Length];
				// One CRC list holds failures from both channels, each tagged with its channel
				// name appended to the message.
				string[] wrongCRCList = new string[strMsgLineArray_A.Length + strMsgLineArray_B.Length];
				int wrongCRCIndex = 0;

				var strMsgSortedByTime_A = new System.Collections.Generic.List<String>();
				var strMsgSortedByTime_B = new System.Collections.Generic.List<String>();
				var strFilteredMsgSortedByTime_A = new System.Collections.Generic.List<String>();
				var strFilteredMsgSortedByTime_B = new System.Collections.Generic.List<String>();


				// Lines are paired by index. For example, with 5 lines on A and 3 on B, nMaxLength is
				// 5 and nMinLength is 3, so indices 3 and 4 only come from A.
				int nMaxLength = Math.Max(strMsgLineArray_A.Length, strMsgLineArray_B.Length);

				int nMinLength = Math.Min(strMsgLineArray_A.Length, strMsgLineArray_B.Length);

				for (int i = 0; i < nMaxLength; i++)
				{
					// Null entries are skipped, so a null line is never logged, graphed or paired
					// for the filter.
					if (i < strMsgLineArray_A.Length && strMsgLineArray_A[i] != null)
					{
						parsedMsg_A[i] = new ParsedNmeaMsg(strMsgLineArray_A[i], msgType_A, index_A, "", -1, true);

						strMsgSortedByTime_A.Add(strMsgLineArray_A[i]);


						if (!parsedMsg_A[i].correctCRC)
						{
							wrongCRCList[wrongCRCIndex] = parsedMsg_A[i].msg + "Channell A";
							wrongCRCIndex++;
						}

						if (mainForm.addToGraph)
							mainForm.graphPainter.AddPoint(new GraphPoint(parsedMsg_A[i].timeStampTick,
						parsedMsg_A[i].paramValue_A), 0, true);

					}
					if (i < strMsgLineArray_B.Length && strMsgLineArray_B[i] != null)
					{
						parsedMsg_B[i] = new ParsedNmeaMsg(strMsgLineArray_B[i], "", -1, msgType_B, index_B, true);
						//collect all messages
						strMsgSortedByTime_B.Add(strMsgLineArray_B[i]);

						if (!parsedMsg_B[i].correctCRC)
						{
							wrongCRCList[wrongCRCIndex] = parsedMsg_B[i].msg + "Channell B";
							wrongCRCIndex++;
						}

						if (mainForm.addToGraph)
						mainForm.graphPainter.AddPoint(new GraphPoint(parsedMsg_B[i].timeStampTick,
						parsedMsg_B[i].paramValue_B), 1, true);
					}

					// The filter needs both values, so only indices present and non-null in both
					// arrays are tested; tail lines from the longer array never reach the filtered
					// log.
					if (i < nMinLength && parsedMsg_A[i] != null && parsedMsg_B[i] != null)
					{
						if (parsedMsg_A[i].paramValue_A == parsedMsg_A[i].paramValue_A
							&& parsedMsg_B[i].paramValue_B == parsedMsg_B[i].paramValue_B)
						{

							if (filter.Apply(parsedMsg_A[i].paramValue_A, parsedMsg_B[i].paramValue_B))
							{
								strFilteredMsgSortedByTime_A.Add(parsedMsg_A[i].msg);
								strFilteredMsgSortedByTime_B.Add(parsedMsg_B[i].msg);
							}
						}
					}
				}

				mainForm.LogRecMsgsArray(strMsgSortedByTime_A.ToArray(), strMsgSortedByTime_B.ToArray());
				// Unlike the single-array path, both logs are sent even when their arrays are
				// empty.
				mainForm.FilterLogRecMsgsArray(strFilteredMsgSortedByTime_A.ToArray(), strFilteredMsgSortedByTime_B.ToArray());

				if (wrongCRCIndex > 0)
				{
					System.Array.Resize(ref wrongCRCList, wrongCRCIndex);
					mainForm.errorCRCCount += wrongCRCIndex;
					mainForm.Invoke((MethodInvoker)delegate { mainForm.labelCRCErrorCount.Text = mainForm.errorCRCCount.ToString(); });
					mainForm.WrongCRCLogRecMsgsArray(wrongCRCList);
				}
			}
		}

		/// <summary>
		/// These fields are read by the receive methods for each message they parse.
		/// </summary>
		public void UpdateFilter(string msgType_A, int index_A, string msgType_B, int index_B)
		{
			this.msgType_A = msgType_A;
			this.msgType_B = msgType_B;
			this.index_A = index_A;
			this.index_B = index_B;
		}
		/// <summary>
		/// Changes the Filter's settings in place, so later calls to filter.Apply use the new
		/// criterion.
		/// </summary>
		public void UpdateFilterOptions(int filterBy, int condition, float compareValue)
		{
			filter.filterBy = filterBy;
			filter.condition = condition;
			filter.compareValue = compareValue;
		}
	}
}
