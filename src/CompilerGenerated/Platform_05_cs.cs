/*
 * Slides a platform between two local positions on all three axes without end, pausing 1 s at each
 * end; a starter routine launches that movement by name. MoveOut and MoveBack each lerp x, y and z
 * in turn toward their end point, but only x decides when a leg is done. States 1 and 3 repeat a
 * step after each fixed update. States 2 and 4 reset SmoothTime to 0.01 before the other leg
 * begins.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable]
	internal class MovingPlatform05SlideEnumerator : Boo.Lang.GenericGeneratorEnumerator<YieldInstruction>
	{
		internal float LerpX;

		internal Vector3 PositionX;

		internal float LerpY;

		internal Vector3 PositionY;

		internal float LerpZ;

		internal Vector3 PositionZ;

		internal float LerpXBack;

		internal Vector3 PositionXBack;

		internal float LerpYBack;

		internal Vector3 PositionYBack;

		internal float LerpZBack;

		internal Vector3 PositionZBack;

		internal Platform_05 Platform;

		public MovingPlatform05SlideEnumerator(Platform_05 self_)
		{
			Platform = self_;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 2:
				Platform.SmoothTime(0.01f);
				return MoveBack();
			case 3:
				return MoveBack();
			case 4:
				Platform.SmoothTime(0.01f);
				return MoveOut();
			case 5:
				return false;
			default:
				return MoveOut();
			}
		}

		private bool MoveOut()
		{
			// The leg ends once x reaches the threshold; its target 0.2507 lies just past it so x
			// does get there. At that moment y and z, moved by the same fraction, are near but not
			// exactly at their own targets.
			if (Platform.transform.localPosition.x < 0.2505111f)
			{
				// Each axis is written back to the transform before the next is read, so the three
				// lerps apply one after another within a single step.
				LerpX = Mathf.Lerp(Platform.transform.localPosition.x, 0.2507f, Time.deltaTime * Platform.SmoothTime());
				PositionX = Platform.transform.localPosition;
				PositionX.x = LerpX;
				Platform.transform.localPosition = PositionX;
				LerpY = Mathf.Lerp(Platform.transform.localPosition.y, -0.3872718f, Time.deltaTime * Platform.SmoothTime());
				PositionY = Platform.transform.localPosition;
				PositionY.y = LerpY;
				Platform.transform.localPosition = PositionY;
				LerpZ = Mathf.Lerp(Platform.transform.localPosition.z, -0.03567886f, Time.deltaTime * Platform.SmoothTime());
				PositionZ = Platform.transform.localPosition;
				PositionZ.z = LerpZ;
				Platform.transform.localPosition = PositionZ;
				// SmoothTime grows by deltaTime per step, raising the lerp fraction deltaTime *
				// SmoothTime. Mathf.Lerp clamps that fraction at 1, and at that point the axes
				// jump straight to their targets.
				Platform.SmoothTime(Platform.SmoothTime() + Time.deltaTime);
				return Yield(1, new WaitForFixedUpdate());
			}
			return Yield(2, new WaitForSeconds(1f));
		}

		private bool MoveBack()
		{
			// The return leg stops once x falls to -36.34526, aiming at -36.35 just beyond it.
			if (Platform.transform.localPosition.x > -36.34526f)
			{
				LerpXBack = Mathf.Lerp(Platform.transform.localPosition.x, -36.35f, Time.deltaTime * Platform.SmoothTime());
				PositionXBack = Platform.transform.localPosition;
				PositionXBack.x = LerpXBack;
				Platform.transform.localPosition = PositionXBack;
				LerpYBack = Mathf.Lerp(Platform.transform.localPosition.y, -0.09040442f, Time.deltaTime * Platform.SmoothTime());
				PositionYBack = Platform.transform.localPosition;
				PositionYBack.y = LerpYBack;
				Platform.transform.localPosition = PositionYBack;
				LerpZBack = Mathf.Lerp(Platform.transform.localPosition.z, -10.0137f, Time.deltaTime * Platform.SmoothTime());
				PositionZBack = Platform.transform.localPosition;
				PositionZBack.z = LerpZBack;
				Platform.transform.localPosition = PositionZBack;
				Platform.SmoothTime(Platform.SmoothTime() + Time.deltaTime);
				return Yield(3, new WaitForFixedUpdate());
			}
			return Yield(4, new WaitForSeconds(1f));
		}
	}

	[Serializable]
	internal class MovingPlatform05StartEnumerator : Boo.Lang.GenericGeneratorEnumerator<Coroutine>
	{
		internal Platform_05 Platform;

		public MovingPlatform05StartEnumerator(Platform_05 self_)
		{
			Platform = self_;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 1:
				Yield(2, null);
				return false;
			case 2:
				return false;
			default:
				// Starts move_platform by name and waits on the returned Coroutine before ending.
				return Yield(1, Platform.StartCoroutine("move_platform"));
			}
		}
	}
}
