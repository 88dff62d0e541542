/*
 * Runs the car's input handling as an endless sequence of steps, one per frame. While the game is
 * unpaused and allowed to start, it applies airborne trick torques, grounded jumps and resets,
 * mirroring, and a two-phase teleport. Each action is held back by a GameManager flag. Jump, reset
 * and mirror also have a one-second timer, read and written through the owner's NextJump,
 * NextReset and NextMirror. A teleport press spends one charge and raises GameManager.teleporting,
 * and the following steps move the root transform to a fixed spot picked by
 * GameManager.env_choice.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal class CarTeleportEnumerator : global::Boo.Lang.GenericGeneratorEnumerator<object>, IEnumerator
    {
        /// <summary>
        /// Copy of GameManager.env_choice taken on each teleport step; it picks one of ten fixed
        /// destinations.
        /// </summary>
        internal int EnvChoice;
        /// <summary>
        /// Roll written into the reset rotation; it is set to 0 on every reset.
        /// </summary>
        internal int ResetRoll;
        /// <summary>
        /// The car's euler angles captured during a reset, edited to clear roll, then written back.
        /// </summary>
        internal global::UnityEngine.Vector3 ResetEuler;
        /// <summary>
        /// Each TargetYaw/Rotation pair is scratch space for one destination branch: it is written
        /// and applied in the same step and read nowhere else in this class.
        /// </summary>
        internal float TargetYawOne;
        internal global::UnityEngine.Quaternion RotationOne;
        internal float TargetYawTwo;
        internal global::UnityEngine.Quaternion RotationTwo;
        internal float TargetYawThree;
        internal global::UnityEngine.Quaternion RotationThree;
        internal float TargetYawFour;
        internal global::UnityEngine.Quaternion RotationFour;
        internal float TargetYawFive;
        internal global::UnityEngine.Quaternion RotationFive;
        internal float TargetYawSix;
        internal global::UnityEngine.Quaternion RotationSix;
        /// <summary>
        /// Destinations seven to nine store their yaw as an int, so they hold whole degrees only.
        /// </summary>
        internal int TargetYawSeven;
        internal global::UnityEngine.Quaternion RotationSeven;
        internal int TargetYawEight;
        internal global::UnityEngine.Quaternion RotationEight;
        internal int TargetYawNine;
        internal global::UnityEngine.Quaternion RotationNine;
        /// <summary>
        /// Car whose rigidbody, transform, timers and teleport_particle every step uses.
        /// </summary>
        internal Car Owner;

        public CarTeleportEnumerator(Car self_)
        {
            Owner = self_;
        }

        public override bool MoveNext()
        {
            // State 2 means finished and makes the step return false; no step below moves into
            // state 2.
            if (_state == 2)
            {
                return false;
            }

            // While the game is paused or not yet allowed to start, all input is ignored but the
            // step still yields, so handling resumes as soon as both conditions allow it.
            if (!GameManager.pausing && GameManager.can_start)
            {
                // Trick torques need OffGround() to be true and either shift key held; each arrow
                // press applies one impulse.
                if (Owner.OffGround() && (Input.GetKey("left shift") || Input.GetKey("right shift")))
                {
                    if (Input.GetKeyDown("up"))
                    {
                        // Up and down push 250 of pitch torque in opposite directions about the
                        // car's local x axis.
                        Owner.rigidbody.AddRelativeTorque(Vector3.right * 250f);
                    }
                    if (Input.GetKeyDown("down"))
                    {
                        Owner.rigidbody.AddRelativeTorque(Vector3.left * 250f);
                    }
                    if (Input.GetKeyDown("left"))
                    {
                        // Left and right each add two torques at once: 100 of roll about local z
                        // and 200 of yaw about local y, with both signs flipped between the two
                        // keys.
                        Owner.rigidbody.AddRelativeTorque(Vector3.forward * 100f);
                        Owner.rigidbody.AddRelativeTorque(Vector3.down * 200f);
                    }
                    if (Input.GetKeyDown("right"))
                    {
                        Owner.rigidbody.AddRelativeTorque(Vector3.back * 100f);
                        Owner.rigidbody.AddRelativeTorque(Vector3.up * 200f);
                    }
                }

                // Jump requires OffGround() to be false, so jumping and tricks never apply in the
                // same state.
                if (Input.GetButton("jump") && !GameManager.jumping && global::UnityEngine.Time.fixedTime > Owner.NextJump() && !Owner.OffGround())
                {
                    if (!GameManager.superjumpEnabled)
                    {
                        // Super jump raises the upward force from 3000 to 7000.
                        Owner.rigidbody.AddForce(Vector3.up * 3000f);
                    }
                    else
                    {
                        Owner.rigidbody.AddForce(Vector3.up * 7000f);
                    }
                    // Stores the next allowed jump time: a jump at fixedTime 12.0 blocks the next
                    // one until fixedTime is past 13.0, because the check is strictly greater.
                    Owner.NextJump(global::UnityEngine.Time.fixedTime + 1f);
                    // Nothing in this method sets jumping back to false, so a further jump also
                    // waits for that flag to be cleared.
                    GameManager.jumping = true;
                }

                // Reset uses the same OffGround() rule and its own one-second cooldown stored through
                // NextReset.
                if (Input.GetButtonDown("reset") && !GameManager.resetting && global::UnityEngine.Time.fixedTime > Owner.NextReset() && !Owner.OffGround())
                {
                    // Adding a Vector3 offsets the car in world space: it rises 0.65 and moves 0.5
                    // along world z, whichever way it faces.
                    Owner.transform.position = Owner.transform.position + new Vector3(0f, 0.65f, 0.5f);
                    ResetRoll = 0;
                    ResetEuler = Owner.transform.eulerAngles;
                    // Only roll is cleared, and pitch and yaw keep their values; a car at (0, 90,
                    // 180) ends at (0, 90, 0).
                    ResetEuler.z = ResetRoll;
                    Owner.transform.eulerAngles = ResetEuler;
                    Owner.NextReset(global::UnityEngine.Time.fixedTime + 1f);
                    GameManager.resetting = true;
                }

                // Mirror needs mirrorEnabled and its own one-second cooldown through NextMirror, and
                // ignores OffGround().
                if (Input.GetButtonDown("mirror") && !GameManager.mirroring && GameManager.mirrorEnabled && global::UnityEngine.Time.fixedTime > Owner.NextMirror())
                {
                    // Pitch and roll are zeroed and yaw turns half a circle; a yaw of 270 becomes
                    // 450, which is the same heading as 90.
                    Owner.transform.eulerAngles = new Vector3(0f, Owner.transform.eulerAngles.y + 180f, 0f);
                    Owner.NextMirror(global::UnityEngine.Time.fixedTime + 1f);
                    GameManager.mirroring = true;
                }

                // The teleport has two phases: a press only raises the flag, and the move happens
                // in the else branch on later steps.
                if (!GameManager.teleporting)
                {
                    // Checking teleports > 0 before the decrement keeps the count from going
                    // negative here.
                    if (Input.GetButtonDown("teleport") && GameManager.teleports > 0 && GameManager.teleportEnabled)
                    {
                        GameManager.teleporting = true;
                        // teleportingCam is cleared at the press and set again after the move,
                        // which marks the move as done.
                        GameManager.teleportingCam = false;
                        GameManager.teleports--;
                    }
                }
                else
                {
                    // An env_choice outside 1 to 10 matches no branch, so the car stays where it
                    // is, but the particle and camera flag below still happen.
                    EnvChoice = GameManager.env_choice;
                    if (EnvChoice == 1)
                    {
                        // Choice 1 sets the position only and keeps the current rotation; choices
                        // 2 to 10 also set the yaw.
                        Owner.transform.root.position = new Vector3(-22.75653f, 33.09817f, 20.30738f);
                    }
                    else if (EnvChoice == 2)
                    {
                        // Moving transform.root carries the whole hierarchy the car sits in, not
                        // just the car's own transform.
                        Owner.transform.root.position = new Vector3(37.47677f, 13.43068f, 11.34951f);
                        TargetYawOne = 261.0852f;
                        RotationOne = Owner.transform.root.rotation;
                        // Only yaw is replaced: a root at euler (10, 30, 5) ends at (10, 261.0852,
                        // 5).
                        RotationOne = Quaternion.Euler(RotationOne.eulerAngles.x, TargetYawOne, RotationOne.eulerAngles.z);
                        Owner.transform.root.rotation = RotationOne;
                    }
                    else if (EnvChoice == 3)
                    {
                        Owner.transform.root.position = new Vector3(-0.9911242f, 13.64527f, -28.97608f);
                        TargetYawTwo = 45.42066f;
                        RotationTwo = Owner.transform.root.rotation;
                        RotationTwo = Quaternion.Euler(RotationTwo.eulerAngles.x, TargetYawTwo, RotationTwo.eulerAngles.z);
                        Owner.transform.root.rotation = RotationTwo;
                    }
                    else if (EnvChoice == 4)
                    {
                        Owner.transform.root.position = new Vector3(7.778069f, 8.30661f, 32.73332f);
                        TargetYawThree = 185.6572f;
                        RotationThree = Owner.transform.root.rotation;
                        RotationThree = Quaternion.Euler(RotationThree.eulerAngles.x, TargetYawThree, RotationThree.eulerAngles.z);
                        Owner.transform.root.rotation = RotationThree;
                    }
                    else if (EnvChoice == 5)
                    {
                        Owner.transform.root.position = new Vector3(-2.88f, 61f, -1.564f);
                        TargetYawFour = 261.0852f;
                        RotationFour = Owner.transform.root.rotation;
                        RotationFour = Quaternion.Euler(RotationFour.eulerAngles.x, TargetYawFour, RotationFour.eulerAngles.z);
                        Owner.transform.root.rotation = RotationFour;
                    }
                    else if (EnvChoice == 6)
                    {
                        Owner.transform.root.position = new Vector3(-53.171f, 96.474f, 23.525f);
                        TargetYawFive = 45.42066f;
                        RotationFive = Owner.transform.root.rotation;
                        RotationFive = Quaternion.Euler(RotationFive.eulerAngles.x, TargetYawFive, RotationFive.eulerAngles.z);
                        Owner.transform.root.rotation = RotationFive;
                    }
                    else if (EnvChoice == 7)
                    {
                        Owner.transform.root.position = new Vector3(-51f, 86.152f, 6.7f);
                        TargetYawSix = 106f;
                        RotationSix = Owner.transform.root.rotation;
                        RotationSix = Quaternion.Euler(RotationSix.eulerAngles.x, TargetYawSix, RotationSix.eulerAngles.z);
                        Owner.transform.root.rotation = RotationSix;
                    }
                    else if (EnvChoice == 8)
                    {
                        Owner.transform.root.position = new Vector3(-218.228f, -25.18f, -165.91f);
                        // The int yaw is converted to float when passed to Quaternion.Euler.
                        TargetYawSeven = 0;
                        RotationSeven = Owner.transform.root.rotation;
                        RotationSeven = Quaternion.Euler(RotationSeven.eulerAngles.x, TargetYawSeven, RotationSeven.eulerAngles.z);
                        Owner.transform.root.rotation = RotationSeven;
                    }
                    else if (EnvChoice == 9)
                    {
                        Owner.transform.root.position = new Vector3(-33.79f, 12.48f, 100.9f);
                        TargetYawEight = 88;
                        RotationEight = Owner.transform.root.rotation;
                        RotationEight = Quaternion.Euler(RotationEight.eulerAngles.x, TargetYawEight, RotationEight.eulerAngles.z);
                        Owner.transform.root.rotation = RotationEight;
                    }
                    else if (EnvChoice == 10)
                    {
                        Owner.transform.root.position = new Vector3(-6.14f, 71.95f, -7.344f);
                        TargetYawNine = 76;
                        RotationNine = Owner.transform.root.rotation;
                        RotationNine = Quaternion.Euler(RotationNine.eulerAngles.x, TargetYawNine, RotationNine.eulerAngles.z);
                        Owner.transform.root.rotation = RotationNine;
                    }

                    // The particle spawns at the car's own position after the move, with no
                    // rotation. This method never clears teleporting, so while that flag stays
                    // true, every step moves the car again and spawns another particle.
                    global::UnityEngine.Object.Instantiate(Owner.teleport_particle, Owner.transform.position, Quaternion.identity);
                    GameManager.teleportingCam = true;
                }
            }

            // Every step that is not finished yields null into state 1 and returns true, so the
            // sequence continues on the next frame.
            return Yield(1, null);
        }
    }
}
