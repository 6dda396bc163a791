/*
 * Keeps the program's per-user settings in one shared instance, created on first use and built on
 * ApplicationSettingsBase. Each property reads and writes the base indexer under its own name, and
 * each assignment through a property raises PropertyChanged, which saves everything at once.
 * Shortcuts are kept as ShortcutPreview copies in a dictionary keyed by name, which GetShortCut,
 * SetShortCut and UnsetShortCut read and change. These methods save explicitly, because changes
 * inside the dictionary raise no event. The lyrics window position is stored as a PointLocation
 * and exposed as a nullable Point.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using System.Drawing;
using iTunesFastForward.LastFM;

namespace iTunesFastForward
{
	public sealed class iTFFSettings : ApplicationSettingsBase
	{
		/// <summary>
		/// Created on the first read of Instance and returned on every read after that.
		/// </summary>
		static iTFFSettings _instance;
		public static iTFFSettings Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new iTFFSettings();
				}
				return _instance;
			}
		}

		public iTFFSettings()
		{
			// Upgrade runs before the change handler is attached, so values it brings in do not go
			// through settings_PropertyChanged. It runs once, on this version's first start, so
			// later starts keep the user's changes instead of the earlier version's values.
			if (this.UpgradeRequired)
			{
				this.Upgrade();
				this.UpgradeRequired = false;
				this.Save();
			}
			// Attached last, so from here on every assignment through a property is written to the
			// user's settings store at once.
			PropertyChanged += new PropertyChangedEventHandler(settings_PropertyChanged);
		}

		/// <summary>
		/// Saves all settings, not only the changed one; changes made inside a stored object, such
		/// as adding to a list, raise no event and need their own Save call.
		/// </summary>
		void settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.Save();
		}

		/// <summary>
		/// True in a new version's settings until the earlier version's values are brought in.
		/// </summary>
		[UserScopedSetting()]
		[DefaultSettingValue("true")]
		public bool UpgradeRequired
		{
			get { return (bool)this["UpgradeRequired"]; }
			set { this["UpgradeRequired"] = value; }
		}

		#region Playlist Copier
		[UserScopedSetting()]
		public string PCexportTo
		{
			get { return (string)this["PCexportTo"]; }
			set { this["PCexportTo"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("true")]
		public bool PCreplaceItunesPath
		{
			get { return (bool)this["PCreplaceItunesPath"]; }
			set { this["PCreplaceItunesPath"] = value; }
		}

		[UserScopedSetting()]
		public string PCitunesPath
		{
			get { return (string)this["PCitunesPath"]; }
			set { this["PCitunesPath"] = value; }
		}

		[UserScopedSetting()]
		public string PCreplacementString
		{
			get { return (string)this["PCreplacementString"]; }
			set { this["PCreplacementString"] = value; }
		}

		[UserScopedSetting()]
		public string PCselectedPlaylists
		{
			get { return (string)this["PCselectedPlaylists"]; }
			set { this["PCselectedPlaylists"] = value; }
		}
		#endregion

		#region ShortCutsSettings
		/// <summary>
		/// As a struct, an entry read from Shortcuts is a copy, so an entry changes only by storing
		/// a whole new value, as SetShortCut does.
		/// </summary>
		public struct ShortcutPreview
		{
			public int Value { get; set; }
			public Keys Modifiers { get; set; }
			public Keys Keys { get; set; }
			public string Name { get; set; }
			public string Representation { get; set; }
		}

		/// <summary>
		/// May read null; GetShortCut then finds nothing, while SetShortCut and UnsetShortCut first
		/// assign an empty dictionary.
		/// </summary>
		[UserScopedSetting()]
		public SerializableDictionary<string, ShortcutPreview> Shortcuts
		{
			get { return (SerializableDictionary<string, ShortcutPreview>)this["Shortcuts"]; }
			set { this["Shortcuts"] = value; }
		}

		/// <summary>
		/// Copies the stored fields for shortcutName into the caller's sc and returns that same
		/// object, so the caller's instance is changed too; returns null, leaving sc as it was,
		/// when Shortcuts is null or has no such name.
		/// </summary>
		public Shortcut GetShortCut(string shortcutName, Shortcut sc)
		{
			if (this.Shortcuts != null && Shortcuts.ContainsKey(shortcutName))
			{
				sc.Name = shortcutName;
				sc.Modifiers = Shortcuts[shortcutName].Modifiers;
				sc.Representation = Shortcuts[shortcutName].Representation;
				sc.Keys = Shortcuts[shortcutName].Keys;
				sc.Value = Shortcuts[shortcutName].Value;
				return sc;
			}
			return null;
		}

		/// <summary>
		/// Stores a copy of sc's five fields under sc.Name, replacing an earlier entry of that
		/// name; a shortcut whose Keys is Keys.None is removed instead of stored.
		/// </summary>
		public void SetShortCut(Shortcut sc)
		{
			if (this.Shortcuts == null)
			{
				this.Shortcuts = new SerializableDictionary<string, ShortcutPreview>();
			}

			if (sc.Keys == Keys.None)
			{
				UnsetShortCut(sc);
				return;
			}
			Shortcuts[sc.Name] = new ShortcutPreview() { Keys = sc.Keys, Modifiers = sc.Modifiers, Name = sc.Name, Representation = sc.Representation, Value = sc.Value };
			// Needed because writing into the dictionary does not raise PropertyChanged; only
			// assigning Shortcuts itself does.
			Save();
		}

		/// <summary>
		/// Removes the entry named sc.Name, reading no other field of sc, and saves even when there
		/// was nothing to remove.
		/// </summary>
		public void UnsetShortCut(Shortcut sc)
		{
			if (this.Shortcuts == null)
			{
				this.Shortcuts = new SerializableDictionary<string, ShortcutPreview>();
			}
			Shortcuts.Remove(sc.Name);
			this.Save();
		}
		#endregion

		#region CoverStore
		[UserScopedSetting()]
		[DefaultSettingValue("false")]
		public bool CoversStoreMinimizedImage
		{
			get { return (bool)this["CoversStoreMinimizedImage"]; }
			set { this["CoversStoreMinimizedImage"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("true")]
		public bool CoversApplyArtworkToEntireAlbum
		{
			get { return (bool)this["CoversApplyArtworkToEntireAlbum"]; }
			set { this["CoversApplyArtworkToEntireAlbum"] = value; }
		}
		#endregion

		#region LastFMSettings
		[UserScopedSetting()]
		[DefaultSettingValue("false")]
		public bool LastFMEnable
		{
			get { return (bool)this["LastFMEnable"]; }
			set { this["LastFMEnable"] = value; }
		}

		[UserScopedSetting()]
		public string LastFMUsername
		{
			get { return (string)this["LastFMUsername"]; }
			set { this["LastFMUsername"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("0")]
		public int LastFMPasswordLength
		{
			get { return (int)this["LastFMPasswordLength"]; }
			set { this["LastFMPasswordLength"] = value; }
		}

		[UserScopedSetting()]
		public string LastFMPasswordHash
		{
			get { return (string)this["LastFMPasswordHash"]; }
			set { this["LastFMPasswordHash"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("0")]
		public int LastFMSongsSubmitted
		{
			get { return (int)this["LastFMSongsSubmitted"]; }
			set { this["LastFMSongsSubmitted"] = value; }
		}

		/// <summary>
		/// Adding or removing queued tracks changes the list in place, which raises no
		/// PropertyChanged, so the change is persisted only after a Save call; with no default
		/// value the list may also read null.
		/// </summary>
		[UserScopedSetting()]
		public List<TrackSubmission> LastFMSongsQueuedForSubmission
		{
			get { return (List<TrackSubmission>)this["LastFMSongsQueuedForSubmission"]; }
			set { this["LastFMSongsQueuedForSubmission"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("0")]
		public int LastFMSubmissionAttempts
		{
			get { return (int)this["LastFMSubmissionAttempts"]; }
			set { this["LastFMSubmissionAttempts"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("0")]
		public int LastFMSuccessfullSubmissions
		{
			get { return (int)this["LastFMSuccessfullSubmissions"]; }
			set { this["LastFMSuccessfullSubmissions"] = value; }
		}
		#endregion

		#region ToasterSettings
		[DefaultSettingValue("true")]
		[UserScopedSetting()]
		public bool ToasterEnable
		{
			get { return (bool)this["ToasterEnable"]; }
			set { this["ToasterEnable"] = value; }
		}

		[DefaultSettingValue("3")]
		[UserScopedSetting()]
		public int ToasterShowToasterTimer
		{
			get { return (int)this["ToasterShowToasterTimer"]; }
			set { this["ToasterShowToasterTimer"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("true")]
		public bool ToasterHideOnClick
		{
			get { return (bool)this["ToasterHideOnClick"]; }
			set { this["ToasterHideOnClick"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("true")]
		public bool ToasterReappearOnMouseHOver
		{
			get { return (bool)this["ToasterReappearOnMouseHOver"]; }
			set { this["ToasterReappearOnMouseHOver"] = value; }
		}
		#endregion

		#region LyricsSettings
		[UserScopedSetting()]
		[DefaultSettingValue("true")]
		public bool LyricsAutoDownload
		{
			get { return (bool)this["LyricsAutoDownload"]; }
			set { this["LyricsAutoDownload"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("true")]
		public bool LyricsStoreIntoTags
		{
			get { return (bool)this["LyricsStoreIntoTags"]; }
			set { this["LyricsStoreIntoTags"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("false")]
		public bool LyricsStoreTextFiles
		{
			get { return (bool)this["LyricsStoreTextFiles"]; }
			set { this["LyricsStoreTextFiles"] = value; }
		}

		[UserScopedSetting()]
		[DefaultSettingValue("true")]
		public bool LyricsExcludePodcasts
		{
			get { return (bool)this["LyricsExcludePodcasts"]; }
			set { this["LyricsExcludePodcasts"] = value; }
		}

		[UserScopedSetting()]
		public string LyricsTextFilesPath
		{
			get { return (string)this["LyricsTextFilesPath"]; }
			set { this["LyricsTextFilesPath"] = value; }
		}

		/// <summary>
		/// Has no UserScopedSetting, so it is not stored itself; it converts to and from the stored
		/// LyricsFormLocation and reads null while none is stored.
		/// </summary>
		public Point? LyricsFormPointLocation
		{
			get
			{
				if (LyricsFormLocation == null)
				{
					return null;
				}
				else
				{
					return new Point(LyricsFormLocation.X, LyricsFormLocation.Y);
				}
			}
			// Needs a non-null value, since value.Value throws InvalidOperationException for null.
			set
			{
				// A new PointLocation is assigned, rather than X and Y changed on the stored one,
				// so PropertyChanged fires and the position is saved.
				LyricsFormLocation = new PointLocation() { X = value.Value.X, Y = value.Value.Y };
			}
		}

		/// <summary>
		/// Plain X and Y pair that holds the lyrics window position in the stored settings.
		/// </summary>
		public class PointLocation
		{
			public int X { get; set; }
			public int Y { get; set; }
		}

		[UserScopedSetting()]
		public PointLocation LyricsFormLocation
		{
			get { return (PointLocation)this["LyricsFormLocation"]; }
			set { this["LyricsFormLocation"] = value; }
		}
		#endregion
	}
}
