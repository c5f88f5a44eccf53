using System;
using Xunit;

namespace keys2xinput.Tests
{
    /// <summary>
    /// Tests of the GUI share one registry and profiles folder, so they run one at a time.
    /// </summary>
    [CollectionDefinition("GUI", DisableParallelization = true)]
    public class GuiCollection : ICollectionFixture<CoreCleanup>
    {
    }

    /// <summary>
    /// No core that the tests started outlives them.
    /// </summary>
    public class CoreCleanup : IDisposable
    {
        public void Dispose()
        {
            Harness.EndCores();
        }
    }
}
