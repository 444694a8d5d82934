/*
 * Pairs each object with its string form as Key and the object itself as Value. This is the
 * display/value shape that combo columns built by DatagridPanel.SetCellType read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PMCgui
{
    class DataGridPanelObjectWrapper<T>
    {
        public string Key {get;set; }
        public T Value { get; set; }


        public static List<DataGridPanelObjectWrapper<T>> WrapObjects(IEnumerable<T> list)
        {
            if(list==null)
                throw new ArgumentNullException("list");

            return list.Select(obj => new DataGridPanelObjectWrapper<T>(obj)).ToList();
        }


        public DataGridPanelObjectWrapper(T obj)
        {
            Key = Convert.ToString(obj);
            Value = obj;
        }
    }
}
