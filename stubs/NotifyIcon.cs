// Stand-in for the device tray icon library NotifyIconNS: hands on to the Windows Forms NotifyIcon.
using System;
using System.Drawing;

namespace NotifyIconNS {
    public class NotifyIcon {
        private readonly System.Windows.Forms.NotifyIcon icon = new System.Windows.Forms.NotifyIcon();

        // Raised with this object as the sender, so a handler can look it up by name.
        public event EventHandler Click;

        public NotifyIcon() {
            icon.Click += (s, e) => { if (Click != null) Click(this, e); };
        }

        public void Add() {
            icon.Icon = SystemIcons.Application;
            icon.Visible = true;
        }
    }
}
