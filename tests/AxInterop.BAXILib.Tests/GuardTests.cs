/*
 * Checks that an AxBaxiCtrl whose private ocx field was never set, unlike in JobTests, refuses a
 * property read, a property write and a method call alike, each with
 * AxHost.InvalidActiveXStateException.
 */
namespace AxBAXILib.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class GuardTests
    {
        [Fact]
        public void EveryMemberThrowsUntilTheNativeControlIsAttached()
        {
            using (AxBaxiCtrl ax = new AxBaxiCtrl())
            {
                AxHost.InvalidActiveXStateException read = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.CommPort);
                AxHost.InvalidActiveXStateException write = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.OperID = "7");
                AxHost.InvalidActiveXStateException call = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.Purchase(100));
                // The exception's text is expected to give the kind of access and the member's
                // name, so a failure here points at the member that went unguarded.
                Assert.Equal("PropertyGet:CommPort", read.ToString());
                Assert.Equal("PropertySet:OperID", write.ToString());
                Assert.Equal("Invoke:Purchase", call.ToString());
            }
        }
    }
}
