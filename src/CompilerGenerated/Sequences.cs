/*
 * Enumerable wrappers that each keep the component passed to their constructor, and one also keeps
 * a sound clip. Each call to GetEnumerator builds a new enumerator over those stored values, so
 * every enumeration starts fresh. None of these wrappers hold any other state of their own.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

namespace CompilerGenerated
{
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
	internal sealed class CarPlaySoundSequence : GenericGenerator<object>
	{
		internal object Clip;
		internal Car Car;

		/// <summary>
		/// The clip arrives as object and is passed on unchanged, with no type check here.
		/// </summary>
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
}
