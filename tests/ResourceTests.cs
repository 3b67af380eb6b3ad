/*
 * Checks the resource wrappers with xUnit. A prefab loads with or without an instance, and
 * releasing the instance keeps the prefab. Each asset wrapper holds its object until Destroy sets
 * it to null. An empty path, a missing path or a path holding another kind of asset gives null.
 * The tests need asset files at paths such as Prefabs/Hero, Textures/Icon, Materials/Skin,
 * Texts/Note and Data/Holder.
 */
using Xunit;

public class PrefabTests
{
    [Fact]
    public void CreateMakesAnInstanceNamedLikeThePrefab()
    {
        ResGameObject tHero = ResGameObject.Create("Prefabs/Hero");
        Assert.Equal("Hero", tHero.pPrefab.name);
        // The instance carries the prefab's own name, with no clone suffix.
        Assert.Equal("Hero", tHero.pGameObject.name);
        Assert.NotSame(tHero.pPrefab, tHero.pGameObject);
        tHero.ReleaseGameObject();
        Assert.Null(tHero.pGameObject);
        Assert.NotNull(tHero.pPrefab);
        tHero.Destroy();
        Assert.Null(tHero.pPrefab);
    }

    [Fact]
    public void CreateWithoutInstanceLoadsOnlyThePrefab()
    {
        // The false argument skips making an instance, so only the prefab is held.
        ResGameObject tHero = ResGameObject.Create("Prefabs/Hero", false);
        Assert.NotNull(tHero.pPrefab);
        Assert.Null(tHero.pGameObject);
    }

    [Fact]
    public void EmptyOrMissingPathGivesNull()
    {
        // An empty path gives null rather than throwing.
        Assert.Null(ResGameObject.Create(""));
        Assert.Null(ResGameObject.Create("Prefabs/Missing"));
    }
}

public class AssetTests
{
    [Fact]
    public void EachWrapperHoldsItsAssetUntilDestroy()
    {
        ResTexture2D tTexture = ResTexture2D.Create("Textures/Icon");
        ResMaterial tMaterial = ResMaterial.Create("Materials/Skin");
        ResTextAsset tText = ResTextAsset.Create("Texts/Note");
        ResSprite tSprite = ResSprite.Create("Textures/Icon");
        Assert.Equal("Icon", tTexture.pTexture.name);
        Assert.Equal("Skin", tMaterial.pMaterial.name);
        // The text is kept exactly as stored, trailing newline included. The example program trims
        // it before printing.
        Assert.Equal("hello\n", tText.pText.text);
        Assert.Equal("Icon", tSprite.pSprite.name);
        tTexture.Destroy();
        tMaterial.Destroy();
        tText.Destroy();
        tSprite.Destroy();
        Assert.Null(tTexture.pTexture);
        Assert.Null(tMaterial.pMaterial);
        Assert.Null(tText.pText);
        Assert.Null(tSprite.pSprite);
    }

    [Fact]
    public void ScriptableObjectGivesTheSpriteHolder()
    {
        ResScriptableObject tHolder = ResScriptableObject.Create("Data/Holder");
        SpriteHolder tSpriteHolder = tHolder.GetScriptableObject<SpriteHolder>();
        tSpriteHolder.pSprite = ResSprite.Create("Textures/Icon").pSprite;
        // Setting pSprite writes the serialized mSprite field.
        Assert.Equal("Icon", tSpriteHolder.mSprite.name);
        tHolder.Destroy();
        Assert.Null(tHolder.pScriptableObject);
    }

    [Fact]
    public void EmptyMissingOrOtherTypeGivesNull()
    {
        Assert.Null(ResTexture2D.Create(""));
        Assert.Null(ResMaterial.Create("Materials/Missing"));
        // A path holding another kind of asset gives null instead of a wrongly typed object.
        Assert.Null(ResTextAsset.Create("Textures/Icon"));
        Assert.Null(ResSprite.Create("Texts/Note"));
        Assert.Null(ResScriptableObject.Create("Materials/Skin"));
    }
}
