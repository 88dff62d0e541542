/*
 * Five generators back the gameTimer's step sequences. Each stores its constructor arguments and
 * builds a new enumerator from them on every GetEnumerator call, so repeated enumeration restarts
 * a sequence instead of resuming it. Three take only the gameTimer and differ by item type: plain
 * objects, WaitForSeconds and Coroutine. TimeLevelWaitGenerator holds no gameTimer, only an
 * untyped time and level. GameTimerClipGenerator passes an untyped clip together with the owner.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class GameTimerObjectGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        internal gameTimer Owner;

        public GameTimerObjectGenerator(gameTimer self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new InputPollRoutine(Owner);
        }
    }

    [global::System.Serializable]
    internal sealed class GameTimerWaitGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WaitForSeconds>
    {
        internal gameTimer Owner;

        public GameTimerWaitGenerator(gameTimer self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new CountdownRoutine(Owner);
        }
    }

    [global::System.Serializable]
    internal sealed class GameTimerCoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal gameTimer Owner;

        public GameTimerCoroutineGenerator(gameTimer self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new CarSpawnRoutine(Owner);
        }
    }

    [global::System.Serializable]
    internal sealed class TimeLevelWaitGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Untyped; the value is forwarded to LoadLevelRoutine exactly as the caller gave it.
        /// </summary>
        internal object Time;
        internal object Level;

        public TimeLevelWaitGenerator(object t, object level)
        {
            Time = t;
            Level = level;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WaitForSeconds> GetEnumerator()
        {
            // The arguments are passed in constructor order: time first, then level.
            return new LoadLevelRoutine(Time, Level);
        }
    }

    [global::System.Serializable]
    internal sealed class GameTimerClipGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        /// <summary>
        /// Untyped clip, passed on as given; nothing in this class converts it to an audio clip.
        /// </summary>
        internal object Clip;
        internal gameTimer Owner;

        public GameTimerClipGenerator(object clip, gameTimer self_)
        {
            Clip = clip;
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            // The clip comes first and the owner second, the same order as the constructor.
            return new PlayClipRoutine(Clip, Owner);
        }
    }
}
