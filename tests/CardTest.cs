using System;
using System.IO;
using Xunit;

// The stand-in library keeps its sessions in global state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Agilent.E2920Series.Tests
{
  /// <summary>
  /// Opens a session on the stand-in for each test and closes it after.
  /// </summary>
  public abstract class CardTest : IDisposable
  {
    protected UInt32 handle;
    private string folder;

    protected CardTest()
    {
      XCapi.BestXOpen(ref handle, XCapi.PortType.USB, 0);
    }

    public void Dispose()
    {
      XCapi.BestXClose(handle);
      if (folder != null)
      {
        Directory.Delete(folder, true);
      }
    }

    /// <summary>
    /// A path in the test's own temporary folder, which is removed after the test.
    /// </summary>
    protected string TempFile(string name)
    {
      folder ??= Directory.CreateTempSubdirectory("xcapi").FullName;
      return Path.Combine(folder, name);
    }

    protected static void AssertFails(string text, Action call)
    {
      var e = Assert.Throws<XCapiException>(call);
      Assert.Contains(text, e.Message);
    }
  }
}
