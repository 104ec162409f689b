/*
 * Works out the first and last row index of a DataGridView to visit. With several selected rows
 * the range runs from the lowest to the highest selected index. Otherwise it covers all data rows,
 * leaving out the new-row placeholder. The properties recompute on every read.
 */
using System;
using System.Windows.Forms;

namespace CydeZo.Util
{
    public class DataGridViewVisitor
    {
        private DataGridView _dataGridView;
        private int _lastRowIndex;
        private int _firstRowIndex;

        public DataGridViewVisitor(DataGridView dataGridView)
        {
            _dataGridView = dataGridView;
            _lastRowIndex = GetLastRowIndex();
            _firstRowIndex = GetFirstRowIndex();
        }

        public static DataGridViewVisitor AsDataGridViewVisitor(DataGridView dataGridView)
        {
            return null;
        }

        public int LastRowIndex
        {
            get
            {
                _lastRowIndex = GetLastRowIndex();
                return _lastRowIndex;
            }
        }
        public int FirstRowIndex
        {
            get
            {
                _firstRowIndex = GetFirstRowIndex();
                return _firstRowIndex;
            }

        }
        

        /// <summary>
        /// SelectedRows[0] throws when nothing is selected, but callers reach this only with two or
        /// more selected rows. Example: selected rows 7, 3 and 5 give 3 here and 7 from the max
        /// method.
        /// </summary>
        protected int GetMinSelRowsIndex()
        {
            int cnt = _dataGridView.SelectedRows.Count;
            int minVal = _dataGridView.SelectedRows[0].Index;
            for (int i = 1; i < cnt; i++)
            {
                if (_dataGridView.SelectedRows[i].Index < minVal) minVal = _dataGridView.SelectedRows[i].Index;
            }
            return minVal;
        }

        protected int GetMaxSelRowsIndex()
        {
            int cnt = _dataGridView.SelectedRows.Count;
            int maxVal = _dataGridView.SelectedRows[0].Index;
            for (int i = 1; i < cnt; i++)
            {
                if (_dataGridView.SelectedRows[i].Index > maxVal) maxVal = _dataGridView.SelectedRows[i].Index;
            }
            return maxVal;
        }

        /// <summary>
        /// Example: 5 rows including the placeholder give 3, and an empty grid gives -1 either way.
        /// A single selected row counts as no selection.
        /// </summary>
        protected int GetLastRowIndex()
        {
            if (_dataGridView.SelectedRows.Count > 1) return GetMaxSelRowsIndex();
            if (!_dataGridView.AllowUserToAddRows) return _dataGridView.RowCount - 1;
            return _dataGridView.RowCount - 2;
        }

        /// <summary>
        /// Checks the last index first, so a grid with no data rows gives -1 at both ends.
        /// </summary>
        protected int GetFirstRowIndex()
        {
            if (GetLastRowIndex() == -1)
            {
                return -1;
            }
            if (_dataGridView.SelectedRows.Count > 1) return GetMinSelRowsIndex();

            return 0;
        }
    }
}
