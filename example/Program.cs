using System;
using Agilent.E2920Series;

// Opens a session on the card (here the stand-in library), programs a board property and reads
// it back from the card, then shows the error that a call on a closed handle raises.
UInt32 handle = 0;
XCapi.BestXOpen(ref handle, XCapi.PortType.USB, 0);
XCapi.BestXBoardSet(handle, XCapi.BoardType.BUSCLOCK, 133);
XCapi.BestXBoardProg(handle);
XCapi.BestXBoardDefaultSet(handle);
XCapi.BestXBoardRead(handle);
UInt32 busClock = 0;
XCapi.BestXBoardGet(handle, XCapi.BoardType.BUSCLOCK, ref busClock);
Console.WriteLine("BUSCLOCK read back from the card: " + busClock);
XCapi.BestXClose(handle);
try
{
  XCapi.BestXPing(handle);
}
catch (XCapiException e)
{
  Console.WriteLine(e.Message);
}
