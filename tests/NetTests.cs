/*
 * Checks the network path end to end: a platform call and NetProxy.Send each produce a request
 * that the local GameServer records, and a refused command must drop its reply callback and log
 * the failure.
 */
using System.Collections.Generic;
using Xunit;

public class NetTests : SceneTest
{
    [Fact]
    public void PaymentRefreshReachesTheServer()
    {
        StartServer(NewDragon());
        new HUAWEIPlatformCaller().IReceivePaymentRefresh();
        Assert.Single(server.requests);
        Assert.Equal(NetProxy.PAYMENT_REFRESH, (int)server.requests[0]["header"]["cmd"]);
    }

    [Fact]
    public void AFailedReplyReachesNoCallerAndIsLogged()
    {
        StartServer(NewDragon());
        // Only DRAGON_INFO is refused; the later DRAGON_ACTION send shows that other commands are
        // still answered.
        server.Refuse(NetProxy.DRAGON_INFO);
        bool called = false;
        NetProxy.Instance.Send(NetProxy.DRAGON_INFO, new Dictionary<string, object>(), body => called = true);
        Assert.False(called);
        Assert.Contains("Command 5001 failed", logs[0]);

        NetProxy.Instance.Send(NetProxy.DRAGON_ACTION, new Dictionary<string, object>(), body => called = true);
        Assert.True(called);
    }
}
