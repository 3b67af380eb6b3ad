/// <summary>
/// Single-argument callback type stored and invoked by MessageCenter; the type argument must match
/// between registering and running.
/// </summary>
public delegate void CyMessageDelegate<T>(T t);


/// <summary>
/// 绑定的数据的观察者。
/// </summary>
public class BindingWatcher : SingletonNoMono<BindingWatcher>
{
    /// <summary>
    /// 要观察的属性。
    /// </summary>
    public void Watch(BindingDataBase.ClassType vClassType, CyMessageDelegate<object> vCallBackFun)
    {
        // Registers under the ClassType name; adding the same delegate twice for one key is
        // ignored.
        SingletonNoMono<MessageCenter>.Instance.AddListener(vClassType.ToString(), vCallBackFun);
    }

    /// <summary>
    /// 取消观察属性
    /// </summary>
    public void UnWatch(BindingDataBase.ClassType vClassType, CyMessageDelegate<object> vCallBackFun)
    {
        // Removal needs a delegate equal to the one passed to Watch, or nothing is removed.
        SingletonNoMono<MessageCenter>.Instance.RemoveListener(vClassType.ToString(), vCallBackFun);
    }
}
