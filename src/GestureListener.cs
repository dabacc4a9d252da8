using System;

using Android.Views;

namespace UKLegalNews
{
	/// <summary>
	/// Turns a mainly horizontal fling into LeftEvent (right to left) or RightEvent (left to right).
	/// </summary>
	public class GestureListener : GestureDetector.SimpleOnGestureListener
	{
		const float SwipeMinDistance = 100;
		const float SwipeMinVelocity = 100;

		public event Action LeftEvent;
		public event Action RightEvent;

		public override bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
		{
			float distanceX = e2.GetX () - e1.GetX ();
			float distanceY = e2.GetY () - e1.GetY ();
			if (Math.Abs (distanceX) < Math.Abs (distanceY) || Math.Abs (distanceX) < SwipeMinDistance || Math.Abs (velocityX) < SwipeMinVelocity)
				return false;

			if (distanceX < 0) {
				if (LeftEvent != null) LeftEvent ();
			} else {
				if (RightEvent != null) RightEvent ();
			}
			return true;
		}
	}
}
