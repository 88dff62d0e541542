/*
 * Holds two frame-driven step sequences. The first waits for the owner's audio to finish, then
 * waits levelLoadDelay seconds, then sets countdown to 1, turns the demo object on and ends. The
 * second turns its owner about its local up axis at 75 degrees per second and keeps yielding until
 * its state becomes 2.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal class PlayIntroMovieEnumerator : global::Boo.Lang.GenericGeneratorEnumerator<global::UnityEngine.WaitForSeconds>, IEnumerator
    {
        internal PlayIntroMovie Owner;

        public PlayIntroMovieEnumerator(PlayIntroMovie self_)
        {
            Owner = self_;
        }

        public override bool MoveNext()
        {
            bool result = default(bool);
            switch (_state)
            {
                // The default branch handles both the first call and state 1, so every step checks
                // the audio again until it stops.
                default:
                    if (Owner.audio.isPlaying)
                    {
                        result = Yield(1, (global::UnityEngine.WaitForSeconds)null);
                        break;
                    }

                    // Entering state 2 with a WaitForSeconds makes the next step run only after
                    // levelLoadDelay seconds have passed.
                    result = Yield(2, new global::UnityEngine.WaitForSeconds(Owner.levelLoadDelay));
                    break;
                case 2:
                    Owner.countdown = 1;
                    Owner.demo.gameObject.active = true;
                    // The result stays false here, so the enumerator finishes in the same step
                    // that turns the demo on.
                    Yield(3, (global::UnityEngine.WaitForSeconds)null);
                    break;
                // State 3 is the finished state and returns false.
                case 3:
                    break;
            }

            return result;
        }
    }

    [global::System.Serializable]
    internal class BonusSpinnerEnumerator : global::Boo.Lang.GenericGeneratorEnumerator<object>, IEnumerator
    {
        internal bonus_1to41_Spinner Owner;

        public BonusSpinnerEnumerator(bonus_1to41_Spinner self_)
        {
            Owner = self_;
        }

        public override bool MoveNext()
        {
            bool result = default(bool);
            switch (_state)
            {
                // The default branch covers both the first call and state 1, so every step rotates
                // and yields again; only state 2 ends the sequence.
                default:
                    // Scaling by deltaTime ties the speed to time, not frame count: at 0.02 s per
                    // frame the owner turns 1.5 degrees per step.
                    Owner.transform.Rotate(Vector3.up * global::UnityEngine.Time.deltaTime * 75f);
                    result = Yield(1, null);
                    break;
                case 2:
                    break;
            }

            return result;
        }
    }
}
