/*
 * Shuttles a platform along local z without end, with a 2 s pause at each end; a starter routine
 * launches that movement by name. MoveOut brings z down toward -0.1039 and MoveBack carries it up
 * toward 19.95, each target set just beyond its stop threshold so the leg completes. States 1 and
 * 3 repeat a step after a fixed update. States 2 and 4 reset SmoothTime to 0.01 before the
 * direction flips.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable]
	internal class MovingPlatform07LiftEnumerator : Boo.Lang.GenericGeneratorEnumerator<YieldInstruction>
	{
		internal float LerpZUp;

		internal Vector3 PositionUp;

		internal float LerpZDown;

		internal Vector3 PositionDown;

		internal Platform_07 Platform;

		public MovingPlatform07LiftEnumerator(Platform_07 self_)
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
			if (Platform.transform.localPosition.z > -0.1038933f)
			{
				LerpZUp = Mathf.Lerp(Platform.transform.localPosition.z, -0.1039f, Time.deltaTime * Platform.SmoothTime());
				PositionUp = Platform.transform.localPosition;
				PositionUp.z = LerpZUp;
				Platform.transform.localPosition = PositionUp;
				// SmoothTime rises by deltaTime every step, so the fraction deltaTime * SmoothTime
				// keeps growing and the platform accelerates toward its target.
				Platform.SmoothTime(Platform.SmoothTime() + Time.deltaTime);
				return Yield(1, new WaitForFixedUpdate());
			}
			return Yield(2, new WaitForSeconds(2f));
		}

		private bool MoveBack()
		{
			if (Platform.transform.localPosition.z < 19.94774f)
			{
				LerpZDown = Mathf.Lerp(Platform.transform.localPosition.z, 19.95f, Time.deltaTime * Platform.SmoothTime());
				PositionDown = Platform.transform.localPosition;
				PositionDown.z = LerpZDown;
				Platform.transform.localPosition = PositionDown;
				Platform.SmoothTime(Platform.SmoothTime() + Time.deltaTime);
				return Yield(3, new WaitForFixedUpdate());
			}
			return Yield(4, new WaitForSeconds(2f));
		}
	}

	[Serializable]
	internal class MovingPlatform07StartEnumerator : Boo.Lang.GenericGeneratorEnumerator<Coroutine>
	{
		internal Platform_07 Platform;

		public MovingPlatform07StartEnumerator(Platform_07 self_)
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
				// Waits on the move_platform Coroutine it started, then ends.
				return Yield(1, Platform.StartCoroutine("move_platform"));
			}
		}
	}
}
