// Stand-in for the framework's RecordStore: numbered records per numbered store, each record one
// file <data folder>/records/<store>/<record>.dat, stored under Encrypter's key.
using System.IO;

namespace bririlin.unity.io
{
    public class RecordStore
    {
        private static RecordStoreListener listener_;
        private readonly int store_;

        private RecordStore(int store)
        {
            store_ = store;
        }

        private static string Root
        {
            get { return Path.Combine(DataFolder.Path, "records"); }
        }

        private static string StoreDir(int store)
        {
            string dir = Path.Combine(Root, store.ToString());
            Directory.CreateDirectory(dir);
            return dir;
        }

        // False when no store was made yet: the caller then calls CreateRecordStore.
        public static bool Setup()
        {
            return Directory.Exists(Root);
        }

        public static void CreateRecordStore()
        {
            Directory.CreateDirectory(Root);
        }

        // The framework kept these records (and its preferences) apart from the others; here
        // every record is a plain file already, so there is nothing to name or move.
        public static void SetResourceFiles(string[] names)
        {
        }

        public static void PreferencesToFile()
        {
        }

        public static void SetListener(RecordStoreListener listener)
        {
            listener_ = listener;
        }

        public static RecordStore OpenRecordStore(int store)
        {
            StoreDir(store);
            return new RecordStore(store);
        }

        // Records are numbered from 0; the count is the highest stored number + 1.
        public int GetNumRecords()
        {
            int count = 0;
            foreach (string file in Directory.GetFiles(StoreDir(store_), "*.dat"))
            {
                int rec;
                if (int.TryParse(Path.GetFileNameWithoutExtension(file), out rec) && rec + 1 > count)
                {
                    count = rec + 1;
                }
            }
            return count;
        }

        // A record that was never written cannot be read, like a damaged one.
        public static byte[] ReadRecord(int store, int rec)
        {
            string file = Path.Combine(StoreDir(store), rec + ".dat");
            if (!File.Exists(file))
            {
                throw new java.lang.IllegalFileException("record " + rec + " of store " + store + " does not exist");
            }
            return Encrypter.Apply(File.ReadAllBytes(file));
        }

        public static void WriteRecord(int store, int rec, byte[] data)
        {
            File.WriteAllBytes(Path.Combine(StoreDir(store), rec + ".dat"), Encrypter.Apply(data));
        }

        public void WriteRecord(int rec, byte[] data)
        {
            WriteRecord(store_, rec, data);
        }

        public void RemoveAllRecord()
        {
            foreach (string file in Directory.GetFiles(StoreDir(store_), "*.dat"))
            {
                File.Delete(file);
            }
        }

        // Every write goes to its file at once; nothing is left to flush.
        public void CloseRecordStore()
        {
        }
    }
}
