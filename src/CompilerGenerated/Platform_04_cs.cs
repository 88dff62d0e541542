/*
 * Moves a platform back and forth along local z without end, pausing 2 s at each end; a starter
 * routine launches that movement by name. The lift routine alternates MoveOut and MoveBack through
 * its states. States 1 and 3 repeat a step after each fixed update. States 2 and 4 follow the
 * pauses and reset the platform's SmoothTime to 0.01 before switching direction.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable]
	internal class MovingPlatform04LiftEnumerator : Boo.Lang.GenericGeneratorEnumerator<YieldInstruction>
	{
		internal float LerpZUp;

		internal Vector3 LocalPositionUp;

		internal float LerpZDown;

		internal Vector3 LocalPositionDown;

		internal MovingPlatform04 Platform;

		public MovingPlatform04LiftEnumerator(MovingPlatform04 self_)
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
			if (Platform.transform.localPosition.z > -10.01181f)
			{
				// Each step lerps z toward a target just past the stop threshold, so z crosses it
				// instead of only approaching it. The fraction deltaTime * SmoothTime grows
				// because SmoothTime gains deltaTime per step: with 0.02 s steps it starts near
				// 0.0002 and nears 0.02 after one second, so motion speeds up.
				LerpZUp = Mathf.Lerp(Platform.transform.localPosition.z, -10.012f, Time.deltaTime * Platform.SmoothTime());
				LocalPositionUp = Platform.transform.localPosition;
				LocalPositionUp.z = LerpZUp;
				Platform.transform.localPosition = LocalPositionUp;
				Platform.SmoothTime(Platform.SmoothTime() + Time.deltaTime);
				return Yield(1, new WaitForFixedUpdate());
			}
			return Yield(2, new WaitForSeconds(2f));
		}

		private bool MoveBack()
		{
			if (Platform.transform.localPosition.z < 0f)
			{
				LerpZDown = Mathf.Lerp(Platform.transform.localPosition.z, 0.01f, Time.deltaTime * Platform.SmoothTime());
				LocalPositionDown = Platform.transform.localPosition;
				LocalPositionDown.z = LerpZDown;
				Platform.transform.localPosition = LocalPositionDown;
				Platform.SmoothTime(Platform.SmoothTime() + Time.deltaTime);
				return Yield(3, new WaitForFixedUpdate());
			}
			return Yield(4, new WaitForSeconds(2f));
		}
	}

	[Serializable]
	internal class MovingPlatform04StartEnumerator : Boo.Lang.GenericGeneratorEnumerator<Coroutine>
	{
		internal MovingPlatform04 Platform;

		public MovingPlatform04StartEnumerator(MovingPlatform04 self_)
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
				// Starts move_platform by name and yields its Coroutine, so this routine resumes
				// only when that one finishes, then ends.
				return Yield(1, Platform.StartCoroutine("move_platform"));
			}
		}
	}
}
