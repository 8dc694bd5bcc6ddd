/*
 * Runs the game form's logic and drawing for each tick. Update picks how many logic steps to run
 * in one tick, calls _update that many times, then saves once if an autosave was requested. Each
 * _update refreshes the view size, handles a finished dialog, plays the BGM and runs MainProcess,
 * then refreshes the soft-key labels. Draw clamps the scale before drawing.
 */
using bririlin.common.cfg;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        public override bool Update()
        {
            base.Update();

            int loop = 1;
            // Two steps run only when the form is in menu mode, ModeMenu is 0 and save int 1
            // equals 1.
            if (ModeForm == ModeMenu && 0 == ModeMenu && 1 == apdat_.save_.ints[1])
            {     //  ・HOME画面・
                loop = 2;
            }
            if (Config.DEBUG)
            {
                if (canvas_.CheckKeyState(16))
                {
                    // Holding key state 16 runs 60 steps per tick, and holding 32 as well runs
                    // 400; ModeFormZenkai is set to -1 first.
                    ModeFormZenkai = -1;
                    loop = 60;
                    if (canvas_.CheckKeyState(32))
                    {
                        loop = 400;
                    }
                }
            }

            // The flag is read and cleared in the same tick, so a touch skip forces one step for
            // this tick only and overrides both the doubling and the debug counts.
            bool touchSkip = touchSkip_;
            touchSkip_ = false;
            if (touchSkip)
            {
                loop = 1;
            }
            for (int i = 0; i < loop; i++)
            {
                _update(i);
            }

            // Saving comes after the loop, so several requests made during the steps lead to one
            // SaveGame(true).
            if (autoSave_)
            {
                apdat_.SaveGame(true);
                autoSave_ = false;
            }
            return true;
        }

        bool _update(int frameCount)
        {
            VIEW_W = view_.GetGameWidth();
            VIEW_H = view_.GetGameHeight();

            // A finished dialog is handled once: its result is read, the reference is cleared and
            // a follow-up dialog is pushed. Result 0 picks the first message and any other value
            // the second. The step returns here, so MainProcess does not run this time.
            if (dialog_ != null)
            {
                int r = dialog_.result_;
                dialog_ = null;
                if (r == 0)
                {
                    return Push(SubForm.MakeDialog(LT("『はい』が選ばれました")));
                }
                else
                {
                    return Push(SubForm.MakeDialog(LT("『いいえ』が選ばれました")));
                }
            }

            apdat_.PlayBgm(SoundBGM);

            // frame_ never reaches int.MaxValue, so adding 1 cannot overflow: from int.MaxValue -
            // 1 it becomes int.MaxValue % int.MaxValue = 0.
            frame_ = (frame_ + 1) % int.MaxValue;
            try
            {
                // Exceptions from MainProcess are swallowed and logged with errorFunc_ only when
                // Config.PRINT is set, so the soft-key updates below still run.
                MainProcess(frameCount);
            }
            catch (System.Exception e)
            {
                if (Config.PRINT)
                {
                    Log.Info("GameForm_update \n" + errorFunc_ + " " + e.ToString(), null);
                }
            }

            SoftKeyChange();
            SetSoftLabel(SoftLabelTemp1, SoftLabelTemp2, null, null);
            canvas_.UpdateSoftLabel();

            if (ModeForm != ModeMenu || 0 != ModeMenu)
            {
                SoftLabelTemp1 = " ";
                SoftLabelTemp2 = " ";
                return Push(new SubForm(SubForm.TYPE_DEFAULT));
            }
            return true;
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);

            VIEW_W = view_.GetGameWidth();
            VIEW_H = view_.GetGameHeight();

            // SetScale is called only when scale_ falls outside the range from GetScaleMin to
            // GetScaleMax plus PINCH_SACLE_PADDING.
            int scale = AppData.Clamp(scale_, GetScaleMin(), GetScaleMax() + PINCH_SACLE_PADDING);
            if (scale != scale_)
            {
                SetScale(scale);
            }
            _draw(g);

            int dx = VIEW_W;
            int dy = VIEW_H;
            if (Config.DEBUG_CMD)
            {
                if (DM_On[0] == 1)
                {
                    g.SetColor(30, 30, 255);
                }
                if (DM_On[1] == 1)
                {
                    g.SetColor(30, 30, 255);
                }
            }
            if (Config.SHOW_FPS)
            {
            }
        }

        public void ResetOffscreen()
        {
            // This only raises the flag and rebuilds nothing here.
            resetOffscreen_ = true;
        }

        public void ResetOffscreenImage()
        {
        }

        /// <summary>
        /// Draws white ruler marks with labels at y 0, at 240 and at the last view row, then blue
        /// text at the view width showing scale_ and both size pairs.
        /// </summary>
        public void _drawOrigin(Graphics g)
        {
            g.SetColor(255, 255, 255);
            g.FillRect(0, 0, 12, 1);
            g.DrawString("0", 16, 0);

            g.FillRect(0, 240, 12, 1);
            g.DrawString("240", 16, 240);

            g.FillRect(0, view_.GetGameHeight() - 1, 12, 1);
            g.DrawString(
                "view_.getGameHeight()-1", 16, view_.GetGameHeight(),
                64);

            g.FillRect(view_.GetGameWidth() - 12, GetGameHeight() - 1, 12, 1);
            g.DrawString(
                "getGameHeight()-1",
                view_.GetGameWidth(),
                GetGameHeight(),
                68);

            g.SetColor(0, 0, 255);
            g.DrawString(
                "" + scale_ + "%",
                view_.GetGameWidth(),
                36,
                4);

            g.SetColor(0, 0, 255);
            g.DrawString(
                "getGameWidth() " + GetGameWidth() + "," +
                    GetGameHeight(),
                view_.GetGameWidth(),
                81,
                4);

            g.DrawString(
                "VIEW_W, VIEW_H " + VIEW_W + "," +
                    VIEW_H,
                view_.GetGameWidth(),
                96,
                4);
        }
    }
}
