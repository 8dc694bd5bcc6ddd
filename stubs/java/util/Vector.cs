// Replacement for java.util.Vector (raw, holding objects).
using System.Collections.Generic;

namespace java.util
{
    public class Vector
    {
        private readonly List<object> items = new List<object>();

        public void AddElement(object o)
        {
            items.Add(o);
        }

        public object ElementAt(int index)
        {
            return items[index];
        }

        public int Size()
        {
            return items.Count;
        }
    }
}
