/*
 * Tests that each exerciser area keeps a host copy of its settings apart from the card's copy.
 * Values set with the Set calls reach the card only through Prog, and come back into the host copy
 * only through Read. The handle comes from CardTest, so every test starts with an open session and
 * closes it afterwards. Each round-trip test has a local Check helper that reads a fixed set of
 * properties and compares them as one array, so a failure shows all of them together.
 */
using System;
using Xunit;

namespace Agilent.E2920Series.Tests
{
  /// <summary>
  /// Each area's settings reach the card with Prog and come back with Read after the host copy
  /// was put back to defaults: once through the tables' own Prog and the area's Read, once the
  /// other way round.
  /// </summary>
  public class ExerciserTests : CardTest
  {
    [Fact]
    public void RequesterInitiatorSettingsRoundTrip()
    {
      // Get reads the host copy, which is why it gives zeros after the DefaultSet calls and the
      // programmed values only after a Read from the card.
      void Check(params UInt32[] expected)
      {
        UInt32 gen = 0, block = 0, beh = 0;
        XCapi.BestXRIGenGet(handle, XCapi.RIGenType.MENABLE, ref gen);
        XCapi.BestXRIBlockGet(handle, 255, XCapi.RIBlockType.DATACMP, ref block);
        XCapi.BestXRIBehGet(handle, 3, XCapi.RIBehaviorType.SKIP, ref beh);
        // The params array and the new array are compared element by element, in the order gen,
        // block, beh.
        Assert.Equal(expected, new[] { gen, block, beh });
      }
      XCapi.BestXRIGenSet(handle, XCapi.RIGenType.MENABLE, 1);
      // Row 255 is the highest index used, one below the 256 that
      // OffsetsAndPropertiesPastTheEndAreRefused shows is refused for behaviour tables.
      XCapi.BestXRIBlockSet(handle, 255, XCapi.RIBlockType.DATACMP, 2);
      XCapi.BestXRIBehSet(handle, 3, XCapi.RIBehaviorType.SKIP, 3);
      XCapi.BestXRIGenProg(handle);
      XCapi.BestXRIBlockProg(handle);
      XCapi.BestXRIBehProg(handle);
      // Resetting only the host copy here lets Check(0, 0, 0) prove that the following Read, not
      // the earlier Set, supplies the values.
      XCapi.BestXRIGenDefaultSet(handle);
      XCapi.BestXRIBlockDefaultSet(handle, 255);
      XCapi.BestXRIBehDefaultSet(handle, 3);
      Check(0, 0, 0);
      // One area-wide Read must restore all three tables at once, giving back 1, 2 and 3.
      XCapi.BestXRIRead(handle);
      Check(1, 2, 3);
      XCapi.BestXRIGenSet(handle, XCapi.RIGenType.MENABLE, 5);
      XCapi.BestXRIBlockSet(handle, 255, XCapi.RIBlockType.DATACMP, 6);
      XCapi.BestXRIBehSet(handle, 3, XCapi.RIBehaviorType.SKIP, 7);
      // The second pass swaps the roles: one area-wide Prog sends 5, 6 and 7, and the per-table
      // Reads must fetch them. The values differ from the first pass, so a leftover 1, 2 or 3
      // would fail Check.
      XCapi.BestXRIProg(handle);
      XCapi.BestXRIGenDefaultSet(handle);
      // Unlike DefaultSet, MemInit takes no row argument.
      XCapi.BestXRIBlockMemInit(handle);
      XCapi.BestXRIBehMemInit(handle);
      XCapi.BestXRIGenRead(handle);
      // These Reads are given 0, while the values sit in rows 255 and 3. Check passes only if
      // these calls also restore those rows.
      XCapi.BestXRIBlockRead(handle, 0);
      XCapi.BestXRIBehRead(handle, 0);
      Check(5, 6, 7);
    }

    /// <summary>
    /// Same two-pass round trip for the requester-target area, which has generic and behaviour
    /// tables but no block table.
    /// </summary>
    [Fact]
    public void RequesterTargetSettingsRoundTrip()
    {
      void Check(params UInt32[] expected)
      {
        UInt32 gen = 0, beh = 0;
        XCapi.BestXRTGenGet(handle, XCapi.RTGenType.NUMBEHG4, ref gen);
        XCapi.BestXRTBehGet(handle, 255, XCapi.RTBehaviorType.REPEAT, ref beh);
        Assert.Equal(expected, new[] { gen, beh });
      }
      XCapi.BestXRTGenSet(handle, XCapi.RTGenType.NUMBEHG4, 1);
      XCapi.BestXRTBehSet(handle, 255, XCapi.RTBehaviorType.REPEAT, 2);
      XCapi.BestXRTGenProg(handle);
      XCapi.BestXRTBehProg(handle);
      XCapi.BestXRTGenDefaultSet(handle);
      XCapi.BestXRTBehDefaultSet(handle, 255);
      Check(0, 0);
      XCapi.BestXRTRead(handle);
      Check(1, 2);
      XCapi.BestXRTGenSet(handle, XCapi.RTGenType.NUMBEHG4, 5);
      XCapi.BestXRTBehSet(handle, 255, XCapi.RTBehaviorType.REPEAT, 6);
      XCapi.BestXRTProg(handle);
      XCapi.BestXRTGenDefaultSet(handle);
      XCapi.BestXRTBehMemInit(handle);
      XCapi.BestXRTGenRead(handle);
      XCapi.BestXRTBehRead(handle, 0);
      Check(5, 6);
    }

    /// <summary>
    /// The completer-target round trip adds a split-condition table at row 9, the highest index.
    /// Row 10 is refused in OffsetsAndPropertiesPastTheEndAreRefused.
    /// </summary>
    [Fact]
    public void CompleterTargetSettingsRoundTrip()
    {
      void Check(params UInt32[] expected)
      {
        UInt32 gen = 0, beh = 0, split = 0;
        XCapi.BestXCTGenGet(handle, XCapi.CTGenType.NUMBEHG4, ref gen);
        XCapi.BestXCTBehGet(handle, 255, XCapi.CTBehaviorType.REPEAT, ref beh);
        XCapi.BestXCTSplitCondGet(handle, 9, XCapi.CTSplitType.QUEUE, ref split);
        Assert.Equal(expected, new[] { gen, beh, split });
      }
      XCapi.BestXCTGenSet(handle, XCapi.CTGenType.NUMBEHG4, 1);
      XCapi.BestXCTBehSet(handle, 255, XCapi.CTBehaviorType.REPEAT, 2);
      XCapi.BestXCTSplitCondSet(handle, 9, XCapi.CTSplitType.QUEUE, 3);
      XCapi.BestXCTGenProg(handle);
      XCapi.BestXCTBehProg(handle);
      XCapi.BestXCTSplitCondProg(handle);
      XCapi.BestXCTGenDefaultSet(handle);
      XCapi.BestXCTBehDefaultSet(handle, 255);
      XCapi.BestXCTSplitCondDefaultSet(handle, 9);
      Check(0, 0, 0);
      XCapi.BestXCTRead(handle);
      Check(1, 2, 3);
      XCapi.BestXCTGenSet(handle, XCapi.CTGenType.NUMBEHG4, 5);
      XCapi.BestXCTBehSet(handle, 255, XCapi.CTBehaviorType.REPEAT, 6);
      XCapi.BestXCTSplitCondSet(handle, 9, XCapi.CTSplitType.QUEUE, 7);
      XCapi.BestXCTProg(handle);
      XCapi.BestXCTGenDefaultSet(handle);
      XCapi.BestXCTBehMemInit(handle);
      // The split-condition row is reset with DefaultSet here rather than with a MemInit.
      XCapi.BestXCTSplitCondDefaultSet(handle, 9);
      XCapi.BestXCTGenRead(handle);
      XCapi.BestXCTBehRead(handle, 0);
      // Unlike the behaviour Read, SplitCondRead takes no row argument.
      XCapi.BestXCTSplitCondRead(handle);
      Check(5, 6, 7);
    }

    /// <summary>
    /// Same two-pass round trip for the completer-initiator area, using the ATTR28 generic property
    /// and behaviour row 255.
    /// </summary>
    [Fact]
    public void CompleterInitiatorSettingsRoundTrip()
    {
      void Check(params UInt32[] expected)
      {
        UInt32 gen = 0, beh = 0;
        XCapi.BestXCIGenGet(handle, XCapi.CIGenType.ATTR28, ref gen);
        XCapi.BestXCIBehGet(handle, 255, XCapi.CIBehaviorType.REPEAT, ref beh);
        Assert.Equal(expected, new[] { gen, beh });
      }
      XCapi.BestXCIGenSet(handle, XCapi.CIGenType.ATTR28, 1);
      XCapi.BestXCIBehSet(handle, 255, XCapi.CIBehaviorType.REPEAT, 2);
      XCapi.BestXCIGenProg(handle);
      XCapi.BestXCIBehProg(handle);
      XCapi.BestXCIGenDefaultSet(handle);
      XCapi.BestXCIBehDefaultSet(handle, 255);
      Check(0, 0);
      XCapi.BestXCIRead(handle);
      Check(1, 2);
      XCapi.BestXCIGenSet(handle, XCapi.CIGenType.ATTR28, 5);
      XCapi.BestXCIBehSet(handle, 255, XCapi.CIBehaviorType.REPEAT, 6);
      XCapi.BestXCIProg(handle);
      XCapi.BestXCIGenDefaultSet(handle);
      XCapi.BestXCIBehMemInit(handle);
      XCapi.BestXCIGenRead(handle);
      XCapi.BestXCIBehRead(handle, 0);
      Check(5, 6);
    }

    /// <summary>
    /// Exerciser-wide Prog, DefaultSet and Read must cover all four areas. One property from each
    /// area is set to 4, all four host copies are reset together, and one Read must restore every
    /// one of them.
    /// </summary>
    [Fact]
    public void ExerciserSettingsCoverAllFourAreas()
    {
      void Check(params UInt32[] expected)
      {
        UInt32 ct = 0, ci = 0, ri = 0, rt = 0;
        XCapi.BestXCTSplitCondGet(handle, 0, XCapi.CTSplitType.ADDRMASK_HI, ref ct);
        XCapi.BestXCIBehGet(handle, 0, XCapi.CIBehaviorType.QUEUE, ref ci);
        XCapi.BestXRIBlockGet(handle, 0, XCapi.RIBlockType.BUSADDR_LO, ref ri);
        XCapi.BestXRTGenGet(handle, XCapi.RTGenType.NUMBEH, ref rt);
        Assert.Equal(expected, new[] { ct, ci, ri, rt });
      }
      XCapi.BestXCTSplitCondSet(handle, 0, XCapi.CTSplitType.ADDRMASK_HI, 4);
      XCapi.BestXCIBehSet(handle, 0, XCapi.CIBehaviorType.QUEUE, 4);
      XCapi.BestXRIBlockSet(handle, 0, XCapi.RIBlockType.BUSADDR_LO, 4);
      XCapi.BestXRTGenSet(handle, XCapi.RTGenType.NUMBEH, 4);
      XCapi.BestXExerciserProg(handle);
      XCapi.BestXExerciserDefaultSet(handle);
      Check(0, 0, 0, 0);
      XCapi.BestXExerciserRead(handle, 0);
      Check(4, 4, 4, 4);
    }

    /// <summary>
    /// Each call goes one step past a limit: behaviour row 256, split-condition row 10, and
    /// requester-target behaviour property 7, forced by the cast. AssertFails matches the message
    /// text.
    /// </summary>
    [Fact]
    public void OffsetsAndPropertiesPastTheEndAreRefused()
    {
      AssertFails("parameter out of range", () => XCapi.BestXRIBehSet(handle, 256, XCapi.RIBehaviorType.QUEUE, 1));
      AssertFails("parameter out of range", () => XCapi.BestXCTBehDefaultSet(handle, 256));
      AssertFails("parameter out of range", () => XCapi.BestXCTSplitCondSet(handle, 10, XCapi.CTSplitType.QUEUE, 1));
      AssertFails("parameter out of range", () => XCapi.BestXRTBehSet(handle, 0, (XCapi.RTBehaviorType)7, 1));
    }
  }
}
