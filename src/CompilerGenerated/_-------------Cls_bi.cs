using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

namespace CompilerGenerated
{
	/// <summary>
	/// Each class below stores its owner, and any extra arguments, and hands them to a new
	/// enumerator, so every GetEnumerator call starts a fresh run.
	/// </summary>
	[System.Serializable]
	internal sealed class PlayIntroMovieSequence : GenericGenerator<WaitForSeconds>
	{
		internal PlayIntroMovie IntroMovie;

		public PlayIntroMovieSequence(PlayIntroMovie owner)
		{
			IntroMovie = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new PlayIntroMovieEnumerator(IntroMovie);
		}
	}

	[System.Serializable]
	internal sealed class BonusSpinnerSequence : GenericGenerator<object>
	{
		internal bonus_1to41_Spinner Spinner;

		public BonusSpinnerSequence(bonus_1to41_Spinner owner)
		{
			Spinner = owner;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new BonusSpinnerEnumerator(Spinner);
		}
	}

	/// <summary>
	/// Every CarSequence enumeration creates a new CarTeleportEnumerator for the same Car.
	/// </summary>
	[System.Serializable]
	internal sealed class CarSequence : GenericGenerator<object>
	{
		internal Car Car;

		public CarSequence(Car owner)
		{
			Car = owner;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new CarTeleportEnumerator(Car);
		}
	}

	[System.Serializable]
	internal sealed class CarDelaySequence : GenericGenerator<WaitForSeconds>
	{
		internal Car Car;

		public CarDelaySequence(Car owner)
		{
			Car = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new SpinOutRoutine(Car);
		}
	}

	/// <summary>
	/// The clip is held as object and passed on unchanged to the enumerator.
	/// </summary>
	[System.Serializable]
	internal sealed class CarPlaySoundSequence : GenericGenerator<object>
	{
		internal object Clip;
		internal Car Car;

		public CarPlaySoundSequence(object clip, Car owner)
		{
			Clip = clip;
			Car = owner;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new CarClipEnumerator(Clip, Car);
		}
	}

	[System.Serializable]
	internal sealed class CarTrickDelaySequence : GenericGenerator<WaitForSeconds>
	{
		internal object Trick;
		internal Car Car;

		public CarTrickDelaySequence(object trick, Car owner)
		{
			Trick = trick;
			Car = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new TrickmasterFadeRoutine(Trick, Car);
		}
	}

	[System.Serializable]
	internal sealed class CarIdleDelaySequence : GenericGenerator<WaitForSeconds>
	{
		internal Car Car;

		public CarIdleDelaySequence(Car owner)
		{
			Car = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new OverlayFlashRoutine(Car);
		}
	}

	[System.Serializable]
	internal sealed class CarLoopSequence : GenericGenerator<object>
	{
		internal Car Car;

		public CarLoopSequence(Car owner)
		{
			Car = owner;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new CarUpdateLoop(Car);
		}
	}

	[System.Serializable]
	internal sealed class CarTimedDelaySequence : GenericGenerator<WaitForSeconds>
	{
		internal Car Car;

		public CarTimedDelaySequence(Car owner)
		{
			Car = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new BubbleFlashRoutine(Car);
		}
	}

	/// <summary>
	/// Keeps the trigger collider so the collect routine can work with it after waiting.
	/// </summary>
	[System.Serializable]
	internal sealed class CarCollisionSequence : GenericGenerator<WaitForSeconds>
	{
		internal Collider Collision;
		internal Car Car;

		public CarCollisionSequence(Collider collision, Car owner)
		{
			Collision = collision;
			Car = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new TriggerCollectRoutine(Collision, Car);
		}
	}

	/// <summary>
	/// The Trike sequences mirror the Car ones, with CarTrike as the owner.
	/// </summary>
	[System.Serializable]
	internal sealed class TrikeSequence : GenericGenerator<object>
	{
		internal CarTrike Trike;

		public TrikeSequence(CarTrike owner)
		{
			Trike = owner;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new TrickControlRoutine(Trike);
		}
	}

	[System.Serializable]
	internal sealed class TrikeDelaySequence : GenericGenerator<WaitForSeconds>
	{
		internal CarTrike Trike;

		public TrikeDelaySequence(CarTrike owner)
		{
			Trike = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new SpinoutRoutine(Trike);
		}
	}

	[System.Serializable]
	internal sealed class TrikePlaySoundSequence : GenericGenerator<object>
	{
		internal object Clip;
		internal CarTrike Trike;

		public TrikePlaySoundSequence(object clip, CarTrike owner)
		{
			Clip = clip;
			Trike = owner;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new HangtimeClipRoutine(Clip, Trike);
		}
	}

	/// <summary>
	/// The trick argument is stored as object and passed unchanged to the fade routine.
	/// </summary>
	[System.Serializable]
	internal sealed class TrikeTrickDelaySequence : GenericGenerator<WaitForSeconds>
	{
		internal object Trick;
		internal CarTrike Trike;

		public TrikeTrickDelaySequence(object trick, CarTrike owner)
		{
			Trick = trick;
			Trike = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new TrickFadeRoutine(Trick, Trike);
		}
	}

	[System.Serializable]
	internal sealed class TrikeWaitSequence : GenericGenerator<WaitForSeconds>
	{
		internal CarTrike Trike;

		public TrikeWaitSequence(CarTrike owner)
		{
			Trike = owner;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new TimedOverlayRoutine(Trike);
		}
	}

	[System.Serializable]
	internal sealed class TrikeLoopSequence : GenericGenerator<object>
	{
		internal CarTrike Trike;

		public TrikeLoopSequence(CarTrike owner)
		{
			Trike = owner;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new TrickScoreRoutine(Trike);
		}
	}
}
