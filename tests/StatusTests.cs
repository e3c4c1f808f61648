/*
 * Tests what the status dump reports about exerciser state, display, status items, baud rate and
 * core mode. It also covers version text, switching between core and BIOS, licence loading and
 * self test. Dump writes the file and reads it back whole, so each call shows the state at that
 * moment.
 */
using System;
using System.IO;
using Xunit;

namespace Agilent.E2920Series.Tests
{
  public class StatusTests : CardTest
  {
    private string Dump()
    {
      // TempFile gives the same path on every call, inside the folder that CardTest deletes on
      // Dispose.
      string file = TempFile("status.txt");
      XCapi.BestXStatusDump(handle, file);
      return File.ReadAllText(file);
    }

    [Fact]
    public void ExerciserStateShowsInTheStatusDump()
    {
      Assert.Contains("exerciser: stopped", Dump());
      // Break leaves the exerciser held and Continue returns it to running. Reset after Run ends
      // in stopped, just as Stop does.
      XCapi.BestXExerciserRun(handle);
      Assert.Contains("exerciser: running", Dump());
      XCapi.BestXExerciserBreak(handle);
      Assert.Contains("exerciser: held", Dump());
      XCapi.BestXExerciserContinue(handle);
      Assert.Contains("exerciser: running", Dump());
      XCapi.BestXExerciserStop(handle);
      Assert.Contains("exerciser: stopped", Dump());
      XCapi.BestXExerciserRun(handle);
      XCapi.BestXExerciserReset(handle);
      Assert.Contains("exerciser: stopped", Dump());
    }

    [Fact]
    public void DisplayShowsInTheStatusDump()
    {
      XCapi.BestXDisplayWrite(handle, 42);
      // Matching the trailing newline stops "42" from matching a longer value. Each display write
      // replaces the previous display line.
      Assert.Contains("display: 42\n", Dump());
      XCapi.BestXDisplayStringWrite(handle, "PCI-X");
      Assert.Contains("display: PCI-X\n", Dump());
      // The message form shows the speed in brackets after the text.
      XCapi.BestXDisplayMessageWrite(handle, 3, "HELLO");
      Assert.Contains("display: HELLO (speed 3)\n", Dump());
    }

    [Fact]
    public void StatusItemsAreReadClearedAndDumped()
    {
      UInt32 val = 0;
      XCapi.BestXTraceRun(handle);
      // The dump lists status items by number as "status N: value". 61 appears there, and 62 is
      // refused below.
      XCapi.BestXStatusRead(handle, XCapi.StatusType.TRC_RUNNING, ref val);
      Assert.Equal(1u, val);
      XCapi.BestXRS232BaudRateSet(handle, 19200);
      string dump = Dump();
      Assert.Contains("status 27: 1\n", dump);
      Assert.Contains("status 61: 0\n", dump);
      Assert.Contains("baud rate: 19200\n", dump);
      Assert.Contains("core: not running (BIOS)\n", dump);
      // StatusClear resets just the one item named to 0.
      XCapi.BestXStatusClear(handle, XCapi.StatusType.TRC_RUNNING);
      XCapi.BestXStatusRead(handle, XCapi.StatusType.TRC_RUNNING, ref val);
      Assert.Equal(0u, val);
      AssertFails("parameter out of range", () => XCapi.BestXStatusRead(handle, (XCapi.StatusType)62, ref val));
      // The missing subfolder makes the write fail, and this raises an error.
      AssertFails("file not written", () => XCapi.BestXStatusDump(handle, TempFile("missing/status.txt")));
    }

    [Fact]
    public void VersionNamesTheFieldAskedFor()
    {
      string version = "old";
      // The returned text replaces what the string held and names the version field by its number.
      XCapi.BestXVersionRead(handle, XCapi.VersionType.COCO, ref version);
      Assert.Equal("xcapikk stand-in, version field 12", version);
      AssertFails("parameter out of range", () => XCapi.BestXVersionRead(handle, (XCapi.VersionType)13, ref version));
    }

    [Fact]
    public void CoreSwitchAndBiosSwitchShowInIsCore()
    {
      // A new session starts in BIOS mode. CoreSwitch moves it to core mode and BiosSwitch moves
      // it back.
      Assert.False(XCapi.BestXIsCore(handle));
      XCapi.BestXCoreSwitch(handle);
      Assert.True(XCapi.BestXIsCore(handle));
      Assert.Contains("core: running\n", Dump());
      XCapi.BestXBiosSwitch(handle, 0);
      Assert.False(XCapi.BestXIsCore(handle));
    }

    [Fact]
    public void LicenceLoadIsRefused()
    {
      AssertFails("licence refused", () => XCapi.BestXLicenseLoad(handle, new byte[64]));
    }

    [Fact]
    public void SelfTestReportsTheLinesAskedForAndKeepsTheData()
    {
      var data = new byte[] { 9, 8, 7, 6 };
      var back = new byte[4];
      XCapi.BestXDataMemWrite(handle, 32, 4, data);
      string file = TempFile("selftest.txt");
      XCapi.BestXSelfTest(handle, file, 2, 1, 0);
      Assert.Equal(new[] { "line 1: passed", "line 2: passed", "self test type 0: 0 of 2 lines failed" }, File.ReadAllLines(file));
      XCapi.BestXDataMemRead(handle, 32, 4, back);
      Assert.Equal(data, back);
      AssertFails("address or size out of range", () => XCapi.BestXSelfTest(handle, file, 2, 4095, 0));
    }
  }
}
