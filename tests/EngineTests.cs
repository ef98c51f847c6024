using UnityEngine;
using Xunit;

namespace Tests
{
    public class EngineTests : GameTest
    {
        [Fact]
        public void BuildTargetIsReadFromTheResource()
        {
            Assert.True(BuildSettings.Instance.IsInternalBuild);
            Assert.True(BuildSettings.Instance.IsCEBuild);
        }
    }
}
