/*
 * Checks the core library with xUnit: listeners on the shared MessageCenter, watchers on
 * BindingWatcher keyed by ClassType, the PackList, PackMap and Count extensions, the layer
 * constants, and the order in which SystemBase's public steps reach its hooks. Messaging and
 * binding state is process-wide, so each test uses its own message key or ClassType, and listeners
 * left behind by one test do not fire in another.
 */
using System;
using System.Collections.Generic;
using Xunit;

// MessageCenter is one per process and not made for threads: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MessagingTests
{
    [Fact]
    public void ListenersRunInOrderOnceEachWithTheValue()
    {
        List<string> tLog = new List<string>();
        CyMessageDelegate<int> tFirst = v => tLog.Add("first" + v);
        CyMessageDelegate<int> tSecond = v => tLog.Add("second" + v);
        MessageCenter tCenter = SingletonNoMono<MessageCenter>.Instance;
        tCenter.AddListener("msg.order", tFirst);
        tCenter.AddListener("msg.order", tSecond);
        // Adding the same delegate a second time must not add a second call: the log expects
        // first5 only once, ahead of second5.
        tCenter.AddListener("msg.order", tFirst);
        tCenter.Run("msg.order", 5);
        Assert.Equal(new[] { "first5", "second5" }, tLog);
    }

    [Fact]
    public void RemovedListenerAndUnknownKeysDoNothing()
    {
        int tCalls = 0;
        CyMessageDelegate<int> tListener = v => tCalls++;
        MessageCenter tCenter = SingletonNoMono<MessageCenter>.Instance;
        tCenter.AddListener("msg.remove", tListener);
        tCenter.RemoveListener("msg.remove", tListener);
        tCenter.Run("msg.remove", 1);
        // Removing a listener from a key that was never used must not throw.
        tCenter.RemoveListener("msg.unknown", tListener);
        tCenter.Run("msg.unknown", 1);
        Assert.Equal(0, tCalls);
    }

    [Fact]
    public void RunWithAnotherTypeThrows()
    {
        MessageCenter tCenter = SingletonNoMono<MessageCenter>.Instance;
        tCenter.AddListener<object>("msg.cast", v => { });
        // The listener was registered for object, so running the key with an int is expected to
        // fail the cast rather than box the value.
        Assert.Throws<InvalidCastException>(() => tCenter.Run("msg.cast", 1));
    }
}

public class BindingTests
{
    [Fact]
    public void WatcherGetsItsOwnTypeUntilUnWatch()
    {
        List<object> tSeen = new List<object>();
        // A method group makes a new but equal delegate on each call, as a game's watcher does.
        void Watcher(object v) { tSeen.Add(v); }
        // Passing the local function makes a new delegate here and another at UnWatch, so removal
        // has to match by delegate equality, not by reference.
        BindingWatcher.Instance.Watch(BindingDataBase.ClassType.GameData, Watcher);
        new BindingDataBase().UpdateProperty(BindingDataBase.ClassType.GameData, 7);
        // An update to another ClassType must not reach this watcher, so the only value seen is 7.
        // The 8 sent after UnWatch is dropped as well.
        new BindingDataBase().UpdateProperty(BindingDataBase.ClassType.KillTotalData, 9);
        BindingWatcher.Instance.UnWatch(BindingDataBase.ClassType.GameData, Watcher);
        new BindingDataBase().UpdateProperty(BindingDataBase.ClassType.GameData, 8);
        Assert.Equal(new object[] { 7 }, tSeen);
    }

    [Fact]
    public void WatcherThatUnWatchesItselfLeavesTheOthers()
    {
        List<string> tLog = new List<string>();
        CyMessageDelegate<object> tOnce = null;
        tOnce = v =>
        {
            tLog.Add("once" + v);
            // Unwatching from inside its own callback must not skip tAlways in the same round, so
            // both watchers see 1 and only tAlways sees 2.
            BindingWatcher.Instance.UnWatch(BindingDataBase.ClassType.RoleData, tOnce);
        };
        CyMessageDelegate<object> tAlways = v => tLog.Add("always" + v);
        BindingWatcher.Instance.Watch(BindingDataBase.ClassType.RoleData, tOnce);
        BindingWatcher.Instance.Watch(BindingDataBase.ClassType.RoleData, tAlways);
        new BindingDataBase().UpdateProperty(BindingDataBase.ClassType.RoleData, 1);
        new BindingDataBase().UpdateProperty(BindingDataBase.ClassType.RoleData, 2);
        // Removes the remaining watcher so later RoleData updates in this process do not write to
        // this test's log.
        BindingWatcher.Instance.UnWatch(BindingDataBase.ClassType.RoleData, tAlways);
        Assert.Equal(new[] { "once1", "always1", "always2" }, tLog);
    }
}

public class PackingTests
{
    /// <summary>
    /// Yields lazily, so Count has to walk the sequence instead of reading a stored count.
    /// </summary>
    private static IEnumerable<int> Numbers()
    {
        yield return 1;
        yield return 2;
    }

    [Fact]
    public void PacksListsAndMaps()
    {
        Assert.Equal("1,2,3", new List<int> { 1, 2, 3 }.PackList(','));
        // An empty list packs to an empty string, with no separator.
        Assert.Equal("", new List<int>().PackList());
        Dictionary<string, int> tMap = new Dictionary<string, int> { { "a", 1 }, { "b", 2 } };
        // Each key is joined to its value with the first separator, and the pairs are joined with
        // the second.
        Assert.Equal("a,1|b,2", tMap.PackMap(',', '|'));
        Assert.Equal("", new Dictionary<string, int>().PackMap());
    }

    [Fact]
    public void CountsAnySequenceAndThrowsOnNull()
    {
        Assert.Equal(2, Numbers().Count());
        Assert.ThrowsAny<Exception>(() => ((IEnumerable<int>)null).Count());
    }
}

public class LayerTests
{
    [Fact]
    public void MasksAreSingleBitsOfTheirIndices()
    {
        // 1024 is 1 << 10: each mask is a single bit shifted by its layer index.
        Assert.Equal(1024, LayerDefine.LAYER_CHARACTER);
        Assert.Equal((1 << 10) | (1 << 11), LayerDefine.LAYER_CHARACTER | LayerDefine.LAYER_SKILL);
        Assert.Equal("Character", LayerDefine.SORTING_LAYER_CHARACTER);
    }
}

public class LifecycleTests
{
    private class RecordingSystem : SystemBase
    {
        public List<string> mLog = new List<string>();
        protected override void OnSystemInit() { mLog.Add("init"); }
        protected override void OnSystemUpdate(float deltaTime) { mLog.Add("update" + deltaTime); }
        protected override void OnSystemFixedUpdate(float deltaTime) { mLog.Add("fixed" + deltaTime); }
        protected override void OnSystemLateUpdate(float deltaTime) { mLog.Add("late" + deltaTime); }
        protected override void OnSystemLevelWasLoaded(int levelId) { mLog.Add("loaded" + levelId); }
        protected override void OnSystemLevelGoingUnload() { mLog.Add("unload"); }
        protected override void OnSystemDestroy() { mLog.Add("destroy"); }
    }

    [Fact]
    public void EachStepReachesItsHookWithItsValue()
    {
        RecordingSystem tSystem = new RecordingSystem();
        tSystem.Init();
        tSystem.Update(0.5f);
        tSystem.FixedUpdate(0.25f);
        tSystem.LateUpdate(0.75f);
        tSystem.OnLevelWasLoaded(3);
        tSystem.OnLevelGoingUnload();
        tSystem.Destroy();
        // Each public step is expected to call its hook exactly once and pass its argument through
        // unchanged, so 0.5f shows as update0.5.
        Assert.Equal(new[] { "init", "update0.5", "fixed0.25", "late0.75", "loaded3", "unload", "destroy" }, tSystem.mLog);
    }
}
