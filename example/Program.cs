// Plays the game's part: hands its KEY=VALUE arguments to RemoteConfigHelper, then runs the Test SDK's login and logout through SDKBridge.
using static SDKBridge;

var rc = new Dictionary<string, string>();
foreach (var kv in args.Select(a => a.Split('=', 2)).Where(kv => kv.Length == 2)) rc[kv[0]] = kv[1];
RemoteConfigHelper.Set(rc);
var name = RemoteConfigHelper.Get("name", "guest");
Console.WriteLine($"name: {name}");
Console.WriteLine($"level: {RemoteConfigHelper.GetInt("level", 1)}");
Console.WriteLine($"asset ui/avatar: {ResourceHelper.LoadAsset<UnityEngine.Object>("ui/avatar")?.ToString() ?? "null"}");

AddSDKLoginAction(ESdk.Test, () =>
{
    var data = new SDKLoginData { name = name, openid = "test-" + name };
    loginSuccessHandler?.Invoke(data);
    return Task.FromResult(data);
});
AddSDKLogoutAction(ESdk.Test, () => logoutSuccessHandler?.Invoke(name));
loginSuccessHandler += d => Console.WriteLine($"login: {d.name} ({d.openid})");
logoutSuccessHandler += n => Console.WriteLine($"logout: {n}");

await sdkAsyncLogins[ESdk.Test]();
sdkLogouts[ESdk.Test]();
