/*
 * Plays one clip on the owner car's hangtime audio source while turning the music down. The first
 * step sets the music volume to 0.22 and starts the clip. Each later step yields while the clip is
 * still playing. Once it stops, the music goes back to 0.65 and the enumerator ends.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal class CarClipEnumerator : global::Boo.Lang.GenericGeneratorEnumerator<object>, IEnumerator
    {
        internal object Clip;
        internal Car Owner;

        public CarClipEnumerator(object clip, Car self_)
        {
            Clip = clip;
            Owner = self_;
        }

        public override bool MoveNext()
        {
            bool result = default(bool);
            switch (_state)
            {
                // State 2 is the finished state, and the result stays false.
                case 2:
                    return result;
                // State 1 resumes at the isPlaying check below, so the clip is not restarted.
                case 1:
                    break;
                default:
                    // When sound effects are off, the enumerator moves to state 2 and returns
                    // false at once, so the clip never plays and the music volume stays as it was.
                    if (!GameManager.instance.can_sfx())
                    {
                        Yield(2, null);
                        return result;
                    }

                    // The untyped clip is converted to an AudioClip at run time here.
                    Owner.audio_hangtime.audio.clip = (AudioClip)RuntimeServices.Coerce(Clip, typeof(AudioClip));
                    GameManager.instance.music_volume(0.22f);
                    Owner.audio_hangtime.audio.Play();
                    break;
            }

            if (Owner.audio_hangtime.audio.isPlaying)
            {
                result = Yield(1, null);
                return result;
            }

            GameManager.instance.music_volume(0.65f);
            Yield(2, null);
            return result;
        }
    }
}
