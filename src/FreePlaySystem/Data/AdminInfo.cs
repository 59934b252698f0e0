namespace FreePlaySystem.Data
{
    /// <summary>
    /// The user name and password that an administrator logs in with.
    /// </summary>
    public class AdminInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
