namespace DrarazoCLI
{
    /// <summary>
    /// The exporter's API object that DrarazoWndCLI.g_drarazoCli holds and DrarazoOperation copies;
    /// no caller uses a member of it yet.
    /// </summary>
    public class CDrarazoApiCLI
    {
    }
}
