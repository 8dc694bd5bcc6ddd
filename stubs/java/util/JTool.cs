// Stand-in for the framework's JTool.MakeArray: Java's `new int[a][b]` for jagged arrays.
using System;

namespace java.util
{
    public static class JTool
    {
        // T is the whole array type (e.g. int[][]); dims gives the length of each level. Levels
        // without a length stay null, as with Java's `new int[a][]`.
        public static T MakeArray<T>(params int[] dims)
        {
            return (T)(object)Make(typeof(T), dims, 0);
        }

        private static Array Make(Type arrayType, int[] dims, int level)
        {
            Type element = arrayType.GetElementType();
            Array array = Array.CreateInstance(element, dims[level]);
            if (level + 1 < dims.Length && element.IsArray)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(Make(element, dims, level + 1), i);
                }
            }
            return array;
        }
    }
}
