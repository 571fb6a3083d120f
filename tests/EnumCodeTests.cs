using Xunit;

namespace JalviRel.Fitting.Tests
{
    /// <summary>
    /// The enums keep the host's numeric codes.
    /// </summary>
    public class EnumCodeTests
    {
        /// <summary>
        /// Parameter control codes match the host's 0 to 3, and each window has its own bit.
        /// </summary>
        [Fact]
        public void EnumsKeepHostCodes()
        {
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { (int)FittingValueType.Fixed,
                (int)FittingValueType.Free, (int)FittingValueType.Positive, (int)FittingValueType.Sub });

            var windows = new[] { FittingWindows.Load, FittingWindows.Save, FittingWindows.Print,
                FittingWindows.Options, FittingWindows.Help, FittingWindows.About, FittingWindows.New,
                FittingWindows.Adjust };
            int all = 0;
            foreach (int w in windows)
            {
                Assert.True(w != 0 && (w & (w - 1)) == 0, "one bit per window");
                Assert.Equal(0, all & w);
                all |= w;
            }
            Assert.Equal(255, all);
            Assert.Equal(FittingWindows.All, (FittingWindows)all);
        }
    }
}
