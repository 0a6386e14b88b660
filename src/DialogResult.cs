/// <summary>
/// The button that closed a MessageDialog; Cancel when it was closed by other means.
/// </summary>
public enum DialogResult
{
	OK,
	No,
	Cancel
}
