namespace FreePlaySystem.Data
{
    /// <summary>
    /// A visitor's request for a title (Request.aspx).
    /// </summary>
    public class RequestInfo
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Type { get; set; }
        public string Other { get; set; }
        public string Title { get; set; }
    }
}
