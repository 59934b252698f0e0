// Works around Mono 6.8's System.Web ListView; Web.config maps every asp:ListView to it (pages/tagMapping).
// When Mono binds a ListView to no rows, it clears its controls, dropping the LayoutTemplate, and shows the
// EmptyDataTemplate, yet it adds the rows of a later bind in the same request to the dropped layout, where Eval
// finds no data item. This ListView keeps its layout and puts it back before a bind that follows an empty one.
using System.Collections;

namespace System.Web.UI.WebControls
{
    public class RebindableListView : ListView
    {
        private Control objLayout;

        protected override void CreateLayoutTemplate()
        {
            base.CreateLayoutTemplate();
            if (Controls.Count > 0)
                objLayout = Controls[0];
        }

        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            ListViewItem objEmptyItem = Controls.Count == 1 ? Controls[0] as ListViewItem : null;
            if (objLayout != null && objEmptyItem != null && objEmptyItem.ItemType == ListViewItemType.EmptyItem)
            {
                Controls.Clear();
                Controls.Add(objLayout);
            }
            return base.CreateChildControls(dataSource, dataBinding);
        }
    }
}
