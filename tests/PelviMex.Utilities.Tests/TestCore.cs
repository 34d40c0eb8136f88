using Moq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelviMex.Utilities.Tests
{
    /// <summary>
    /// The framework's service locator, faked: every service answers with empty fakes unless a test sets it up.
    /// </summary>
    public static class TestCore
    {
        public static readonly Mock<ICore> Mock = new Mock<ICore> { DefaultValue = DefaultValue.Mock };

        public static void Install()
        {
            Core.Instance = Mock.Object;
        }
    }
}
