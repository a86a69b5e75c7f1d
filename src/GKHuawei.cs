public static class GKHuawei
{
    /// <summary>
    /// The SDK's kind of role data sent when the role is created.
    /// </summary>
    public const int CREATE_ROLE = 1;

    public static void upLoadUserGameDataCreateRole()
    {
        HUAWEIPlatformCaller.upLoadUserGameData(CREATE_ROLE);
    }
}
