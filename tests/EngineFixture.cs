using System;
using System.IO;
using UnityEngine;

namespace Tests
{
    // Every test starts from an empty engine with its own data folders.
    public abstract class GameTest : IDisposable
    {
        protected readonly string home = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));

        protected GameTest()
        {
            UnityHost.Reset();
            Directory.CreateDirectory(home);
        }

        public void Dispose()
        {
            UnityHost.Reset();
        }
    }
}
