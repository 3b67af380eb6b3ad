/*
 * Adapts the ObjectBase lifecycle for systems: each overridden hook calls the base hook first,
 * then forwards the same arguments to a matching empty OnSystem virtual, so subclasses override
 * those rather than the ObjectBase hooks. The public level load and unload methods pass straight
 * to their own virtuals.
 */
using UnityEngine;

public abstract class SystemBase : ObjectBase
{
	protected SystemBase ()
	{
	}

	public void OnLevelWasLoaded (int levelId)
	{
		OnSystemLevelWasLoaded (levelId);
	}

	public void OnLevelGoingUnload ()
	{
		OnSystemLevelGoingUnload ();
	}

	protected override void OnInit ()
	{
		base.OnInit ();
		OnSystemInit ();
	}

	protected override void OnUpdate (float deltaTime)
	{
		base.OnUpdate (deltaTime);
		OnSystemUpdate (deltaTime);
	}

	protected override void OnFixedUpdate (float deltaTime)
	{
		base.OnFixedUpdate (deltaTime);
		OnSystemFixedUpdate (deltaTime);
	}

	protected override void OnLateUpdate (float deltaTime)
	{
		base.OnLateUpdate (deltaTime);
		OnSystemLateUpdate (deltaTime);
	}

	protected override void OnDestroy ()
	{
		// Base teardown runs before OnSystemDestroy, so a subclass's cleanup sees ObjectBase
		// already destroyed.
		base.OnDestroy ();
		OnSystemDestroy ();
	}

	protected virtual void OnSystemInit ()
	{
	}

	protected virtual void OnSystemUpdate (float deltaTime)
	{
	}

	protected virtual void OnSystemFixedUpdate (float deltaTime)
	{
	}

	protected virtual void OnSystemLateUpdate (float deltaTime)
	{
	}

	protected virtual void OnSystemDestroy ()
	{
	}

	protected virtual void OnSystemLevelWasLoaded (int levelId)
	{
	}

	protected virtual void OnSystemLevelGoingUnload ()
	{
	}
}
