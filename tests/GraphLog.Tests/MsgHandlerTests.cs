using System.Linq;
using Xunit;

namespace GraphLog.Tests
{
    public class MsgHandlerTests
    {
        [Fact]
        public void NmeaLogEndsOnGraphWithWrongChecksumCounted()
        {
            ParsedNmeaMsg.ClearMsgs();
            using (MainForm form = new MainForm())
            {
                var handle = form.Handle;
                MsgHandler handler = form.msgHandler;
                handler.UpdateFilter("GGA", 1, "VTG", 4);
                handler.OnReceivedMsgArray(new[]
                {
                    "$GPGGA,120000,5545.1,N*29",
                    "$GPVTG,1,T,2,M,5.5*4A",
                    "$GPGGA,120001,5545.2,N*00",
                });

                Assert.Equal(new[] { 5545.1f }, form.graphPainter.GetPoints(0).Select(p => p.y).Where(v => !float.IsNaN(v)));
                Assert.Equal(new[] { 5.5f }, form.graphPainter.GetPoints(1).Select(p => p.y).Where(v => !float.IsNaN(v)));
                Assert.Equal(1, form.errorCRCCount);
            }
        }
    }
}
