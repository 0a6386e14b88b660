/// <summary>
/// The buttons a MessageDialog shows: two for YesNo, one for OK.
/// </summary>
public enum DialogVariant
{
	OK,
	YesNo
}
