/// <summary>
/// Contract exposing readiness, an untyped state object and a way to invalidate it.
/// </summary>
internal interface IStatusSource
{
	bool IsReady();

	object GetState();

	void Invalidate();
}
