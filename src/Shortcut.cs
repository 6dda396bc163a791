using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace iTunesFastForward
{
    /// <summary>
    /// This class wrappes the ability to register a global hotkey. </summary>
    public class Shortcut : Component, IMessageFilter
    {
        /// <summary>
        /// The window message Windows posts to the registering window when a registered hotkey is
        /// pressed.
        /// </summary>
        const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// Allows us to register a hotkey combination. </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool RegisterHotKey(IntPtr hwnd, int id, int fsModifiers, int vk);
        /// <summary>
        /// Alows us to unregister a hotkey combination. </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool UnregisterHotKey(IntPtr hwnd, int id);
        /// <summary>
        /// Used to register a unique atom integer during a hotkey registration. </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern short GlobalAddAtom(string lpString);
        /// <summary>
        /// Used to free up the atom integer we got from GlobalAddAtom. </summary>
        [DllImport("kernel32.dll")]
        private static extern short GlobalDeleteAtom(short nAtom);

        /// <summary>
        /// Fired when our hotkey is pressed. </summary>
        [field:XmlIgnore]
        public event EventHandler KeyPressed;

        /// <summary>
        /// Get or set the integer represenation of the key
        /// registered. </summary>
        public int Value { get; set; }
        /// <summary>
        /// Get or set which key modifiers were used. </summary>
        public Keys Modifiers { get; set; }
        /// <summary>
        /// Get or set the key that was used. </summary>
        public Keys Keys { get; set; }
        /// <summary>
        /// Get or set the name by which the shortcut will be identified. </summary>
        public string Name { get; set; }
        /// <summary>
        /// Get or set the string representation of the shortcut. </summary>
        public string Representation { get; set; }
        /// <summary>
        /// Get or set wheter this shortcut has seperator before it or not. </summary>
        [XmlIgnore]
        public bool HasSeparatorBefore { get; set; }
        /// <summary>
        /// Get or set the id obtained when the hotkey was
        /// registered with Windows. </summary>
        [XmlIgnore]
        public int HotKeyID { get; set; }
        /// <summary>
        /// Get or set the handle of the window that the hotkey
        /// message will be posted to. </summary>
        [XmlIgnore]
        public IntPtr Handle { get; set; }

        /// <summary>
        /// Constructor. </summary>
        public Shortcut()
        {
        }
        /// <summary>
        /// Register an assoiciation of this shortcut object with the specified keyboard shortcut. </summary>
        public void RegisterShortCut()
        {
            // A zero id means no atom is held yet, so the id comes from the global atom table
            // keyed by the shortcut name; two shortcuts with the same name get the same id.
            if (this.HotKeyID == 0)
                this.HotKeyID = GlobalAddAtom("iTunesFastForward." + Name);
            // GlobalAddAtom returns zero on failure, and zero also marks "no id", so registration
            // cannot continue.
            if (this.HotKeyID == 0)
                throw new ApplicationException("Unable to create hotkey id. Error code:" + Marshal.GetLastWin32Error().ToString());
            
            // Any earlier binding for this id is dropped first so that registering again with new
            // keys replaces it rather than failing.
            UnregisterHotKey(this.Handle, this.HotKeyID);

            // Keys stores Alt, Control and Shift as high bits, while RegisterHotKey expects its
            // own small modifier flags, so each one is translated.
            KeyModifiers modifiers = KeyModifiers.None;
            // OR-ing the flag in leaves the value unchanged only when that flag is already set, so
            // this is a flag test.
            if ((this.Modifiers | Keys.Alt) == this.Modifiers) modifiers |= KeyModifiers.Alt;
            if ((this.Modifiers | Keys.Control) == this.Modifiers) modifiers |= KeyModifiers.Control;
            if ((this.Modifiers | Keys.Shift) == this.Modifiers) modifiers |= KeyModifiers.Shift;
            // LWin is a plain key code rather than a modifier bit, so this test also passes for
            // other Modifiers values that contain all of its bits.
            if ((this.Modifiers | Keys.LWin) == this.Modifiers) modifiers |= KeyModifiers.Windows;
            
            // Value is passed as the virtual key code; the Keys property is not used in
            // registration.
            if (!RegisterHotKey(this.Handle, this.HotKeyID, (int)modifiers, this.Value)) {
                throw new ApplicationException("Unable to register hotkey. Error code:" + Marshal.GetLastWin32Error().ToString());
            }

            // The filter sees messages from the application's message loop, which is where
            // WM_HOTKEY is delivered.
            Application.AddMessageFilter(this);
        }
        /// <summary>
        /// Unregister association between this shortcut object and
        /// associated keyboard shortcut. </summary>
        public void UnregisterShortCut()
        {
            // A zero handle means nothing is registered; the key fields are cleared only after a
            // real unregistration.
            if (!this.Handle.Equals(IntPtr.Zero))
            {
                UnregisterHotKey(this.Handle, this.HotKeyID);
                this.Handle = IntPtr.Zero;
                this.Keys = Keys.None;
                this.Modifiers = Keys.None;
                this.HasSeparatorBefore = false;
                this.Value = 0;
            }

            if (this.HotKeyID != 0)
            {
                // HotKeyID holds the atom returned by GlobalAddAtom, so it is narrowed back to
                // short for the delete call.
                GlobalDeleteAtom((short)HotKeyID);
                this.HotKeyID = 0;
            }
            // Removing the filter after unregistering stops the shortcut from receiving messages
            // it no longer owns.
            Application.RemoveMessageFilter(this);
        }
        /// <summary>
        /// Called when our hotkey is pressed. </summary>
        public void OnKeyPressed()
        {
            if (null != this.KeyPressed)
                this.KeyPressed(this, EventArgs.Empty);
        }

        #region IMessageFilter Members
        /// <summary>
        /// Checks whether a message is a hotkey message for our window. </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
            {
                // Every registered shortcut sees each WM_HOTKEY, so both the window handle and
                // the hotkey id in WParam are compared, and only the shortcut pressed fires.
                if (this.Handle == m.HWnd && (int)m.WParam.ToInt64() == this.HotKeyID)
                {
                    OnKeyPressed();
                    // Returning true consumes the message so it is not dispatched further.
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region KeyModifiers Enumeration
        /// <summary>
        /// Represinting key modifiers. </summary>
        [Flags]
        private enum KeyModifiers
        {
            /// <summary>
            /// No key modifier. </summary>
            None = 0,
            /// <summary>
            /// Alt key modifier. </summary>
            Alt = 1,
            /// <summary>
            /// Control key modifier. </summary>
            Control = 2,
            /// <summary>
            /// Shift key modifier. </summary>
            Shift = 4,
            /// <summary>
            /// Windows key modifier. </summary>
            Windows = 8
        }
        #endregion
    }
}
