/*
 * Runs three Unity coroutines written as state machines: one scores pickups the car touches, and
 * two fetch text over HTTP for a GUI label. Each MoveNext switches on _state, and Yield(n, value)
 * records the next state and hands value to Unity as the wait before resuming. Recording state 2
 * and returning false ends a routine. The pickup routine updates static counters on GameManager.
 * It uses last_trig to ignore repeat hits from the same collider name until its 0.5 s wait is
 * over.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable]
	internal class CollectibleHitEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>
	{
		internal Collider Collider;

		internal CarTrike Car;

		public CollectibleHitEnumerator(Collider collision, CarTrike self_)
		{
			Collider = collision;
			Car = self_;
		}

		/// <summary>
		/// Late-bound substring test on the hit collider's name: IndexOf above -1 means part occurs
		/// anywhere, so one name can pass several tests.
		/// </summary>
		private bool HitNameContains(string part)
		{
			return RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(Collider.collider, "name"), "IndexOf", new object[1] { part }), -1));
		}

		private object HitRootObject()
		{
			return RuntimeServices.GetProperty(RuntimeServices.GetProperty(RuntimeServices.GetProperty(Collider.collider, "transform"), "root"), "gameObject");
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			// Resumes after the 0.5 s wait; clearing last_trig lets that collider name score
			// again.
			case 1:
				GameManager.last_trig = string.Empty;
				Yield(2, null);
				return false;
			case 2:
				return false;
			}
			// A repeat of last_trig skips all scoring yet still takes the 0.5 s wait below, so
			// overlapping hits from one object count once.
			if (!RuntimeServices.EqualityOperator(GameManager.last_trig, RuntimeServices.GetProperty(Collider.collider, "name")))
			{
				GameManager.last_trig = (string)RuntimeServices.Coerce(RuntimeServices.GetProperty(Collider.collider, "name"), typeof(string));
				if (HitNameContains("sphere_bubble"))
				{
					// Bubbles must come in order: the root object's name must equal the current
					// count as a string, e.g. at count 4 only a root named "4" passes; any other
					// bubble starts the error routine and is left in place.
					if (!RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(HitRootObject(), "name"), Car.Count1to41().ToString()))
					{
						Car.StartCoroutine_Auto(Car.showCollectedError());
					}
					else
					{
						// checked makes the addition throw on overflow instead of wrapping. The
						// label is zero-padded to two digits, so a count of 7 shows as "07" while
						// 12 stays "12".
						Car.Count1to41(checked(Car.Count1to41() + 1));
						Car.NextBubble().text = Car.Count1to41().ToString().PadLeft(2, '0');
						UnityEngine.Object.Instantiate(Car.teleport_particle, (Vector3)RuntimeServices.GetProperty(RuntimeServices.GetProperty(Collider.collider, "transform"), "position"), Car.transform.rotation);
						UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(HitRootObject(), typeof(UnityEngine.Object)));
						GameManager.bubbleScore = checked(GameManager.bubbleScore + 100);
						GameManager.bubbleCount = checked(GameManager.bubbleCount + 1);
					}
				}
				if (HitNameContains("Lant"))
				{
					UnityEngine.Object.Instantiate(Car.yellow_particles, Car.transform.position, Car.transform.rotation);
					GameManager.bonScore = checked(GameManager.bonScore + 5000);
					GameManager.bon5000 = checked(GameManager.bon5000 + 1);
					UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetProperty(Collider.collider, "gameObject"), typeof(UnityEngine.Object)));
				}
				// Only the first matching tag in this else-if chain applies. Nitro and teleport
				// assign fixed values (50 and 3), so a second pickup refills rather than stacks.
				// The sound, when can_sfx allows, and the Destroy run for any "bonus" name, even
				// one matching no tag.
				if (HitNameContains("bonus"))
				{
					if (HitNameContains("100p"))
					{
						UnityEngine.Object.Instantiate(Car.green_particles, Car.transform.position, Car.transform.rotation);
						GameManager.bonScore = checked(GameManager.bonScore + 100);
						GameManager.bon100 = checked(GameManager.bon100 + 1);
					}
					else if (HitNameContains("500p"))
					{
						UnityEngine.Object.Instantiate(Car.yellow_particles, Car.transform.position, Car.transform.rotation);
						GameManager.bonScore = checked(GameManager.bonScore + 500);
						GameManager.bon500 = checked(GameManager.bon500 + 1);
					}
					else if (HitNameContains("5000p"))
					{
						UnityEngine.Object.Instantiate(Car.pink_particles, Car.transform.position, Car.transform.rotation);
						GameManager.bonScore = checked(GameManager.bonScore + 5000);
						GameManager.bon5000 = checked(GameManager.bon5000 + 1);
					}
					else if (HitNameContains("nitro"))
					{
						UnityEngine.Object.Instantiate(Car.blue_particles, Car.transform.position, Car.transform.rotation);
						GameManager.bonScore = checked(GameManager.bonScore + 2500);
						GameManager.nitroEnabled = true;
						GameManager.nitroTime = 50;
					}
					else if (HitNameContains("teleport"))
					{
						UnityEngine.Object.Instantiate(Car.teleport_particle, Car.transform.position, Car.transform.rotation);
						GameManager.bonScore = checked(GameManager.bonScore + 2500);
						GameManager.teleportEnabled = true;
						GameManager.teleports = 3;
					}
					else if (HitNameContains("mirror"))
					{
						UnityEngine.Object.Instantiate(Car.red_particles, Car.transform.position, Car.transform.rotation);
						GameManager.bonScore = checked(GameManager.bonScore + 2500);
						GameManager.mirrorEnabled = true;
					}
					else if (HitNameContains("jump"))
					{
						UnityEngine.Object.Instantiate(Car.yellow_particles, Car.transform.position, Car.transform.rotation);
						GameManager.bonScore = checked(GameManager.bonScore + 2500);
						GameManager.superjumpEnabled = true;
					}
					if (GameManager.instance.can_sfx())
					{
						Car.audioBonus.audio.Play();
					}
					UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetProperty(Collider.collider, "gameObject"), typeof(UnityEngine.Object)));
				}
			}
			return Yield(1, new WaitForSeconds(0.5f));
		}
	}

	[Serializable]
	internal class VersionCheckEnumerator : Boo.Lang.GenericGeneratorEnumerator<WWW>
	{
		internal WWW Request;

		internal LoadWebsiteLogin Owner;

		public VersionCheckEnumerator(LoadWebsiteLogin self_)
		{
			Owner = self_;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 1:
				// A failed request and a reply equal to GameManager.version or to "N/A" both clear
				// the label; any other reply shows the download prompt.
				if (Request.error != null)
				{
					Owner.guiText.text = string.Empty;
				}
				else if (Request.data.ToString() == GameManager.version.ToString() || Request.data.ToString() == "N/A")
				{
					Owner.guiText.text = string.Empty;
				}
				else
				{
					Owner.guiText.text = "New version available - Click here to download";
				}
				Yield(2, null);
				return false;
			case 2:
				return false;
			default:
				// Unity resumes this routine in state 1 once the WWW download finishes, which is
				// why Request is kept in a field for that step to read.
				Request = new WWW("http://games.example/checkversion.asp?game=2");
				return Yield(1, Request);
			}
		}
	}

	[Serializable]
	internal class NewsFetchEnumerator : Boo.Lang.GenericGeneratorEnumerator<WWW>
	{
		internal WWW Request;

		internal instructionsGUI Owner;

		public NewsFetchEnumerator(instructionsGUI self_)
		{
			Owner = self_;
		}

		public override bool MoveNext()
		{
			switch (_state)
			{
			case 1:
				if (Request.error != null)
				{
					Owner.showNews("Unable to connect to the Quamelin News Server");
				}
				else
				{
					Owner.showNews(Request.data.ToString());
				}
				Yield(2, null);
				return false;
			case 2:
				return false;
			default:
				Request = new WWW("http://games.example/stuntmania/get_news.asp");
				return Yield(1, Request);
			}
		}
	}
}
