/// <summary>
/// Single-method contract; each implementer decides what Refresh updates.
/// </summary>
internal interface IRefreshable
{
	void Refresh();
}
