/*
 * Links touch components to this form's menu state and turns raw touches into pointer and key
 * input. GetTouchValue and SetTouchValue pick a case by the high 16 bits of a type code, then read
 * or write select_, scrollValue_, cm_, cm2_ or static GameForm fields; any other code goes to the
 * base class. OnTouchEvent sends component 17 to OnTouchCamera. In ModeForm 1 it also turns
 * touches on tab component 3 or component 18 into a wrapped change of GameForm.FormX, which resets
 * selection and scroll. OnTouchCamera tracks a drag that starts inside a small rectangle and
 * writes GameForm.PointerX/PointerY at seven times the touch offset.
 */
using bririlin.unity.ui;

namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /// <summary>
        /// index is used only when the code falls through to the base class.
        /// </summary>
        public override int GetTouchValue(int type, int index)
        {
            // The low 16 bits are dropped before the switch, so 0x50002 matches case 0x50000, and
            // the masked code is what the base also receives.
            type = (int)(type & 0xFFFF0000L);
            switch (type)
            {
                case 0x10000:
                    return 0;
                case 0x20000:
                    return select_;
                case 0xC0000:
                    return GameForm.MenuSubY;
                case 0xD0000:
                    return GameForm.YesNoX;
                case 0xE0000:
                    return GameForm.EventYesNo;
                case 0xF0000:
                    return GameForm.StatusX;
                case 0x40000:
                    return scrollValue_;
                case 0x50000:
                    return GameForm.FormX;

                case 0x180000:
                    // Booleans are reported as 1 or 0.
                    return cm_ ? 1 : 0;

                case 0x1A0000:
                    return cm2_ ? 1 : 0;
            }
            return base.GetTouchValue(type, index);
        }

        public override void SetTouchValue(int type, int value)
        {
            type = (int)(type & 0xFFFF0000L);
            switch (type)
            {
                case 0x10000:
                    // value is a bit position, so value 3 sends key bit 8.
                    canvas_.KeyClick(1 << value);
                    break;
                case 0x20000:
                    select_ = value;
                    // For a dialog, only select_ changes.
                    if (type_ == TYPE_DIALOG)
                    {
                    }
                    else
                        if (GameForm.ModeForm == 1)
                        {
                            GameForm.FormY = 1;
                            // In ModeForm 1 the list is two columns and each scroll step skips two
                            // entries: select_ 7 with scrollValue_ 2 gives offset 3, so StatusX 1
                            // and StatusY 1. C# truncates toward zero, so an offset of -1 gives
                            // StatusX -1 and StatusY 0.
                            GameForm.StatusX = (select_ - scrollValue_ * 2) % 2;
                            GameForm.StatusY = ((select_ - scrollValue_ * 2) / 2);
                            GameForm.FormPageNow = scrollValue_;
                        }
                        else
                        {
                            // Single-column layout: StatusY is the row relative to the scroll, and
                            // FormY holds the scroll itself.
                            GameForm.StatusY = select_ - scrollValue_;
                            GameForm.FormY = scrollValue_;
                        }
                    break;
                case 0xC0000:
                    GameForm.MenuSubY = value;
                    // Setting the submenu row also restarts MenuSubTime and leaves ModeForm 1.
                    GameForm.MenuSubTime = 0;
                    GameForm.ModeForm = 0;
                    break;
                case 0xD0000:
                    GameForm.YesNoX = value;
                    break;
                case 0xE0000:
                    GameForm.EventYesNo = value;
                    break;
                case 0xF0000:
                    GameForm.StatusX = value;
                    break;
                case 0x40000:
                    // Recomputes the same derived fields as case 0x20000, so StatusX/StatusY match
                    // the latest select_ and scroll pair whichever of the two changed.
                    scrollValue_ = value;
                    if (GameForm.ModeForm == 1)
                    {
                        GameForm.FormY = 1;
                        GameForm.StatusX = (select_ - scrollValue_ * 2) % 2;
                        GameForm.StatusY = ((select_ - scrollValue_ * 2) / 2);
                        GameForm.FormPageNow = scrollValue_;
                    }
                    else
                    {
                        GameForm.StatusY = select_ - scrollValue_;
                        GameForm.FormY = scrollValue_;
                    }
                    break;
                case 0x50000:
                    GameForm.FormX = value;
                    break;

                case 0x180000:
                    // Any nonzero value counts as true.
                    cm_ = (value == 0 ? false : true);
                    break;
                case 0x1A0000:
                    cm2_ = (value == 0 ? false : true);
                    break;
                default:
                    base.SetTouchValue(type, value);
                    break;
            }
        }

        public override bool OnTouchEvent(bririlin.unity.surface.TouchEvent e)
        {
            bririlin.unity.surface.TouchComponent com = e.component;
            // Component 17 is always handed to the camera handler, and false is returned.
            if (e.component.id == 17)
            {
                OnTouchCamera(e.type, e.component.value, e);
                return false;
            }
            if (GameForm.ModeForm == 1)
            {
                // ret stays true unless a tab or component 18 handled the event. Outside ModeForm
                // 1 the method returns true.
                bool ret = true;
                int dir = 0;
                switch (com.id)
                {
                    case 3:
                        // Only tab codes in the 0x50000 group count; their low 16 bits give the
                        // target FormX.
                        if ((com.value & 0xFFFF0000L) != 0x50000)
                            break;
                        if (e.type == 1
                            || e.type == 2)
                            dir = (com.value & 0xFFFF) - GameForm.FormX;
                        ret = false;
                        break;
                    case 18:
                        if (e.type == 5)
                        {
                            surface.TouchEffect ef = view_.AddEffect(0, com.paintX, com.paintY,
                                    ((com.value == 16) ? 2 : 3), com);
                            if (com.value == 16)
                            {
                                ef.vx_ = -10;
                                dir = -1;
                            }
                            else
                            {
                                ef.vx_ = 10;
                                dir = 1;
                            }
                            ret = false;
                        }
                        break;
                }
                if (dir != 0)
                {
                    // Adding 3 keeps the sum non-negative before % 3, so FormX 0 with dir -1 gives
                    // 2, and FormX 0 with dir 2 also gives 2.
                    GameForm.FormX = (GameForm.FormX + dir + 3) % 3;
                    GameForm.StatusX = 0;
                    GameForm.StatusY = 0;
                    GameForm.FormPageNow = 0;
                    scrollValue_ = 0;
                    select_ = 0;
                    // Finds the tab component of the new FormX to place effect 1 on it; if none is
                    // found, no effect is added.
                    bririlin.unity.surface.TouchComponent new_com = view_.GetComponent(3, 0x50000
                        | GameForm.FormX);
                    if (new_com != null)
                    {
                        view_.AddEffect(1, new_com.paintX, new_com.paintY, -1, new_com);
                    }
                }
                return ret;
            }
            else
            {
                return true;
            }
        }

        public void OnTouchCamera(int type, int v, bririlin.unity.surface.TouchEvent e)
        {
            // x and y are offsets from the screen centre plus 120, so a touch at the centre gives
            // 120,120.
            int x = e.x - view_.GetGameWidth() / 2 + 120;
            int y = e.y - view_.GetGameHeight() / 2 + 120;
            int ax = e.x;
            int ay = e.y;
            float wx = e.dx;
            float wy = e.dy;
            switch (type)
            {
                case 0:
                    // A new press clears the drag state and marks camera dragging.
                    TDragOn = 0;
                    TDragStart = 0;
                    if (bririlin.common.cfg.Config.PRINT)
                        bririlin.unity.util.Log.Info("TYPE_DOWN " + x + "," + y, null);
                    touchCameraPoint_.RemoveAllElements();
                    touchCameraSpeed_.Set(0, 0, 0);
                    touchDragCamera_ = true;
                    touchBuildDrag_ = false;
                    // boardX is the rectangle's left edge before the camera term. The rectangle
                    // moves by CameraX/7 and CameraY/7 and spans one seventh of the game width and
                    // height, and a press inside it enables touchBuildDrag_.
                    int boardX = view_.GetGameWidth() / 2 + GameForm.MapMaxY * 4 - (GameForm.MapMaxX * 4 + GameForm.MapMaxY * 4) / 2 - 2;
                    if (bririlin.unity.math.BririlinMath.CheckHitPointRect(ax, ay,
                            boardX + GameForm.CameraX / 7, view_.GetGameHeight() / 2 - 60 + GameForm.CameraY / 7, view_.GetGameWidth() / 7, view_.GetGameHeight() / 7))
                        touchBuildDrag_ = true;
                    break;
                case 8:
                    if (bririlin.common.cfg.Config.PRINT)
                        bririlin.unity.util.Log.Info("TYPE_GRID_DRAG " + x + "," + y + " " + wx + "," + wy, null);
                    if (touchBuildDrag_)
                    {
                        // A move of 2 or more on either axis starts the drag, and TDragStart stays
                        // 1 until release or a new press.
                        if (wx >= 2 || wx <= -2 || wy >= 2 || wy <= -2)
                            TDragStart = 1;
                        if (TDragStart == 1)
                        {
                            if (wx != 0 || wy != 0)
                            {
                                // After the centre offsets cancel, PointerX is (e.x - boardX) * 7
                                // and PointerY is (e.y - (height/2 - 60)) * 7, the touch position
                                // relative to the rectangle's unshifted corner, scaled by 7.
                                GameForm.PointerX = (x - (120 + GameForm.MapMaxY * 4 - (GameForm.MapMaxX * 4 + GameForm.MapMaxY * 4) / 2 - 2)) * 7;
                                GameForm.PointerY = (y - 60) * 7;
                            }
                        }
                    }
                    break;
                case 5:
                    if (bririlin.common.cfg.Config.PRINT)
                        bririlin.unity.util.Log.Info("TYPE_CLICK " + x + "," + y + " " + touchCameraPoint_.Size() + " dx=" + wx + "," + wy, null);
                    // A click counts only if no drag started: inside the rectangle it sends the
                    // fire key, and outside it moves the pointer.
                    if (TDragStart == 0)
                    {
                        if (touchBuildDrag_)
                            canvas_.KeyClick(Canvas.KEY_BIT_FIRE);
                        else
                        {
                            GameForm.PointerX = (x - (120 + GameForm.MapMaxY * 4 - (GameForm.MapMaxX * 4 + GameForm.MapMaxY * 4) / 2 - 2)) * 7;
                            GameForm.PointerY = (y - 60) * 7;
                        }
                    }
                    break;
                case 1:
                    if (bririlin.common.cfg.Config.PRINT)
                        bririlin.unity.util.Log.Info("TYPE_UP " + x + "," + y + "    " + touchCameraPoint_.Size() + "  dx=" + wx + "," + wy, null);
                    // Release ends the rectangle drag so the next click is judged afresh.
                    touchBuildDrag_ = false;
                    TDragStart = 0;
                    break;
                case 12:
                    if (bririlin.common.cfg.Config.PRINT)
                        bririlin.unity.util.Log.Info("TYPE_PINCH " + x + "," + y, null);
                    // Pinch is only logged.
                    break;
            }
        }

        public override int GetHashCode()
        {
            // Returns the base hash and adds no fields of its own.
            return base.GetHashCode();
        }
    }
}
