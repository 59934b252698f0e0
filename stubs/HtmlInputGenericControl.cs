// Stand-in for System.Web.UI.HtmlControls.HtmlInputGenericControl, a .NET 4.5 control that Mono's System.Web lacks.
// It is a text input of type email that keeps its posted Value.
namespace System.Web.UI.HtmlControls
{
    public class HtmlInputGenericControl : HtmlInputText
    {
        public HtmlInputGenericControl() : base("email")
        {
        }
    }
}
