/*
 * Keeps a growable list of menu entries, each an id and state pair, and runs one frame of menu
 * input for the sub form. FrameMenu redraws, moves the selection with wraparound, and returns the
 * chosen pair on confirm or null otherwise. Cancel sets result_ to -1 and pops the form. FrameMenu
 * needs at least one entry, since selection wraps by the list length.
 */
using bririlin.unity.ui;
using bririlin.unity.form;

namespace form {
    public partial class SubForm : MyFormBase , java.lang.JRunnable
    {
        public static int GetBoxFooterY(int boxBottom) {
            return boxBottom + 4;
        }

        /// <summary>メニュー / メニューデータ</summary>
        private void AddMenu(int menuId, int state) {
            if (menus_ == null) {
                menus_ = new int[0][];
            }
            // Grows by copying into an array one longer, so with two entries the new pair lands at
            // index 2.
            int[][] tmp = new int[menus_.Length + 1][];
            if (menus_.Length > 0) {
                java.lang.JSystem.Arraycopy(menus_, 0, tmp, 0, menus_.Length);
            }
            tmp[tmp.Length - 1] = new int[] { menuId, state };
            menus_ = tmp;
        }

        /// <summary>メニュー / メニュー描画</summary>
        private void DrawMenu(Graphics g, int type) {}

        #region メソッド
        //=========================================================
        // メニュー
        //=========================================================
        /// <summary>サブ画面メニュー / フレーム制御</summary>
        private int[] FrameMenu() {
            // frame_ counts up each call and stays at 3.
            frame_++;
            if (frame_ > 3)
                frame_ = 3;
            formMan_.DrawAllForms();

            if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_UP))
                select_ = (select_ + menus_.Length - 1) % menus_.Length;
            if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_DOWN))
                select_ = (select_ + 1) % menus_.Length;

            // ビデオキューブの背景で表示された場合はBでAと同じ扱いにする
            bool is_movie = false;
            // Holds when this form or the SubForm directly beneath it is the main menu; right then
            // confirms and left cancels.
            if (type_ == TYPE_MAIN_MENU)
                is_movie = true;
            else {
                int index = formMan_.GetFormIndex(this);
                if (index > 0) {
                    FormBase back_form = formMan_.GetForm(index - 1);
                    if (back_form.GetId() == main.AppData.FORMID_SUB && ((SubForm) back_form).type_ == TYPE_MAIN_MENU)
                        is_movie = true;
                }
            }
            if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_FIRE) || (is_movie && canvas_.CheckKeyPulse(Canvas.KEY_BIT_RIGHT))) {
                // Confirm pins frame_ at 3 and redraws before returning the selected pair.
                frame_ = 3;
                formMan_.DrawAllForms();
                return menus_[select_];
            } else if (apdat_.IsPushSoftLabel(3) || (is_movie && canvas_.CheckKeyPulse(Canvas.KEY_BIT_LEFT))) {
                result_ = -1;
                Pop();
            }
            return null;
        }

        /// <summary>  メニューがあるかどうか</summary>
        public bool IsMenu() {
            return type_ == TYPE_MAIN_MENU || type_ == TYPE_SYSTEM_MENU || type_ == TYPE_SAVE_MENU;
        }
        #endregion

        public override bool CheckMainWindow() { return false; }
    }
}
