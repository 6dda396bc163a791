/*
 * Exports the iTunes playlists the user checks to a chosen folder, and keeps the form's choices in
 * iTFFSettings.Instance. Each property reads from the settings object, and its setter writes back
 * to the settings and pushes the value into a control. The Load handler re-assigns each property
 * to itself so saved values reach the controls. Export copies the checked playlists and the path
 * options into fields on the UI thread. It then hands them to a BackgroundWorker, which builds one
 * track list per playlist and passes it to the m3uCreator, reporting progress after each one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using iTunesLib;

namespace iTunesFastForward
{
    public partial class iTunesPCForm : Form
    {
        /// <summary>
        /// Its OutputDir is set only by the SelectedPath setter, so SelectedPath must be assigned
        /// before any export.
        /// </summary>
        private m3uCreator creator;
        /// <summary>
        /// Maps each playlist's name to the iTunes object, so checked list entries, which are plain
        /// names, can be turned back into playlists.
        /// </summary>
        private Dictionary<string, IITPlaylist> playlists;
        /// <summary>
        /// Snapshot built by exportButton_Click; DoWork walks it and ProgressChanged uses its Count
        /// as the total.
        /// </summary>
        private List<IITPlaylist> selectedPlaylists;
        private bool replacePath;
        private string replacedPath, replacementPath;

        #region Properties
        /// <summary>
        /// The getter returns the saved setting, not the text box, so it keeps the last valid
        /// folder even while the box is being edited.
        /// </summary>
        public string SelectedPath
        {
            get
            {
                return iTFFSettings.Instance.PCexportTo;
            }
            set
            {
                // A folder that does not exist is ignored, leaving the box, dialog, creator and
                // setting unchanged.
                if (Directory.Exists(value))
                {
                    this.pathTextBox.Text = value;
                    this.outputDirFolderBrowserDialog.SelectedPath = value;
                    creator.OutputDir = new DirectoryInfo(value);
                    iTFFSettings.Instance.PCexportTo = value;
                }
            }
        }
        public bool ReplaceiTunesPath 
        {
            get
            {
                return iTFFSettings.Instance.PCreplaceItunesPath;
            }
            set 
            {
                iTFFSettings.Instance.PCreplaceItunesPath = value;
                // A CheckBox raises CheckedChanged only when the value changes, so the handler
                // that assigns this property back does not loop.
                this.replaceCheckBox.Checked = value;
            }
        }
        public string iTunesPath 
        {
            get
            {
                return iTFFSettings.Instance.PCitunesPath;
            }
            set 
            {
                if (Directory.Exists(value))
                {
                    this.itunesPathTextBox.Text = value;
                    iTFFSettings.Instance.PCitunesPath = value;
                }
            }
        }
        public string ReplacementString 
        {
            get
            {
                return iTFFSettings.Instance.PCreplacementString;
            }
            set 
            {
                iTFFSettings.Instance.PCreplacementString = value;
                // Setting the same text raises no TextChanged, so the round trip through
                // replacementStringTextBox_TextChanged stops after one pass.
                this.replacementStringTextBox.Text = value;
            }
        }
        /// <summary>
        /// Stored as one string with names joined by tab characters; a null setting gives an empty
        /// array.
        /// </summary>
        public string[] SelectedPlaylists
        {
            get
            {
                if (iTFFSettings.Instance.PCselectedPlaylists == null)
                {
                    return new string[0];
                }
                return iTFFSettings.Instance.PCselectedPlaylists.Split('\t');
            }
            set 
            {
                iTFFSettings.Instance.PCselectedPlaylists = string.Join("\t",value);
                // Clears every check first, so the list ends with only the given names checked.
                PlaylistsUnCheckAll();
                this.playlistsCheckedListBox.BeginUpdate();
                int index;
                foreach (string item in value)
                {
                    index = this.playlistsCheckedListBox.FindStringExact(item);
                    // FindStringExact returns -1 for a name not in the list, such as a playlist
                    // removed since the last save, and that name is skipped.
                    if (index != -1)
                    {
                        this.playlistsCheckedListBox.SetItemChecked(index, true);
                    }
                }
                this.playlistsCheckedListBox.EndUpdate();
            }
        }
        #endregion
        #region methods
        public iTunesPCForm()
        {
            // The creator must exist before InitializeComponent and Load, since the SelectedPath
            // setter writes to it.
            creator = new m3uCreator();
            playlists = new Dictionary<string, IITPlaylist>();
            InitializeComponent();            
        }
        private void iTunesPCForm_Load(object sender, EventArgs e)
        {
            // The list must be filled here before SelectedPlaylists is re-assigned below, or no
            // saved name would be found.
            foreach (IITPlaylist playlist in iTunesActions.Instance.GetPlaylists())
            {
                // A later playlist with the same name replaces the earlier one in the dictionary,
                // while the list box gets an entry for each.
                playlists[playlist.Name] =  playlist;
                this.playlistsCheckedListBox.Items.Add(playlist.Name);
            }

            if (string.IsNullOrEmpty(this.iTunesPath))
            {
                // With no saved folder, the iTunes folder is asked for; the setter keeps it only
                // if it exists.
                this.iTunesPath = iTunesActions.Instance.GetITunesFolder();
            }
            else 
            { 
                //activate properties!
                this.iTunesPath = this.iTunesPath; 
            }

            if (string.IsNullOrEmpty(this.SelectedPath))
            {
                this.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            }
            else { this.SelectedPath = this.SelectedPath; }

            // Checking the box through this setter raises CheckedChanged, which enables the
            // replacement controls when the saved value is true.
            this.ReplaceiTunesPath = this.ReplaceiTunesPath;
            this.ReplacementString = this.ReplacementString;
            this.SelectedPlaylists = this.SelectedPlaylists;
        }

        void PlaylistsUnCheckAll()
        {
            this.playlistsCheckedListBox.BeginUpdate();
            for (int i = 0; i < this.playlistsCheckedListBox.Items.Count; i++)
                this.playlistsCheckedListBox.SetItemChecked(i, false);
            this.playlistsCheckedListBox.EndUpdate();
        }

        #endregion
        #region events

        private void browseExportToButton_Click(object sender, EventArgs e)
        {
            if (this.outputDirFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.SelectedPath =  this.outputDirFolderBrowserDialog.SelectedPath;
            }
        }
        private void browseiTunesPathbutton_Click(object sender, EventArgs e)
        {
            if (this.iTunesPathFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.iTunesPath = this.iTunesPathFolderBrowserDialog.SelectedPath;
            }
        }
        private void exportButton_Click(object sender, EventArgs e)
        {
            // Checks the saved folder, which the setters keep only when it existed; it is tested
            // again here in case it has since been removed.
            if (!Directory.Exists(this.SelectedPath))
            {
                Utils.ShowErrorMessage("Please first select a folder.", "");
                return;
            }
            if (this.playlistsCheckedListBox.CheckedIndices.Count == 0)
            {
                Utils.ShowErrorMessage("Please select at least one playlist.", "");
                return;
            }
            // Locks the button and the list until RunWorkerCompleted, so a second export cannot
            // start and the checks cannot change mid-run.
            this.exportButton.Enabled = false;
            this.exportButton.Text = "Exporting...";
            this.exporProgressBar.Visible = true;
            this.playlistsCheckedListBox.Enabled = false;
            // The checked playlists and the path replacement are copied on the UI thread before the
            // worker starts, so the worker reads no control.
            replacePath = replaceCheckBox.Checked;
            replacedPath = itunesPathTextBox.Text;
            replacementPath = replacementStringTextBox.Text;
            selectedPlaylists = new List<IITPlaylist>();
            foreach (var item in this.playlistsCheckedListBox.CheckedItems)
            {
                // Items are the names added in Load, so the cast to string and the dictionary
                // lookup hold.
                selectedPlaylists.Add(playlists[(string)item]);
            }
            this.backgroundWorker1.RunWorkerAsync();
        }
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and reads only the fields filled by exportButton_Click; i
            // counts finished playlists.
            int i = 0;
            foreach (var playlist in selectedPlaylists)
            {
                List<string> tracks = new List<string>();
                foreach (IITTrack track in playlist.Tracks)
                {
                    // Only file tracks have a Location; every other track kind is left out of the
                    // list.
                    if (track.Kind == ITTrackKind.ITTrackKindFile)
                    {
                        var fileTrack = track as IITFileOrCDTrack;
                        string location;
                        if (replacePath)
                        {
                            // Example: Location "C:\Music\a.mp3", replacedPath "C:\Music",
                            // replacementPath "\": Replace gives "\a.mp3", Remove(0,1) drops the
                            // leading separator to "a.mp3", and the result is "\a.mp3".
                            location = replacementPath 
                                + fileTrack.Location.Replace(replacedPath, String.Empty).Remove(0,1);
                        }
                        else
                        {
                            location = fileTrack.Location;
                        }
                        tracks.Add(location);
                    }
                }
                creator.CreatePlaylist(playlist.Name, tracks.ToArray());
                // The float cast keeps the division from being integer; with 3 playlists the
                // reports are 33, 66 and 100, with the count done as UserState.
                this.backgroundWorker1.ReportProgress((int)((float)++i / selectedPlaylists.Count * 100), i);
            }
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A playlist that could not be written stops the export, and the user is told why.
            if (e.Error != null)
                Utils.ShowErrorMessage(e.Error.Message, "");
            // Runs on the UI thread whether the work ended normally or with an error, so the form
            // is always unlocked here.
            this.exportButton.Enabled = true;
            this.exportButton.Text = "Export!";
            this.playlistsCheckedListBox.Enabled = true;
            this.exporProgressBar.Visible = false;
        }
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.exporProgressBar.Value = e.ProgressPercentage;
            // UserState carries the number of playlists written so far, e.g. "Exporting... 2 of
            // 3".
            this.exportButton.Text = string.Format("Exporting... {0} of {1}", (int)e.UserState, selectedPlaylists.Count);
        }
        private void replaceCheckBox_CheckedChanged(object sender, EventArgs e)
        {            
            // The iTunes path, its Browse button and the replacement box are usable only while
            // replacement is on.
            this.itunesPathTextBox.Enabled = this.replaceCheckBox.Checked;
            this.browseiTunesPathbutton.Enabled = this.replaceCheckBox.Checked;
            this.replacementStringTextBox.Enabled = this.replaceCheckBox.Checked;            
            ReplaceiTunesPath = this.replaceCheckBox.Checked;
        }
        private void pathTextBox_Validating(object sender, CancelEventArgs e)
        {
            // A path that does not exist is rolled back with Undo; e.Cancel is not set, so focus
            // may still leave the box.
            if (Directory.Exists(this.pathTextBox.Text))
            {
                this.SelectedPath = this.pathTextBox.Text;
            }
            else { this.pathTextBox.Undo(); }
        }
        private void itunesPathTextBox_Validating(object sender, CancelEventArgs e)
        {
            if (Directory.Exists(this.itunesPathTextBox.Text))
            {
                this.iTunesPath = this.itunesPathTextBox.Text;
            }
            else { this.itunesPathTextBox.Undo(); }
        }
        private void replacementStringTextBox_TextChanged(object sender, EventArgs e)
        {
            this.ReplacementString = this.replacementStringTextBox.Text;
        }
        private void selectALbutton_Click(object sender, EventArgs e)
        {
            this.playlistsCheckedListBox.BeginUpdate();
            for (int i = 0; i < this.playlistsCheckedListBox.Items.Count; i++)
                this.playlistsCheckedListBox.SetItemChecked(i, true);
            this.playlistsCheckedListBox.EndUpdate();
            // Calls the MouseUp handler directly so the new check state is saved; it does not use
            // its event argument, so null is passed.
            playlistsCheckedListBox_MouseUp(sender, null);
        }
        private void unSelectALLbutton_Click(object sender, EventArgs e)
        {
            PlaylistsUnCheckAll();
            playlistsCheckedListBox_MouseUp(sender, null);
        }

        /// <summary>
        /// Keys are swallowed so checks change only by mouse. MouseUp saves the checked set, for a
        /// click on the list and for Select All and Unselect All.
        /// </summary>
        private void playlistsCheckedListBox_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
        private void playlistsCheckedListBox_MouseUp(object sender, MouseEventArgs e)
        {
            string[] selectedplaylist = new string[this.playlistsCheckedListBox.CheckedIndices.Count];
            for (int i = 0; i < selectedplaylist.Length; i++)
            {
                // CheckedIndices are positions in Items, so each is turned back into the playlist
                // name before saving.
                selectedplaylist[i] = (string)this.playlistsCheckedListBox.Items[this.playlistsCheckedListBox.CheckedIndices[i]];
            }
            this.SelectedPlaylists = selectedplaylist;
        }

        #endregion
    }
}
