using Xunit;

namespace JalviRel.Fitting.Tests
{
    /// <summary>
    /// A run's result as an AfterRun handler reads it.
    /// </summary>
    public class ResultEventArgsTests
    {
        /// <summary>
        /// Each code tells its operation and its outcome, and nothing else.
        /// </summary>
        [Theory]
        [InlineData(ResultCode.FitOK, true, false, false, true, false, false)]
        [InlineData(ResultCode.FitWarning, false, true, false, true, false, false)]
        [InlineData(ResultCode.FitError, false, false, true, true, false, false)]
        [InlineData(ResultCode.SimOK, true, false, false, false, true, false)]
        [InlineData(ResultCode.SimWarning, false, true, false, false, true, false)]
        [InlineData(ResultCode.SimError, false, false, true, false, true, false)]
        [InlineData(ResultCode.SubOK, true, false, false, false, false, true)]
        [InlineData(ResultCode.SubWarning, false, true, false, false, false, true)]
        [InlineData(ResultCode.SubError, false, false, true, false, false, true)]
        public void CodeTellsOperationAndOutcome(ResultCode code, bool ok, bool warning, bool error,
            bool fitting, bool simulation, bool subtraction)
        {
            var e = new ResultEventArgs(code, "SPU report");

            Assert.Equal(ok, e.IsOK());
            Assert.Equal(warning, e.IsWarning());
            Assert.Equal(error, e.IsError());
            Assert.Equal(fitting, e.IsFitting());
            Assert.Equal(simulation, e.IsSimulation());
            Assert.Equal(subtraction, e.IsSubtraction());
        }

        /// <summary>
        /// With no code given the result reads as a successful fit with no description.
        /// </summary>
        [Fact]
        public void NoCodeReadsAsSuccessfulFit()
        {
            var e = new ResultEventArgs();

            Assert.True(e.IsFitting());
            Assert.True(e.IsOK());
            Assert.Equal(string.Empty, e.Description);
        }
    }
}
