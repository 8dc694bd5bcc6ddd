// Stand-in for the framework's RecordStoreListener: told when the app resumes (AppData.RecordStoreResume).
namespace bririlin.unity.io
{
    public interface RecordStoreListener
    {
        void OnResumeRecordStore();
    }
}
