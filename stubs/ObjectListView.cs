// Stand-in for ObjectListView (BrightIdeasSoftware), which the package registry here does not
// serve: a ListView whose rows are model objects, each cell read from the public field that
// its column's AspectName names.
using System.Collections;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
    }

    public class ObjectListView : ListView
    {
        public void SetObjects(IEnumerable modelObjects)
        {
            BeginUpdate();
            Items.Clear();
            foreach (object model in modelObjects)
                Items.Add(MakeItem(model));
            EndUpdate();
        }

        /// <summary>
        /// Redraws the row of this model object from its columns' aspects.
        /// </summary>
        public void RefreshObject(object modelObject)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Tag == modelObject)
                    Items[i] = MakeItem(modelObject);
            }
        }

        private ListViewItem MakeItem(object model)
        {
            string[] cells = new string[Columns.Count];
            for (int i = 0; i < cells.Length; i++)
            {
                object value = model.GetType().GetField(((OLVColumn)Columns[i]).AspectName).GetValue(model);
                cells[i] = value == null ? "" : value.ToString();
            }
            return new ListViewItem(cells) { Tag = model };
        }
    }
}
