/*
 * Marks the rows selected in the main form's list view as cut, after clearing any earlier cut
 * marks, so a later insert command can move them. SearchCommand supplies the shared wiring: the
 * form, its list view and its Searches collection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERO;
using BELLERO.Properties;

namespace KeywordTool
{
    abstract class SearchCommand : ListViewCommand
    {
        protected Searches searches;

        public SearchCommand(FormMain form)
            : base(form, form.ListView, form.Searches)
        {
            this.searches = form.Searches;
        }
    }

    class CutCommand : SearchCommand
    {
        public CutCommand(FormMain form)
            : base(form)
        {
        }

        /// <summary>
        /// With exec false only the check runs, so callers can test whether the command applies. An
        /// empty selection throws with the resource message in either case.
        /// </summary>
        public override void DoImpl(bool exec)
        {
            int num = this.listView.SelectedIndices.Count;
            if (num <= 0)
            {
                throw new Exception(Resources.StringErrCutNone);
            }
            if (!exec) { return; }

            // Selected list positions are used directly as indices into searches, so row order
            // must match the collection.
            int[] cutIndices = new int[num];
            this.listView.SelectedIndices.CopyTo(cutIndices, 0);

            // カット済みのものをリセットする
            foreach (Search search in this.searches)
            {
                search.IsCut = false;
            }

            foreach (int index in cutIndices)
            {
                this.searches[index].IsCut = true;
            }

            this.listView.BeginUpdate();
            this.listView.EndUpdate();
        }
    }
}
