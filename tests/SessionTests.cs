/*
 * Tests opening further sessions beside the fixture's own, the handle rules after a close, the
 * exception message format, and the board-property round trip through the card.
 */
using System;
using Xunit;

namespace Agilent.E2920Series.Tests
{
  public class SessionTests : CardTest
  {
    [Fact]
    public void SessionsOpenPingAndClose()
    {
      UInt32 other = 0;
      // A second session gets a different handle, and closing it leaves the fixture's handle
      // working.
      XCapi.BestXOpen(ref other, XCapi.PortType.OFFLINE, 3);
      Assert.NotEqual(handle, other);
      XCapi.BestXPing(other);
      XCapi.BestXRS232BaudRateSet(other, 57600);
      XCapi.BestXClose(other);
      AssertFails("invalid handle", () => XCapi.BestXPing(other));
      XCapi.BestXPing(handle);
      // Port value 3, forced by the cast, is refused when the session is opened.
      AssertFails("invalid port", () => XCapi.BestXOpen(ref other, (XCapi.PortType)3, 0));
    }

    [Fact]
    public void OpenAdvOpensTasksButRefusesTheLicenceTask()
    {
      UInt32 other = 0;
      UInt32[] license = new UInt32[4];
      // A STANDARD open gives a usable session. A LICENSE open with the same arguments is refused.
      XCapi.BestXOpenAdv(ref other, XCapi.PortType.FASTHIF, 0, ref license, XCapi.OpenType.STANDARD, 0, "");
      XCapi.BestXPing(other);
      XCapi.BestXClose(other);
      AssertFails("licence refused", () => XCapi.BestXOpenAdv(ref other, XCapi.PortType.FASTHIF, 0, ref license, XCapi.OpenType.LICENSE, 0, ""));
    }

    [Fact]
    public void ErrorsCarryTheLibraryTextAndCode()
    {
      // The message is "XCapi error: " plus the text, followed by the numeric code in brackets
      // when the error comes from a call. An exception built directly carries no code.
      var e = Assert.Throws<XCapiException>(() => XCapi.BestXBoardSet(handle, (XCapi.BoardType)13, 1));
      Assert.Equal("XCapi error: parameter out of range (102)", e.Message);
      Assert.Equal("XCapi error: no card", new XCapiException("no card").Message);
    }

    [Fact]
    public void BoardSettingsReachTheCardAndComeBack()
    {
      XCapi.BestXBoardSet(handle, XCapi.BoardType.M66EN, 1);
      XCapi.BestXBoardSet(handle, XCapi.BoardType.DISPLAY, 7);
      XCapi.BestXBoardProg(handle);
      // DefaultSet clears the host copy, so DISPLAY reads 0 and overwrites the 9 in val. The
      // programmed 7 and 1 return only after BoardRead.
      XCapi.BestXBoardDefaultSet(handle);
      UInt32 val = 9;
      XCapi.BestXBoardGet(handle, XCapi.BoardType.DISPLAY, ref val);
      Assert.Equal(0u, val);
      XCapi.BestXBoardRead(handle);
      XCapi.BestXBoardGet(handle, XCapi.BoardType.DISPLAY, ref val);
      Assert.Equal(7u, val);
      XCapi.BestXBoardGet(handle, XCapi.BoardType.M66EN, ref val);
      Assert.Equal(1u, val);
    }
  }
}
