using System;
using UnityEngine;

/// <summary>
/// Base of the Resources wrappers: holds the path and the instance flag, and hands Init and
/// Destroy on to the subclass hooks.
/// </summary>
public class ResObject
{
    protected string mPath;

    protected bool mCreateDefaultInstance;

    /// <summary>
    /// 资源路径
    /// </summary>
    public string pPath
    {
        get
        {
            return mPath;
        }
        set
        {
            mPath = value;
        }
    }

    /// <summary>
    /// Stores the flag and returns whether the subclass loaded its asset.
    /// </summary>
    public bool Init(bool createDefaultInstance)
    {
        mCreateDefaultInstance = createDefaultInstance;
        return OnInit();
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void Destroy()
    {
        OnDestroy();
    }

    /// <summary>
    /// Nothing is loaded here, so a subclass that loads nothing fails.
    /// </summary>
    protected virtual bool OnInit()
    {
        return false;
    }

    protected virtual void OnDestroy()
    {
    }
}

public class ResGameObject : ResObject
{
    private GameObject mPrefab;

    /// <summary>
    /// 预制体
    /// </summary>
    public GameObject pPrefab
    {
        get
        {
            return mPrefab;
        }
        set
        {
            mPrefab = value;
        }
    }
    private GameObject mGameObject;


    /// <summary>
    /// 物体
    /// </summary>
    public GameObject pGameObject
    {
        get
        {
            return mGameObject;
        }
        set
        {
            mGameObject = value;
        }
    }

    /// <summary>
    /// Returns null when the path is empty or nothing loads; createDefaultInstance false loads only
    /// the prefab.
    /// </summary>
    public static ResGameObject Create(string path, bool createDefaultInstance = true)
    {
        ResGameObject retValue = new ResGameObject();
        retValue.pPath = path;
        // Init and pPath come from ResObject; OnInit below reads mPath and mCreateDefaultInstance
        // set through them.
        if (retValue.Init(createDefaultInstance))
        {
            return retValue;
        }
        else
        {
            return null;
        }
    }

    protected override bool OnInit()
    {
        bool retValue = base.OnInit();
        // An empty or null path skips loading, leaving the base result as the outcome.
        if (!string.IsNullOrEmpty(mPath))
        {
            mPrefab = Resources.Load<GameObject>(mPath);
            if (null != mPrefab)
            {
                if (mCreateDefaultInstance)
                {
                    mGameObject = UnityEngine.Object.Instantiate(mPrefab);
                    // Copies the prefab name so the instance loses Unity's "(Clone)" suffix.
                    mGameObject.name = mPrefab.name;
                }

                // Success depends only on the prefab loading, whether or not an instance was made.
                retValue = true;
            }
        }
        return retValue;
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void ReleaseGameObject()
    {
        if (null != mGameObject)
        {
            // Destroy is deferred by Unity to the end of the frame; the reference is cleared at
            // once either way.
            UnityEngine.Object.Destroy(mGameObject);
        }
        mGameObject = null;
    }

    /// <summary>
    /// The scene instance is destroyed, while the prefab reference is only dropped, since the asset
    /// comes from Resources and is not instantiated here.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        ReleaseGameObject();
        mPrefab = null;
    }
}

public class ResTexture2D : ResObject
{
    private Texture2D mTexture;

    /// <summary>
    /// 图片对象
    /// </summary>
    public Texture2D pTexture
    {
        get
        {
            return mTexture;
        }
        set
        {
            mTexture = value;
        }
    }

    public static ResTexture2D Create(string path)
    {
        ResTexture2D retValue = new ResTexture2D();
        retValue.pPath = path;
        // Init(true) is passed, but OnInit here never creates an instance, so the flag has no
        // effect on textures.
        if (retValue.Init(true))
        {
            return retValue;
        }
        else
        {
            return null;
        }
    }

    protected override bool OnInit()
    {
        // The same load pattern repeats in each wrapper: success means Resources.Load returned a
        // non-null asset of the requested type.
        bool retValue = base.OnInit();
        if (!string.IsNullOrEmpty(mPath))
        {
            mTexture = Resources.Load<Texture2D>(mPath);
            if (null != mTexture)
            {
                retValue = true;
            }
        }
        return retValue;
    }

    /// <summary>
    /// Only the reference is cleared; the loaded asset itself is not unloaded.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        mTexture = null;
    }

}

public class ResMaterial : ResObject
{
    private Material mMaterial;

    /// <summary>
    /// 材质球对象
    /// </summary>
    public Material pMaterial
    {
        get
        {
            return mMaterial;
        }
        set
        {
            mMaterial = value;
        }
    }

    /// <summary>
    /// Returns null when no Material exists at the Resources path.
    /// </summary>
    public static ResMaterial Create(string path)
    {
        ResMaterial retValue = new ResMaterial();
        retValue.pPath = path;
        if (retValue.Init(true))
        {
            return retValue;
        }
        else
        {
            return null;
        }
    }

    protected override bool OnInit()
    {
        bool retValue = base.OnInit();
        if (!string.IsNullOrEmpty(mPath))
        {
            mMaterial = Resources.Load<Material>(mPath);
            if (null != mMaterial)
            {
                retValue = true;
            }
        }
        return retValue;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        mMaterial = null;
    }
}

public class ResTextAsset : ResObject
{
    private TextAsset mTextAsset;

    /// <summary>
    /// 文本对象
    /// </summary>
    public TextAsset pText
    {
        get
        {
            return mTextAsset;
        }
        set
        {
            mTextAsset = value;
        }
    }

    /// <summary>
    /// Returns null when no TextAsset exists at the Resources path.
    /// </summary>
    public static ResTextAsset Create(string path)
    {
        ResTextAsset retValue = new ResTextAsset();
        retValue.pPath = path;
        if (retValue.Init(true))
        {
            return retValue;
        }
        else
        {
            return null;
        }
    }

    protected override bool OnInit()
    {
        bool retValue = base.OnInit();
        if (!string.IsNullOrEmpty(mPath))
        {
            mTextAsset = Resources.Load<TextAsset>(mPath);
            if (null != mTextAsset)
            {
                retValue = true;
            }
        }
        return retValue;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        mTextAsset = null;
    }
}

public class ResSprite : ResObject
{
    private Sprite mSprite;

    /// <summary>
    /// 精灵对象
    /// </summary>
    public Sprite pSprite
    {
        get
        {
            return mSprite;
        }
        set
        {
            mSprite = value;
        }
    }

    /// <summary>
    /// Returns null when no Sprite exists at the Resources path.
    /// </summary>
    public static ResSprite Create(string path)
    {
        ResSprite retValue = new ResSprite();
        retValue.pPath = path;
        if (retValue.Init(true))
        {
            return retValue;
        }
        else
        {
            return null;
        }
    }

    protected override bool OnInit()
    {
        bool retValue = base.OnInit();
        if (!string.IsNullOrEmpty(mPath))
        {
            mSprite = Resources.Load<Sprite>(mPath);
            if (null != mSprite)
            {
                retValue = true;
            }
        }
        return retValue;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        mSprite = null;
    }

}


public class ResScriptableObject : ResObject
{
    private ScriptableObject mScriptableObject;

    public ScriptableObject pScriptableObject
    {
        get
        {
            return mScriptableObject;
        }
        set
        {
            mScriptableObject = value;
        }
    }

    /// <summary>
    /// Returns null when no ScriptableObject exists at the Resources path.
    /// </summary>
    public static ResScriptableObject Create(string path)
    {
        ResScriptableObject retValue = new ResScriptableObject();
        retValue.pPath = path;
        if (retValue.Init(true))
        {
            return retValue;
        }
        else
        {
            return null;
        }
    }

    protected override bool OnInit()
    {
        bool retValue = base.OnInit();
        if (!string.IsNullOrEmpty(mPath))
        {
            mScriptableObject = Resources.Load<ScriptableObject>(mPath);
            if (null != mScriptableObject)
            {
                retValue = true;
            }
        }
        return retValue;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        mScriptableObject = null;
    }

    /// <summary>
    /// Returns null if the loaded object is not a T, rather than throwing.
    /// </summary>
    public T GetScriptableObject<T>()
    where T : ScriptableObject
    {
        return this.mScriptableObject as T;
    }
}
