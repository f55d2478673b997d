/*
 * Sets up a DataGridView's existing columns from a list of descriptors. Each ColumnNameAndLabel
 * holds a column name, a header label, a width and a sort flag. setColumnHeaders finds the grid
 * columns whose Name matches each descriptor and sets their header, visibility, display order,
 * width and sort mode. The grid's columns must exist before the call, because it changes columns
 * but never adds them.
 */
using System;
using System.Windows.Forms;

namespace QualeRo.Util
{
    /// <summary>
    /// The constructors default to sorting allowed and a size of 0, which leaves the column's width
    /// unchanged.
    /// </summary>
    public class ColumnNameAndLabel
    {
        public ColumnNameAndLabel(string name, string label)
        {
            this._name = name;
            this._label = label;
            this._sort = true;
            this._size = 0;
        }

        public ColumnNameAndLabel(string name, string label, int size)
        {
            this._name = name;
            this._label = label;
            this._sort = true;
            this._size = size;
        }

        public ColumnNameAndLabel(string name, string label, bool allowSort)
        {
            this._name = name;
            this._label = label;
            this._sort = allowSort;
            this._size = 0;
        }

        public ColumnNameAndLabel(string name, string label, int size, bool allowSort)
        {
            this._name = name;
            this._label = label;
            this._sort = allowSort;
            this._size = size;
        }



        internal String _name;
        internal String _label;
        internal bool _sort;
        internal int _size;

    }//EO ColumnNameAndLabel

    public class DBGridManager
    {
        public static void setColumnHeaders(DataGridView grid, Boolean hideOthers, ColumnNameAndLabel[] NameLabelPair)
        {
            int displayIndex = 0;
            // With this off, binding a data source later does not generate columns again.
            grid.AutoGenerateColumns = false;

            // When hideOthers is set, every column is hidden first, and only the matched columns
            // are made visible again below.
            if (hideOthers)
            {
                for (int i = 0; i < grid.Columns.Count; i++)
                    grid.Columns[i].Visible = false;
            }

            for (int i = 0; i < NameLabelPair.Length; i++)
            {
                for (int j = 0; j < grid.Columns.Count; j++)
                {
                    // The name match is exact and case-sensitive, and a descriptor with no
                    // matching column is skipped without error. Display order follows the array:
                    // entries [B, A] give B index 0 and A index 1.
                    if (grid.Columns[j].Name.Equals(NameLabelPair[i]._name))
                    {
                        grid.Columns[j].HeaderText = NameLabelPair[i]._label;
                        grid.Columns[j].Visible = true;
                        grid.Columns[j].DisplayIndex = displayIndex;
                        // Only a positive size fixes the width and turns autosizing off; 0 or a
                        // negative size leaves sizing as it was.
                        if (NameLabelPair[i]._size > 0)
                        {
                            grid.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            grid.Columns[j].Width = NameLabelPair[i]._size;
                        }
                        // The sort mode is only ever turned off here; allowSort true keeps the
                        // column's current mode.
                        if (!NameLabelPair[i]._sort)
                        {
                            grid.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        displayIndex++;
                    }
                }

            }
        }//eo setColumnHeaders

    }
}
