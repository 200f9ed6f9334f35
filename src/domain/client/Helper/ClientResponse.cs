namespace domain.client.Helper
{
    /// <summary>
    /// One petition's result: its rows as a List of Dictionary (column name to value).
    /// </summary>
    public class ClientResponse
    {
        public object rows { get; set; }
    }
}
