/*
 * Provides a row of nine image buttons that chooses which content page is shown and reports the
 * choice to one listener. Each click stores a ContentKey in SelectedPage, clears the highlight on
 * every button, highlights the matching one and then invokes OnPageChanged with that key. Each
 * button has two click routes: its OnButtonClick delegate, set in the constructor, goes through
 * SelectButton. Its Click event, wired in InitializeComponent, goes through UpdateButtonStates,
 * which finds the button from SelectedPage. Highlight flags, layout values and text come from
 * ConfigValues and StringResources lookups by number.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace App.Barcodes
{
    public class NavigationBar : UserControl
    {
        /// <summary>
        /// Holds the nine buttons that ClearActiveButtons resets as a group. A button left out of
        /// this list would keep its highlight when another page is chosen.
        /// </summary>
        readonly List<ImageButton> buttons;

        private IContainer components;

        private ImageButton textEditButton;
        private ImageButton contactBookButton;
        private ImageButton eventButton;
        private ImageButton mapButton;
        private ImageButton phoneButton;
        private ImageButton smsButton;
        private ImageButton mailButton;
        private ImageButton wifiButton;
        private ImageButton bookmarkButton;

        /// <summary>
        /// Setting the page through the property neither redraws the buttons nor raises
        /// OnPageChanged. Outside callers must follow it with UpdateButtonStates to keep the
        /// display in step.
        /// </summary>
        private ContentKey selectedPage;
        public ContentKey SelectedPage
        {
            get { return selectedPage; }
            set { selectedPage = value; }
        }

        private EventHandler<PageChangedEventArgs> pageChanged;
        /// <summary>
        /// This is a single delegate slot, not an event, so assigning it replaces any earlier
        /// handler. RaisePageChanged calls it with this bar as the sender.
        /// </summary>
        public EventHandler<PageChangedEventArgs> OnPageChanged
        {
            get { return pageChanged; }
            set { pageChanged = value; }
        }

        public NavigationBar()
        {
            // This call must come first. It creates the buttons and sets each DisplayedImage and
            // OnButtonClick to null, and the lines below then overwrite those values.
            InitializeComponent();
            // Replaces the null DisplayedImage that InitializeComponent left on each button.
            textEditButton.DisplayedImage = ImageResources.Text_Edit4;
            contactBookButton.DisplayedImage = ImageResources.Contact_Book4;
            eventButton.DisplayedImage = ImageResources.Care2_News4;
            phoneButton.DisplayedImage = ImageResources.Contact4;
            smsButton.DisplayedImage = ImageResources.SMS4;
            mapButton.DisplayedImage = ImageResources.Map_and_Location4;
            mailButton.DisplayedImage = ImageResources.GMail4;
            wifiButton.DisplayedImage = ImageResources.Wifi4;
            bookmarkButton.DisplayedImage = ImageResources.Bookmark_Up4;

            // Gives the text button its starting highlight from a ConfigValues flag. The other
            // buttons keep the flags set in InitializeComponent.
            textEditButton.IsHovered = ConfigValues.GetInt(2468) != 0;

            buttons = new List<ImageButton>
                                                {
                                                    textEditButton,
                                                    contactBookButton,
                                                    eventButton,
                                                    phoneButton,
                                                    smsButton,
                                                    mapButton,
                                                    mailButton,
                                                    wifiButton,
                                                    bookmarkButton,
                                                };

            // These assignments have to follow InitializeComponent, which sets every OnButtonClick
            // to null. Placed before it, they would be overwritten and the Selected handlers would
            // never run.
            textEditButton.OnButtonClick = Text_Edit_Selected;
            contactBookButton.OnButtonClick = Contact_Book_Selected;
            eventButton.OnButtonClick = Event_Selected;
            mapButton.OnButtonClick = Map_and_Location_Selected;
            phoneButton.OnButtonClick = Phone_Selected;
            smsButton.OnButtonClick = SMS_Selected;
            mailButton.OnButtonClick = mailIcon_Selected;
            wifiButton.OnButtonClick = wifiIcon_Selected;
            bookmarkButton.OnButtonClick = bookmark_Selected;
        }

        public void ClearActiveButtons()
        {
            // Every listed button gets the same ConfigValues flag, so all buttons share one reset
            // state before a single button is singled out.
            buttons.ForEach(x => x.IsHovered = ConfigValues.GetInt(2428) != 0);
        }

        private void RaisePageChanged()
        {
            // With no handler assigned, a selection still updates the buttons, but no listener is
            // told.
            if (OnPageChanged != null)
            {
                OnPageChanged(this, new PageChangedEventArgs
                {
                    Page = SelectedPage,
                });
            }
        }

        /// <summary>
        /// The order matters here. Clearing after setting the flag would wipe the chosen button's
        /// highlight. The event reports SelectedPage, not the button, so callers must set the page
        /// before calling this.
        /// </summary>
        private void SelectButton(ImageButton button)
        {
            ClearActiveButtons();
            button.IsHovered = ConfigValues.GetInt(2108) != 0;
            RaisePageChanged();
        }

        /// <summary>
        /// This is the Click-event route. Unlike the Selected methods, it works out which button to
        /// highlight from SelectedPage through UpdateButtonStates.
        /// </summary>
        private void Text_Edit_OnButtonClick(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Text;
            UpdateButtonStates();
            RaisePageChanged();
        }

        private void Contact_Book_OnButtonClick(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Contact;
            UpdateButtonStates();
            RaisePageChanged();
        }


        private void Event_OnButtonClick(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Event;
            UpdateButtonStates();
            RaisePageChanged();

        }

        private void Map_and_Location_OnButtonClick(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Location;
            UpdateButtonStates();
            RaisePageChanged();
        }

        private void Phone_OnButtonClick(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Phone;
            UpdateButtonStates();
            RaisePageChanged();
        }

        private void SMS_OnButtonClick(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Sms;
            UpdateButtonStates();
            RaisePageChanged();
        }

        private void mailIcon_OnButtonClick(object sender, EventArgs e)
        {

            SelectedPage = ContentKey.Email;

            UpdateButtonStates();
            RaisePageChanged();
        }

        private void wifiIcon_OnButtonClick(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Wifi;

            UpdateButtonStates();
            RaisePageChanged();
        }


        private void bookmark_OnButtonClick(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Url;

            UpdateButtonStates();
            RaisePageChanged();
        }

        /// <summary>
        /// Highlights the text button without changing SelectedPage or raising OnPageChanged. The
        /// stored page can therefore differ from the highlighted button until the next selection.
        /// </summary>
        public void ResetSelection()
        {
            ClearActiveButtons();

            textEditButton.IsHovered = ConfigValues.GetInt(2104) != 0;
        }

        /// <summary>
        /// Maps SelectedPage to its button; for example, ContentKey.Wifi highlights wifiButton. A
        /// key with no matching case leaves every button in the cleared state. This method never
        /// raises OnPageChanged.
        /// </summary>
        public void UpdateButtonStates()
        {
            ClearActiveButtons();

            switch (SelectedPage)
            {
                case ContentKey.Url:

                    bookmarkButton.IsHovered = ConfigValues.GetInt(2152) != 0;
                    break;

                case ContentKey.Contact:
                    contactBookButton.IsHovered = ConfigValues.GetInt(2156) != 0;
                    break;

                case ContentKey.Email:
                    mailButton.IsHovered = ConfigValues.GetInt(2160) != 0;
                    break;

                case ContentKey.Event:
                    eventButton.IsHovered = ConfigValues.GetInt(2164) != 0;
                    break;

                case ContentKey.Location:
                    mapButton.IsHovered = ConfigValues.GetInt(2168) != 0;
                    break;

                case ContentKey.Phone:
                    phoneButton.IsHovered = ConfigValues.GetInt(2172) != 0;
                    break;

                case ContentKey.Sms:
                    smsButton.IsHovered = ConfigValues.GetInt(2176) != 0;
                    break;

                case ContentKey.Text:

                    textEditButton.IsHovered = ConfigValues.GetInt(2180) != 0;
                    break;

                case ContentKey.Wifi:
                    wifiButton.IsHovered = ConfigValues.GetInt(2184) != 0;
                    break;
            }
        }

        /// <summary>
        /// Disposes the components container when one exists. Base disposal then releases the child
        /// buttons held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer-style setup: each button gets its hover image, normal image, position, size,
        /// tab index and tooltip from resource lookups, and its Click event is wired to the
        /// matching OnButtonClick method. SuspendLayout and ResumeLayout batch the layout work for
        /// all these changes.
        /// </summary>
        private void InitializeComponent()
        {
            bookmarkButton = new ImageButton();
            wifiButton = new ImageButton();
            mailButton = new ImageButton();
            smsButton = new ImageButton();
            phoneButton = new ImageButton();
            mapButton = new ImageButton();
            eventButton = new ImageButton();
            contactBookButton = new ImageButton();
            textEditButton = new ImageButton();
            SuspendLayout();
            // 
            // bookmarkButton
            // 
            bookmarkButton.BackColor = System.Drawing.Color.White;
            bookmarkButton.DisplayedImage = null;
            bookmarkButton.HoverImage = ImageResources.Bookmark_Up3;
            bookmarkButton.IsHovered = ConfigValues.GetInt(2188) != 0;
            bookmarkButton.Location = new System.Drawing.Point(ConfigValues.GetInt(2192), ConfigValues.GetInt(2196));
            bookmarkButton.Name = StringResources.ReadString(2317);
            bookmarkButton.NormalImage = ImageResources.Bookmark_Up4;
            bookmarkButton.OnButtonClick = null;
            bookmarkButton.Size = new System.Drawing.Size(ConfigValues.GetInt(2200), ConfigValues.GetInt(2204));
            bookmarkButton.TabIndex = ConfigValues.GetInt(2208);
            bookmarkButton.ToolTip = StringResources.ReadString(2330);
            bookmarkButton.Click += bookmark_OnButtonClick;
            // 
            // wifiButton
            // 
            wifiButton.BackColor = System.Drawing.Color.White;
            wifiButton.DisplayedImage = null;
            wifiButton.HoverImage = ImageResources.Wifi3;
            wifiButton.IsHovered = ConfigValues.GetInt(2212) != 0;
            wifiButton.Location = new System.Drawing.Point(ConfigValues.GetInt(2216), ConfigValues.GetInt(2220));
            wifiButton.Name = StringResources.ReadString(2337);
            wifiButton.NormalImage = ImageResources.Wifi4;
            wifiButton.OnButtonClick = null;
            wifiButton.Size = new System.Drawing.Size(ConfigValues.GetInt(2224), ConfigValues.GetInt(2228));
            wifiButton.TabIndex = ConfigValues.GetInt(2232);
            wifiButton.ToolTip = StringResources.ReadString(2352);
            wifiButton.Click += wifiIcon_OnButtonClick;
            // 
            // mailButton
            // 
            mailButton.BackColor = System.Drawing.Color.White;
            mailButton.DisplayedImage = null;
            mailButton.HoverImage = ImageResources.GMail3;
            mailButton.IsHovered = ConfigValues.GetInt(2236) != 0;
            mailButton.Location = new System.Drawing.Point(ConfigValues.GetInt(2240), ConfigValues.GetInt(2244));
            mailButton.Name = StringResources.ReadString(2361);
            mailButton.NormalImage = ImageResources.GMail4;
            mailButton.OnButtonClick = null;
            mailButton.Size = new System.Drawing.Size(ConfigValues.GetInt(2248), ConfigValues.GetInt(2252));
            mailButton.TabIndex = ConfigValues.GetInt(2256);
            mailButton.ToolTip = StringResources.ReadString(2378);
            mailButton.Click += mailIcon_OnButtonClick;
            // 
            // smsButton
            // 
            smsButton.BackColor = System.Drawing.Color.White;
            smsButton.DisplayedImage = null;
            smsButton.HoverImage = ImageResources.SMS3;
            smsButton.IsHovered = ConfigValues.GetInt(2260) != 0;
            smsButton.Location = new System.Drawing.Point(ConfigValues.GetInt(2264), ConfigValues.GetInt(2268));
            smsButton.Name = StringResources.ReadString(2389);
            smsButton.NormalImage = ImageResources.SMS4;
            smsButton.OnButtonClick = null;
            smsButton.Size = new System.Drawing.Size(ConfigValues.GetInt(2272), ConfigValues.GetInt(2276));
            smsButton.TabIndex = ConfigValues.GetInt(2280);
            smsButton.ToolTip = StringResources.ReadString(2402);
            smsButton.Click += SMS_OnButtonClick;
            // 
            // textEditButton
            // 
            textEditButton.BackColor = System.Drawing.Color.White;
            textEditButton.DisplayedImage = null;
            textEditButton.HoverImage = ImageResources.Text_Edit4;
            textEditButton.IsHovered = ConfigValues.GetInt(2380) != 0;
            textEditButton.Location = new System.Drawing.Point(ConfigValues.GetInt(2384), ConfigValues.GetInt(2388));
            textEditButton.Name = StringResources.ReadString(2541);
            textEditButton.NormalImage = ImageResources.Text_Edit5;
            textEditButton.OnButtonClick = null;
            textEditButton.Size = new System.Drawing.Size(ConfigValues.GetInt(2392), ConfigValues.GetInt(2396));
            textEditButton.TabIndex = ConfigValues.GetInt(2400);
            textEditButton.ToolTip = StringResources.ReadString(2556);
            textEditButton.Click += Text_Edit_OnButtonClick;
            // 
            // mapButton
            // 
            mapButton.BackColor = System.Drawing.Color.White;
            mapButton.DisplayedImage = null;
            mapButton.HoverImage = ImageResources.Map_and_Location3;
            mapButton.IsHovered = ConfigValues.GetInt(2308) != 0;
            mapButton.Location = new System.Drawing.Point(ConfigValues.GetInt(2312), ConfigValues.GetInt(2316));
            mapButton.Name = StringResources.ReadString(2437);
            mapButton.NormalImage = ImageResources.Map_and_Location4;
            mapButton.OnButtonClick = null;
            mapButton.Size = new System.Drawing.Size(ConfigValues.GetInt(2320), ConfigValues.GetInt(2324));
            mapButton.TabIndex = ConfigValues.GetInt(2328);
            mapButton.ToolTip = StringResources.ReadString(2460);
            mapButton.Click += Map_and_Location_OnButtonClick;
            // 
            // eventButton
            // 
            eventButton.BackColor = System.Drawing.Color.White;
            eventButton.DisplayedImage = null;
            eventButton.HoverImage = ImageResources.Care2_News3;
            eventButton.IsHovered = ConfigValues.GetInt(2332) != 0;
            eventButton.Location = new System.Drawing.Point(ConfigValues.GetInt(2336), ConfigValues.GetInt(2340));
            eventButton.Name = StringResources.ReadString(2477);
            eventButton.NormalImage = ImageResources.Care2_News4;
            eventButton.OnButtonClick = null;
            eventButton.Size = new System.Drawing.Size(ConfigValues.GetInt(2344), ConfigValues.GetInt(2348));
            eventButton.TabIndex = ConfigValues.GetInt(2352);
            eventButton.ToolTip = StringResources.ReadString(2494);
            eventButton.Click += Event_OnButtonClick;
            // 
            // phoneButton
            // 
            phoneButton.BackColor = System.Drawing.Color.White;
            phoneButton.DisplayedImage = null;
            phoneButton.HoverImage = ImageResources.Contact3;
            phoneButton.IsHovered = ConfigValues.GetInt(2284) != 0;
            phoneButton.Location = new System.Drawing.Point(ConfigValues.GetInt(2288), ConfigValues.GetInt(2292));
            phoneButton.Name = StringResources.ReadString(2409);
            phoneButton.NormalImage = ImageResources.Contact4;
            phoneButton.OnButtonClick = null;
            phoneButton.Size = new System.Drawing.Size(ConfigValues.GetInt(2296), ConfigValues.GetInt(2300));
            phoneButton.TabIndex = ConfigValues.GetInt(2304);
            phoneButton.ToolTip = StringResources.ReadString(2426);
            phoneButton.Click += Phone_OnButtonClick;
            // 
            // contactBookButton
            // 
            contactBookButton.BackColor = System.Drawing.Color.White;
            contactBookButton.DisplayedImage = null;
            contactBookButton.HoverImage = ImageResources.Contact_Book3;
            contactBookButton.IsHovered = ConfigValues.GetInt(2356) != 0;
            contactBookButton.Location = new System.Drawing.Point(ConfigValues.GetInt(2360), ConfigValues.GetInt(2364));
            contactBookButton.Name = StringResources.ReadString(2505);
            contactBookButton.NormalImage = ImageResources.Contact_Book4;
            contactBookButton.OnButtonClick = null;
            contactBookButton.Size = new System.Drawing.Size(ConfigValues.GetInt(2368), ConfigValues.GetInt(2372));
            contactBookButton.TabIndex = ConfigValues.GetInt(2376);
            contactBookButton.ToolTip = StringResources.ReadString(2526);
            contactBookButton.Click += Contact_Book_OnButtonClick;
            // 
            // NavigationBar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(ConfigValues.GetFloat(2404), ConfigValues.GetFloat(2408));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(bookmarkButton);
            Controls.Add(wifiButton);
            Controls.Add(mailButton);
            Controls.Add(smsButton);
            Controls.Add(phoneButton);
            Controls.Add(mapButton);
            Controls.Add(eventButton);
            Controls.Add(contactBookButton);
            Controls.Add(textEditButton);
            Name = StringResources.ReadString(2565);
            Size = new System.Drawing.Size(ConfigValues.GetInt(2416), ConfigValues.GetInt(2420));
            ResumeLayout(ConfigValues.GetInt(2424) != 0);
        }

        /// <summary>
        /// This is the OnButtonClick route. The page is set before SelectButton, so the event it
        /// raises carries the new key.
        /// </summary>
        private void Text_Edit_Selected(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Text;
            SelectButton(textEditButton);
        }

        private void Contact_Book_Selected(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Contact;
            SelectButton(contactBookButton);
        }

        private void Event_Selected(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Event;
            SelectButton(eventButton);
        }

        private void Map_and_Location_Selected(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Location;
            SelectButton(mapButton);
        }

        private void Phone_Selected(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Phone;
            SelectButton(phoneButton);
        }

        private void SMS_Selected(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Sms;
            SelectButton(smsButton);
        }

        private void mailIcon_Selected(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Email;
            SelectButton(mailButton);
        }

        private void wifiIcon_Selected(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Wifi;
            SelectButton(wifiButton);
        }

        /// <summary>
        /// The bookmark button maps to ContentKey.Url. That is the same key UpdateButtonStates uses
        /// to highlight bookmarkButton, so both click routes agree.
        /// </summary>
        private void bookmark_Selected(object sender, EventArgs e)
        {
            SelectedPage = ContentKey.Url;
            SelectButton(bookmarkButton);
        }
    }
}
