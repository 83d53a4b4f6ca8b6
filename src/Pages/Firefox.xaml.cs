/*
 * A WPF page that lets the user choose which Firefox cache, installer and update items to delete.
 * When the page loads it hides the content, fetches each item's size in the background, and ticks
 * the box for each item CheckClass reports as present. It then records those box states as the
 * baseline. Apply stays disabled until a box differs from that baseline. Applying calls
 * CloseProcess.FireFoxKill, deletes each ticked item that was present at load, and swaps in a
 * fresh Firefox page through NavigationVM so sizes and states load again.
 */
namespace Debloater.Pages;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Debloater.Check;
using Debloater.Installation;
using Debloater.ViewModel;

/// <summary>
/// Interaction logic for Firefox.xaml
/// </summary>
public partial class Firefox : UserControl
{
	/// <summary>
	/// Baseline box states captured at the end of loading; true means the item was present. Apply
	/// uses them to gate deletion, and UpdateChangesMade compares the boxes against them.
	/// </summary>
	private bool InitialFireFoxCacheState;
	private bool InitialFireFoxInstallerState;
	private bool InitialFireFoxUpdateState;
	/// <summary>
	/// Written only by UpdateChangesMade and not read anywhere else in this class.
	/// </summary>
	private bool ChangesMade;

	public Firefox()
	{
		this.InitializeComponent();
		this.Loaded += this.MainContent_Loaded;
	}

	/// <summary>
	/// Only enabled boxes are touched here and in UncheckAll; disabled ones were set unchecked
	/// during load for items already gone.
	/// </summary>
	private void CheckAll_Click(object sender, RoutedEventArgs e)
	{
		// Setting IsChecked to a new value raises the matching Checked or Unchecked handler, which
		// relabels the item and re-evaluates the Apply button.
		if (this.FirefoxUpdate_CheckBtn.IsEnabled)
		{
			this.FirefoxUpdate_CheckBtn.IsChecked = true;
		}

		if (this.FirefoxInstaller_CheckBtn.IsEnabled)
		{
			this.FirefoxInstaller_CheckBtn.IsChecked = true;
		}

		if (this.FirefoxCache_CheckBtn.IsEnabled)
		{
			this.FirefoxCache_CheckBtn.IsChecked = true;
		}
	}

	private void UncheckAll_Click(object sender, RoutedEventArgs e)
	{
		if (this.FirefoxUpdate_CheckBtn.IsEnabled)
		{
			this.FirefoxUpdate_CheckBtn.IsChecked = false;
		}

		if (this.FirefoxInstaller_CheckBtn.IsEnabled)
		{
			this.FirefoxInstaller_CheckBtn.IsChecked = false;
		}

		if (this.FirefoxCache_CheckBtn.IsEnabled)
		{
			this.FirefoxCache_CheckBtn.IsChecked = false;
		}
	}

	/// <summary>
	/// Runs on the UI thread, so the Sleep below freezes the page for half a second after
	/// CloseProcess.FireFoxKill returns.
	/// </summary>
	private void ApplyButton_Click(object sender, RoutedEventArgs e)
	{
		// close FireFox process to delete files before
		CloseProcess.FireFoxKill();

		// wait
		Thread.Sleep(500);

		// variable to refresh page if change
		var changes = false;

		// A ticked box alone is not enough; the item must also have been present at load. A box
		// disabled as already removed therefore never triggers a delete.
		if (this.FirefoxCache_CheckBtn.IsChecked == true && this.InitialFireFoxCacheState)
		{
			// delete FireFox file cache update
			InstallationClass.FirefoxCacheDelete();

			changes = true;
		}

		if (this.FirefoxInstaller_CheckBtn.IsChecked == true && this.InitialFireFoxInstallerState)
		{
			// delete FireFox installer files
			InstallationClass.FirefoxInstallerDelete();

			changes = true;
		}

		if (this.FirefoxUpdate_CheckBtn.IsChecked == true && this.InitialFireFoxUpdateState)
		{
			// delete FireFox file update
			InstallationClass.FirefoxUpdateDelete();

			changes = true;
		}

		// if there's any changes, refresh the page to see if size are updated
		if (changes)
		{
			// Only runs when at least one delete call was made; otherwise the page keeps its
			// current sizes and labels.
			this.RefreshFireFoxPage();
		}
	}

	// function to refresh the page
	private void RefreshFireFoxPage()
	{
		// refresh
		var newView = new Firefox();

		// If the DataContext is not a NavigationVM, the new instance is dropped and the old page
		// stays on screen unrefreshed.
		if (this.DataContext is NavigationVM viewModel)
		{
			// here assign the new view
			viewModel.CurrentView = newView;
		}
	}

	/// <summary>
	/// Called from a Task.Run in MainContent_Loaded, so it starts off the UI thread. Every control
	/// access is therefore wrapped in Dispatcher.Invoke.
	/// </summary>
	private async Task LoadMainContentAsync()
	{
		// Load size
		long totalSize = 0;

		var loadTasks = new List<Task>();
		// Each size is read once here to decide whether to start a task, then read again inside
		// the task. An item with size 0 gets no task and keeps its size text from the markup.
		if (SizeCheck.FirefoxCacheSize() != 0)
		{
			loadTasks.Add(
				Task.Run(() =>
				{
					long cacheSize = SizeCheck.FirefoxCacheSize();
					// Invoke runs on the UI thread one call at a time, so the three tasks never
					// write the text or add to totalSize concurrently.
					this.Dispatcher.Invoke(() =>
					{
						this.FirefoxCache_Size.Text = "("
							+ SizeCheck.FormatBytes(cacheSize)
							+ ")";

						totalSize += cacheSize;
					});
				}));
		}

		if (SizeCheck.FirefoxInstallerSize() != 0)
		{
			loadTasks.Add(
				Task.Run(() =>
				{
					long installerSize = SizeCheck.FirefoxInstallerSize();
					this.Dispatcher.Invoke(() =>
					{
						this.FirefoxInstaller_Size.Text = "("
							+ SizeCheck.FormatBytes(installerSize)
							+ ")";

						totalSize += installerSize;
					});
				}));
		}

		if (SizeCheck.FirefoxUpdateSize() != 0)
		{
			loadTasks.Add(
				Task.Run(() =>
				{
					// Load Update Size
					long updateSize = SizeCheck.FirefoxUpdateSize();
					this.Dispatcher.Invoke(() =>
					{
						this.FirefoxUpdate_Size.Text = "("
							+ SizeCheck.FormatBytes(updateSize)
							+ ")";

						totalSize += updateSize;
					});
				}));
		}

		// Wait
		await Task.WhenAll(loadTasks);

		// Check state
		this.Dispatcher.Invoke(() =>
		{
			if (CheckClass.FirefoxCache())
			{
				this.FirefoxCache_CheckBtn.IsChecked = true;
			}
			else
			{
				// Unchecking before setting the label matters: the Unchecked handler writes "Will
				// Not Removed", and the next lines then overwrite it with "Already Removed".
				this.FirefoxCache_CheckBtn.IsChecked = false;
				this.FirefoxCache_CheckBtn.IsEnabled = false;
				this.FirefoxCache_CheckBtn.Opacity = 0.5;

				this.FirefoxCache_State.Text = "Already Removed";
				this.FirefoxCache_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 77, 77));
			}

			if (CheckClass.FirefoxInstaller())
			{
				this.FirefoxInstaller_CheckBtn.IsChecked = true;
			}
			else
			{
				this.FirefoxInstaller_CheckBtn.IsChecked = false;
				this.FirefoxInstaller_CheckBtn.IsEnabled = false;
				this.FirefoxInstaller_CheckBtn.Opacity = 0.5;

				this.FirefoxInstaller_State.Text = "Already Removed";
				this.FirefoxInstaller_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 77, 77));
			}

			if (CheckClass.FirefoxUpdate())
			{
				this.FirefoxUpdate_CheckBtn.IsChecked = true;
			}
			else
			{
				this.FirefoxUpdate_CheckBtn.IsChecked = false;
				this.FirefoxUpdate_CheckBtn.IsEnabled = false;
				this.FirefoxUpdate_CheckBtn.Opacity = 0.5;

				this.FirefoxUpdate_State.Text = "Already Removed";
				this.FirefoxUpdate_State.Foreground = new SolidColorBrush(Color.FromRgb(255, 77, 77));
			}

			// Save initial state
			this.InitialFireFoxCacheState = this.FirefoxCache_CheckBtn.IsChecked ?? false;
			this.InitialFireFoxInstallerState = this.FirefoxInstaller_CheckBtn.IsChecked ?? false;
			this.InitialFireFoxUpdateState = this.FirefoxUpdate_CheckBtn.IsChecked ?? false;

			// Setting IsChecked above fired the handlers while the baseline fields still held
			// their old values, which could enable Apply. This line resets Apply to disabled now
			// that the baseline matches the boxes.
			this.ApplyButton.IsEnabled = false;
			this.ApplyButton.Opacity = 0.5;
		});
	}

	// this task runs when the FireFox class started
	private async void MainContent_Loaded(object sender, RoutedEventArgs e)
	{
		// Show loading
		this.LoadingText.Visibility = Visibility.Visible;

		// Hide content
		this.MainContent.Visibility = Visibility.Collapsed;

		// Awaiting hands control back to the dispatcher, so the loading text can render before the
		// size work begins.
		await Task.Delay(300);

		// The continuation after this await resumes on the UI thread, so the visibility changes
		// below are made there.
		await Task.Run(async () =>
		{
			await this.LoadMainContentAsync();
		});

		// Hide loading
		this.LoadingText.Visibility = Visibility.Collapsed;

		// Show content
		this.MainContent.Visibility = Visibility.Visible;
	}

	/// <summary>
	/// Each Checked and Unchecked handler only relabels its own item, then lets UpdateChangesMade
	/// recompute Apply from all three boxes.
	/// </summary>
	private void FirefoxUpdate_CheckBtn_Checked(object sender, RoutedEventArgs e)
	{
		this.FirefoxUpdate_State.Text = "Will Be Removed";
		this.FirefoxUpdate_State.Foreground = new SolidColorBrush(Color.FromRgb(61, 209, 22));
		this.UpdateChangesMade();
	}

	private void FirefoxInstaller_CheckBtn_Checked(object sender, RoutedEventArgs e)
	{
		this.FirefoxInstaller_State.Text = "Will Be Removed";
		this.FirefoxInstaller_State.Foreground = new SolidColorBrush(Color.FromRgb(61, 209, 22));
		this.UpdateChangesMade();
	}

	private void FirefoxCache_CheckBtn_Checked(object sender, RoutedEventArgs e)
	{
		this.FirefoxCache_State.Text = "Will Be Removed";
		this.FirefoxCache_State.Foreground = new SolidColorBrush(Color.FromRgb(61, 209, 22));
		this.UpdateChangesMade();
	}

	private void FirefoxUpdate_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
	{
		this.FirefoxUpdate_State.Text = "Will Not Removed";
		this.FirefoxUpdate_State.Foreground = new SolidColorBrush(Color.FromRgb(79, 84, 92));
		this.UpdateChangesMade();
	}

	private void FirefoxInstaller_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
	{
		this.FirefoxInstaller_State.Text = "Will Not Removed";
		this.FirefoxInstaller_State.Foreground = new SolidColorBrush(Color.FromRgb(79, 84, 92));
		this.UpdateChangesMade();
	}

	private void FirefoxCache_CheckBtn_Unchecked(object sender, RoutedEventArgs e)
	{
		this.FirefoxCache_State.Text = "Will Not Removed";
		this.FirefoxCache_State.Foreground = new SolidColorBrush(Color.FromRgb(79, 84, 92));
		this.UpdateChangesMade();
	}

	private void UpdateChangesMade()
	{
		// Verificar si hay cambios no guardados
		var cacheChanged = this.FirefoxCache_CheckBtn.IsChecked == this.InitialFireFoxCacheState;
		// Despite their names, these flags are true when a box still matches its baseline. A null
		// IsChecked never equals either bool, so it counts as a difference.
		var installerChanged = this.FirefoxInstaller_CheckBtn.IsChecked == this.InitialFireFoxInstallerState;
		var updateChanged = this.FirefoxUpdate_CheckBtn.IsChecked == this.InitialFireFoxUpdateState;

		// Example: cache baseline true and the user unticks it, so cacheChanged is false,
		// ChangesMade is true, and Apply is enabled. Ticking it again makes all three match, and
		// Apply is disabled.
		this.ChangesMade = !cacheChanged || !installerChanged || !updateChanged;

		// Activar o desactivar el botón Apply según los cambios
		if (this.ChangesMade)
		{
			this.ApplyButton.IsEnabled = true;
			this.ApplyButton.Opacity = 1.0; // Opacidad completa
		}
		else
		{
			this.ApplyButton.IsEnabled = false;
			this.ApplyButton.Opacity = 0.5; // Opacidad del 50%
		}
	}
}
