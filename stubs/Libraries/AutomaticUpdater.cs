// Plain stand-in for wyDay's AutomaticUpdater control: it keeps what the form sets and, with no
// update service behind it, never finds an update.
using System.ComponentModel;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public enum UpdateType { Automatic, CheckAndDownload, OnlyCheck, DoNothing }

    public class AutomaticUpdater : Control, ISupportInitialize
    {
        public Form ContainerForm { get; set; }
        public int DaysBetweenChecks { get; set; }
        public string GUID { get; set; }
        public UpdateType UpdateType { get; set; }
        public string wyUpdateCommandline { get; set; }

        /// <summary>Returns whether an update was found: never, here.</summary>
        public bool ForceCheckForUpdate()
        {
            return false;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
