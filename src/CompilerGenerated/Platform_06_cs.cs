/*
 * Runs a platform without end between two local z positions with 2 s pauses; a starter routine
 * launches that movement by name. MoveOut takes z down toward -9.993 and MoveBack takes it up
 * toward -0.0048. Each target lies just past its stop threshold, so each leg does finish. States 1
 * and 3 repeat a leg after a fixed update, while 2 and 4 reset SmoothTime to 0.01 and switch legs.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable]
	internal class MovingPlatform06LiftEnumerator : Boo.Lang.GenericGeneratorEnumerator<YieldInstruction>
	{
		internal float LerpZUp;

		internal Vector3 PositionUp;

		internal float LerpZDown;

		internal Vector3 PositionDown;

		internal Platform_06 Platform;

		public MovingPlatform06LiftEnumerator(Platform_06 self_)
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
			if (Platform.transform.localPosition.z > -9.992113f)
			{
				LerpZUp = Mathf.Lerp(Platform.transform.localPosition.z, -9.993f, Time.deltaTime * Platform.SmoothTime());
				PositionUp = Platform.transform.localPosition;
				PositionUp.z = LerpZUp;
				Platform.transform.localPosition = PositionUp;
				// Adding deltaTime per step makes each lerp fraction larger than the last, so the
				// move starts slow and speeds up until Lerp's clamp at 1 snaps z to the target.
				Platform.SmoothTime(Platform.SmoothTime() + Time.deltaTime);
				return Yield(1, new WaitForFixedUpdate());
			}
			return Yield(2, new WaitForSeconds(2f));
		}

		private bool MoveBack()
		{
			if (Platform.transform.localPosition.z < -0.004976273f)
			{
				LerpZDown = Mathf.Lerp(Platform.transform.localPosition.z, -0.0048f, Time.deltaTime * Platform.SmoothTime());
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
	internal class MovingPlatform06StartEnumerator : Boo.Lang.GenericGeneratorEnumerator<Coroutine>
	{
		internal Platform_06 Platform;

		public MovingPlatform06StartEnumerator(Platform_06 self_)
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
				// Waits on the started move_platform routine, then ends.
				return Yield(1, Platform.StartCoroutine("move_platform"));
			}
		}
	}
}
