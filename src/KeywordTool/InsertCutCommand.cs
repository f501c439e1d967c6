/*
 * Moves every row marked as cut to one position in the Searches list, before the selected row or
 * to the end when nothing is selected, and clears their cut marks. The list view is held in an
 * update block during the move, and a list-changed event is raised afterward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELLERO;
using BELLERO.Properties;


namespace KeywordTool
{
    class InsertCutCommand : SearchCommand
    {
        public InsertCutCommand(FormMain form)
            : base(form)
        {
        }

        /// <summary>
        /// The checks run before exec is tested: more than one selected row, or no cut rows,
        /// throws. A dry run therefore reports the same errors.
        /// </summary>
        public override void DoImpl(bool exec)
        {
            List<int> cutIndices = this.searches.CutIndices;

            if (this.listView.SelectedIndices.Count > 1)
            {
                throw new Exception(Resources.StringErrInsertMultiPos);
            }
            if (cutIndices.Count <= 0)
            {
                throw new Exception(Resources.StringErrInsertCutNone);
            }
            if (!exec) { return; }

            // 挿入位置
            int dstIndex = this.searches.Count;
            if (this.listView.SelectedIndices.Count >= 1)
            {
                dstIndex = this.listView.SelectedIndices[0];
            }

            this.listView.BeginUpdate();

            try
            {
                Searches inserted = new Searches();

                // Walks the cut indices from last to first so each removal leaves the smaller
                // indices still valid, which relies on CutIndices being ascending. Each removed
                // row before the destination shifts it down by one. Cutting rows 1 and 3 of rows 0
                // to 5 with row 4 selected gives destination 2 and the order 0, 2, 1, 3, 4, 5.
                for (int i = cutIndices.Count - 1; i >= 0; --i)
                {
                    if (cutIndices[i] < dstIndex)
                    {
                        dstIndex -= 1;
                    }
                    this.searches[cutIndices[i]].IsCut = false;
                    inserted.Insert(0, this.searches[cutIndices[i]]);
                    this.searches.RemoveAt(cutIndices[i]);
                }

                this.searches.InsertRange(dstIndex, inserted);
            }
            finally
            {
                // This runs in finally so the list view leaves update mode and listeners hear of
                // the change even if the move throws.
                this.listView.EndUpdate();

                this.OnListChanged(EventArgs.Empty);
            }
        }
    }
}
