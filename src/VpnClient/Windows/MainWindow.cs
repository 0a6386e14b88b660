/*
 * Fills a panel with one thumbnail per entry in AppState.Servers, each showing the server's image
 * and caption. It then disables the thumbnail of the currently selected server.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace VpnClient.Windows
{
	public sealed partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();
		}

		private void OnWindowLoaded(object sender, RoutedEventArgs e)
		{
			LoadThumbnails();
		}

		private void LoadThumbnails()
		{
			// Clearing first lets a repeated load rebuild the list without duplicate thumbnails.
			if (ThumbnailPanel.Children.Count > 0)
			{
				ThumbnailPanel.Children.Clear();
			}
			Uri defaultUri = new Uri(StringTable.Get(-1129070069));
			int num = 0;
			while (num < AppState.Servers.Count)
			{
				ThumbnailData server = AppState.Servers[num];
				ImageBrush imageBrush;
				try
				{
					// Builds the image URI from a looked-up prefix, the lowercased image name and
					// a looked-up suffix; a null or empty name uses the default image.
					Uri uri = !string.IsNullOrEmpty(server.GetImageName()) ? new Uri(StringTable.Get(-1129069887) + server.GetImageName().ToLower() + StringTable.Get(-1129069910)) : defaultUri;
					imageBrush = new ImageBrush(new BitmapImage(uri));
				}
				catch
				{
					// Any failure while building the URI or the bitmap falls back to the default
					// image.
					imageBrush = new ImageBrush(new BitmapImage(defaultUri));
				}
				ThumbnailItem child = new ThumbnailItem();
				// The loop index is stored so that a click can report which server was chosen.
				child.SetIndex(num);
				child.SetImage(imageBrush.ImageSource);
				child.SetCaption(server.GetCaption());
				ThumbnailPanel.Children.Add(child);
				num++;
			}
			// SelectedIndex must be a valid child index; the panel holds one child per server, and
			// disabling that child keeps it from being clicked.
			ThumbnailPanel.Children[AppState.SelectedIndex].IsEnabled = false;
		}
	}
}
