/*
 * Wraps the exports of the native library xcapikk.dll in one static class. Each export is declared
 * as a private extern whose C# name ends in C. A public static method with the export's own name
 * calls that extern and passes the returned UInt32 status to BX_TRY, which throws an
 * XCapiException for any nonzero code. Before each call, enum arguments are cast to UInt32.
 * Results come back through ref parameters or through arrays the caller supplies. The handle
 * filled in by BestXOpen or BestXOpenAdv is passed by value to every other wrapper. BestXIsCore
 * and BestXErrorStringGet do not pass their results through BX_TRY.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.E2920Series
{
 
  /// <summary>
  /// Has no fields and only static members. All state lives behind the native handle, which each
  /// call receives as an argument.
  /// </summary>
  public  class XCapi
  {

    #region external imports

    #region Public section

    #region Board commands


    /// <summary>
    /// EntryPoint keeps the real export name while the C# name gets a C suffix. Without that
    /// suffix, the public wrapper of the same name and parameter list could not be declared beside
    /// it. No CharSet is given, so string parameters in these declarations are marshaled as ANSI
    /// character pointers.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTraceRun")]
    static private extern UInt32 BestXTraceRunC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTraceStop")]
    static private extern UInt32 BestXTraceStopC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTraceDump")]
    static private extern UInt32 BestXTraceDumpC(UInt32 handle, string file);
    /// <summary>
    /// UInt32 is blittable, so the array is pinned and passed as a pointer to its first element.
    /// Values the native side writes into it appear directly in the caller's array.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTraceDataRead")]
    static private extern UInt32 BestXTraceDataReadC(UInt32 handle, UInt32 offset, UInt32 numDWs, UInt32[] data);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTraceBitPosGet")]
    static private extern UInt32 BestXTraceBitPosGetC(UInt32 handle, UInt32 signal, ref UInt32 pos, ref UInt32 length);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTraceBytesPerLineGet")]
    static private extern UInt32 BestXTraceBytesPerLineGetC(UInt32 handle, ref UInt32 bytesPerLine);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTraceDefaultWrite")]
    static private extern UInt32 BestXTraceDefaultWriteC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTraceWrite")]
    static private extern UInt32 BestXTraceWriteC(UInt32 handle, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTraceRead")]
    static private extern UInt32 BestXTraceReadC(UInt32 handle, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXPattProg")]
    static private extern UInt32 BestXPattProgC(UInt32 handle, UInt32 prop, string pattern);

    [DllImport(@"xcapikk.dll", EntryPoint = "BestXBoardProg")]
    static private extern UInt32 BestXBoardProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXBoardRead")]
    static private extern UInt32 BestXBoardReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXBoardDefaultSet")]
    static private extern UInt32 BestXBoardDefaultSetC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXBoardSet")]
    static private extern UInt32 BestXBoardSetC(UInt32 handle, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXBoardGet")]
    static private extern UInt32 BestXBoardGetC(UInt32 handle, UInt32 prop, ref UInt32 val);
    /// <summary>
    /// The handle goes in by reference so the native side can write the new handle number into the
    /// caller's variable.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXOpen")]
    static private extern UInt32 BestXOpenC(ref UInt32 handle, uint port, uint portnum);
    /// <summary>
    /// The wrapper has already cast port and task from PortType and OpenType when they reach this
    /// declaration. The remaining numeric values are passed as given.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXOpenAdv")]
    static private extern UInt32 BestXOpenAdvC(ref UInt32 handle, uint port, uint portNum,  ref UInt32[] license, uint task, uint softForce, string filename);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXClose")]
    static private extern UInt32 BestXCloseC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRS232BaudRateSet")]
    static private extern UInt32 BestXRS232BaudRateSetC(UInt32 handle, UInt32 baudRate);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXPing")]
    static private extern UInt32 BestXPingC(UInt32 handle);

    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTProg")]
    static private extern UInt32 BestXCTProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTRead")]
    static private extern UInt32 BestXCTReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTGenDefaultSet")]
    static private extern UInt32 BestXCTGenDefaultSetC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTGenProg")]
    static private extern UInt32 BestXCTGenProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTGenRead")]
    static private extern UInt32 BestXCTGenReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTGenSet")]
    static private extern UInt32 BestXCTGenSetC(UInt32 handle, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTGenGet")]
    static private extern UInt32 BestXCTGenGetC(UInt32 handle, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTBehMemInit")]
    static private extern UInt32 BestXCTBehMemInitC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTBehDefaultSet")]
    static private extern UInt32 BestXCTBehDefaultSetC(UInt32 handle, UInt32 offset);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTBehGet")]
    static private extern UInt32 BestXCTBehGetC(UInt32 handle, UInt32 offset, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTBehSet")]
    static private extern UInt32 BestXCTBehSetC(UInt32 handle, UInt32 offset, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTBehProg")]
    static private extern UInt32 BestXCTBehProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTBehRead")]
    static private extern UInt32 BestXCTBehReadC(UInt32 handle, UInt32 option);


    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTSplitCondDefaultSet")]
    static private extern UInt32 BestXCTSplitCondDefaultSetC(UInt32 handle, UInt32 decoder);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTSplitCondSet")]
    static private extern UInt32 BestXCTSplitCondSetC(UInt32 handle, UInt32 decoder, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTSplitCondGet")]
    static private extern UInt32 BestXCTSplitCondGetC(UInt32 handle, UInt32 decoder, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTSplitCondProg")]
    static private extern UInt32 BestXCTSplitCondProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCTSplitCondRead")]
    static private extern UInt32 BestXCTSplitCondReadC(UInt32 handle);


    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIProg")]
    static private extern UInt32 BestXCIProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIRead")]
    static private extern UInt32 BestXCIReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIGenDefaultSet")]
    static private extern UInt32 BestXCIGenDefaultSetC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIGenProg")]
    static private extern UInt32 BestXCIGenProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIGenRead")]
    static private extern UInt32 BestXCIGenReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIGenSet")]
    static private extern UInt32 BestXCIGenSetC(UInt32 handle, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIGenGet")]
    static private extern UInt32 BestXCIGenGetC(UInt32 handle, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIBehMemInit")]
    static private extern UInt32 BestXCIBehMemInitC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIBehDefaultSet")]
    static private extern UInt32 BestXCIBehDefaultSetC(UInt32 handle, UInt32 offset);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIBehGet")]
    static private extern UInt32 BestXCIBehGetC(UInt32 handle, UInt32 offset, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIBehSet")]
    static private extern UInt32 BestXCIBehSetC(UInt32 handle, UInt32 offset, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIBehProg")]
    static private extern UInt32 BestXCIBehProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCIBehRead")]
    static private extern UInt32 BestXCIBehReadC(UInt32 handle, UInt32 option);

    [DllImport(@"xcapikk.dll", EntryPoint = "BestXConfRegSet")]
    static private extern UInt32 BestXConfRegSetC(UInt32 handle, UInt32 offset, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXConfRegGet")]
    static private extern UInt32 BestXConfRegGetC(UInt32 handle, UInt32 offset, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXConfRegMaskSet")]
    static private extern UInt32 BestXConfRegMaskSetC(UInt32 handle, UInt32 offset, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXConfRegMaskGet")]
    static private extern UInt32 BestXConfRegMaskGetC(UInt32 handle, UInt32 offset, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXConfRegDefaultGet")]
    static private extern UInt32 BestXConfRegDefaultGetC(UInt32 handle, UInt32 offset, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXConfRegMaskDefaultGet")]
    static private extern UInt32 BestXConfRegMaskDefaultGetC(UInt32 handle, UInt32 offset, ref UInt32 val);

    [DllImport(@"xcapikk.dll", EntryPoint = "BestXDataMemInit")]
    static private  extern UInt32 BestXDataMemInitC(UInt32 handle);
    /// <summary>
    /// data is a byte buffer pinned for the call. numBytes tells the native side how many bytes to
    /// move, starting at address.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXDataMemRead")]
    static private  extern UInt32 BestXDataMemReadC(UInt32 handle, UInt32 address, UInt32 numBytes, byte[] data);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXDataMemWrite")]
    static private  extern UInt32 BestXDataMemWriteC(UInt32 handle, UInt32 address, UInt32 numBytes, byte[] data);

    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTDecoderDefaultSet")]
    static private extern UInt32 BestXTDecoderDefaultSetC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTDecoderGet")]
    static private extern UInt32 BestXTDecoderGetC(UInt32 handle, UInt32 decoder, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTDecoderSet")]
    static private extern UInt32 BestXTDecoderSetC(UInt32 handle, UInt32 decoder, UInt32 prop, UInt32 val);
    /// <summary>
    /// All eleven values are UInt32 and are passed by position. A swapped pair of arguments still
    /// compiles and silently sends the wrong values, so the order here must match the native
    /// prototype exactly.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXTDecoderAllSet")]
    static private extern UInt32 BestXTDecoderAllSetC(UInt32 handle, UInt32 decoder, UInt32 location, UInt32 size,
                                                                UInt32 prefetch, UInt32 baselo, UInt32 basehi, UInt32 resource, UInt32 resbase,
                                                                UInt32 ressize, UInt32 compare);

    [DllImport(@"xcapikk.dll", EntryPoint = "BestXDisplayWrite")]
    static private  extern UInt32 BestXDisplayWriteC(UInt32 handle, UInt32 number);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXDisplayStringWrite")]
    static private  extern UInt32 BestXDisplayStringWriteC(UInt32 handle, string str);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXDisplayMessageWrite")]
    static private  extern UInt32 BestXDisplayMessageWriteC(UInt32 handle, UInt32 speed, string message);

    /// <summary>
    /// With no EntryPoint, the method name itself is the export name. It is internal and has no
    /// C-suffixed twin, so code elsewhere in this assembly can call it directly. It turns an error
    /// code into text, and its result bypasses BX_TRY.
    /// </summary>
    [DllImport(@"xcapikk.dll")]
     internal static extern string BestXErrorStringGet(UInt32 errCode);
    #endregion

    #region Exerciser commands


    [DllImport(@"xcapikk.dll", EntryPoint = "BestXExerciserRun")]
    static private extern UInt32 BestXExerciserRunC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXExerciserStop")]
    static private extern UInt32 BestXExerciserStopC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXExerciserBreak")]
    static private extern UInt32 BestXExerciserBreakC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXExerciserReset")]
    static private extern UInt32 BestXExerciserResetC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXExerciserContinue")]
    static private extern UInt32 BestXExerciserContinueC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXExerciserDefaultSet")]
    static private extern UInt32 BestXExerciserDefaultSetC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXExerciserProg")]
    static private extern UInt32 BestXExerciserProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXExerciserRead")]
    static private extern UInt32 BestXExerciserReadC(UInt32 handle, UInt32 option);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXDirectRegRead")]
    static private extern UInt32 BestXDirectRegReadC(UInt32 handle, UInt32 address, UInt32 size, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXDirectRegWrite")]
    static private extern UInt32 BestXDirectRegWriteC(UInt32 handle, UInt32 address, UInt32 size, UInt32 val);
    /// <summary>
    /// The wrapper reads the return value of this export as a flag, not as a status code.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXIsCore")]
    static private extern UInt32 BestXIsCoreC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXCoreSwitch")]
    static private extern UInt32 BestXCoreSwitchC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXBiosSwitch")]
    static private extern UInt32 BestXBiosSwitchC(UInt32 handle, UInt32 boot);
    /// <summary>
    /// Only the array pointer is passed; no length parameter goes with the license bytes.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXLicenseLoad")]
    static private extern UInt32 BestXLicenseLoadC(UInt32 handle, byte[] license);
    /// <summary>
    /// The file name is an ANSI string. rows, start and type pass through unchanged from the public
    /// wrapper.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXSelfTest")]
    static private extern UInt32 BestXSelfTestC(UInt32 handle, string file, UInt32 rows, UInt32 start, UInt32 type);
    #endregion
    #region Observer commands

    [DllImport(@"xcapikk.dll", EntryPoint = "BestXObsRead")]
    static private extern UInt32 BestXObsReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXObsProg")]
    static private extern UInt32 BestXObsProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXObsAccuErrorGet")]
    static private extern UInt32 BestXObsAccuErrorGetC(UInt32 handle, UInt32 rule, ref UInt32 accuerr);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXObsFirstErrorGet")]
    static private extern UInt32 BestXObsFirstErrorGetC(UInt32 handle, UInt32 rule, ref UInt32 firsterr);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXObsStatusGet")]
    static private extern UInt32 BestXObsStatusGetC(UInt32 handle, ref String statustext);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXObsMaskGet")]
    static private extern UInt32 BestXObsMaskGetC(UInt32 handle, UInt32 rule, ref UInt32 mask);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXObsRuleGet")]
    static private extern UInt32 BestXObsRuleGetC(UInt32 handle, UInt32 bitpos, ref UInt32 rule);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXObsDefaultSet")]
    static private extern UInt32 BestXObsDefaultSetC(UInt32 handle);
    #endregion
    #region Initiator commands

    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIProg")]
    static private extern UInt32 BestXRIProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIRead")]
    static private extern UInt32 BestXRIReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIGenDefaultSet")]
    static private extern UInt32 BestXRIGenDefaultSetC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIGenProg")]
    static private extern UInt32 BestXRIGenProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIGenRead")]
    static private extern UInt32 BestXRIGenReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIGenSet")]
    static private extern UInt32 BestXRIGenSetC(UInt32 handle, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIGenGet")]
    static private extern UInt32 BestXRIGenGetC(UInt32 handle, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBlockMemInit")]
    static private extern UInt32 BestXRIBlockMemInitC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBlockDefaultSet")]
    static private extern UInt32 BestXRIBlockDefaultSetC(UInt32 handle, UInt32 offset);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBlockGet")]
    static private extern UInt32 BestXRIBlockGetC(UInt32 handle, UInt32 offset, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBlockSet")]
    static private extern UInt32 BestXRIBlockSetC(UInt32 handle, UInt32 offset, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBlockProg")]
    static private extern UInt32 BestXRIBlockProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBlockRead")]
    static private extern UInt32 BestXRIBlockReadC(UInt32 handle, UInt32 option);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBehMemInit")]
    static private extern UInt32 BestXRIBehMemInitC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBehDefaultSet")]
    static private extern UInt32 BestXRIBehDefaultSetC(UInt32 handle, UInt32 offset);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBehGet")]
    static private extern UInt32 BestXRIBehGetC(UInt32 handle, UInt32 offset, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBehSet")]
    static private extern UInt32 BestXRIBehSetC(UInt32 handle, UInt32 offset, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBehProg")]
    static private extern UInt32 BestXRIBehProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRIBehRead")]
    static private extern UInt32 BestXRIBehReadC(UInt32 handle, UInt32 option);
    #endregion
    #region Target commands

    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTProg")]
    static private extern UInt32 BestXRTProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTRead")]
    static private extern UInt32 BestXRTReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTGenDefaultSet")]
    static private extern UInt32 BestXRTGenDefaultSetC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTGenProg")]
    static private extern UInt32 BestXRTGenProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTGenRead")]
    static private extern UInt32 BestXRTGenReadC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTGenSet")]
    static private extern UInt32 BestXRTGenSetC(UInt32 handle, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTGenGet")]
    static private extern UInt32 BestXRTGenGetC(UInt32 handle, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTBehMemInit")]
    static private extern UInt32 BestXRTBehMemInitC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTBehDefaultSet")]
    static private extern UInt32 BestXRTBehDefaultSetC(UInt32 handle, UInt32 offset);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTBehGet")]
    static private extern UInt32 BestXRTBehGetC(UInt32 handle, UInt32 offset, UInt32 prop, ref UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTBehSet")]
    static private extern UInt32 BestXRTBehSetC(UInt32 handle, UInt32 offset, UInt32 prop, UInt32 val);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTBehProg")]
    static private extern UInt32 BestXRTBehProgC(UInt32 handle);
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXRTBehRead")]
    static private extern UInt32 BestXRTBehReadC(UInt32 handle, UInt32 option);

    #endregion

    #region Status commands

    /// <summary>
    /// This block declares the status and version exports that the Status commands region wraps
    /// further down.
    /// </summary>
    [DllImport(@"xcapikk.dll", EntryPoint = "BestXStatusDump")]
     static private extern UInt32 BestXStatusDumpC(UInt32 handle, string filename);
     [DllImport(@"xcapikk.dll", EntryPoint = "BestXStatusClear")]
     static private extern UInt32 BestXStatusClearC(UInt32 handle, UInt32 prop);
     [DllImport(@"xcapikk.dll", EntryPoint = "BestXStatusRead")]
     static private extern UInt32 BestXStatusReadC(UInt32 handle, UInt32 prop, ref UInt32 status);
     [DllImport(@"xcapikk.dll", EntryPoint = "BestXVersionRead")]
     static private extern UInt32 BestXVersionReadC(UInt32 handle, UInt32 prop, ref String versionstring);
    #endregion

    #endregion API

    #endregion

    
    #region Board commands

    #region Public section

    /// <summary>
    /// Every wrapper follows the same shape: call the extern, and give its status straight to
    /// BX_TRY. No retry or cleanup is done here, so a failure reaches the caller as an
    /// XCapiException.
    /// </summary>
    static public void BestXTraceRun(UInt32 handle)
    {
      BX_TRY(BestXTraceRunC(handle));
    }
    static public void BestXTraceStop(UInt32 handle)
    {
      BX_TRY(BestXTraceStopC(handle));
    }
    static public void BestXTraceDump(UInt32 handle, string file)
    {
      BX_TRY(BestXTraceDumpC(handle, file));
    }
    /// <summary>
    /// The wrapper does not compare numDWs with data.Length, so the caller must size data for at
    /// least numDWs values. For example, numDWs 64 needs an array of 64 or more elements.
    /// </summary>
    static public void BestXTraceDataRead(UInt32 handle, UInt32 offset, UInt32 numDWs, UInt32[] data)
    {
      BX_TRY(BestXTraceDataReadC(handle, offset, numDWs, data));
    }
    /// <summary>
    /// BX_TRY runs only after the native call returns. If it throws, pos and length may already
    /// hold whatever the native side wrote before reporting failure.
    /// </summary>
    static public void BestXTraceBitPosGet(UInt32 handle, UInt32 signal, ref UInt32 pos, ref UInt32 length)
    {
      BX_TRY(BestXTraceBitPosGetC(handle, signal, ref pos, ref length));
    }
    static public void BestXTraceBytesPerLineGet(UInt32 handle, ref UInt32 bytesPerLine)
    {
      BX_TRY(BestXTraceBytesPerLineGetC(handle, ref bytesPerLine));
    }
    static public void BestXTraceDefaultWrite(UInt32 handle)
    {
      BX_TRY(BestXTraceDefaultWriteC(handle));
    }
    static public void BestXTraceWrite(UInt32 handle, UInt32 prop, UInt32 val)
    {
      BX_TRY(BestXTraceWriteC(handle, prop, val));
    }
    static public void BestXTraceRead(UInt32 handle, UInt32 prop, ref UInt32 val)
    {
      BX_TRY(BestXTraceReadC(handle, prop, ref val));
    }

    /// <summary>
    /// Unlike most property setters here, prop is a plain uint rather than an enum. The caller
    /// supplies the raw number.
    /// </summary>
    static public void BestXPattProg(UInt32 handle, uint prop, string pattern)
    {
      BX_TRY(BestXPattProgC(handle, prop, pattern));
    }

    static public void BestXBoardProg(UInt32 handle)
    {
      BX_TRY(BestXBoardProgC(handle));
    }
    static public void BestXBoardRead(UInt32 handle)
    {
      BX_TRY(BestXBoardReadC(handle));
    }
    static public void BestXBoardDefaultSet(UInt32 handle)
    {
      BX_TRY(BestXBoardDefaultSetC(handle));
    }
    /// <summary>
    /// The enum is cast to its number for the native call. For example, BoardType.TRIGIO2_OUT is
    /// sent as 9 and BoardType.M66EN as 12.
    /// </summary>
    static public void BestXBoardSet(UInt32 handle, BoardType prop, UInt32 val)
    {
      BX_TRY(BestXBoardSetC(handle, (UInt32)prop, val ));
    }
    /// <summary>
    /// val is read back through the ref parameter, so the caller's variable is updated in place
    /// when the call succeeds.
    /// </summary>
    static public void BestXBoardGet(UInt32 handle, BoardType prop, ref UInt32 val)
    {
      BX_TRY(BestXBoardGetC(handle, (UInt32)prop, ref val ));
    }

    /// <summary>
    /// On success, handle holds the number that every later call in this class expects. If BX_TRY
    /// throws, that value should not be used. The port is cast, so PortType.USB reaches the native
    /// call as 5.
    /// </summary>
    static public void BestXOpen(ref UInt32 handle, PortType port, uint portnum)
    {
      BX_TRY(BestXOpenC(ref handle,(UInt32) port, portnum));
    }
    /// <summary>
    /// The task is cast from OpenType, so OpenType.FAILSAFE is sent as 2. softForce and filename
    /// are passed through unchanged.
    /// </summary>
    static public void BestXOpenAdv(ref UInt32 handle, PortType port, uint portNum, ref UInt32[] license, OpenType task, uint softForce, string filename)
    {
      BX_TRY(BestXOpenAdvC(ref handle, (UInt32)port, portNum, ref license, (UInt32)task, softForce, filename));
    }
    /// <summary>
    /// The handle is passed by value, so the caller's variable still holds the old number after the
    /// close. Clearing it is left to the caller.
    /// </summary>
    static public void BestXClose(UInt32 handle)
    {
      BX_TRY(BestXCloseC(handle));
    }
    /// <summary>
    /// baudRate is sent as a raw number with no range check here.
    /// </summary>
    static public void BestXRS232BaudRateSet(UInt32 handle, uint baudRate)
    {
      BX_TRY(BestXRS232BaudRateSetC(handle, baudRate));
    }
    /// <summary>
    /// Like the other wrappers, this raises XCapiException on any nonzero status, so a successful
    /// return means the native call reported 0.
    /// </summary>
    static public void BestXPing(UInt32 handle)
    {
      BX_TRY(BestXPingC(handle));
    }
    #endregion

  
    #region Completer target and split condition commands

    #region Public section

    /// <summary>
    /// The CT wrappers that take only a handle just relay the status. Those with a prop parameter
    /// cast a CTGenType, CTBehaviorType or CTSplitType to UInt32 first.
    /// </summary>
    static public void BestXCTProg(UInt32 handle)
    {
      BX_TRY(BestXCTProgC(handle));
    }
    static public void BestXCTRead(UInt32 handle)
    {
      BX_TRY(BestXCTReadC(handle));
    }

    static public void BestXCTGenDefaultSet(UInt32 handle)
    {
      BX_TRY(BestXCTGenDefaultSetC(handle));
    }
    static public void BestXCTGenProg(UInt32 handle)
    {
      BX_TRY(BestXCTGenProgC(handle));
    }
    static public void BestXCTGenRead(UInt32 handle)
    {
      BX_TRY(BestXCTGenReadC(handle));
    }
    /// <summary>
    /// For example, CTGenType.NUMBEHG3 is sent as 4.
    /// </summary>
    static public void BestXCTGenSet(UInt32 handle, CTGenType prop, UInt32 val)
    {
      BX_TRY(BestXCTGenSetC(handle, (UInt32)prop, val));
    }
    static public void BestXCTGenGet(UInt32 handle, CTGenType prop, ref UInt32 val)
    {
      BX_TRY(BestXCTGenGetC(handle, (UInt32)prop, ref val));
    }

    static public void BestXCTBehMemInit(UInt32 handle)
    {
      BX_TRY(BestXCTBehMemInitC(handle));
    }
    /// <summary>
    /// offset is a raw UInt32 index into the behavior entries. The same offset is what
    /// BestXCTBehGet and BestXCTBehSet take.
    /// </summary>
    static public void BestXCTBehDefaultSet(UInt32 handle, UInt32 offset)
    {
      BX_TRY(BestXCTBehDefaultSetC(handle, offset));
    }
    static public void BestXCTBehGet(UInt32 handle, UInt32 offset, CTBehaviorType prop, ref UInt32 val)
    {
      BX_TRY(BestXCTBehGetC(handle, offset, (UInt32)prop, ref val));
    }
    /// <summary>
    /// The cast gives CTBehaviorType.REPEAT the value 8. That differs from RTBehaviorType.REPEAT,
    /// which is 6, so the two enums cannot stand in for each other.
    /// </summary>
    static public void BestXCTBehSet(UInt32 handle, UInt32 offset, CTBehaviorType prop, UInt32 val)
    {
      BX_TRY(BestXCTBehSetC(handle, offset, (UInt32)prop, val));
    }
    static public void BestXCTBehProg(UInt32 handle)
    {
      BX_TRY(BestXCTBehProgC(handle));
    }
    static public void BestXCTBehRead(UInt32 handle, UInt32 option)
    {
      BX_TRY(BestXCTBehReadC(handle, option));
    }

    /// <summary>
    /// decoder is a plain UInt32 here, while the TDecoder wrappers take DecoderType. A DecoderType
    /// value must be cast by the caller, for example (UInt32)DecoderType.BAR2 gives 2.
    /// </summary>
    static public void BestXCTSplitCondDefaultSet(UInt32 handle, UInt32 decoder)
    {
      BX_TRY(BestXCTSplitCondDefaultSetC(handle, decoder));
    }
    /// <summary>
    /// The split property is cast, so CTSplitType.QUEUE goes out as 6, alongside the raw decoder
    /// number.
    /// </summary>
    static public void BestXCTSplitCondSet(UInt32 handle, UInt32 decoder, CTSplitType prop, UInt32 val)
    {
      BX_TRY(BestXCTSplitCondSetC(handle, decoder, (UInt32)prop, val));
    }
    static public void BestXCTSplitCondGet(UInt32 handle, UInt32 decoder, CTSplitType prop, ref UInt32 val)
    {
      BX_TRY(BestXCTSplitCondGetC(handle, decoder, (UInt32)prop, ref val));
    }
    static public void BestXCTSplitCondProg(UInt32 handle)
    {
      BX_TRY(BestXCTSplitCondProgC(handle));
    }
    static public void BestXCTSplitCondRead(UInt32 handle)
    {
      BX_TRY(BestXCTSplitCondReadC(handle));
    }

    #endregion
    #endregion

   
    #region Completer initiator commands

    /// <summary>
    /// The CI wrappers mirror the CT ones, using CIGenType and CIBehaviorType for their property
    /// numbers.
    /// </summary>
    static public void BestXCIProg(UInt32 handle)
    {
      BX_TRY(BestXCIProgC(handle));
    }
    static public void BestXCIRead(UInt32 handle)
    {
      BX_TRY(BestXCIReadC(handle));
    }

    static public void BestXCIGenDefaultSet(UInt32 handle)
    {
      BX_TRY(BestXCIGenDefaultSetC(handle));
    }
    static public void BestXCIGenProg(UInt32 handle)
    {
      BX_TRY(BestXCIGenProgC(handle));
    }
    static public void BestXCIGenRead(UInt32 handle)
    {
      BX_TRY(BestXCIGenReadC(handle));
    }
    /// <summary>
    /// For example, CIGenType.MESSAGE_AD is sent as 10.
    /// </summary>
    static public void BestXCIGenSet(UInt32 handle, CIGenType prop, UInt32 val)
    {
      BX_TRY(BestXCIGenSetC(handle, (UInt32)prop, val));
    }
    static public void BestXCIGenGet(UInt32 handle, CIGenType prop, ref UInt32 val)
    {
      BX_TRY(BestXCIGenGetC(handle, (UInt32)prop, ref val));
    }

    static public void BestXCIBehMemInit(UInt32 handle)
    {
      BX_TRY(BestXCIBehMemInitC(handle));
    }
    static public void BestXCIBehDefaultSet(UInt32 handle, UInt32 offset)
    {
      BX_TRY(BestXCIBehDefaultSetC(handle, offset));
    }
    /// <summary>
    /// CIBehaviorType numbers differ from CIGenType numbers for the same names. For example, ADDR7
    /// is 1 here but 11 in CIGenType, so pass the enum this signature names.
    /// </summary>
    static public void BestXCIBehGet(UInt32 handle, UInt32 offset, CIBehaviorType prop, ref UInt32 val)
    {
      BX_TRY(BestXCIBehGetC(handle, offset, (UInt32)prop, ref val));
    }
    static public void BestXCIBehSet(UInt32 handle, UInt32 offset, CIBehaviorType prop, UInt32 val)
    {
      BX_TRY(BestXCIBehSetC(handle, offset, (UInt32)prop, val));
    }
    static public void BestXCIBehProg(UInt32 handle)
    {
      BX_TRY(BestXCIBehProgC(handle));
    }
    static public void BestXCIBehRead(UInt32 handle, UInt32 option)
    {
      BX_TRY(BestXCIBehReadC(handle, option));
    }

    #endregion

    #region configuration register section

    /// <summary>
    /// offset is passed as a raw UInt32, and no alignment or range check is made in C#.
    /// </summary>
    static public void BestXConfRegSet(UInt32 handle, UInt32 offset, UInt32 val)
    {
      BX_TRY(BestXConfRegSetC(handle, offset, val));
    }
    static public void BestXConfRegGet(UInt32 handle, UInt32 offset, ref UInt32 val)
    {
      BX_TRY(BestXConfRegGetC(handle, offset, ref val));
    }

    static public void BestXConfRegMaskSet(UInt32 handle, UInt32 offset, UInt32 val)
    {
      BX_TRY(BestXConfRegMaskSetC(handle, offset, val));
    }
    static public void BestXConfRegMaskGet(UInt32 handle, UInt32 offset, ref UInt32 val)
    {
      BX_TRY(BestXConfRegMaskGetC(handle, offset, ref val));
    }

    /// <summary>
    /// The default value is returned through val like any other getter, and BX_TRY throws on a
    /// nonzero status.
    /// </summary>
    static public void BestXConfRegDefaultGet(UInt32 handle, UInt32 offset, ref UInt32 val)
    {
      BX_TRY(BestXConfRegDefaultGetC(handle, offset, ref val));
    }
    static public void BestXConfRegMaskDefaultGet(UInt32 handle, UInt32 offset,ref UInt32 val)
    {
      BX_TRY(BestXConfRegMaskDefaultGetC(handle, offset, ref val));
    }

    #endregion

    #region Data Memory Section

    static public void BestXDataMemInit(UInt32 handle)
    {
      BX_TRY(BestXDataMemInitC(handle));
    }
    /// <summary>
    /// The wrapper does not check that numBytes fits in data. For example, reading 16 bytes at
    /// address 0x100 needs a buffer of at least 16 bytes.
    /// </summary>
    static public void BestXDataMemRead(UInt32 handle, UInt32 address, UInt32 numBytes, byte[] data)
    {
      BX_TRY(BestXDataMemReadC(handle, address, numBytes, data));
    }
    /// <summary>
    /// Same buffer rule as the read: numBytes should not exceed data.Length, because only the
    /// pointer and the count cross to the native side.
    /// </summary>
    static public void BestXDataMemWrite( UInt32 handle,  UInt32 address,  UInt32  numBytes,  byte[]  data)
    {
      BX_TRY(BestXDataMemWriteC(handle, address, numBytes, data));
    }

    #endregion

    #region Target Decoder Section
    static public void BestXTDecoderDefaultSet(UInt32 handle)
    {
      BX_TRY(BestXTDecoderDefaultSetC(handle));
    }
    /// <summary>
    /// Both enums are cast. DecoderType.BAR5 with DecoderPropType.RESSIZE arrives as decoder 5 and
    /// property 7.
    /// </summary>
    static public void BestXTDecoderGet(UInt32 handle, DecoderType decoder, DecoderPropType prop, ref UInt32 val)
    {
      BX_TRY(BestXTDecoderGetC(handle, (UInt32)decoder, (UInt32)prop, ref val));
    }
    static public void BestXTDecoderSet(UInt32 handle, DecoderType decoder, DecoderPropType prop, UInt32 val)
    {
      BX_TRY(BestXTDecoderSetC(handle, (UInt32)decoder, (UInt32)prop, val));
    }
    /// <summary>
    /// The parameter order is not DecoderPropType order. It starts with location then size, while
    /// the enum has SIZE as 0 and LOCATION as 2. Match arguments by name, not by the enum
    /// numbering.
    /// </summary>
    static public void BestXTDecoderAllSet(UInt32 handle, DecoderType decoder, UInt32  location, UInt32  size,
                                                                UInt32 prefetch, UInt32 baselo, UInt32 basehi, UInt32 resource, UInt32 resbase, 
                                                                UInt32  ressize, UInt32  compare)
    {
      BX_TRY(BestXTDecoderAllSetC(handle, (UInt32)decoder, location, size, prefetch, baselo, basehi, resource, resbase, ressize, compare));
    }
    #endregion
    #region Display section

    /// <summary>
    /// number is a raw UInt32 handed to the native display call.
    /// </summary>
    static public void BestXDisplayWrite(UInt32 handle, UInt32 number)
    {
      BX_TRY(BestXDisplayWriteC(handle, number));
    }
    /// <summary>
    /// str is marshaled as an ANSI string.
    /// </summary>
    static public void BestXDisplayStringWrite(UInt32 handle, string str)
    {
      BX_TRY(BestXDisplayStringWriteC(handle, str));
    }
    /// <summary>
    /// speed is passed as a raw number next to the ANSI message.
    /// </summary>
    static public void BestXDisplayMessageWrite(UInt32 handle, UInt32 speed, string message)
    {
      BX_TRY(BestXDisplayMessageWriteC(handle, speed, message));
    }

    #endregion

    #region private section

    //Call the Best XCapi function
    static private void BX_TRY(UInt32 errCode)
    {
      // Zero is success, and any other value is treated as an error code. For example, a status of
      // 0 returns quietly, while 5 throws.
      if(errCode != 0)
      {
        // The code goes into the exception unchanged. Nothing is undone here, so outputs written
        // by the native call before it failed stay in the caller's variables.
        throw new XCapiException(errCode);
      }
    }
   
    #endregion

    #endregion

    #region Exerciser commands

    #region Public section

    /// <summary>
    /// The exerciser wrappers pass only the handle, or the handle plus raw numbers, and relay the
    /// status through BX_TRY.
    /// </summary>
    static public void BestXExerciserRun(UInt32 handle)
    {
      BX_TRY(BestXExerciserRunC(handle));
    }
    static public void BestXExerciserStop(UInt32 handle)
    {
      BX_TRY(BestXExerciserStopC(handle));
    }
    static public void BestXExerciserBreak(UInt32 handle)
    {
      BX_TRY(BestXExerciserBreakC(handle));
    }
    static public void BestXExerciserReset(UInt32 handle)
    {
      BX_TRY(BestXExerciserResetC(handle));
    }
    static public void BestXExerciserContinue(UInt32 handle)
    {
      BX_TRY(BestXExerciserContinueC(handle));
    }
    static public void BestXExerciserDefaultSet(UInt32 handle)
    {
      BX_TRY(BestXExerciserDefaultSetC(handle));
    }
    static public void BestXExerciserProg(UInt32 handle)
    {
      BX_TRY(BestXExerciserProgC(handle));
    }
    /// <summary>
    /// option is a raw UInt32, as in the other Read wrappers that take one.
    /// </summary>
    static public void BestXExerciserRead(UInt32 handle, UInt32 option)
    {
      BX_TRY(BestXExerciserReadC(handle, option));
    }
    /// <summary>
    /// address and size are raw numbers, and val receives the result in place through the ref
    /// parameter.
    /// </summary>
    static public void BestXDirectRegRead(UInt32 handle,  UInt32  address,  UInt32  size,  ref UInt32  val)
    {
      BX_TRY(BestXDirectRegReadC(handle, address, size, ref val));
    }
    /// <summary>
    /// Writes val with the given address and size, and throws on a nonzero status.
    /// </summary>
    static public void BestXDirectRegWrite(UInt32 handle, UInt32  address, UInt32  size, UInt32  val)
    {
      BX_TRY(BestXDirectRegWriteC(handle, address, size, val));
    }
    /// <summary>
    /// Returns the native result as a bool and never throws. Because it skips BX_TRY, a nonzero
    /// return is read as true, not as an error.
    /// </summary>
    static public bool BestXIsCore(UInt32 handle)
    {
      // On an unsigned value, greater than 0 is the same test as not zero. So 1 gives true and 0
      // gives false.
      if(BestXIsCoreC(handle) > 0)
      {
        return true;
      }
      return false;
    }
    static public void BestXCoreSwitch(UInt32 handle)
    {
      BX_TRY(BestXCoreSwitchC(handle));
    }
    /// <summary>
    /// boot is a raw UInt32 forwarded unchanged.
    /// </summary>
    static public void BestXBiosSwitch(UInt32 handle, UInt32 boot)
    {
      BX_TRY(BestXBiosSwitchC(handle, boot));
    }
    /// <summary>
    /// license is passed as a pointer to its first byte, with no length alongside.
    /// </summary>
    static public void BestXLicenseLoad(UInt32 handle, byte[] license)
    {
      BX_TRY(BestXLicenseLoadC(handle, license));
    }
    /// <summary>
    /// file is an ANSI string, and rows, start and type pass straight through.
    /// </summary>
    static public void BestXSelfTest(UInt32 handle, string file, UInt32 rows, UInt32 start, UInt32 type)
    {
      BX_TRY(BestXSelfTestC(handle, file, rows, start, type));
    }
    #endregion

    #endregion
    #region Observer commands
    #region Public section

    /// <summary>
    /// The observer wrappers cast ObsRuleType to UInt32 where a rule is taken.
    /// </summary>
    static public void BestXObsRead(UInt32 handle)
    {
      BX_TRY(BestXObsReadC(handle));
    }
    static public void BestXObsProg(UInt32 handle)
    {
      BX_TRY(BestXObsProgC(handle));
    }
    /// <summary>
    /// For example, ObsRuleType.PAR_3 is sent as 35, and the accumulated value lands in accuerr.
    /// </summary>
    static public void BestXObsAccuErrorGet(UInt32 handle, ObsRuleType rule, ref UInt32 accuerr)
    {
      BX_TRY(BestXObsAccuErrorGetC(handle, (UInt32)rule, ref accuerr));
    }
    static public void BestXObsFirstErrorGet(UInt32 handle, ObsRuleType rule, ref UInt32 firsterr)
    {
      BX_TRY(BestXObsFirstErrorGetC(handle, (UInt32)rule, ref firsterr));
    }
    /// <summary>
    /// The status text comes back through the ref string, and BX_TRY throws on a nonzero status.
    /// </summary>
    static public void BestXObsStatusGet(UInt32 handle, ref String statustext)
    {
      BX_TRY(BestXObsStatusGetC(handle, ref statustext));
    }
    static public void BestXObsMaskGet(UInt32 handle, ObsRuleType rule, ref UInt32 mask)
    {
      BX_TRY(BestXObsMaskGetC(handle, (UInt32)rule, ref mask));
    }
    /// <summary>
    /// Translates a bit position into a rule by way of a temporary UInt32.
    /// </summary>
    static public void BestXObsRuleGet(UInt32 handle, UInt32 bitpos, ref ObsRuleType rule)
    {
      // A separate UInt32 is needed because an enum variable cannot be passed where the extern
      // expects ref UInt32. The 0 satisfies the definite-assignment rule for ref arguments.
      UInt32  ruleNumber = 0;
      // If BX_TRY throws here, the next line is skipped and the caller's rule keeps its earlier
      // value.
      BX_TRY(BestXObsRuleGetC(handle, bitpos, ref ruleNumber));
      // The cast is unchecked. For example, 19 becomes DEVSEL_0, while a number above 56 still
      // converts but has no named member.
      rule = (ObsRuleType)ruleNumber;
    }

    static public void BestXObsDefaultSet(UInt32 handle)
    {
      BX_TRY(BestXObsDefaultSetC(handle));
    }
    #endregion
    #endregion

    #region Initiator commands

    #region Public section

    /// <summary>
    /// The RI wrappers use RIGenType, RIBlockType and RIBehaviorType for property numbers. Block
    /// and behavior entries are addressed by a raw offset.
    /// </summary>
    static public void BestXRIProg(UInt32 handle)
    {
      BX_TRY(BestXRIProgC(handle));
    }
    static public void BestXRIRead(UInt32 handle)
    {
      BX_TRY(BestXRIReadC(handle));
    }

    static public void BestXRIGenDefaultSet(UInt32 handle)
    {
      BX_TRY(BestXRIGenDefaultSetC(handle));
    }
    static public void BestXRIGenProg(UInt32 handle)
    {
      BX_TRY(BestXRIGenProgC(handle));
    }
    static public void BestXRIGenRead(UInt32 handle)
    {
      BX_TRY(BestXRIGenReadC(handle));
    }
    /// <summary>
    /// For example, RIGenType.MENABLE is sent as 22.
    /// </summary>
    static public void BestXRIGenSet(UInt32 handle, RIGenType prop, UInt32 val)
    {
      BX_TRY(BestXRIGenSetC(handle, (UInt32)prop, val));
    }
    static public void BestXRIGenGet(UInt32 handle, RIGenType prop, ref UInt32 val)
    {
      BX_TRY(BestXRIGenGetC(handle, (UInt32)prop, ref val));
    }

    static public void BestXRIBlockMemInit(UInt32 handle)
    {
      BX_TRY(BestXRIBlockMemInitC(handle));
    }
    /// <summary>
    /// offset selects a block entry and is passed unchecked.
    /// </summary>
    static public void BestXRIBlockDefaultSet(UInt32 handle, UInt32 offset)
    {
      BX_TRY(BestXRIBlockDefaultSetC(handle, offset));
    }
    /// <summary>
    /// For example, RIBlockType.NUMBYTES goes out as 5, and the value returns through val.
    /// </summary>
    static public void BestXRIBlockGet(UInt32 handle, UInt32 offset, RIBlockType prop, ref UInt32 val)
    {
      BX_TRY(BestXRIBlockGetC(handle, offset, (UInt32)prop, ref val));
    }
    static public void BestXRIBlockSet(UInt32 handle, UInt32 offset, RIBlockType prop, UInt32 val)
    {
      BX_TRY(BestXRIBlockSetC(handle, offset, (UInt32)prop, val));
    }
    static public void BestXRIBlockProg(UInt32 handle)
    {
      BX_TRY(BestXRIBlockProgC(handle));
    }
    static public void BestXRIBlockRead(UInt32 handle, UInt32 option)
    {
      BX_TRY(BestXRIBlockReadC(handle, option));
    }

    static public void BestXRIBehMemInit(UInt32 handle)
    {
      BX_TRY(BestXRIBehMemInitC(handle));
    }
    static public void BestXRIBehDefaultSet(UInt32 handle, UInt32 offset)
    {
      BX_TRY(BestXRIBehDefaultSetC(handle, offset));
    }
    /// <summary>
    /// RIBehaviorType.SKIP is 9, while RIBlockType and RIGenType use their own numbering for the
    /// same handle.
    /// </summary>
    static public void BestXRIBehGet(UInt32 handle, UInt32 offset, RIBehaviorType prop, ref UInt32 val)
    {
      BX_TRY(BestXRIBehGetC(handle, offset, (UInt32)prop, ref val));
    }
    static public void BestXRIBehSet(UInt32 handle, UInt32 offset, RIBehaviorType prop, UInt32 val)
    {
      BX_TRY(BestXRIBehSetC(handle, offset, (UInt32)prop, val));
    }
    static public void BestXRIBehProg(UInt32 handle)
    {
      BX_TRY(BestXRIBehProgC(handle));
    }
    static public void BestXRIBehRead(UInt32 handle, UInt32 option)
    {
      BX_TRY(BestXRIBehReadC(handle, option));
    }
    #endregion

    #endregion

    #region Target commands

    #region Public section

    /// <summary>
    /// The RT wrappers match the CT ones but use RTGenType and RTBehaviorType.
    /// </summary>
    static public void BestXRTProg(UInt32 handle)
    {
      BX_TRY(BestXRTProgC(handle));
    }
    static public void BestXRTRead(UInt32 handle)
    {
      BX_TRY(BestXRTReadC(handle));
    }

    static public void BestXRTGenDefaultSet(UInt32 handle)
    {
      BX_TRY(BestXRTGenDefaultSetC(handle));
    }
    static public void BestXRTGenProg(UInt32 handle)
    {
      BX_TRY(BestXRTGenProgC(handle));
    }
    static public void BestXRTGenRead(UInt32 handle)
    {
      BX_TRY(BestXRTGenReadC(handle));
    }
    static public void BestXRTGenSet(UInt32 handle, RTGenType prop, UInt32 val)
    {
      BX_TRY(BestXRTGenSetC(handle, (UInt32)prop, val));
    }
    static public void BestXRTGenGet(UInt32 handle, RTGenType prop, ref UInt32 val)
    {
      BX_TRY(BestXRTGenGetC(handle, (UInt32)prop, ref val));
    }

    static public void BestXRTBehMemInit(UInt32 handle)
    {
      BX_TRY(BestXRTBehMemInitC(handle));
    }
    static public void BestXRTBehDefaultSet(UInt32 handle, UInt32 offset)
    {
      BX_TRY(BestXRTBehDefaultSetC(handle, offset));
    }
    /// <summary>
    /// RTBehaviorType stops at REPEAT = 6. CTBehaviorType numbers on to 8, so the two are not
    /// interchangeable.
    /// </summary>
    static public void BestXRTBehGet(UInt32 handle, UInt32 offset, RTBehaviorType prop, ref UInt32 val)
    {
      BX_TRY(BestXRTBehGetC(handle, offset, (UInt32)prop, ref val));
    }
    static public void BestXRTBehSet(UInt32 handle, UInt32 offset, RTBehaviorType prop, UInt32 val)
    {
      BX_TRY(BestXRTBehSetC(handle, offset, (UInt32)prop, val));
    }
    static public void BestXRTBehProg(UInt32 handle)
    {
      BX_TRY(BestXRTBehProgC(handle));
    }
    static public void BestXRTBehRead(UInt32 handle, UInt32 option)
    {
      BX_TRY(BestXRTBehReadC(handle, option));
    }
    #endregion

    #endregion

    #region Status commands

    #region Public Section

    /// <summary>
    /// filename is marshaled as an ANSI string.
    /// </summary>
    static public void BestXStatusDump(UInt32 handle, string filename)
    {
      BX_TRY(BestXStatusDumpC(handle, filename));
    }
    /// <summary>
    /// StatusType is cast, so StatusType.INTA is cleared as property 22.
    /// </summary>
    static public void BestXStatusClear(UInt32 handle, StatusType prop)
    {
      BX_TRY(BestXStatusClearC(handle, (UInt32)prop));
    }
    /// <summary>
    /// For example, StatusType.TRC_LINES is read as property 31 into status.
    /// </summary>
    static public void BestXStatusRead(UInt32 handle, StatusType prop, ref UInt32 status)
    {
      BX_TRY(BestXStatusReadC(handle, (UInt32)prop, ref status));
    }
    /// <summary>
    /// VersionType is cast, so VersionType.FIRMWARE becomes 4, and the text comes back through
    /// versionstring.
    /// </summary>
    static public void BestXVersionRead(UInt32 handle, VersionType version, ref String versionstring)
    {
      BX_TRY(BestXVersionReadC(handle, (UInt32)version, ref versionstring));
    }

    #endregion

    #endregion

    #region define declaration

    /// <summary>
    /// The values are not contiguous: 2, 5, 6 and 7. BestXOpen and BestXOpenAdv cast the member
    /// straight to UInt32. C# allows any integer to be cast to this enum, so an unnamed value such
    /// as 3 would also be sent.
    /// </summary>
    public enum PortType
    {
       FASTHIF = 2,
       USB = 5,
       OFFLINE = 6,
       PRODUCTION = 7
    };
    /// <summary>
    /// Numbered 0 to 8, and passed as the task argument of BestXOpenAdv.
    /// </summary>
    public enum OpenType
    {
        STANDARD = 0,
        STANDARD_RESERVED = 1,
        FAILSAFE = 2,
        LICENSE = 3,
        BIOS_SWITCH = 4,
        QUICKCHECK = 5,
        RESERVE = 6,
        USB23 = 7,
        FAST = 8
    };
    public enum CloseType
    {
        STANDARD = 0,
        RESERVED = 1,
        USB23 = 2
    };
    /// <summary>
    /// The trigger entries follow a pattern: TRIGIOn_MODE is 3 + n and TRIGIOn_OUT is 7 + n. For
    /// example, TRIGIO2_OUT = 7 + 2 = 9.
    /// </summary>
    public enum BoardType
    {
       RESPECTBIOS = 0,
       BUSCLOCK = 1,
       DISPLAY = 2,
       TRIGIO0_MODE = 3,
       TRIGIO1_MODE = 4,
       TRIGIO2_MODE = 5,
       TRIGIO3_MODE = 6,
       TRIGIO0_OUT = 7,
       TRIGIO1_OUT = 8,
       TRIGIO2_OUT = 9,
       TRIGIO3_OUT = 10,
       PCIXCAP = 11,
       M66EN = 12
    };

    /// <summary>
    /// Numbered 0 to 5. Passed to BestXCTGenSet and BestXCTGenGet after a cast.
    /// </summary>
    public enum CTGenType
    {
        NUMBEH = 0,
        NUMBEHG0 = 1,
        NUMBEHG1 = 2,
        NUMBEHG2 = 3,
        NUMBEHG3 = 4,
        NUMBEHG4 = 5,
    };
    /// <summary>
    /// The first six names and numbers match RTBehaviorType. After that, SPLITLATENCY is 6,
    /// SPLITENABLE is 7 and REPEAT is 8.
    /// </summary>
    public enum CTBehaviorType
    {
        DECSPEED = 0,
        ACK64 = 1,
        INITIAL = 2,
        LATENCY = 3,
        SUBSEQ = 4,
        SUBSEQPHASE = 5,
        SPLITLATENCY = 6,
        SPLITENABLE = 7,
        REPEAT = 8
    };
    /// <summary>
    /// Numbered 0 to 6. Used as the prop of the split condition getter and setter.
    /// </summary>
    public enum CTSplitType
    {
        ADDRMASK_HI = 0,
        ADDRMASK_LO = 1,
        ADDRVAL_HI = 2,
        ADDRVAL_LO = 3,
        CMDS = 4,
        DEC = 5,
        QUEUE = 6
    };

    /// <summary>
    /// ADDR7 through ATTR28 run from 11 to 18, exactly 10 above the same names in CIBehaviorType.
    /// For example, ATTR26 is 16 here and 6 there.
    /// </summary>
    public enum CIGenType
    {
        NUMBEH = 0,
        NUMBEHG0 = 1,
        NUMBEHG1 = 2,
        NUMBEHG2 = 3,
        NUMBEHG3 = 4,
        NUMBEHG4 = 5,
        NUMBEHG5 = 6,
        NUMBEHG6 = 7,
        NUMBEHG7 = 8,
        NUMBEHG8 = 9,
        MESSAGE_AD = 10,
        ADDR7 = 11,
        ADDR30 = 12,
        ADDR31 = 13,
        ATTR24 = 14,
        ATTR25 = 15,
        ATTR26 = 16,
        ATTR27 = 17,
        ATTR28 = 18
    };
    /// <summary>
    /// Numbered 0 to 16. Passed to BestXCIBehGet and BestXCIBehSet.
    /// </summary>
    public enum CIBehaviorType
    {
        QUEUE = 0,
        ADDR7 = 1,
        ADDR30 = 2,
        ADDR31 = 3,
        ATTR24 = 4,
        ATTR25 = 5,
        ATTR26 = 6,
        ATTR27 = 7,
        ATTR28 = 8,
        ERRMESSAGE = 9,
        PARTITION = 10,
        CONDSTART = 11,
        DELAY = 12,
        STEPS = 13,
        REQ64 = 14,
        RELREQ = 15,
        REPEAT = 16
    };
    /// <summary>
    /// BAR0 to BAR5 take the numbers 0 to 5, and the other entries follow up to 9. These numbers
    /// are the decoder argument of the TDecoder wrappers.
    /// </summary>
    public enum DecoderType
    {
        BAR0 = 0,
	      BAR1 = 1,
	      BAR2 = 2,
	      BAR3 = 3,
	      BAR4 = 4,
	      BAR5 = 5,
	      EXPROM = 6,
	      RT = 7,
	      CONFIG = 8,
	      NODECODER = 9
    };
    /// <summary>
    /// Numbered 0 to 8. Its order differs from the parameter order of BestXTDecoderAllSet.
    /// </summary>
    public enum DecoderPropType
    {
        SIZE = 0,
        PREFETCH = 1,
        LOCATION = 2,
        BASEADDR = 3,
        BASEADDR_HI = 4,
        RESOURCE = 5,
        RESBASE = 6,
        RESSIZE = 7,
        COMPARE = 8,
    }

#region CAPI section
    /// <summary>
    /// Contains 57 members numbered 0 to 56 with no gaps. BestXObsRuleGet casts raw native numbers
    /// into this type.
    /// </summary>
    public enum ObsRuleType
    {
      INITIATOR_0 = 0,
      INITIATOR_1 = 1,
      INITIATOR_2 = 2,
      INITIATOR_3 = 3,
      TARGET_0 = 4,
      TARGET_1 = 5,
      TARGET_2 = 6,
      TARGET_3 = 7,
      TARGET_4 = 8,
      TARGET_5 = 9,
      TARGET_6 = 10,
      FRAME_0 = 11,
      FRAME_1 = 12,
      IRDY_0 = 13,
      IRDY_1 = 14,
      IRDY_2 = 15,
      IRDY_3 = 16,
      TRDY_0 = 17,
      TRDY_1 = 18,
      DEVSEL_0 = 19,
      DEVSEL_1 = 20,
      DEVSEL_2 = 21,
      DEVSEL_3 = 22,
      DEVSEL_4 = 23,
      STOP_0 = 24,
      LAT_0 = 25,
      LAT_1 = 26,
      W64_0 = 27,
      W64_1 = 28,
      W64_2 = 29,
      W64_3 = 30,
      W64_4 = 31,
      PAR_0 = 32,
      PAR_1 = 33,
      PAR_2 = 34,
      PAR_3 = 35,
      PAR_4 = 36,
      PAR_5 = 37,
      PAR_6 = 38,
      SEM_0 = 39,
      SEM_1 = 40,
      SEM_2 = 41,
      SEM_3 = 42,
      SEM_4 = 43,
      SEM_5 = 44,
      SEM_6 = 45,
      SEM_7 = 46,
      SEM_8 = 47,
      SEM_9 = 48,
      SEM_10 = 49,
      SEM_11 = 50,
      SEM_12 = 51,
     SEM_13 = 52,
      ECC_0 = 53,
      ECC_1 = 54,
      ECC_2 = 55,
      ECC_3 = 56
    };
    public enum BiosAddress
    {
    LICENSE_TABLE = 0x000E0000
    };
    /// <summary>
    /// Numbered 0 to 22 with no gaps. Passed to BestXRIGenSet and BestXRIGenGet.
    /// </summary>
    public enum RIGenType
    {
      NUMBLK = 0,
      REPEATBLK = 1,
      NUMBEH = 2,
      NUMBEHG0 = 3,
      NUMBEHG1 = 4,
      NUMBEHG2 = 5,
      NUMBEHG3 = 6,
      NUMBEHG4 = 7,
      NUMBEHG5 = 8,
      NUMBEHG6 = 9,
      NUMBEHG7 = 10,
      NUMBEHG8 = 11,
      NUMBEHG9 = 12,
      SKIPREG1 = 13,
      SKIPREG2 = 14,
      SKIPREG3 = 15,
      SKIPREG4 = 16,
      SKIPREG5 = 17,
      SKIPREG6 = 18,
      SKIPREG7 = 19,
      TABORT = 20,
      IABORT = 21,
      MENABLE = 22
    };
    /// <summary>
    /// Numbered 0 to 13. Used as the property of the RI block getter and setter.
    /// </summary>
    public enum RIBlockType
    {
      BUSADDR_LO = 0,
      BUSADDR_HI = 1,
      BUSCMD = 2,
      BYTEN = 3,
      INTADDR = 4,
      NUMBYTES = 5,
      CONDSTART = 6,
      COMPLETION = 7,
      RELAXORDER = 8,
      NOSNOOP = 9,
      RESERVED31 = 10,
      QUEUE = 11,
      RESOURCE = 12,
      DATACMP = 13
    };
    /// <summary>
    /// Numbered 0 to 9. Used by BestXRIBehGet and BestXRIBehSet.
    /// </summary>
    public enum RIBehaviorType
    {
      QUEUE = 0,
      TAG = 1,
      BYTECOUNT = 2,
      DISCONNECT = 3,
      DELAY = 4,
      STEPS = 5,
      REQ64 = 6,
      RELREQ = 7,
      REPEAT = 8,
      SKIP = 9
    };
    /// <summary>
    /// Numbered 0 to 5, matching CTGenType's numbering.
    /// </summary>
    public enum RTGenType
    {
      NUMBEH = 0,
      NUMBEHG0 = 1,
      NUMBEHG1 = 2,
      NUMBEHG2 = 3,
      NUMBEHG3 = 4,
      NUMBEHG4 = 5
    };
    public enum RTBehaviorType
    {
      DECSPEED = 0,
      ACK64 = 1,
      INITIAL = 2,
      LATENCY = 3,
      SUBSEQ = 4,
      SUBSEQPHASE = 5,
      REPEAT = 6
    };
    /// <summary>
    /// Contains 62 members numbered 0 to 61. Cast to UInt32 by BestXStatusClear and
    /// BestXStatusRead.
    /// </summary>
    public enum StatusType
    {
      CMP_FAIL = 0,
      CMP_CMD = 1,
      CMP_ADDR_HI = 2,
      CMP_ADDR_LO = 3,
      CMP_EXTCMD = 4,
      CMP_ATTR_LO = 5,
      CMP_ACTUAL_HI = 6,
      CMP_ACTUAL_LO = 7,
      CMP_REF_HI = 8,
      CMP_REF_LO = 9,
      CMP_DATAPHASE = 10,
      CMP_DATASUBPHASE = 11,
      CMP_BEATTR = 12,
      CMP_BEDATA = 13,
      CMP_XFERSIZE = 14,
      CMP_ICMP = 15,
      CMP_TCMP = 16,
      CMP_RESOURCE = 17,
      ERR_PERR = 18,
      ERR_SERR = 19,
      ERR_WRPAR = 20,
      ERR_WRPAR64 = 21,
      INTA = 22,
      INTB = 23,
      INTC = 24,
      INTD = 25,
      OBS_ERR = 26,
      TRC_RUNNING =	27,
      TRC_TRIGGER = 28,
      TRC_MEMFULL = 29,
      TRC_TRIGPOS = 30,
      TRC_LINES = 31,
      PCIXPOWER = 32,
      PCIXMODE = 33,
      PCIRESET = 34,
      RESETCODE = 35,
      LASTRESET = 36,
      BUSSPEED = 37,
      PLLSPEED = 38,
      BUSWIDTH = 39,
      PIGGYBACKID = 40,
      TRIGIO = 41,
      INVISIBLE = 42,
      USRSETT = 43,
      STDRECOVR = 44,
      IABORT = 45,
      TABORT = 46,
      TEST = 47,
      CFGSTAT = 48,
      CLK = 49,
      SPLITFAIL = 50,
      DIAG_FPGATEMP = 51,
      DIAG_BOARDTEMP = 52,
      DIAG_V5 = 53,
      DIAG_V12 = 54,
      DIAG_VIO = 55,
      DIAG_VCC = 56,
      DIAG_VCORE = 57,
      DIAG_VCCP2 = 58,
      DIAG_VBOARD	= 59,
      DIAG_STATUS	= 60,
      DIAG_FANSPEED	= 61
    };
    /// <summary>
    /// Numbered 0 to 12. BestXVersionRead casts the member before the call.
    /// </summary>
    public enum VersionType
    {
      PRODUCT = 0,
      SERIALNO = 1,
      BOARDID = 2,
      XILINX = 3,
      FIRMWARE = 4,
      CORE = 5,
      ALTERA = 6,
      CAPI = 7,
      MEPHISTO = 8,
      TEAM = 9,
      FIRMWARE_DATE = 10,
      FAUST = 11,
      COCO = 12
    };
    /// <summary>
    /// Members run from 0 to 15 with no gaps, so every value fits in four bits.
    /// </summary>
    public enum BusCommandType
    {
      INTACK = 0,
      SPECIAL = 1,
      IO_READ = 2,
      IO_WRITE = 3,
      RESERVED4 = 4,
      DEVID_MSG = 5,
      MEM_READDWORD = 6,
      MEM_WRITE = 7,
      ALIAS_MEM_READBLOCK = 8,
      ALIAS_MEM_WRITEBLOCK = 9,
      CONFIG_READ = 10,
      CONFIG_WRITE = 11,
      SPLIT = 12,
      DAC = 13,
      MEM_READBLOCK = 14,
      MEM_WRITEBLOCK = 15
    };

    #endregion

    #region Typedefs / Membervariables / Defines
    // defines copied from capi.h (Exerciser) 
    public enum CardCapabilities {
			/// <summary>
			/// Each value is a single distinct bit, so capabilities can be combined with bitwise OR
			/// and tested with AND. For example, OBSERVER | EXERCISER gives 0x00042000.
			/// </summary>
			PERFORMANCE			= 0x00001000,
			OBSERVER			= 0x00002000,
			CAPI				= 0x00010000,
			ANALYZER			= 0x00020000,
      EXERCISER			= 0x00040000
		};
    #endregion

    #endregion
  }

}
