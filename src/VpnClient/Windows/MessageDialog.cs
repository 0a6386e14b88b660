/*
 * Modal message box: each static Show overload builds a dialog, blocks in ShowDialog and then
 * reads the button choice from a static field set by the click handlers. Show clears that field
 * after each read so one dialog's answer does not carry into the next, and it returns Cancel when
 * the window closed without a button click. On load, YesNo shows the confirm button pair and every
 * other variant, including null, shows a single button.
 */
using System.Diagnostics;
using System.Windows;

namespace VpnClient.Windows
{
	public sealed partial class MessageDialog : Window
	{
		/// <summary>
		/// Holds the clicked button's result until Show reads and clears it.
		/// </summary>
		private static DialogResult? selectedResult;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string dialogTitle;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string dialogMessage;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly DialogVariant? dialogButtons;

		private MessageDialog(string messageToDisplay, string title, DialogVariant? buttons)
		{
			InitializeComponent();
			dialogMessage = messageToDisplay;
			dialogTitle = title;
			dialogButtons = buttons;
		}

		private string GetTitle()
		{
			return dialogTitle;
		}

		private string GetMessage()
		{
			return dialogMessage;
		}

		private DialogVariant? GetButtons()
		{
			return dialogButtons;
		}

		public static DialogResult Show(string messageBoxText)
		{
			return Show(null, messageBoxText, null, null);
		}

		public static DialogResult Show(Window owner, string messageBoxText, string caption)
		{
			return Show(owner, messageBoxText, caption, null);
		}

		/// <summary>
		/// The owner may be null, as in the single-argument overload.
		/// </summary>
		public static DialogResult Show(Window owner, string messageBoxText, string caption, DialogVariant? buttons)
		{
			MessageDialog dialog = new MessageDialog(messageBoxText, caption, buttons)
			{
				Owner = owner
			};
			dialog.ShowDialog();
			// ShowDialog returns only after the window closes, so any button handler has already
			// stored its choice.
			DialogResult? result = selectedResult;
			selectedResult = null;
			// Example: if the window is closed from its title bar, no handler runs, the field
			// stays null and Cancel is returned.
			return result ?? global::DialogResult.Cancel;
		}

		private void OnLayoutLoaded(object s, RoutedEventArgs e)
		{
			Focus();
			TitleText.Text = GetMessage();
			// A null or empty caption is replaced by a default string from StringTable.
			MessageText.Text = string.IsNullOrEmpty(GetTitle()) ? StringTable.Get(-1129069416) : GetTitle();
			DialogVariant? buttons = GetButtons();
			if (buttons == DialogVariant.YesNo)
			{
				ConfirmButtonGrid.Visibility = Visibility.Visible;
				SingleButtonGrid.Visibility = Visibility.Collapsed;
			}
			else
			{
				ConfirmButtonGrid.Visibility = Visibility.Collapsed;
				SingleButtonGrid.Visibility = Visibility.Visible;
			}
		}

		private void OnOkClick(object s, RoutedEventArgs e)
		{
			Close();
			// Stored after Close; Show still sees it because ShowDialog returns only once this
			// handler finishes.
			selectedResult = global::DialogResult.OK;
		}

		private void OnNoClick(object s, RoutedEventArgs e)
		{
			Close();
			selectedResult = global::DialogResult.No;
		}
	}
}
