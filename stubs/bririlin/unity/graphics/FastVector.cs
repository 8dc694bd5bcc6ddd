// Stand-in for the framework's FastVector: a growable list of objects with java.util.Vector's
// method names.
using System.Collections.Generic;

namespace bririlin.unity.graphics
{
    public class FastVector
    {
        private readonly List<object> items_ = new List<object>();

        public int Size()
        {
            return items_.Count;
        }

        public object FirstElement()
        {
            return items_[0];
        }

        public object LastElement()
        {
            return items_[items_.Count - 1];
        }

        public void InsertElementAt(object obj, int index)
        {
            items_.Insert(index, obj);
        }

        public void RemoveElementAt(int index)
        {
            items_.RemoveAt(index);
        }

        public void RemoveAllElements()
        {
            items_.Clear();
        }
    }
}
