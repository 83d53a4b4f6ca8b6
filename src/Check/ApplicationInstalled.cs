/*
 * Polls the file system and registry ten times a second to decide, for each of ten applications,
 * whether its navigation button in the main window should be shown. A single DispatcherTimer
 * drives one async check per application. Each check probes folders, a registry value or a file,
 * then moves onto the window's dispatcher to set the button's visibility. If an application
 * disappears while its page is open, the check sends navigation back to the home page once and
 * swaps the toggle states, using a per-application flag that is cleared when the application is
 * found again.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using Debloater.ViewModel;
using System.Threading.Tasks;
using Debloater.Pages;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using Debloater.Installation;

namespace Debloater.Check
{
    /// <summary>
    /// Holds the timer and the per-application redirect flags. Every check reads and writes
    /// controls of the single MainWindow passed to the constructor.
    /// </summary>
    public class ApplicationInstalled
	{
		/// <summary>
		/// Fires every 100 ms for as long as it runs; no code in this class stops it.
		/// </summary>
		private DispatcherTimer folderCheckTimer;
		private MainWindow mainWindow;
		/// <summary>
		/// May be null if the window's DataContext is not a NavigationVM; every redirect branch
		/// checks for that before using it.
		/// </summary>
		private NavigationVM navigationVM;
		/// <summary>
		/// Each ...PageToHomePage flag latches true after its check has redirected from that
		/// application's page to home, so repeated ticks while the app stays missing do not re-run
		/// the home command. The same check resets it to false when the app is detected again.
		/// </summary>
		private bool DiscordPageToHomePage = false;
        private bool DiscordPTBPageToHomePage = false;
        private bool SpotifyPageToHomePage = false;
        private bool ChromePageToHomePage = false;
        private bool YandexPageToHomePage = false;
        private bool TelegramPageToHomePage = false;
        private bool FirefoxPageToHomePage = false;
        private bool SteamPageToHomePage = false;
        private bool FortnitePageToHomePage = false;
        private bool MicrosoftEdgePageToHomePage = false;
        public ApplicationInstalled(MainWindow mainWindow)
		{
			this.mainWindow = mainWindow;
			// "as" yields null rather than throwing when the DataContext has another type.
			navigationVM = mainWindow.DataContext as NavigationVM;
			// The parameterless constructor binds the timer to the dispatcher of the constructing
			// thread, so Tick and the synchronous start of each check run on that thread.
			folderCheckTimer = new DispatcherTimer();
			folderCheckTimer.Interval = TimeSpan.FromSeconds(0.1);
			// Each handler is an async delegate whose returned work the timer does not wait for;
			// the next tick fires on schedule regardless of whether a check has finished.
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckDiscordFolders(sender, e);
			};
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckDiscordPTBFolders(sender, e);
			};
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckSpotifyFolders(sender, e);
			};
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckChromeFolders(sender, e);
			};
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckYandexFolders(sender, e);
			};
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckTelegramFolders(sender, e);
			};
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckFirefoxFolders(sender, e);
			};
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckSteamFolders(sender, e);
			};
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckFortniteFolders(sender, e);
			};
			folderCheckTimer.Tick += async delegate (object sender, EventArgs e)
			{
				await CheckMicrosoftEdgeFolders(sender, e);
			};
			// The first tick comes one interval after Start, so buttons keep their initial
			// visibility for the first 100 ms.
			folderCheckTimer.Start();
		}

		/// <summary>
		/// Discord counts as installed only when both its roaming AppData folder and its local
		/// AppData folder exist; one missing folder is enough to hide the button.
		/// </summary>
		private async Task CheckDiscordFolders(object sender, EventArgs e)
		{
			string discordAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string discordLocalAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			// Unlike most other checks, the Directory.Exists calls here run inside the dispatcher
			// callback rather than before it.
			await mainWindow.Dispatcher.InvokeAsync(delegate
			{
				ToggleButton homeButton = mainWindow.HomeButton;
				ToggleButton discordButton = mainWindow.DiscordButton;
				if (!Directory.Exists(discordLocalAppDataPath) || !Directory.Exists(discordAppDataPath))
				{
					mainWindow.DiscordButton.Visibility = Visibility.Collapsed;
					// Redirects only once per disappearance, only when a navigation model exists,
					// and only if the Discord page is the one showing; other pages are left alone.
					if (!DiscordPageToHomePage && navigationVM != null && navigationVM.CurrentView is DiscordPage)
					{
						navigationVM.HomePageCommand.Execute(null);
						DiscordPageToHomePage = true;
						// The toggles are set directly so the sidebar matches the view the command
						// just switched to.
						homeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
						if (discordButton != null)
						{
							discordButton.SetValue(ToggleButton.IsCheckedProperty, false);
						}
					}
					// Returning here skips the installation call and the flag reset below, so the
					// flag stays true until both folders reappear.
					return;
				}
				// Runs on the UI thread on every tick where both folders exist, so up to ten times
				// a second.
				InstallationClass.NewDiscordVersion();
				mainWindow.DiscordButton.Visibility = Visibility.Visible;
				DiscordPageToHomePage = false;
			});
		}

		/// <summary>
		/// Same rule as the Discord check: both the roaming and local AppData folders must exist.
		/// Here a companion text label is shown and hidden together with the button.
		/// </summary>
		private async Task CheckDiscordPTBFolders(object sender, EventArgs e)
		{
			string discordptbAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string discordptbLocalAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			await mainWindow.Dispatcher.InvokeAsync(delegate
			{
				ToggleButton homeButton = mainWindow.HomeButton;
				ToggleButton discordptbButton = mainWindow.DiscordPTBButton;
				if (!Directory.Exists(discordptbLocalAppDataPath) || !Directory.Exists(discordptbAppDataPath))
				{
					mainWindow.DiscordPTBButton.Visibility = Visibility.Collapsed;
					mainWindow.DiscordPTBText.Visibility = Visibility.Collapsed;
					if (!DiscordPTBPageToHomePage && navigationVM != null && navigationVM.CurrentView is DiscordPTBPage)
					{
						navigationVM.HomePageCommand.Execute(null);
						DiscordPTBPageToHomePage = true;
						homeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
						if (discordptbButton != null)
						{
							discordptbButton.SetValue(ToggleButton.IsCheckedProperty, false);
						}
					}
					return;
				}
				InstallationClass.NewDiscordPTBVersion();
				mainWindow.DiscordPTBButton.Visibility = Visibility.Visible;
				mainWindow.DiscordPTBText.Visibility = Visibility.Visible;
				DiscordPTBPageToHomePage = false;
			});
		}

		/// <summary>
		/// The folder tests run before switching to the dispatcher and are captured by the
		/// callback, so only control updates happen in it. Example: AppData folder present, local
		/// folder absent, so the button collapses. If the Spotify view is open and the flag is
		/// false, home is shown and the flag becomes true. The next tick 100 ms later then does
		/// nothing more until both folders exist and the flag is reset.
		/// </summary>
		private async Task CheckSpotifyFolders(object sender, EventArgs e)
		{
			string spotifyAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string spotifyLocalAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			bool spotifyAppDataExists = Directory.Exists(spotifyAppDataPath);
			bool spotifyLocalAppDataExists = Directory.Exists(spotifyLocalAppDataPath);
			await mainWindow.Dispatcher.InvokeAsync(delegate
			{
				ToggleButton homeButton = mainWindow.HomeButton;
				ToggleButton spotifyButton = mainWindow.SpotifyButton;
				if (!spotifyAppDataExists || !spotifyLocalAppDataExists)
				{
					mainWindow.SpotifyButton.Visibility = Visibility.Collapsed;
					if (!SpotifyPageToHomePage && navigationVM != null && navigationVM.CurrentView is Spotify)
					{
						navigationVM.HomePageCommand.Execute(null);
						SpotifyPageToHomePage = true;
						homeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
						if (spotifyButton != null)
						{
							spotifyButton.SetValue(ToggleButton.IsCheckedProperty, false);
						}
					}
				}
				else
				{
					mainWindow.SpotifyButton.Visibility = Visibility.Visible;
					SpotifyPageToHomePage = false;
				}
			});
		}

		/// <summary>
		/// Requires a folder under Program Files plus one under local AppData.
		/// SpecialFolder.ProgramFiles follows the process bitness, so a 32-bit process on 64-bit
		/// Windows looks under the x86 directory.
		/// </summary>
		private async Task CheckChromeFolders(object sender, EventArgs e)
		{
			string chromePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string chromeLocalAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			bool chromePathExists = Directory.Exists(chromePath);
			bool chromeLocalAppDataExists = Directory.Exists(chromeLocalAppDataPath);
			await mainWindow.Dispatcher.InvokeAsync(delegate
			{
				ToggleButton homeButton = mainWindow.HomeButton;
				ToggleButton googleChromeButton = mainWindow.GoogleChromeButton;
				if (!chromePathExists || !chromeLocalAppDataExists)
				{
					mainWindow.GoogleChromeButton.Visibility = Visibility.Collapsed;
					if (!ChromePageToHomePage && navigationVM != null && navigationVM.CurrentView is GoogleChrome)
					{
						navigationVM.HomePageCommand.Execute(null);
						ChromePageToHomePage = true;
						homeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
						if (googleChromeButton != null)
						{
							googleChromeButton.SetValue(ToggleButton.IsCheckedProperty, false);
						}
					}
				}
				else
				{
					mainWindow.GoogleChromeButton.Visibility = Visibility.Visible;
					ChromePageToHomePage = false;
				}
			});
		}

		/// <summary>
		/// Both required folders sit under local AppData; the button is shown only if each exists.
		/// </summary>
		private async Task CheckYandexFolders(object sender, EventArgs e)
		{
			string yandexPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string yandexLocalAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			bool yandexPathExists = Directory.Exists(yandexPath);
			bool yandexLocalAppDataExist = Directory.Exists(yandexLocalAppDataPath);
			await mainWindow.Dispatcher.InvokeAsync(delegate
			{
				ToggleButton homeButton = mainWindow.HomeButton;
				ToggleButton yandexButton = mainWindow.YandexButton;
				if (!yandexPathExists || !yandexLocalAppDataExist)
				{
					mainWindow.YandexButton.Visibility = Visibility.Collapsed;
					if (!YandexPageToHomePage && navigationVM != null && navigationVM.CurrentView is Yandex)
					{
						navigationVM.HomePageCommand.Execute(null);
						YandexPageToHomePage = true;
						homeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
						if (yandexButton != null)
						{
							yandexButton.SetValue(ToggleButton.IsCheckedProperty, false);
						}
					}
				}
				else
				{
					mainWindow.YandexButton.Visibility = Visibility.Visible;
					YandexPageToHomePage = false;
				}
			});
		}

		/// <summary>
		/// Reads the default value of a key under HKEY_CURRENT_USER, matches it with a regular
		/// expression and takes the directory part of its InstallLocation group. The button is
		/// shown only if a further subfolder of that directory exists. For a capture of
		/// C:\A\B\run.exe the directory part is C:\A\B. Visibility starts collapsed, so a missing
		/// key, absent value or failed match hides the button.
		/// </summary>
		private async Task CheckTelegramFolders(object sender, EventArgs e)
		{
			Visibility telegramButtonVisibility = Visibility.Collapsed;
			using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String(""))))
			{
				if (registryKey != null && registryKey.GetValue(null) != null)
				{
					Match match = Regex.Match(registryKey.GetValue(null).ToString(), Encoding.UTF8.GetString(Convert.FromBase64String("")));
					if (match.Success)
					{
						string directoryName = Path.GetDirectoryName(match.Groups["InstallLocation"].Value);
						// A null or whitespace directory part counts as not installed rather than
						// being combined into a path.
						if (!string.IsNullOrWhiteSpace(directoryName) && Directory.Exists(Path.Combine(directoryName, Encoding.UTF8.GetString(Convert.FromBase64String("")))))
						{
							telegramButtonVisibility = Visibility.Visible;
						}
					}
				}
			}
			// The registry key is already disposed by this point; only the computed visibility is
			// carried into the UI callback.
			await mainWindow.Dispatcher.InvokeAsync(delegate
			{
				ToggleButton homeButton = mainWindow.HomeButton;
				ToggleButton telegramButton = mainWindow.TelegramButton;
				if (telegramButtonVisibility == Visibility.Collapsed)
				{
					mainWindow.TelegramButton.Visibility = Visibility.Collapsed;
					if (!TelegramPageToHomePage && navigationVM != null && navigationVM.CurrentView is Telegram)
					{
						navigationVM.HomePageCommand.Execute(null);
						TelegramPageToHomePage = true;
						homeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
						if (telegramButton != null)
						{
							telegramButton.SetValue(ToggleButton.IsCheckedProperty, false);
						}
					}
				}
				else
				{
					mainWindow.TelegramButton.Visibility = Visibility.Visible;
					TelegramPageToHomePage = false;
				}
			});
		}

		/// <summary>
		/// Needs a folder under Program Files, one under roaming AppData and one under local
		/// AppData.
		/// </summary>
		private async Task CheckFirefoxFolders(object sender, EventArgs e)
		{
			string firefoxPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string firefoxExePath = Path.Combine(firefoxPath, Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string fireFoxAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string fireFoxLocalAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			bool firefoxPathExists = Directory.Exists(firefoxPath);
			bool fireFoxAppDataExists = Directory.Exists(fireFoxAppDataPath);
			bool fireFoxLocalAppDataExists = Directory.Exists(fireFoxLocalAppDataPath);
			await mainWindow.Dispatcher.InvokeAsync(delegate
			{
				ToggleButton homeButton = mainWindow.HomeButton;
				ToggleButton firefoxButton = mainWindow.FirefoxButton;
				if (!firefoxPathExists || !fireFoxAppDataExists || !fireFoxLocalAppDataExists || firefoxExePath == null)
				{
					mainWindow.FirefoxButton.Visibility = Visibility.Collapsed;
					if (!FirefoxPageToHomePage && navigationVM != null && navigationVM.CurrentView is Firefox)
					{
						navigationVM.HomePageCommand.Execute(null);
						FirefoxPageToHomePage = true;
						homeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
						if (firefoxButton != null)
						{
							firefoxButton.SetValue(ToggleButton.IsCheckedProperty, false);
						}
					}
				}
				else
				{
					mainWindow.FirefoxButton.Visibility = Visibility.Visible;
					FirefoxPageToHomePage = false;
				}
			});
		}

		/// <summary>
		/// Uses the same default-value-and-regex approach as the Telegram check, but reads from
		/// HKEY_CLASSES_ROOT. It accepts the directory of the InstallLocation capture itself, with
		/// no further subfolder.
		/// </summary>
		private async Task CheckSteamFolders(object sender, EventArgs e)
		{
			using (RegistryKey registryKey = Registry.ClassesRoot.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String(""))))
			{
				Visibility steamButtonVisibility = Visibility.Collapsed;
				if (registryKey != null && registryKey.GetValue(null) != null)
				{
					Match match = Regex.Match(registryKey.GetValue(null).ToString(), Encoding.UTF8.GetString(Convert.FromBase64String("")));
					// Directory.Exists returns false for a null path, so a capture whose directory
					// part is null hides the button.
					if (match.Success && Directory.Exists(Path.GetDirectoryName(match.Groups["InstallLocation"].Value)))
					{
						steamButtonVisibility = Visibility.Visible;
					}
				}
				// This await sits inside the using block, so the registry key stays open until the
				// UI callback has run.
				await mainWindow.Dispatcher.InvokeAsync(delegate
				{
					ToggleButton homeButton = mainWindow.HomeButton;
					ToggleButton steamButton = mainWindow.SteamButton;
					if (steamButtonVisibility == Visibility.Collapsed)
					{
						mainWindow.SteamButton.Visibility = Visibility.Collapsed;
						if (!SteamPageToHomePage && navigationVM != null && navigationVM.CurrentView is Steam)
						{
							navigationVM.HomePageCommand.Execute(null);
							SteamPageToHomePage = true;
							homeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
							if (steamButton != null)
							{
								steamButton.SetValue(ToggleButton.IsCheckedProperty, false);
							}
						}
					}
					else
					{
						mainWindow.SteamButton.Visibility = Visibility.Visible;
						SteamPageToHomePage = false;
					}
				});
			}
		}

		/// <summary>
		/// Reads a text file under the machine-wide ProgramData folder instead of checking fixed
		/// folders. The first line starting with a given prefix supplies a directory path, and both
		/// that directory and a subfolder inside it must exist.
		/// </summary>
		private async Task CheckFortniteFolders(object sender, EventArgs e)
		{
			string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			// A missing file hides the button straight away and skips reading.
			if (!File.Exists(filePath))
			{
				await mainWindow.Dispatcher.InvokeAsync(HideFortniteButton);
				return;
			}
			string[] lines = File.ReadAllLines(filePath);
			string gameDataValue = null;
			bool installed = false;
			// Only the first matching line counts; later lines with the same prefix are ignored.
			foreach (string line in lines)
			{
				if (line.StartsWith(Encoding.UTF8.GetString(Convert.FromBase64String(""))))
				{
					// The path is whatever follows the prefix: a 9-character prefix on a
					// 20-character line leaves the last 11 characters. Whitespace is not trimmed.
					gameDataValue = line.Substring(Encoding.UTF8.GetString(Convert.FromBase64String("")).Length);
					installed = true;
					break;
				}
			}
			// installed is set exactly when gameDataValue is assigned. A prefix that fills the
			// whole line leaves an empty string, which fails the IsNullOrEmpty test.
			if (installed && !string.IsNullOrEmpty(gameDataValue) && Directory.Exists(gameDataValue) && Directory.Exists(Path.Combine(gameDataValue, Encoding.UTF8.GetString(Convert.FromBase64String("")))))
			{
				await mainWindow.Dispatcher.InvokeAsync(VisibleFortniteButton);
			}
			else
			{
				await mainWindow.Dispatcher.InvokeAsync(HideUninstalledFortniteButton);
			}
		}

		/// <summary>
		/// All three folders must exist for the button to show: two under the 32-bit Program Files
		/// folder and one under roaming AppData.
		/// </summary>
		private async Task CheckMicrosoftEdgeFolders(object sender, EventArgs e)
		{
			string edgePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string edgeVersionPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			string userDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Encoding.UTF8.GetString(Convert.FromBase64String("")));
			bool edgeFolderExists = Directory.Exists(edgePath);
			bool edgeVersionFolderExists = Directory.Exists(edgeVersionPath);
			bool userDataFolderExists = Directory.Exists(userDataPath);
			await mainWindow.Dispatcher.InvokeAsync(delegate
			{
				ToggleButton homeButton = mainWindow.HomeButton;
				ToggleButton microsoftEdgeButton = mainWindow.MicrosoftEdgeButton;
				if (!edgeFolderExists || !edgeVersionFolderExists || !userDataFolderExists)
				{
					mainWindow.MicrosoftEdgeButton.Visibility = Visibility.Collapsed;
					if (!MicrosoftEdgePageToHomePage && navigationVM != null && navigationVM.CurrentView is MicrosoftEdge)
					{
						navigationVM.HomePageCommand.Execute(null);
						MicrosoftEdgePageToHomePage = true;
						homeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
						if (microsoftEdgeButton != null)
						{
							microsoftEdgeButton.SetValue(ToggleButton.IsCheckedProperty, false);
						}
					}
				}
				else
				{
					mainWindow.MicrosoftEdgeButton.Visibility = Visibility.Visible;
					MicrosoftEdgePageToHomePage = false;
				}
			});
		}

		/// <summary>
		/// Runs on the UI thread when the file read by the Fortnite check is absent. It collapses
		/// the button and, once per disappearance, leaves the Fortnite page for home.
		/// </summary>
		private void HideFortniteButton()
		{
			mainWindow.FortniteButton.Visibility = Visibility.Collapsed;
			if (!FortnitePageToHomePage && navigationVM != null && navigationVM.CurrentView is Fortnite)
			{
				navigationVM.HomePageCommand.Execute(null);
				FortnitePageToHomePage = true;
				mainWindow.HomeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
				mainWindow.FortniteButton?.SetValue(ToggleButton.IsCheckedProperty, false);
			}
		}

		/// <summary>
		/// Used when the file exists but holds no usable entry or the folders it names are missing.
		/// Performs the same steps as HideFortniteButton and shares its flag.
		/// </summary>
		private void HideUninstalledFortniteButton()
		{
			mainWindow.FortniteButton.Visibility = Visibility.Collapsed;
			if (!FortnitePageToHomePage && navigationVM != null && navigationVM.CurrentView is Fortnite)
			{
				navigationVM.HomePageCommand.Execute(null);
				FortnitePageToHomePage = true;
				mainWindow.HomeButton?.SetValue(ToggleButton.IsCheckedProperty, true);
				mainWindow.FortniteButton?.SetValue(ToggleButton.IsCheckedProperty, false);
			}
		}

		/// <summary>
		/// Clearing the shared flag re-arms the one-time redirect for both hide methods.
		/// </summary>
		private void VisibleFortniteButton()
		{
			mainWindow.FortniteButton.Visibility = Visibility.Visible;
			FortnitePageToHomePage = false;
		}
	}
}
