using System;
using Beldeno.PcPosLibrary;
using Xunit;

namespace Tests
{
    public class BtlvTests
    {
        [Fact]
        public void AddEntryWritesTagLengthValueAndSkipsNull()
        {
            BTLV message = new BTLV();
            message.AddEntry("AB", "hello");
            message.AddEntry("CD", null);
            message.AddEntry("EF", "");
            Assert.Equal("AB005helloEF000", message.ToString());
        }

        [Fact]
        public void OpenThenPrintListsEveryEntry()
        {
            string printed = new BTLV().Open("AB005helloCD003xyzEF000").Print("");
            Assert.Equal("--TAG: [AB] Value: [hello]\r\n--TAG: [CD] Value: [xyz]\r\n--TAG: [EF] Value: []\r\n", printed);
        }

        [Fact]
        public void OpenThrowsWhenStatedLengthRunsPastTheEnd()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new BTLV().Open("AB009hello"));
        }
    }
}
