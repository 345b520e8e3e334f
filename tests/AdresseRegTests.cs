using System;
using Xunit;

namespace LanleTix.Tests
{
    public class AdresseRegTests
    {
        [Fact]
        public void SearchPageWithNoKeyValuePairReturnsNoRecord()
        {
            IntPtr output, pInstance;
            AdresseReg.DLL_SearchResultPage(new IntPtr[40], 1, 50, out output, out pInstance);
            Assert.Equal(IntPtr.Zero, output);
            Assert.Equal(IntPtr.Zero, pInstance);
        }
    }
}
