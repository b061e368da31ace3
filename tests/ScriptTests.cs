/*
 * Tests the script helpers against their static state: RemoteConfigHelper reads whichever table
 * Set last handed it, and SDKBridge keeps per-provider login and logout tables plus shared success
 * events. Because that state outlives each test, every config test calls Set first and the bridge
 * tests use different providers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;
using static SDKBridge;

public class RemoteConfigHelperTests
{
    [Fact]
    public void ReadsTheHandedTableAndItsLaterChanges()
    {
        var rc = new Dictionary<string, string> { ["name"] = "Ann", ["level"] = "3" };
        RemoteConfigHelper.Set(rc);
        Assert.Equal("Ann", RemoteConfigHelper.Get("name", "guest"));
        Assert.Equal(3, RemoteConfigHelper.GetInt("level", 1));
        Assert.Equal("guest", RemoteConfigHelper.Get("missing", "guest"));
        Assert.Equal(1, RemoteConfigHelper.GetInt("missing", 1));
        // GetInt sees this change made after Set, so the helper reads the handed dictionary
        // itself, not a copy.
        rc["level"] = "4";
        Assert.Equal(4, RemoteConfigHelper.GetInt("level", 1));
    }

    [Fact]
    public void UnsetTableGivesDefaults()
    {
        // With a null table, every lookup falls back to its default.
        RemoteConfigHelper.Set(null);
        Assert.Equal("guest", RemoteConfigHelper.Get("name", "guest"));
        Assert.Equal(1, RemoteConfigHelper.GetInt("level", 1));
    }

    [Fact]
    public void GetIntThrowsOnNonNumericValue()
    {
        RemoteConfigHelper.Set(new() { ["level"] = "high" });
        // Only a missing key falls back to the default; a present non-numeric value throws.
        Assert.Throws<FormatException>(() => RemoteConfigHelper.GetInt("level", 1));
    }

    [Fact]
    public void LoadAssetGivesNull() => Assert.Null(ResourceHelper.LoadAsset<UnityEngine.Object>("ui/avatar"));
}

public class SDKBridgeTests
{
    [Fact]
    public async Task RegisteredAsyncLoginReachesLoginSubscriber()
    {
        SDKLoginData got = null;
        Action<SDKLoginData> subscriber = d => got = d;
        loginSuccessHandler += subscriber;
        AddSDKLoginAction(ESdk.Test, () =>
        {
            var data = new SDKLoginData { name = "Ann" };
            loginSuccessHandler?.Invoke(data);
            return Task.FromResult(data);
        });
        var returned = await sdkAsyncLogins[ESdk.Test]();
        // Removed so the subscriber doesn't stay on the static event for later tests.
        loginSuccessHandler -= subscriber;
        Assert.Equal("Ann", got?.name);
        // The event gets the very object the task returns.
        Assert.Same(returned, got);
    }

    [Fact]
    public void EachTableTakesOneRegistrationAProvider()
    {
        Func<Task<SDKLoginData>> login = () => Task.FromResult(new SDKLoginData());
        Action none = () => { };
        AddSDKLoginAction(ESdk.Taptap, login);
        // The Action overload fills its own table, so Taptap doesn't clash here; only a second
        // entry in one table throws.
        AddSDKLoginAction(ESdk.Taptap, none);
        AddSDKLogoutAction(ESdk.Taptap, none);
        Assert.Throws<ArgumentException>(() => AddSDKLoginAction(ESdk.Taptap, login));
        Assert.Throws<ArgumentException>(() => AddSDKLoginAction(ESdk.Taptap, none));
        Assert.Throws<ArgumentException>(() => AddSDKLogoutAction(ESdk.Taptap, none));
    }
}
