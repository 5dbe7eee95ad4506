namespace App.Barcodes
{
    /// <summary>The content pages and the four code types.</summary>
    public enum ContentKey
    {
        QrCode = 0,
        Text = 1,
        Contact = 2,
        Event = 3,
        Location = 4,
        Phone = 5,
        Sms = 6,
        Email = 7,
        Wifi = 8,
        Url = 9,
        Barcodes = 10,
        DataMatrix = 11,
        Link = 12
    }
}
