using System;

/// <summary>
/// 单例对象
/// </summary>
public class SingletonNoMono<T>
    where T : new()
{
    // 变量。
    private static T mInstance = default(T);

    // 锁
    private readonly static Object _lock = new Object();

    /// <summary>
    /// Lazily created on first access; the lock keeps threads from making two instances, and T's
    /// public parameterless constructor still lets others be created directly.
    /// </summary>
    public static T Instance
    {
        get
        {
            lock (_lock)
            {
                if (mInstance == null)
                {
                    mInstance = new T();
                }
            }

            return mInstance;
        }
    }
}
