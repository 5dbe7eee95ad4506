namespace App.Barcodes
{
    /// <summary>
    /// The content pages and the four code types. Names that stand for the same page share its
    /// value: the navigation names and the input-control names.
    /// </summary>
    public enum ContentKey
    {
        First = 0,
        MemoEntry2 = First,
        Text_Edit = 1,
        MemoEntry = Text_Edit,
        Contact_Book = 2,
        BarcodeInput = Contact_Book,
        CNN_Health = 3,
        DualEntry = CNN_Health,
        Map_and_Location = 4,
        BarcodeInputPanel = Map_and_Location,
        Contact = 5,
        BarcodeText = Contact,
        SMS = 6,
        BarcodeEntry = SMS,
        GMail = 7,
        BarcodeForm = GMail,
        Wifi = 8,
        BarcodeInput2 = Wifi,
        Bookmark_Up = 9,
        SingleEntry = Bookmark_Up,
        Second = 10,
        BarcodeFormat = Second,
        Third = 11,
        MemoInput = Third,
        Fourth = 12,
        ShareLink = Fourth
    }
}
