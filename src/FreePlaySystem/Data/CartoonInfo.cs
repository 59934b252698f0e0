namespace FreePlaySystem.Data
{
    /// <summary>One cartoon: its name, description, poster image and meta tags.</summary>
    public class CartoonInfo
    {
        public int CartoonID { get; set; }
        public string CartoonName { get; set; }
        public string Description { get; set; }
        public string PosterImage { get; set; }
        public string MetaTitle { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeyWord { get; set; }
    }
}
