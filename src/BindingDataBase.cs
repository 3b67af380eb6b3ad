/// <summary>
/// Each ClassType name, via ToString, is the MessageCenter key, so renaming a member silently
/// disconnects its watchers.
/// </summary>
public class BindingDataBase
{
    /// <summary>
    /// 数据类型
    /// </summary>
    public enum ClassType
    {
        //角色数据
        RoleData,
        //游戏数据
        GameData,
        //击杀敌人统计情况数据
        KillTotalData,
        //暴击情景
        ShowCrit,
    }

    /// <summary>
    /// 按类型更新数据。
    /// </summary>
    /// <param name="vType"></param>
    /// <param name="vParam"></param>
    public void UpdateProperty(ClassType vType, object vParam)
    {
        // 用跳转函数来执行回调函数。
        SingletonNoMono<MessageCenter>.Instance.Run(vType.ToString(), vParam);
    }
}
