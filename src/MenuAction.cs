namespace App.Barcodes
{
    /// <summary>The toolbar's actions, as MainForm handles them.</summary>
    public enum MenuAction
    {
        About,
        CopyImage,
        OpenImage,
        SaveImage,
        ShareImage,
        Help,
        Register
    }
}
