/*
 * Swaps what one shared panel displays, keeping one control per key so a later request for the
 * same key shows the first control stored for it.
 */
namespace App.Barcodes
{
    using System.Windows.Forms;

    public class ContentSwitcher
    {
        private static ContentSwitcher instance;
        /// <summary>
        /// Static and shared by every instance; it must be assigned before ShowContent runs, since
        /// ShowContent uses it directly.
        /// </summary>
        private static Panel contentPlaceholder;
        private System.Collections.Generic.Dictionary<ContentKey, Control> contents;

        public ContentSwitcher()
        {
            this.contents = new System.Collections.Generic.Dictionary<ContentKey, Control>();
        }

        public static ContentSwitcher Instance
        {
            get
            {
                // Created lazily on first read, then reused.
                ContentSwitcher current = instance;
                if (current == null)
                {
                    current = new ContentSwitcher();
                    instance = current;
                }
                return current;
            }
        }

        public static Panel ContentPlaceholder
        {
            get
            {
                return contentPlaceholder;
            }
            set
            {
                contentPlaceholder = value;
            }
        }

        /// <summary>
        /// When the key was seen before, the content argument is ignored and the stored control is
        /// shown instead.
        /// </summary>
        public void ShowContent(Control content, ContentKey key)
        {
            // Clearing first leaves exactly one control in the panel.
            ContentPlaceholder.Controls.Clear();
            foreach (var pair in this.contents)
            {
                if (pair.Key == key)
                {
                    ContentPlaceholder.Controls.Add(pair.Value);
                    return;
                }
            }
            // Only reached for a new key, because the loop returns for any stored key.
            this.contents.Add(key, content);
            ContentPlaceholder.Controls.Add(content);
        }
    }
}
