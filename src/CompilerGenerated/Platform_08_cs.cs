/*
 * Moves a platform between two local z positions in an endless loop with 2 s pauses; a starter
 * routine launches that movement by name. MoveOut drives z toward -10.091 and MoveBack toward
 * -0.0645, each target sitting just past its stop threshold so the loop exits the leg. States 1
 * and 3 repeat a step after a fixed update. States 2 and 4 reset SmoothTime to 0.01 and begin the
 * other leg.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable]
	internal class MovingPlatform08LiftEnumerator : Boo.Lang.GenericGeneratorEnumerator<YieldInstruction>
	{
		internal float LerpZUp;

		internal Vector3 PositionUp;

		internal float LerpZDown;

		internal Vector3 PositionDown;

		internal Platform_08 Platform;

		public MovingPlatform08LiftEnumerator(Platform_08 self_)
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
			if (Platform.transform.localPosition.z > -10.09084f)
			{
				LerpZUp = Mathf.Lerp(Platform.transform.localPosition.z, -10.091f, Time.deltaTime * Platform.SmoothTime());
				PositionUp = Platform.transform.localPosition;
				PositionUp.z = LerpZUp;
				Platform.transform.localPosition = PositionUp;
				// Because SmoothTime gains deltaTime per step, each lerp covers a larger share of
				// the remaining distance than the previous one.
				Platform.SmoothTime(Platform.SmoothTime() + Time.deltaTime);
				return Yield(1, new WaitForFixedUpdate());
			}
			return Yield(2, new WaitForSeconds(2f));
		}

		private bool MoveBack()
		{
			if (Platform.transform.localPosition.z < -0.0647428f)
			{
				LerpZDown = Mathf.Lerp(Platform.transform.localPosition.z, -0.0645f, Time.deltaTime * Platform.SmoothTime());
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
	internal class MovingPlatform08StartEnumerator : Boo.Lang.GenericGeneratorEnumerator<Coroutine>
	{
		internal Platform_08 Platform;

		public MovingPlatform08StartEnumerator(Platform_08 self_)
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
				// Starts move_platform by name and yields it, so this routine ends only after that
				// coroutine finishes.
				return Yield(1, Platform.StartCoroutine("move_platform"));
			}
		}
	}
}
