using System;
using System.Collections.Generic;

/// <summary>
/// Keyed hub: each string key holds the delegates run, in insertion order, when Run is called with
/// that key.
/// </summary>
public class MessageCenter : SingletonNoMono<MessageCenter>
{
    private Dictionary<string, List<Delegate>> EventDic = new Dictionary<string, List<Delegate>>();

    /// <summary>
    /// Returns false only when the delegate is already listed; a new key gets an empty list here,
    /// before the caller adds to it.
    /// </summary>
    public bool CheckAddingListener(string StrKey,Delegate AddingDelegate)
    {
        bool bResult = false;
        if (!EventDic.ContainsKey(StrKey))
        {
            EventDic.Add(StrKey, new List<Delegate>());
            bResult = true;
        }
        else
        {
            List<Delegate> tListenerHoldingDelegate = EventDic[StrKey];
            for(int i=tListenerHoldingDelegate.Count, index=0; index < i;index++)
            {
                if (tListenerHoldingDelegate[index] == AddingDelegate)
                {
                    return false;
                }
            }
            bResult = true;
        }

        return bResult;
    }

    //向列表中添加方法
    public void AddListener<T>(string StrFunctionKey, CyMessageDelegate<T> FunctionPointer)
    {
        // 检查一下看方法是否可以添加。
        if (CheckAddingListener(StrFunctionKey, FunctionPointer))
        {
            //添加方法
            // The key is guaranteed to exist because CheckAddingListener created it if missing.
            EventDic[StrFunctionKey].Add(FunctionPointer);
        }
    }

    //向列表中移出方法
    public void RemoveListener<T>(string StrFunctionKey, CyMessageDelegate<T> FunctionPointer)
    {
        // Unknown key is a no-op.
        if (!EventDic.ContainsKey(StrFunctionKey))
            return;

        List<Delegate> tListenerHoldingDelegate = EventDic[StrFunctionKey];
        for (int i = tListenerHoldingDelegate.Count,index = 0; index < i; index++)
        {
            // The cast makes == compare by target and method, not by reference.
            if (tListenerHoldingDelegate[index] == (Delegate)FunctionPointer)
            {
                tListenerHoldingDelegate.Remove(FunctionPointer);
                // An emptied key is dropped so a later add starts a fresh list.
                if (tListenerHoldingDelegate.Count <= 0)
                    EventDic.Remove(StrFunctionKey);
                // Break is required: the list just shrank, so continuing would index past its end.
                break;
            }
        }
    }

    //发送指令
    public void Run<T>(string StrFunctionKey, T  Parameter)
    {
        //变量指定列表的所有方法，依次执行。
        if (EventDic.ContainsKey(StrFunctionKey))
        {
            // A copy: a listener that removes itself or another during dispatch leaves this Run's
            // listeners as they were.
            List<Delegate> tListenerHoldingDelegate = new List<Delegate>(EventDic[StrFunctionKey]);
            for (int i = tListenerHoldingDelegate.Count, index = 0; index < i; index++)
            {
                // The cast throws if the delegate was registered with a different T than Run is
                // called with, e.g. added as object but run with int.
                CyMessageDelegate<T> tCyMessageDelegate = (CyMessageDelegate<T>)tListenerHoldingDelegate[index];
                if (null != tCyMessageDelegate)
                {
                    tCyMessageDelegate(Parameter);
                }
            }
        }
    }

}
