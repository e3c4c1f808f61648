/*
 * Tests trace properties, pattern terms and the run state, the layout of trace-memory lines, and
 * the values the observer reports after its defaults are set.
 */
using System;
using System.IO;
using Xunit;

namespace Agilent.E2920Series.Tests
{
  public class TraceTests : CardTest
  {
    [Fact]
    public void TraceSettingsPatternsAndRunState()
    {
      UInt32 val = 0;
      // 15 is the highest property index accepted; 16 is refused at the end of the test.
      XCapi.BestXTraceWrite(handle, 15, 7);
      XCapi.BestXTraceRead(handle, 15, ref val);
      Assert.Equal(7u, val);
      XCapi.BestXPattProg(handle, 2, "AD32 == 0x1000");
      string file = TempFile("trace.txt");
      XCapi.BestXTraceDump(handle, file);
      string dump = File.ReadAllText(file);
      Assert.Contains("trace property 15: 7\n", dump);
      Assert.Contains("pattern term 2: AD32 == 0x1000\n", dump);
      // TraceDefaultWrite resets the properties to 0.
      XCapi.BestXTraceDefaultWrite(handle);
      XCapi.BestXTraceRead(handle, 15, ref val);
      Assert.Equal(0u, val);
      XCapi.BestXTraceRun(handle);
      // Stop after Run leaves TRC_RUNNING at 0.
      XCapi.BestXTraceStop(handle);
      XCapi.BestXStatusRead(handle, XCapi.StatusType.TRC_RUNNING, ref val);
      Assert.Equal(0u, val);
      AssertFails("parameter out of range", () => XCapi.BestXTraceWrite(handle, 16, 1));
    }

    [Fact]
    public void TraceMemoryIsReadWhereAsked()
    {
      UInt32 bytesPerLine = 0, pos = 0, length = 0;
      XCapi.BestXTraceBytesPerLineGet(handle, ref bytesPerLine);
      Assert.Equal(32u, bytesPerLine);
      // Eight 32-bit fields fill the 32-byte line, so field 3 starts at 3 × 32 = 96 and index 8 is
      // refused.
      XCapi.BestXTraceBitPosGet(handle, 3, ref pos, ref length);
      Assert.Equal((96u, 32u), (pos, length));
      var data = new UInt32[4];
      // Reading 3 entries from 100 fills slots 0 to 2 with 100, 101 and 102, and the fourth slot
      // keeps its 0.
      XCapi.BestXTraceDataRead(handle, 100, 3, data);
      Assert.Equal(new UInt32[] { 100, 101, 102, 0 }, data);
      // A start of 4096 * 8 - 2 with 3 entries ends one past the last entry.
      AssertFails("address or size out of range", () => XCapi.BestXTraceDataRead(handle, 4096 * 8 - 2, 3, data));
      AssertFails("parameter out of range", () => XCapi.BestXTraceBitPosGet(handle, 8, ref pos, ref length));
    }

    [Fact]
    public void ObserverReportsNoFailedRule()
    {
      // val is set to 1 before each Get, so a 0 afterwards must come from the call.
      UInt32 val = 1;
      XCapi.BestXObsDefaultSet(handle);
      XCapi.BestXObsProg(handle);
      XCapi.BestXObsRead(handle);
      XCapi.BestXObsMaskGet(handle, XCapi.ObsRuleType.ECC_3, ref val);
      Assert.Equal(0u, val);
      val = 1;
      XCapi.BestXObsAccuErrorGet(handle, XCapi.ObsRuleType.ECC_3, ref val);
      Assert.Equal(0u, val);
      val = 1;
      XCapi.BestXObsFirstErrorGet(handle, XCapi.ObsRuleType.INITIATOR_0, ref val);
      Assert.Equal(0u, val);
      string status = null;
      XCapi.BestXObsStatusGet(handle, ref status);
      Assert.Equal("no rule has failed", status);
      XCapi.ObsRuleType rule = XCapi.ObsRuleType.INITIATOR_0;
      // Index 56 is the last rule and holds ECC_3. 57 is refused both as an index and as a rule
      // value.
      XCapi.BestXObsRuleGet(handle, 56, ref rule);
      Assert.Equal(XCapi.ObsRuleType.ECC_3, rule);
      AssertFails("parameter out of range", () => XCapi.BestXObsRuleGet(handle, 57, ref rule));
      AssertFails("parameter out of range", () => XCapi.BestXObsAccuErrorGet(handle, (XCapi.ObsRuleType)57, ref val));
    }
  }
}
