/// <summary>
/// Template lifecycle: public entry points forward to protected hooks that subclasses override; all
/// hooks default to empty.
/// </summary>
public abstract class ObjectBase
{
    protected ObjectBase() { }

    public void Init() { OnInit(); }

    public void Update(float deltaTime) { OnUpdate(deltaTime); }

    public void FixedUpdate(float deltaTime) { OnFixedUpdate(deltaTime); }

    public void LateUpdate(float deltaTime) { OnLateUpdate(deltaTime); }

    public void Destroy() { OnDestroy(); }

    protected virtual void OnInit() { }

    protected virtual void OnDestroy() { }

    protected virtual void OnUpdate(float deltaTime) { }

    protected virtual void OnFixedUpdate(float deltaTime) { }

    protected virtual void OnLateUpdate(float deltaTime) { }
}
