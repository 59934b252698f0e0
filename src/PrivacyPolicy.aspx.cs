/*
 * Page code-behind whose load handler is empty and binds no data.
 */
namespace FreePlay
{
    using System;

	public partial class PrivacyPolicy : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{

		}
	}
}
