/*
 * One clickable server thumbnail: it stores the server's index, shows a caption and an image, and
 * on selection writes the index into AppState, sets SelectionMade and closes the window that hosts
 * it.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VpnClient.Windows
{
	public sealed partial class ThumbnailItem : UserControl
	{
		/// <summary>
		/// Position of this server in AppState.Servers, assigned by whoever creates the item.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int index;

		public ThumbnailItem()
		{
			InitializeComponent();
		}

		public int GetIndex()
		{
			return index;
		}

		public void SetIndex(int svrIndex)
		{
			index = svrIndex;
		}

		public string GetCaption()
		{
			// Returns the text form of whatever SetCaption last stored.
			return CaptionLabel.Content.ToString();
		}

		public void SetCaption(string serverLocation)
		{
			CaptionLabel.Content = serverLocation;
		}

		public ImageSource GetImage()
		{
			return ThumbnailBrush.ImageSource;
		}

		public void SetImage(ImageSource serverFlag)
		{
			ThumbnailBrush.ImageSource = serverFlag;
		}

		private void OnSelectButtonClick(object sender, RoutedEventArgs e)
		{
			// The index is written before SelectionMade, so anything that checks the flag after
			// the window closes reads the new selection.
			AppState.SelectedIndex = GetIndex();
			AppState.SelectionMade = true;
			// Closes the containing window, which ends the selection screen.
			Window.GetWindow(this).Close();
		}
	}
}
