/*
 * Runs one game system through a short scripted session. Init loads the hero assets and watches
 * KillTotalData. Each Update pushes the next kill value into that binding, the watcher OnKills
 * records it, and LateUpdate prints what has been recorded. Main then loads a level, unloads it
 * and destroys the system, which unwatches the binding and frees every asset.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The game's own system: loads its assets, watches the kill count and reports it each frame.
/// </summary>
public class HeroSystem : SystemBase
{
    private ResGameObject mHero;
    private ResTextAsset mIntro;
    private ResTexture2D mTexture;
    private ResMaterial mMaterial;
    private ResSprite mSprite;
    private ResScriptableObject mSpriteHolder;
    private CyMessageDelegate<object> mOnKills;
    /// <summary>
    /// Values delivered to OnKills, in order of arrival; its Count also sets the next value that
    /// Update sends.
    /// </summary>
    private List<int> mKills = new List<int>();
    private Dictionary<string, int> mKillsByFrame = new Dictionary<string, int>();

    protected override void OnSystemInit()
    {
        mHero = ResGameObject.Create("Prefabs/Hero");
        Console.WriteLine("prefab: " + mHero.pPrefab.name + ", instance: " + mHero.pGameObject.name);
        mIntro = ResTextAsset.Create("Texts/Intro");
        Console.WriteLine("text " + mIntro.pText.name + ": " + mIntro.pText.text.Trim());
        mTexture = ResTexture2D.Create("Textures/Hero");
        mMaterial = ResMaterial.Create("Materials/Hero");
        // Uses the same path as the texture, as AssetTests also loads one image path as both a
        // texture and a sprite.
        mSprite = ResSprite.Create("Textures/Hero");
        Console.WriteLine("texture: " + mTexture.pTexture.name + ", material: " + mMaterial.pMaterial.name
            + ", sprite: " + mSprite.pSprite.name);
        mSpriteHolder = ResScriptableObject.Create("Data/HeroSprites");
        SpriteHolder tHolder = mSpriteHolder.GetScriptableObject<SpriteHolder>();
        tHolder.pSprite = mSprite.pSprite;
        Console.WriteLine("sprite holder " + tHolder.name + " holds sprite: " + tHolder.pSprite.name);
        // Kept in a field so the same delegate is passed to Watch here and to UnWatch in
        // OnSystemDestroy.
        mOnKills = OnKills;
        BindingWatcher.Instance.Watch(BindingDataBase.ClassType.KillTotalData, mOnKills);
    }

    protected override void OnSystemUpdate(float deltaTime)
    {
        // Frame 1 sends 0 + 1 = 1. Once OnKills has stored that value, frame 2 sends 2 and frame 3
        // sends 3, so mKills ends as 1, 2, 3.
        new BindingDataBase().UpdateProperty(BindingDataBase.ClassType.KillTotalData, mKills.Count + 1);
    }

    protected override void OnSystemFixedUpdate(float deltaTime)
    {
        Console.WriteLine("fixed step: " + deltaTime);
    }

    protected override void OnSystemLateUpdate(float deltaTime)
    {
        // PackMap writes each key, then ':', then its value, with ';' between pairs, so after
        // frame 2 the map reads as frame1:1;frame2:2.
        Console.WriteLine("kills: " + mKills.PackList() + "  by frame: " + mKillsByFrame.PackMap(':', ';'));
    }

    protected override void OnSystemLevelWasLoaded(int levelId)
    {
        // Layer 10 and layer 11 give 1024 | 2048 = 3072.
        int tMask = LayerDefine.LAYER_CHARACTER | LayerDefine.LAYER_SKILL;
        Console.WriteLine("level " + levelId + " loaded, hit mask: " + tMask + " on sorting layer " + LayerDefine.SORTING_LAYER_CHARACTER);
    }

    protected override void OnSystemLevelGoingUnload()
    {
        mHero.ReleaseGameObject();
        // Expected to print False for the instance and True for the prefab, since releasing drops
        // only the instance.
        Console.WriteLine("level unloading, instance left: " + (mHero.pGameObject != null) + ", prefab left: " + (mHero.pPrefab != null));
    }

    protected override void OnSystemDestroy()
    {
        // Unwatching before the assets are destroyed means no later kill update reaches a system
        // that has already been torn down.
        BindingWatcher.Instance.UnWatch(BindingDataBase.ClassType.KillTotalData, mOnKills);
        mHero.Destroy();
        mIntro.Destroy();
        mTexture.Destroy();
        mMaterial.Destroy();
        mSprite.Destroy();
        mSpriteHolder.Destroy();
        Console.WriteLine("destroyed, prefab left: " + (mHero.pPrefab != null) + ", text left: " + (mIntro.pText != null)
            + ", sprite holder left: " + (mSpriteHolder.pScriptableObject != null));
    }

    /// <summary>
    /// The watcher of KillTotalData: each value is one frame's kills.
    /// </summary>
    private void OnKills(object kills)
    {
        mKills.Add((int)kills);
        // The key uses the count after the Add, so the first value lands under frame1.
        mKillsByFrame["frame" + mKills.Count] = (int)kills;
    }
}

public static class Program
{
    public static void Main()
    {
        HeroSystem tSystem = new HeroSystem();
        tSystem.Init();
        // Three frames, each calling Update, FixedUpdate and LateUpdate in that order.
        for (int index = 0; index < 3; index++)
        {
            tSystem.Update(0.016f);
            tSystem.FixedUpdate(0.02f);
            tSystem.LateUpdate(0.016f);
        }
        tSystem.OnLevelWasLoaded(1);
        tSystem.OnLevelGoingUnload();
        tSystem.Destroy();
    }
}
