namespace surface {
	using System;
	using System.Collections.Generic;
	using bririlin.unity.io;
	using bririlin.unity.surface;
	using bririlin.unity.ui;
	using form;

	/// <summary>
	/// The game's view: the fixed 240x240 layout, with the soft-key bar (20 high) under it, and the
	/// touch areas the forms add while drawing. A touch the host gives at a view point becomes what
	/// the forms expect:
	/// - a touch-down takes the top form's area under the point (the last added first; the soft
	///   keys before all); every event of the touch goes to that form's OnTouchEvent with that area:
	///   TYPE_DOWN, TYPE_DRAG (while it moves), then on release TYPE_CLICK (if it moved less than
	///   CLICK_SLOP and the form is still on top) before TYPE_UP;
	/// - when OnTouchEvent answers true (not used up), the area's value acts. The value's high 16
	///   bits are a kind and its low 16 bits an index. Kind 0 with index 16 and up stands for a
	///   key: index is the key code (16 left ... 20 select, 22 the right soft key), a tap clicks
	///   the key. Kind 0 with a smaller index is a menu item whose index is the form's cursor (kind
	///   CURSOR, the title's menu). Any other kind is the form's value of that kind: a tap on an
	///   item that is already chosen (GetTouchValue equals its index) clicks the select key,
	///   otherwise SetTouchValue chooses it. An area with extended values hands on its value and
	///   each extended one with SetTouchValue (or key clicks), without the select click.
	/// - scroll bars and sliders (see TouchOption) set their value from the point while touched,
	///   and a drag over list rows scrolls the rows' scroll bar.
	/// </summary>
	public class GameView {
		public const int GAME_WIDTH = 240;
		public const int GAME_HEIGHT = 240;
		public const int SOFT_HEIGHT = 20;
		/// <summary>The form's cursor kind for menu items whose value has no kind.</summary>
		public const int CURSOR = 0x30000;
		public const int KEY_SELECT = 20;
		public const int CLICK_SLOP = 8;
		private const int KIND_MASK = unchecked((int) 0xFFFF0000);

		private static GameView instance_;

		/// <summary>The form whose Draw is running; the areas it adds belong to it.</summary>
		public static object drawingForm_;

		private readonly List<TouchComponent> components_ = new List<TouchComponent>();
		private readonly List<TouchEffect> effects_ = new List<TouchEffect>();
		private readonly TouchComponent[] softKeys_;
		public int lastTouchX;
		public int lastTouchY;

		// The finger as the host last gave it, and as the last Update saw it.
		private bool down_;
		private int x_, y_;
		private bool wasDown_;
		// The touch in progress: its area, form, start point, whether it became a drag, and the
		// scroll position a drag over rows started from.
		private TouchComponent touched_;
		private MyFormBase touchedForm_;
		private int downX_, downY_;
		private bool moved_;
		private int rowScrollStart_;

		private GameView() {
			softKeys_ = new TouchComponent[] {
				MakeComponent(-1, 0, GAME_HEIGHT, GAME_WIDTH / 2, SOFT_HEIGHT, 21, null),
				MakeComponent(-1, GAME_WIDTH / 2, GAME_HEIGHT, GAME_WIDTH / 2, SOFT_HEIGHT, 22, null)
			};
		}

		public static GameView GetInstance() {
			if (instance_ == null) {
				instance_ = new GameView();
			}
			return instance_;
		}

		public int GetGameWidth() {
			return GAME_WIDTH;
		}

		public int GetGameHeight() {
			return GAME_HEIGHT;
		}

		public int GetSideSoftWidth() {
			return 0;
		}

		/// <summary>The areas a touch can reach now: the top form's of the last drawing, then the two
		/// soft keys.</summary>
		public List<TouchComponent> GetComponents() {
			object top = FormManager.GetInstance().GetTopForm();
			List<TouchComponent> list = components_.FindAll(c => c.owner == null || c.owner == top);
			list.AddRange(softKeys_);
			return list;
		}

		public void ClearTouchComponent() {
			components_.Clear();
		}

		/// <summary>Whether a touch is held that began on an area with this id.</summary>
		public bool CheckFirstTouch(int id) {
			return down_ && touched_ != null && touched_.id == id;
		}

		public TouchComponent GetComponent(int id, int value) {
			foreach (TouchComponent c in components_) {
				if (c.id == id && c.value == value) {
					return c;
				}
			}
			return null;
		}

		/// <summary>Starts a touch effect (an animation the framework plays where the player touched;
		/// nothing is drawn, it moves and ends as it would).</summary>
		public TouchEffect AddEffect(int type, int x, int y, int frame, TouchComponent com) {
			TouchEffect effect = new TouchEffect(type, x, y, frame, com);
			effects_.Add(effect);
			return effect;
		}

		// ------------------------------------------------------------------ areas

		/// <summary>The whole screen as the select key.</summary>
		public static void AddTouch(int id) {
			AddTouch(id, KEY_SELECT, null);
		}

		public static void AddTouch(int id, TouchOption option) {
			AddTouch(id, KEY_SELECT, option);
		}

		/// <summary>The whole screen with a value.</summary>
		public static void AddTouch(int id, int value, TouchOption option) {
			GetInstance().Add(MakeComponent(id, -1000, -1000, 2000, 2000, value, option));
		}

		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value) {
			AddTouch(g, id, x, y, w, h, value, null);
		}

		/// <summary>An area at (x, y) from g's origin.</summary>
		public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value, TouchOption option) {
			GetInstance().Add(MakeComponent(id, g.GetOriginX() + x, g.GetOriginY() + y, w, h, value, option));
		}

		public static void AddTouch(Graphics g, int id, int x, int y, Seb seb, int frame, int value) {
			AddTouch(g, id, x, y, seb, frame, value, null);
		}

		/// <summary>An area the size of a sprite frame drawn at (x, y).</summary>
		public static void AddTouch(Graphics g, int id, int x, int y, Seb seb, int frame, int value, TouchOption option) {
			int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
			foreach (int[] s in seb.GetSprites(frame)) {
				left = Math.Min(left, s[6]);
				top = Math.Min(top, s[7]);
				right = Math.Max(right, s[6] + s[4]);
				bottom = Math.Max(bottom, s[7] + s[5]);
			}
			if (left > right) {
				left = top = right = bottom = 0;
			}
			TouchComponent c = MakeComponent(id, g.GetOriginX() + x + left, g.GetOriginY() + y + top, right - left, bottom - top, value, option);
			c.paintX = g.GetOriginX() + x;
			c.paintY = g.GetOriginY() + y;
			GetInstance().Add(c);
		}

		private static TouchComponent MakeComponent(int id, int x, int y, int w, int h, int value, TouchOption option) {
			TouchComponent c = new TouchComponent();
			c.id = id;
			c.value = value;
			c.option = option;
			c.paintX = x;
			c.paintY = y;
			c.x = x;
			c.y = y;
			c.width = w;
			c.height = h;
			if (option != null) {
				c.x -= option.marginLeft;
				c.y -= option.marginTop;
				c.width += option.marginLeft + option.marginRight;
				c.height += option.marginTop + option.marginBottom;
			}
			return c;
		}

		private void Add(TouchComponent c) {
			c.owner = drawingForm_;
			components_.Add(c);
		}

		// ------------------------------------------------------------------ touches

		/// <summary>The host's finger: down or up at a view point. Update acts on it.</summary>
		public void Touch(bool down, int x, int y) {
			down_ = down;
			x_ = x;
			y_ = y;
		}

		/// <summary>Once a frame, before the forms update: plays the effects on and turns the change
		/// of the finger since the last frame into events.</summary>
		public void Update() {
			for (int i = effects_.Count - 1; i >= 0; i--) {
				if (!effects_[i].Step()) {
					effects_.RemoveAt(i);
				}
			}
			if (down_ && !wasDown_) {
				Down(x_, y_);
			} else if (down_ && (x_ != lastTouchX || y_ != lastTouchY)) {
				Move(x_, y_);
			} else if (!down_ && wasDown_) {
				Up(x_, y_);
			}
			wasDown_ = down_;
		}

		private void Down(int x, int y) {
			lastTouchX = x;
			lastTouchY = y;
			downX_ = x;
			downY_ = y;
			moved_ = false;
			rowScrollStart_ = -1;
			touchedForm_ = FormManager.GetInstance().GetTopForm();
			touched_ = HitTest(x, y);
			if (touched_ != null && Send(TouchEvent.TYPE_DOWN, x, y, 0, 0)) {
				Slide(touched_, x, y);
			}
		}

		private void Move(int x, int y) {
			float dx = x - lastTouchX;
			float dy = y - lastTouchY;
			lastTouchX = x;
			lastTouchY = y;
			if (Math.Abs(x - downX_) >= CLICK_SLOP || Math.Abs(y - downY_) >= CLICK_SLOP) {
				moved_ = true;
			}
			if (touched_ != null && Send(TouchEvent.TYPE_DRAG, x, y, dx, dy)) {
				if (!Slide(touched_, x, y) && moved_) {
					ScrollRows(touched_, y - downY_);
				}
			}
		}

		private void Up(int x, int y) {
			lastTouchX = x;
			lastTouchY = y;
			TouchComponent c = touched_;
			if (c != null) {
				if (!moved_ && touchedForm_ == FormManager.GetInstance().GetTopForm() && Send(TouchEvent.TYPE_CLICK, x, y, 0, 0)) {
					Tap(c);
				}
				Send(TouchEvent.TYPE_UP, x, y, 0, 0);
			}
			touched_ = null;
		}

		/// <summary>The soft keys first, then the top form's areas, the last added first.</summary>
		private TouchComponent HitTest(int x, int y) {
			foreach (TouchComponent c in softKeys_) {
				if (c.Contains(x, y)) {
					return c;
				}
			}
			for (int i = components_.Count - 1; i >= 0; i--) {
				TouchComponent c = components_[i];
				if ((c.owner == null || c.owner == touchedForm_) && c.Contains(x, y)) {
					return c;
				}
			}
			return null;
		}

		/// <summary>Hands an event of the touch in progress to the form that was on top when it
		/// began; true when the form leaves the area to act.</summary>
		private bool Send(int type, int x, int y, float dx, float dy) {
			return touchedForm_ != null && touchedForm_.OnTouchEvent(new TouchEvent(type, touched_, x, y, dx, dy));
		}

		private void Tap(TouchComponent c) {
			TouchOption o = c.option;
			if (o != null && (o.IsSlider() || o.IsScrollBar())) {
				return;
			}
			if (o != null && o.extendValues.Length > 0) {
				Set(c.value);
				foreach (int v in o.extendValues) {
					Set(v);
				}
				return;
			}
			int kind = c.value & KIND_MASK;
			int index = (short) c.value;
			MyFormBase form = touchedForm_;
			if (form == null || kind == 0 && index >= 16) {
				Set(c.value);
				return;
			}
			int type = kind == 0 ? CURSOR | index : c.value;
			if (form.GetTouchValue(type, 0) == index) {
				Canvas.GetInstance().KeyClick(1 << KEY_SELECT);
			} else {
				form.SetTouchValue(type, index);
			}
		}

		private void Set(int value) {
			int kind = value & KIND_MASK;
			int index = (short) value;
			MyFormBase form = touchedForm_;
			if (kind == 0 && index >= 16) {
				Canvas.GetInstance().KeyClick(1 << index);
			} else if (form != null) {
				form.SetTouchValue(kind == 0 ? CURSOR | index : value, index);
			}
		}

		/// <summary>A scroll bar or slider takes its value from the point; false for other areas.</summary>
		private bool Slide(TouchComponent c, int x, int y) {
			TouchOption o = c.option;
			MyFormBase form = touchedForm_;
			if (o == null || form == null) {
				return false;
			}
			if (o.IsSlider()) {
				int[] d = o.drag;
				int level = d[2] > 0 ? Clamp((x - d[0]) * d[4] / d[2], 0, d[4] - 1) : 0;
				form.SetTouchValue(c.value, level);
				foreach (int v in o.extendValues) {
					Set(v);
				}
				return true;
			}
			if (o.IsScrollBar()) {
				int max = Math.Max(0, o.values[0] - o.values[1]);
				int pos = c.height > 0 ? Clamp((y - c.y) * (max + 1) / c.height, 0, max) : 0;
				if (form.GetTouchValue(c.value, 0) != pos) {
					form.SetTouchValue(c.value, pos);
				}
				return true;
			}
			return false;
		}

		/// <summary>A drag over a list row (an area whose option gives one value, the row height)
		/// moves the scroll bar of the row's kind one step per row height, up to show later rows.</summary>
		private void ScrollRows(TouchComponent row, int dragY) {
			TouchOption o = row.option;
			int kind = row.value & KIND_MASK;
			MyFormBase form = touchedForm_;
			if (o == null || o.values.Length != 1 || o.values[0] <= 0 || kind == 0 || form == null) {
				return;
			}
			foreach (TouchComponent bar in components_) {
				TouchOption b = bar.option;
				if (b == null || b.values.Length < 3 || b.values[2] != kind) {
					continue;
				}
				if (rowScrollStart_ < 0) {
					rowScrollStart_ = form.GetTouchValue(bar.value, 0);
				}
				int pos = Clamp(rowScrollStart_ - dragY / o.values[0], 0, Math.Max(0, b.values[0] - b.values[1]));
				if (form.GetTouchValue(bar.value, 0) != pos) {
					form.SetTouchValue(bar.value, pos);
				}
				return;
			}
		}

		private static int Clamp(int v, int min, int max) {
			return v < min ? min : v > max ? max : v;
		}
	}
}
