// Stand-in for System.Web.UI.HtmlControls.HtmlVideo, a .NET 4.5 control that Mono's System.Web lacks.
// It renders a <video> element whose Src is kept in its attributes.
namespace System.Web.UI.HtmlControls
{
    public class HtmlVideo : HtmlContainerControl
    {
        public HtmlVideo() : base("video")
        {
        }

        public string Src
        {
            get { return Attributes["src"] ?? string.Empty; }
            set { Attributes["src"] = value; }
        }
    }
}
