/*
 * Turns touch events into camera panning, cursor placement, build-cursor dragging, tap
 * confirmation, inertial scrolling and pinch zoom for the game screen. Each event type is handled
 * in one switch: touch start resets the per-gesture state, drag events pan the camera or move the
 * build cursor and record recent deltas, tap confirms or places the cursor, touch end turns the
 * recorded deltas into a camera speed, and pinch changes the scale. The flags set on touch start
 * decide what the later events of the same gesture do. Two overrides route one touch-value channel
 * to the selection field.
 */
using java.lang;
using bririlin.unity.m3d4.util3d;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        // ----------------------------------------------------------------------
        // Touch

        /// <summary>
        /// カメラのタッチ処理
        /// </summary>
        /// <param name="type">タッチイベントのタイプ</param>
        /// <param name="e">タッチイベントの情報</param>
        public void OnTouchCamera(int type, int v, TouchEvent e)
        {
            //-- タッチ時の一時変数を用意
            var component = e.component;
            // Screen coordinates become map coordinates by dividing by the zoom percentage and
            // adding the camera origin; at scale_ 200, e.x 50 lands 25 units right of CameraX.
            int[] _new = null;
            int xx = CameraX + e.x * 100 / scale_;
            int yy = CameraY + e.y * 100 / scale_;
            float dx = e.dx * 100 / scale_;
            float dy = e.dy * 100 / scale_;

            switch (type)
            {
                // Touch start restores every per-gesture flag. By default a drag pans the camera,
                // and the dead-zone lock stays set until the finger moves away from the down
                // point.
                case 0: // タッチ開始
                    // 共通項目の値初期化
                    TDownX = e.x;
                    TDownY = e.y;
                    TDragOn = 0;
                    TDragStart = 0;

                    // カメラのタッチ用変数をリセット
                    touchCameraPoint_.RemoveAllElements();
                    touchCameraSpeed_.Set(0, 0, 0);
                    touchDragCamera_ = true;
                    touchBuildDrag_ = false;

                    // 建設モード時のタッチ用変数をリセット
                    buildDownX_ = e.x;
                    buildDownY_ = e.y;
                    isBuildTrack_ = false;
                    buildLock_ = true;
                    touchBuildDragFrame_ = 0;

                    {
                        // 俯瞰型、通常の処理を行う
                        if (ModeForm == 0)
                        {
                            // Mode 2 is dropped back to mode 0 here, so it goes through the normal
                            // cursor branch below.
                            if (PointerMode == 2)
                            {
                                PointerMode = 0;
                            }
                            if (PointerMode == 0)
                            {
                                // カーソルを移動する場合はマウス座標を記録して調整する
                                PointerX = xx;
                                PointerY = yy;
                                // The cursor is clamped to the map bounds; with MapMaxX = MapMaxY
                                // = 10, X stays in [-210, 268] and Y in [0, 267]. The same clamp
                                // appears again in the drag and tap branches.
                                if (PointerX < -((MapMaxY - 2) * 30 - 30))
                                {
                                    PointerX = -((MapMaxY - 2) * 30 - 30);
                                }
                                if (PointerX > (MapMaxX - 2) * 30 + 30 - 2)
                                {
                                    PointerX = (MapMaxX - 2) * 30 + 30 - 2;
                                }
                                if (PointerY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3)
                                {
                                    PointerY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3;
                                }
                                if (PointerY < 0)
                                {
                                    PointerY = 0;
                                }
                                PointerTime = 40;

                                // The hit box of each enabled, visible human is 17 by 30 units
                                // from its object position, edges included. Because the loop keeps
                                // the last match, the highest index wins when boxes overlap.
                                int k = -1;
                                for (int i = 0; i < HumanMax; i++)
                                {
                                    if (HumanEnabled[i] > 0 && ObjecVisible[HumanObjec[i]] == 1 && PointerX >= ObjecX[HumanObjec[i]]
                                            && PointerX <= ObjecX[HumanObjec[i]] + 16 && PointerY >= ObjecY[HumanObjec[i]] && PointerY <= ObjecY[HumanObjec[i]] + 29)
                                    {
                                        k = i;
                                    }
                                }
                                if (k >= 0)
                                {
                                    PointerHuman = k;
                                    PointerBill = -1;
                                    // The effect is placed in screen space by subtracting the
                                    // camera origin. The human index is stored in the sprite's
                                    // argument array so the effect can refer to that human.
                                    var sprite = view_.AddEffect(2, -CameraX + ObjecX[HumanObjec[PointerHuman]], -CameraY + ObjecY[HumanObjec[PointerHuman]], -1, null);
                                    // サインカーソル
                                    sprite.arg_ = new int[] { 0, 0, PointerHuman };
                                }
                                else
                                {
                                    PointerHuman = -1;
                                }
                            }
                            else if (PointerMode == 1)
                            {
                                // 工事カーソルの場合は座標を増減させずマウス座標を記録するのみ
                                touchBuildDrag_ = false;

                                // When the touch lands on the build cursor's cell, the gesture
                                // drags the build cursor instead of the camera.
                                if (CheckTouchCell(PointX, PointY, xx, yy))
                                {
                                    touchBuildDrag_ = true;
                                    touchDragCamera_ = false;

                                    // && binds tighter than ||, so this matches index 1 or any
                                    // index from 51 to 60. TRoadSkip keeps the later tap from
                                    // firing a second time; touch end clears it.
                                    if (PointerIndex == 1 || PointerIndex >= 51 && PointerIndex <= 60)
                                    {
                                        if (KentikuStep == 0)
                                        {
                                            TRoadSkip = 1;
                                            canvas_.KeyClick(Canvas.KEY_BIT_FIRE);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // A second finger means a pinch, so single-finger panning is skipped.
                case 8: // カメラドラッグ
                    // タッチ座標が指二本の場合はピンチ操作用のため処理抜け
                    if (UnityEngine.Input.touchCount >= 2)
                    {
                        break;
                    }

                    // タッチ済みかつ、誤差範囲内の場合は処理抜け
                    if (buildLock_ && JMath.Abs(buildDownX_ - e.x) < 4 && JMath.Abs(buildDownY_ - e.y) < 4)
                    {
                        break;
                    }

                    // 座標差を算出してカメラかビルド画面をドラッグさせる
                    buildLock_ = false;

                    if (touchDragCamera_)
                    {
                        // ドラッグ量がある程度大きかったら、タッチジェスチャー成立
                        if (dx * dx + dy * dy > 625)
                        {
                            touchSkip_ = true;
                        }

                        // ドラッグ開始フラグ確認
                        TDragStart = 1;
                        if (TDragStart == 1)
                        {
                            if (ModeMenu == 0 && ModeForm == 0)
                            {
                                // ドラッグ量が0以外なら処理実行
                                if (dx != 0 || dy != 0)
                                {
                                    TDragOn = 1;

                                    // If the cursor no longer sits at the camera centre, it is
                                    // snapped there first, so the pan starts from the current
                                    // view.
                                    if (CameraX != PointerX - GameWidth / 2)
                                    {
                                        PointerX = CameraX + GameWidth / 2;
                                    }
                                    if (CameraY != PointerY - GameHeight / 2)
                                    {
                                        PointerY = CameraY + GameHeight / 2;
                                    }

                                    // 移動処理
                                    PointerX -= (int)(dx);
                                    PointerY -= (int)(dy);
                                    if (PointerX < -((MapMaxY - 2) * 30 - 30))
                                    {
                                        PointerX = -((MapMaxY - 2) * 30 - 30);
                                    }
                                    if (PointerX > (MapMaxX - 2) * 30 + 30 - 2)
                                    {
                                        PointerX = (MapMaxX - 2) * 30 + 30 - 2;
                                    }
                                    if (PointerY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3)
                                    {
                                        PointerY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3;
                                    }
                                    if (PointerY < 0)
                                    {
                                        PointerY = 0;
                                    }
                                    CameraControl();
                                    PointerTime = 0;
                                }
                            }
                        }
                    }
                    // ビルド
                    if (touchBuildDrag_)
                    {
                        // While dragging the build cursor, it tracks the finger position directly.
                        PointerX = xx;
                        PointerY = yy;
                    }

                    // タッチ処理
                    _new = null;
                    // touchCameraPoint_ keeps up to five recent drag deltas, newest at index 0.
                    // When it is full, the oldest array is overwritten and moved to the front, so
                    // no new array is allocated.
                    if (touchCameraPoint_.Size() < 5)
                    {
                        _new = new int[2];

                        _new[0] = ((int)(dx));
                        _new[1] = ((int)(dy));
                    }
                    else
                    {
                        _new = ((int[])(touchCameraPoint_.LastElement()));
                        _new[0] = ((int)(dx));
                        _new[1] = ((int)(dy));
                        touchCameraPoint_.RemoveElementAt(touchCameraPoint_.Size() - 1);
                    }
                    touchCameraPoint_.InsertElementAt(_new, 0);
                    break;
                case 5: // タップ
                    // A tap counts only if fewer than five drag samples were recorded and no
                    // camera drag began. This keeps the end of a pan from being read as a tap.
                    if (touchCameraPoint_.Size() < 5 && TDragStart == 0)
                    {
                        if (touchBuildDrag_ || PointerMode == 0)
                        {
                            if (TRoadSkip == 0)
                            {
                                canvas_.KeyClick(Canvas.KEY_BIT_FIRE);
                            }
                        }
                        else if (PointerMode == 1)
                        {
                            // In build-cursor mode, a tap outside the cursor cell starts a move:
                            // it records the cursor's current position as the start and the tap
                            // point as the goal, and sets HosokuTime to 1.
                            SetCursorCamera();
                            HosokuTime = 1;
                            HosokuSX = PointerX;
                            HosokuSY = PointerY;
                            HosokuGX = xx;
                            HosokuGY = yy;
                        }
                        else
                        {
                            // In any other mode the cursor jumps to the tap point, clamped like on
                            // touch start, and PointerTime is set to 40.
                            PointerX = xx;
                            PointerY = yy;
                            if (PointerX < -((MapMaxY - 2) * 30 - 30))
                            {
                                PointerX = -((MapMaxY - 2) * 30 - 30);
                            }
                            if (PointerX > (MapMaxX - 2) * 30 + 30 - 2)
                            {
                                PointerX = (MapMaxX - 2) * 30 + 30 - 2;
                            }
                            if (PointerY > 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3)
                            {
                                PointerY = 30 * (MapMaxX - 1 + MapMaxY - 1) / 2 - 3;
                            }
                            if (PointerY < 0)
                            {
                                PointerY = 0;
                            }
                            PointerTime = 40;
                        }
                    }
                    break;
                case 1: // タッチ完了
                    TDragOn = 0;
                    TRoadSkip = 0;
                    // After a camera drag, the speed is the last delta minus the oldest stored
                    // delta. It goes into the X and Z components, with Y zero, and the fractional
                    // carry is reset.
                    if (touchCameraPoint_.Size() > 0 && touchDragCamera_ && TDragStart == 1)
                    {
                        var first = ((int[])(touchCameraPoint_.LastElement()));
                        if (TDragStart == 1)
                        {
                            touchCameraSpeed_.Set((int)dx - first[0], 0, (int)dy - first[1]);
                            touchCameraDecimal_.Set(0, 0, 0);
                        }
                    }
                    TDragStart = 0;
                    break;
                // Pinching cancels build dragging, clears MapDrawFlag and turns off camera
                // dragging for the rest of the gesture.
                case 12: // ピンチ操作
                    MapDrawFlag = 0;
                    touchBuildDrag_ = false;

                    // ピンチ量を最大、最小値の中で制御する
                    pinchScaleValue_ = main.AppData.Clamp(pinchScaleValue_ + e.pinch, GetScaleMin(), GetScaleMax() + PINCH_SACLE_PADDING);

                    // 100を超える分はパディングを差し引く
                    var y = pinchScaleValue_;
                    // Above 100, the padding is subtracted but the result is passed through
                    // ClampMin with 100. Pinch values from 100 up to 100 plus the padding
                    // therefore all give scale 100, so 100% is easy to land on.
                    if (y > 100)
                    {
                        y = main.AppData.ClampMin(y - PINCH_SACLE_PADDING, 100);
                    }

                    // 拡大率を更新する
                    SetScale(y);
                    touchDragCamera_ = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The low 16 bits of the type are masked off, so any type in the 0x20000 block returns
        /// select_, whatever its low bits are. Other types go to the base class.
        /// </summary>
        public override int GetTouchValue(int type, int index)
        {
            type &= unchecked((int)(0xFFFF0000));
            switch (type)
            {
                case 131072:
                    return select_;
            }
            return base.GetTouchValue(type, index);
        }

        public override void SetTouchValue(int type, int value)
        {
            // Uses the same mask and channel as GetTouchValue, so a value set through channel
            // 0x20000 is read back unchanged.
            type &= unchecked((int)(0xFFFF0000));
            switch (type)
            {
                case 131072:
                    select_ = value;
                    break;
                default:
                    base.SetTouchValue(type, value);
                    break;
            }
        }

        /// <summary>
        /// Only defers to the base implementation.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
