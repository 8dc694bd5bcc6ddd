// Stand-in for the framework's form base class: a form is known to the form manager by its id
// (the game's forms pass theirs to the constructor).
namespace bririlin.unity.form
{
    public class FormBase
    {
        private readonly int id_;

        public FormBase(int id)
        {
            id_ = id;
        }

        public int GetId()
        {
            return id_;
        }
    }
}
