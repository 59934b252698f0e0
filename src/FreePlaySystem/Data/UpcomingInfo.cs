namespace FreePlaySystem.Data
{
    /// <summary>
    /// An upcoming item (MaintainUpComing) or a main-slider slide (MainSliderMain, where CategoryName is the slide's name).
    /// </summary>
    public class UpcomingInfo
    {
        public int UpComingID { get; set; }
        public string CategoryName { get; set; }
        public string ReleaseDate { get; set; }
        public string ImagePath { get; set; }
    }
}
