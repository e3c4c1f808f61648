/*
 * Tests the decoder, configuration-space, data-memory and direct-register stores and the bounds
 * each of them enforces. Values go in through Set or Write and come back through Get or Read on
 * the fixture's session. None of these tests calls Prog.
 */
using System;
using Xunit;

namespace Agilent.E2920Series.Tests
{
  public class MemoryTests : CardTest
  {
    [Fact]
    public void DecoderAllSetPutsEachFieldOnItsProperty()
    {
      // The nine trailing values go to the nine properties in the order listed below, so field i
      // must read i + 1. For example, RESOURCE is sixth and must read 6.
      XCapi.BestXTDecoderAllSet(handle, XCapi.DecoderType.BAR2, 1, 2, 3, 4, 5, 6, 7, 8, 9);
      var fields = new[] { XCapi.DecoderPropType.LOCATION, XCapi.DecoderPropType.SIZE, XCapi.DecoderPropType.PREFETCH,
                           XCapi.DecoderPropType.BASEADDR, XCapi.DecoderPropType.BASEADDR_HI, XCapi.DecoderPropType.RESOURCE,
                           XCapi.DecoderPropType.RESBASE, XCapi.DecoderPropType.RESSIZE, XCapi.DecoderPropType.COMPARE };
      UInt32 val = 0;
      for (int i = 0; i < fields.Length; i++)
      {
        XCapi.BestXTDecoderGet(handle, XCapi.DecoderType.BAR2, fields[i], ref val);
        Assert.Equal((UInt32)(i + 1), val);
      }
      // NODECODER accepts and returns a property value like any other decoder.
      XCapi.BestXTDecoderSet(handle, XCapi.DecoderType.NODECODER, XCapi.DecoderPropType.COMPARE, 10);
      XCapi.BestXTDecoderGet(handle, XCapi.DecoderType.NODECODER, XCapi.DecoderPropType.COMPARE, ref val);
      Assert.Equal(10u, val);
      // DecoderDefaultSet takes no decoder argument, yet it resets BAR2's COMPARE from 9 to 0.
      XCapi.BestXTDecoderDefaultSet(handle);
      XCapi.BestXTDecoderGet(handle, XCapi.DecoderType.BAR2, XCapi.DecoderPropType.COMPARE, ref val);
      Assert.Equal(0u, val);
    }

    [Fact]
    public void ConfigurationValuesAndMasksAreKeptApart()
    {
      UInt32 val = 0;
      // Offset 252 is the highest one used here, and 256 is refused below. The value and the mask
      // at the same offset are stored separately, and both default getters give 0 whatever was
      // set.
      XCapi.BestXConfRegSet(handle, 252, 0x12345678);
      XCapi.BestXConfRegMaskSet(handle, 252, 0xFFFF0000);
      XCapi.BestXConfRegGet(handle, 252, ref val);
      Assert.Equal(0x12345678u, val);
      XCapi.BestXConfRegMaskGet(handle, 252, ref val);
      Assert.Equal(0xFFFF0000u, val);
      XCapi.BestXConfRegDefaultGet(handle, 252, ref val);
      Assert.Equal(0u, val);
      XCapi.BestXConfRegMaskDefaultGet(handle, 252, ref val);
      Assert.Equal(0u, val);
    }

    [Fact]
    public void DataMemoryKeepsWhatIsWritten()
    {
      var data = new byte[] { 1, 2, 3, 4 };
      var back = new byte[4];
      // 65532 + 4 ends exactly at 65536 and is accepted, while 65533 + 4 is refused below.
      XCapi.BestXDataMemWrite(handle, 65532, 4, data);
      XCapi.BestXDataMemRead(handle, 65532, 4, back);
      Assert.Equal(data, back);
      // After DataMemInit the bytes read back as zero, so they are compared with a new all-zero
      // array.
      XCapi.BestXDataMemInit(handle);
      XCapi.BestXDataMemRead(handle, 65532, 4, back);
      Assert.Equal(new byte[4], back);
    }

    [Fact]
    public void DirectRegistersAreLittleEndianBytes()
    {
      UInt32 val = 0;
      // Bytes are stored low first. 0x11223344 at 0x10 puts 0x44 at 0x10, 0x33 at 0x11, 0x22 at
      // 0x12 and 0x11 at 0x13, so a 2-byte read at 0x12 gives 0x1122.
      XCapi.BestXDirectRegWrite(handle, 0x10, 4, 0x11223344);
      XCapi.BestXDirectRegRead(handle, 0x10, 1, ref val);
      Assert.Equal(0x44u, val);
      XCapi.BestXDirectRegRead(handle, 0x12, 2, ref val);
      Assert.Equal(0x1122u, val);
      // 0xAABB covers only 0x11 and 0x12, replacing 0x33 and 0x22, so the 4-byte read gives
      // 0x11AABB44.
      XCapi.BestXDirectRegWrite(handle, 0x11, 2, 0xAABB);
      XCapi.BestXDirectRegRead(handle, 0x10, 4, ref val);
      Assert.Equal(0x11AABB44u, val);
    }

    [Fact]
    public void AddressesAndSizesOutOfRangeAreRefused()
    {
      UInt32 val = 0;
      // An unsupported size (3) fails with the parameter message, while bad positions fail with
      // the address message. Offset 4094 with 4 bytes runs past the end of the register space.
      AssertFails("address or size out of range", () => XCapi.BestXConfRegGet(handle, 2, ref val));
      AssertFails("address or size out of range", () => XCapi.BestXConfRegSet(handle, 256, 0));
      AssertFails("address or size out of range", () => XCapi.BestXDataMemWrite(handle, 65533, 4, new byte[4]));
      AssertFails("parameter out of range", () => XCapi.BestXDirectRegWrite(handle, 0, 3, 0));
      AssertFails("address or size out of range", () => XCapi.BestXDirectRegRead(handle, 4094, 4, ref val));
    }
  }
}
